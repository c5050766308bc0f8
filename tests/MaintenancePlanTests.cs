/*
 * Checks the maintenance-plan list and edit forms: adding and editing plans, the text the grid
 * shows, and the colours the list gives to dates and distances by how near they are.
 * VehicleAtOdometer gives each vehicle one Nenpi record, whose odometer value is the distance the
 * colours are measured against. Modal edit dialogs and message boxes are answered through Dialogs
 * while Run performs the button click. Saved values are read back through a second vehicle with
 * the same ID.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using NorriTix;
using Xunit;

namespace ZenreTix.Tests
{
    public class MaintenancePlanTests : InTempFolder
    {
        private static Vehicle VehicleAtOdometer(float odd)
        {
            Vehicle v = ReadyVehicle(1);
            // The odometer value is the only argument these tests vary; the others are fixed.
            v.AddNenpiData(0, new DateTime(2026, 1, 1, 9, 0, 0), odd, 0, 30, 4500, 0, "");
            return v;
        }

        [Fact]
        public void PlanAddedWithADistanceShowsWithItsWarningColour()
        {
            Vehicle v = VehicleAtOdometer(1750);
            frmMaintenancePlanList list = new frmMaintenancePlanList(v);
            list.Show();

            new Dialogs().On<frmMaintenancePlanEdit>(edit =>
            {
                // A new plan opens with the alert on and date use off.
                Assert.True(edit.chkAlert.Checked);
                Assert.False(edit.chkUseDate.Checked);
                edit.txtItem.Text = "オイル交換";
                edit.fbxOdd.Text = "2000";
                edit.txtMemo.Text = "3000kmごと";
                Click(edit, "btnOK");
            }).Run(() => Click(list, "btnAdd"));

            VelbeTor grid = Find<VelbeTor>(list, "dgvMaintenancePlanList");
            // With date use off the date column shows ----/--/--, and column 5 shows ○ because the
            // alert is on.
            Assert.Equal(new[] { "オイル交換", "----/--/--", "2000.0", "3000kmごと", "○" },
                new[] { Cell(grid, 0, 1), Cell(grid, 0, 2), Cell(grid, 0, 3), Cell(grid, 0, 4), Cell(grid, 0, 5) });
            // At odometer 1750, the plan at 2000 is 250 ahead, which is drawn in Chocolate.
            Assert.Equal(Color.Chocolate, grid.Rows[0].Cells[(int)MAINTENANCEPLAN_COLUMN.ODD].Style.ForeColor);
            Assert.Equal(1, ReadyVehicle(1).MaintenancePlanCount);
        }

        [Fact]
        public void DatesAndDistancesAreColouredByHowCloseTheyAre()
        {
            Vehicle v = VehicleAtOdometer(1750);
            // These rows are measured against odometer 1750 and today. Row 0 is past on both
            // counts (yesterday, 1700) and shows Red. Row 1 is 5 days and 499 ahead and shows
            // Chocolate. Row 2 is 30 days and 500 ahead and shows Black, so the distance warning
            // stops between 499 and 500 ahead.
            v.AddMaintenancePlanData(0, "過ぎた", DateTime.Today.AddDays(-1), 1700, "", true, true);
            v.AddMaintenancePlanData(1, "近い", DateTime.Today.AddDays(5), 2249, "", false, true);
            v.AddMaintenancePlanData(2, "先", DateTime.Today.AddDays(30), 2250, "", true, true);
            frmMaintenancePlanList list = new frmMaintenancePlanList(v);
            list.Show();

            VelbeTor grid = Find<VelbeTor>(list, "dgvMaintenancePlanList");
            Func<int, int, Color> colour = (row, col) => grid.Rows[row].Cells[col].Style.ForeColor;
            Assert.Equal(new[] { Color.Red, Color.Chocolate, Color.Black }, new[] { colour(0, 2), colour(1, 2), colour(2, 2) });
            Assert.Equal(new[] { Color.Red, Color.Chocolate, Color.Black }, new[] { colour(0, 3), colour(1, 3), colour(2, 3) });
            // Row 1 was added with the alert off, so its alert cell is empty.
            Assert.Equal("", Cell(grid, 1, 5));
        }

        [Fact]
        public void EditOpensWithTheRowsValuesAndEmptyItemIsRefused()
        {
            Vehicle v = VehicleAtOdometer(1750);
            // The plan has ID 4 and date use off. The edit must keep this ID.
            v.AddMaintenancePlanData(4, "点検", DateTime.Today, 9000, "12か月", false, false);
            frmMaintenancePlanList list = new frmMaintenancePlanList(v);
            list.Show();
            VelbeTor grid = Find<VelbeTor>(list, "dgvMaintenancePlanList");
            // Edit acts on the selected row, so row 0 is selected before the click.
            SelectRow(grid, 0);

            new Dialogs()
                .On<frmMaintenancePlanEdit>(edit =>
                {
                    Assert.Equal(new object[] { "点検", "9000.0", "12か月", false, false },
                        new object[] { edit.txtItem.Text, edit.fbxOdd.Text, edit.txtMemo.Text, edit.chkAlert.Checked, edit.chkUseDate.Checked });
                    // The date picker stays disabled while date use is off.
                    Assert.False(edit.dtpDate.Enabled);
                    // An empty item makes OK show a message. The dialog stays open for the second
                    // step.
                    edit.txtItem.Text = "";
                    Click(edit, "btnOK");
                })
                .Message("項目を入力", DialogResult.OK)
                .On<frmMaintenancePlanEdit>(edit =>
                {
                    edit.txtItem.Text = "車検";
                    // Date use is turned on so that the new date is stored.
                    edit.chkUseDate.Checked = true;
                    edit.dtpDate.Value = new DateTime(2027, 6, 1);
                    Click(edit, "btnOK");
                })
                .Run(() => Click(list, "btnEdit"));
            // After the edit, a deselected row must still block both edit and delete.
            EditAndDeleteIgnoreADeselectedRow(list, grid);

            MaintenancePlanData saved = new MaintenancePlanData();
            ReadyVehicle(1).GetMaintenancePlanData(0, saved);
            // The saved record keeps PlanID 4 and holds the new item, the new date and the
            // date-use flag.
            Assert.Equal(new object[] { 4, "車検", new DateTime(2027, 6, 1), true },
                new object[] { saved.PlanID, saved.MaintenanceItem, saved.ScheduledDate, saved.IsUseDate });
        }
    }
}
