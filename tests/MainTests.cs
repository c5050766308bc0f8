/*
 * Exercises the main window end to end: choosing a vehicle, adding, editing and deleting fuel
 * records, opening the list screens and drawing the fuel graph. MainWithVehicle and FillFuel build
 * chains of dialog handlers, which a button click inside Run then triggers. The handlers must
 * therefore be listed in the order the forms and messages appear. The graph tests draw a GraphBox
 * into a bitmap and count pixels of a known color instead of reading its state.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using NorriTix;
using Xunit;

namespace ZenreTix.Tests
{
    public class MainTests : InTempFolder
    {
        /// <summary>Opens the main window and chooses a vehicle in the selection dialog, adding it first when asked.</summary>
        private static frmMain MainWithVehicle(bool addVehicle)
        {
            frmMain main = new frmMain();
            main.Show();
            Dialogs dialogs = new Dialogs();
            if (addVehicle)
            {
                // When adding, the select dialog is handled twice: first its add button opens the
                // vehicle edit form, where only the name is filled in, and then row 0 is chosen.
                dialogs.On<frmVehicleSelect>(select => Click(select, "btnAdd"))
                    .On<frmVehicleEdit>(edit => { edit.txtVehicleName.Text = "ビート"; Click(edit, "btnOK"); });
            }
            dialogs.On<frmVehicleSelect>(select =>
            {
                SelectRow(Find<VelbeTor>(select, "dgvVehicle"), 0);
                Click(select, "btnSelect");
            }).Run(() => Click(main, "btnVehicleSelect"));
            return main;
        }

        /// <summary>
        /// Returns the same Dialogs, so more handlers or messages can be chained after the fuel
        /// form.
        /// </summary>
        private static Dialogs FillFuel(Dialogs dialogs, DateTime dt, string odd, string gas)
        {
            return dialogs.On<frmNenpiEdit>(edit =>
            {
                edit.dtpDate.Value = dt;
                edit.fbxOdd.Text = odd;
                edit.fbxGas.Text = gas;
                Click(edit, "btnOK");
            });
        }

        [Fact]
        public void FuelRecordsAddedShowTripAndKmPerLitreAndComeBackAfterARestart()
        {
            frmMain main = new frmMain();
            main.Show();
            // Before any vehicle is chosen, the add button is disabled.
            Assert.False(Find<Button>(main, "btnAdd").Enabled);
            main.Dispose();
            main = MainWithVehicle(true);
            Assert.Equal("ビート", Find<Label>(main, "lblVehicleName").Text);

            FillFuel(new Dialogs(), new DateTime(2026, 4, 1, 8, 0, 0), "1000", "40").Run(() => Click(main, "btnAdd"));
            FillFuel(new Dialogs(), new DateTime(2026, 4, 15, 18, 30, 0), "1400", "30").Run(() => Click(main, "btnAdd"));
            FillFuel(new Dialogs(), new DateTime(2026, 5, 2, 7, 45, 0), "1750", "25").Run(() => Click(main, "btnAdd"));

            VelbeTor grid = Find<VelbeTor>(main, "dgvNenpi");
            // The trip in column 3 is the odometer difference to the previous record: 1400 - 1000
            // = 400 and 1750 - 1400 = 350, with 0.0 for the first record.
            Assert.Equal(new[] { "0.0", "400.0", "350.0" }, new[] { Cell(grid, 0, 3), Cell(grid, 1, 3), Cell(grid, 2, 3) });
            // Column 6 divides the trip by this record's own fuel: 400 / 30 = 13.33 and 350 / 25 =
            // 14.00, and the first record shows 0.00.
            Assert.Equal(new[] { "0.00", "13.33", "14.00" }, new[] { Cell(grid, 0, 6), Cell(grid, 1, 6), Cell(grid, 2, 6) });
            main.Dispose();

            // A new main window that only selects the existing vehicle must show the records added
            // before, formatted as in the grid.
            main = MainWithVehicle(false);
            grid = Find<VelbeTor>(main, "dgvNenpi");
            Assert.Equal(new[] { "2026/04/15 18:30", "1400.0", "30.00", "13.33" },
                new[] { Cell(grid, 1, 1), Cell(grid, 1, 2), Cell(grid, 1, 4), Cell(grid, 1, 6) });
        }

        [Fact]
        public void RecordsAtATakenTimeOrWithoutOdometerAreRefusedAndEditAndDeleteWork()
        {
            frmMain main = MainWithVehicle(true);
            DateTime first = new DateTime(2026, 4, 1, 8, 0, 0);
            FillFuel(new Dialogs(), first, "1000", "40").Run(() => Click(main, "btnAdd"));

            // One click of add walks through three rounds of the same form. A taken date and time
            // is refused with "同じ日時" and an empty odometer with "オドを入力". The third round finds the
            // last date kept and cancels, confirmed with Yes to close without saving.
            Dialogs dialogs = FillFuel(new Dialogs(), first, "1300", "20").Message("同じ日時", DialogResult.OK);
            FillFuel(dialogs, first.AddDays(7), "", "20").Message("オドを入力", DialogResult.OK);
            dialogs.On<frmNenpiEdit>(edit =>
            {
                Assert.Equal(first.AddDays(7), edit.dtpDate.Value);
                Click(edit, "btnCancel");
            }).Message("登録しないで終了", DialogResult.Yes).Run(() => Click(main, "btnAdd"));
            VelbeTor grid = Find<VelbeTor>(main, "dgvNenpi");
            Assert.Equal(1, grid.Rows.Count);

            // An empty fuel amount is accepted, and it shows as 0.00 when the record is edited.
            FillFuel(new Dialogs(), first.AddDays(7), "1300", "").Run(() => Click(main, "btnAdd"));
            SelectRow(grid, 1);
            new Dialogs().On<frmNenpiEdit>(edit =>
            {
                Assert.Equal(new object[] { first.AddDays(7), "1300.0", "0.00" }, new object[] { edit.dtpDate.Value, edit.fbxOdd.Text, edit.fbxGas.Text });
                edit.fbxGas.Text = "20";
                Click(edit, "btnOK");
            }).Run(() => Click(main, "btnEdit"));
            // With fuel set to 20, the trip 1300 - 1000 = 300 gives 300 / 20 = 15.00.
            Assert.Equal(new[] { "1", "300.0", "15.00" }, new[] { Cell(grid, 1, 0), Cell(grid, 1, 3), Cell(grid, 1, 6) });
            EditAndDeleteIgnoreADeselectedRow(main, grid);

            SelectRow(grid, 0);
            new Dialogs().Message("削除", DialogResult.Yes).Run(() => Click(main, "btnDelete"));
            // After the first record is deleted, the remaining one keeps "1" in column 0 and its
            // trip becomes 0.0, as for a first record; the stored count drops to one.
            Assert.Equal(new[] { "1", "0.0" }, new[] { Cell(grid, 0, 0), Cell(grid, 0, 3) });
            Assert.Equal(1, ReadyVehicle(0).NenpiCount);
        }

        [Fact]
        public void EachListScreenOpensForTheChosenVehicle()
        {
            Vehicle v = ReadyVehicle(0);
            v.AddMaintenancePlanData(0, "予定", DateTime.Today, 0, "", true, false);
            v.AddMaintenanceLogData(0, "記録", DateTime.Today, 0, "");
            v.AddKarteData(0, DateTime.Today, 0, "修理", "", 0, 0, "", DateTime.Today, 0, "", 0, 0, 0);
            frmMain main = MainWithVehicle(true);

            // Each list screen must show the record added above in its first row: column 1 for
            // plan and log, column 3 for the karte outline.
            new Dialogs()
                .On<frmMaintenancePlanList>(list =>
                {
                    Assert.Equal("予定", Cell(Find<VelbeTor>(list, "dgvMaintenancePlanList"), 0, 1));
                    Click(list, "btnClose");
                }).Run(() => Click(main, "btnMaintenancePlan"));
            new Dialogs()
                .On<frmMaintenanceLogList>(list =>
                {
                    Assert.Equal("記録", Cell(Find<VelbeTor>(list, "dgvMaintenanceLogList"), 0, 1));
                    Click(list, "btnClose");
                }).Run(() => Click(main, "btnMaintenanceLog"));
            new Dialogs()
                .On<frmKarteList>(list =>
                {
                    Assert.Equal("修理", Cell(Find<VelbeTor>(list, "dgvKarte"), 0, 3));
                    Click(list, "btnClose");
                }).Run(() => Click(main, "btnKarte"));
        }

        /// <summary>Counts the graph's dots: runs of columns that hold the dots' orange fill.</summary>
        private static int CountDots(GraphBox graph)
        {
            using (Bitmap bmp = new Bitmap(graph.Width, graph.Height))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    graph.DrawGraph(g);
                }
                int dots = 0;
                bool inDot = false;
                // A column counts as orange if any of its pixels matches exactly, and each run of
                // orange columns is one dot. Columns 10–14 and 40–44 give 2, while dots that
                // overlap horizontally would count as one.
                for (int x = 0; x < bmp.Width; x++)
                {
                    bool orange = false;
                    for (int y = 0; y < bmp.Height && !orange; y++)
                    {
                        orange = bmp.GetPixel(x, y).ToArgb() == Color.Orange.ToArgb();
                    }
                    dots += orange && !inDot ? 1 : 0;
                    inDot = orange;
                }
                return dots;
            }
        }

        [Fact]
        public void GraphScaleOverAWideRangeStillHasAtMostEightLines()
        {
            GraphBox graph = new GraphBox();
            graph.Size = new Size(600, 200);
            graph.AddElement("a", 0);
            graph.AddElement("b", 200);
            graph.AddElement("c", 1000);
            graph.SetDispInfo(0, 3, "km/L");
            using (Bitmap bmp = new Bitmap(graph.Width, graph.Height))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    graph.DrawGraph(g);
                }
                // A scale line is a dashed row of gray across the plot.
                int lines = 0;
                for (int y = 0; y < bmp.Height; y++)
                {
                    int gray = 0;
                    for (int x = 0; x < bmp.Width; x++)
                    {
                        gray += bmp.GetPixel(x, y).ToArgb() == Color.DarkGray.ToArgb() ? 1 : 0;
                    }
                    // A row counts as a scale line when more than a quarter of its pixels are
                    // DarkGray, which for this 600-pixel-wide graph means more than 150.
                    lines += gray > bmp.Width / 4 ? 1 : 0;
                }
                // Values spread from 0 to 1000 must still give exactly eight such rows.
                Assert.Equal(8, lines);
            }
        }

        [Fact]
        public void GraphDrawsADotForEachRecordAndForASingleOne()
        {
            Vehicle v = ReadyVehicle(0);
            v.AddNenpiData(0, new DateTime(2026, 4, 1), 1000, 0, 40, 0, 0, "");
            v.AddNenpiData(1, new DateTime(2026, 4, 15), 1400, 0, 30, 0, 0, "");
            v.AddNenpiData(2, new DateTime(2026, 5, 2), 1750, 0, 25, 0, 0, "");
            frmMain main = MainWithVehicle(true);
            GraphBox graph = Find<GraphBox>(main, "gbxNenpi");

            // Three records draw three separate dots.
            Assert.Equal(3, CountDots(graph));

            VelbeTor grid = Find<VelbeTor>(main, "dgvNenpi");
            // Deleting row 0 twice, confirming the message each time, leaves one record, which
            // must still be drawn as a dot.
            for (int i = 0; i < 2; i++)
            {
                SelectRow(grid, 0);
                new Dialogs().Message("削除", DialogResult.Yes).Run(() => Click(main, "btnDelete"));
            }
            Assert.Equal(1, CountDots(graph));
        }
    }
}
