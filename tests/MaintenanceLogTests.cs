/*
 * Drives the maintenance-log list and edit forms through their buttons, then checks what reaches
 * the grid and what the vehicle stores. Each test makes a vehicle with ReadyVehicle inside the
 * empty per-test folder that InTempFolder provides, then shows the list form. A Dialogs object
 * holds the answers to the modal dialogs that a button click opens, and its Run method performs
 * the click itself. Stored values are read through a second vehicle with the same ID, so they come
 * from the file rather than from the first object. The last test calls the distance box's key
 * handler through reflection.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using NorriTix;
using Xunit;

namespace ZenreTix.Tests
{
    public class MaintenanceLogTests : InTempFolder
    {
        [Fact]
        public void AddedRecordShowsInTheGridAndIsSaved()
        {
            Vehicle v = ReadyVehicle(2);
            frmMaintenanceLogList list = new frmMaintenanceLogList(v);
            list.Show();

            // The step is queued before Run performs the click. The click opens the dialog modally
            // and returns only after the step has pressed OK.
            new Dialogs().On<frmMaintenanceLogEdit>(edit =>
            {
                edit.txtItem.Text = "オイル交換";
                edit.dtpDate.Value = new DateTime(2026, 5, 6);
                // The distance goes in as text. The grid shows it back as "12345.6" and the record
                // stores the float 12345.6f.
                edit.fbxOdd.Text = "12345.6";
                edit.txtMemo.Text = "5W-30";
                Click(edit, "btnOK");
            }).Run(() => Click(list, "btnAdd"));

            VelbeTor grid = Find<VelbeTor>(list, "dgvMaintenanceLogList");
            // The date is compared through ToShortDateString, so the expected text follows the
            // current culture rather than a fixed format.
            Assert.Equal(new[] { "オイル交換", new DateTime(2026, 5, 6).ToShortDateString(), "12345.6", "5W-30" },
                new[] { Cell(grid, 0, 1), Cell(grid, 0, 2), Cell(grid, 0, 3), Cell(grid, 0, 4) });
            MaintenanceLogData saved = new MaintenanceLogData();
            // A fresh vehicle with ID 2 reads the file back, and index 0 is the only record.
            ReadyVehicle(2).GetMaintenanceLogData(0, saved);
            Assert.Equal(new object[] { "オイル交換", new DateTime(2026, 5, 6), 12345.6f, "5W-30" },
                new object[] { saved.MaintenanceItem, saved.ExecuteDate, saved.ExecuteOdd, saved.MaintenanceMemo });
        }

        [Fact]
        public void EmptyItemIsRefusedAndACancelAfterAChangeAsksBeforeDiscarding()
        {
            Vehicle v = ReadyVehicle(2);
            frmMaintenanceLogList list = new frmMaintenanceLogList(v);
            list.Show();

            new Dialogs()
                .On<frmMaintenanceLogEdit>(edit =>
                {
                    Assert.False(edit.IsValueChanged);
                    // Only the memo is filled in, so the item is empty. OK must then raise the
                    // message and leave the dialog open.
                    edit.txtMemo.Text = "項目なし";
                    Click(edit, "btnOK");
                })
                .Message("項目を入力", DialogResult.OK)
                .On<frmMaintenanceLogEdit>(edit =>
                {
                    // After the message the same dialog is still open and keeps the memo.
                    Assert.Equal("項目なし", edit.txtMemo.Text);
                    // Cancelling after a change asks before discarding. The answer No keeps the
                    // dialog open, and the later Yes closes it.
                    Click(edit, "btnCancel");
                })
                .Message("登録しないで終了", DialogResult.No)
                .On<frmMaintenanceLogEdit>(edit => Click(edit, "btnCancel"))
                .Message("登録しないで終了", DialogResult.Yes)
                .Run(() => Click(list, "btnAdd"));
            // An untouched dialog closes without the question.
            new Dialogs().On<frmMaintenanceLogEdit>(edit => Click(edit, "btnCancel")).Run(() => Click(list, "btnAdd"));

            // None of the three dialogs added a record.
            Assert.Equal(0, v.MaintenanceLogCount);
        }

        [Fact]
        public void ADeselectedRowIsNeitherEditedNorDeleted()
        {
            Vehicle v = ReadyVehicle(2);
            v.AddMaintenanceLogData(0, "a", DateTime.Today, 900f, "");
            frmMaintenanceLogList list = new frmMaintenanceLogList(v);
            list.Show();

            EditAndDeleteIgnoreADeselectedRow(list, Find<VelbeTor>(list, "dgvMaintenanceLogList"));
            // The count is read through a new vehicle, so it reflects the file.
            Assert.Equal(1, ReadyVehicle(2).MaintenanceLogCount);
        }

        [Fact]
        public void DistanceColumnSortsAsNumbers()
        {
            Vehicle v = ReadyVehicle(2);
            v.AddMaintenanceLogData(0, "a", DateTime.Today, 900f, "");
            v.AddMaintenanceLogData(1, "b", DateTime.Today, 10000f, "");
            // Distances 900, 10000 and 20 are out of order both as numbers and as text. A
            // descending text sort would give 900, 20, 10000.
            v.AddMaintenanceLogData(2, "c", DateTime.Today, 20f, "");
            frmMaintenanceLogList list = new frmMaintenanceLogList(v);
            list.Show();

            VelbeTor grid = Find<VelbeTor>(list, "dgvMaintenanceLogList");
            grid.Sort(grid.Columns[3], ListSortDirection.Descending);

            // The numeric order is 10000, 900, 20, and each cell shows one decimal place.
            Assert.Equal(new[] { "10000.0", "900.0", "20.0" }, new[] { Cell(grid, 0, 3), Cell(grid, 1, 3), Cell(grid, 2, 3) });
        }

        [Fact]
        public void DistanceBoxTakesDigitsBackspaceAndOnePoint()
        {
            // The edit form is built but never shown; only its distance box is used.
            FloatBox box = new frmMaintenanceLogEdit(false).fbxOdd;
            // OnKeyPress is protected on Control, so it is reached through reflection. Invoke
            // dispatches virtually, so the box's own handling runs, and Handled marks a refused
            // key.
            MethodInfo keyPress = typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance);
            // Calling the handler does not change the text. For that reason, an accepted key is
            // applied to Text here by hand, and backspace drops the last character.
            Func<char, bool> accepted = c =>
            {
                KeyPressEventArgs e = new KeyPressEventArgs(c);
                keyPress.Invoke(box, new object[] { e });
                if (!e.Handled)
                {
                    box.Text = c == '\b' ? box.Text.Substring(0, box.Text.Length - 1) : box.Text + c;
                }
                return !e.Handled;
            };

            // A point is refused while the box is empty.
            Assert.False(accepted('.'));
            Assert.True(accepted('1') && accepted('2') && accepted('.') && accepted('5'));
            // The second point and the letter are refused. Backspace then removes the 5, which
            // leaves "12.".
            Assert.False(accepted('.'));
            Assert.False(accepted('a'));
            Assert.True(accepted('\b'));
            Assert.Equal("12.", box.Text);
        }
    }
}
