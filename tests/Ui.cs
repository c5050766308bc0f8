using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// Forms, and the ./data folder that is relative to the current directory, allow one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ZenreTix.Tests
{
    /// <summary>Runs each test in its own empty folder, where the program keeps ./data.</summary>
    public abstract class InTempFolder : IDisposable
    {
        private readonly string oldDir = Environment.CurrentDirectory;

        protected InTempFolder()
        {
            string dir = Path.Combine(Path.GetTempPath(), "zenretix-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            Environment.CurrentDirectory = dir;
        }

        public void Dispose()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                f.Dispose();
            }
            Environment.CurrentDirectory = oldDir;
        }

        /// <summary>A vehicle as frmMain makes it: ID, names, then ReadyVehicleData.</summary>
        protected static Vehicle ReadyVehicle(int id)
        {
            Vehicle v = new Vehicle(id, "テスト車", "品川500あ1234", "ABC-001", "メモ");
            v.ReadyVehicleData();
            return v;
        }

        protected static T Find<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true)[0];
        }

        protected static void Click(Control root, string button)
        {
            Find<Button>(root, button).PerformClick();
        }

        /// <summary>Makes a row the selected one, as a click on it does.</summary>
        protected static void SelectRow(DataGridView grid, int row)
        {
            grid.CurrentCell = grid.Rows[row].Cells[1];
        }

        /// <summary>
        /// Deselects the first row, as a Ctrl+click on it does, while it stays the current row; then
        /// edit and delete must do nothing.
        /// </summary>
        protected static void EditAndDeleteIgnoreADeselectedRow(Form form, DataGridView grid)
        {
            SelectRow(grid, 0);
            grid.Rows[0].Selected = false;
            int rows = grid.Rows.Count;
            new Dialogs().Run(() =>
            {
                Click(form, "btnEdit");
                Click(form, "btnDelete");
            });
            Assert.Equal(rows, grid.Rows.Count);
        }

        protected static string Cell(DataGridView grid, int row, int column)
        {
            return grid.Rows[row].Cells[column].Value.ToString();
        }
    }

    /// <summary>
    /// Answers, in order, the modal dialogs that an action opens: each step waits until the topmost
    /// visible form is of its type, then acts on it from the dialog's own message loop.
    /// </summary>
    public sealed class Dialogs
    {
        private readonly Queue<KeyValuePair<string, Action<Form>>> steps = new Queue<KeyValuePair<string, Action<Form>>>();
        private readonly List<string> unexpected = new List<string>();

        public Dialogs On<T>(Action<T> act) where T : Form
        {
            steps.Enqueue(new KeyValuePair<string, Action<Form>>(typeof(T).Name, f => act((T)f)));
            return this;
        }

        /// <summary>Answers a message box; its text must contain the given words.</summary>
        public Dialogs Message(string contains, DialogResult answer)
        {
            steps.Enqueue(new KeyValuePair<string, Action<Form>>("MessageBoxForm", f =>
            {
                Assert.Contains(contains, MessageText(f));
                f.DialogResult = answer;
            }));
            return this;
        }

        public void Run(Action action)
        {
            Timer timer = new Timer();
            timer.Interval = 50;
            int ticks = 0;
            bool waiting = false;
            Exception failure = null;
            timer.Tick += delegate
            {
                Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal);
                if (waiting || top == null)
                {
                    return;
                }
                if (++ticks > 200 || steps.Count == 0 || failure != null)
                {
                    // Nothing is waiting for this dialog: it is not one the test expects.
                    unexpected.Add(top.GetType().Name + " " + top.Text + " " + MessageText(top));
                    top.DialogResult = DialogResult.Cancel;
                    return;
                }
                if (top.GetType().Name != steps.Peek().Key)
                {
                    return;
                }
                ticks = 0;
                Action<Form> act = steps.Dequeue().Value;
                waiting = true;
                top.BeginInvoke((MethodInvoker)delegate
                {
                    waiting = false;
                    try
                    {
                        act(top);
                    }
                    catch (Exception e)
                    {
                        failure = failure ?? e;
                        top.DialogResult = DialogResult.Cancel;
                    }
                });
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
            if (failure != null)
            {
                throw new Exception("A dialog step failed", failure);
            }
            Assert.Empty(unexpected);
            Assert.Empty(steps.Select(s => s.Key));
        }

        private static string MessageText(Form f)
        {
            FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            return text == null ? "" : (string)text.GetValue(f);
        }
    }
}
