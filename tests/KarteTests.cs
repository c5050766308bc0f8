/*
 * Drives the karte list and edit forms through their buttons, then checks the grid text and what
 * is stored. Each test shows a frmKarteList for a vehicle and registers handlers with Dialogs for
 * the dialogs its buttons open, in the order they are expected to appear. Only then does it start
 * the button click inside Run. Grid cells are compared as the formatted strings the list shows,
 * and stored data is read back with GetKarteData.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using NorriTix;
using Xunit;

namespace ZenreTix.Tests
{
    public class KarteTests : InTempFolder
    {
        [Fact]
        public void AddedRecordShowsStatusAndPriorityAsTextAndIsSaved()
        {
            Vehicle v = ReadyVehicle(6);
            frmKarteList list = new frmKarteList(v);
            list.Show();

            new Dialogs().On<frmKarteEdit>(edit =>
            {
                // A new record starts with the first entry selected in both the status and
                // priority combo boxes.
                Assert.Equal(new[] { 0, 0 }, new[] { edit.cmbTroubleStatus.SelectedIndex, edit.cmbTroublePriority.SelectedIndex });
                edit.fbxTroubleOdd.Text = "20500";
                edit.txtTroubleOutline.Text = "ブレーキ鳴き";
                edit.cmbTroubleStatus.SelectedIndex = 2;
                edit.cmbTroublePriority.SelectedIndex = 1;
                edit.fbxPartsCosts.Text = "4000";
                // The repair cost has a fraction, but the grid shows "3000" and the stored value
                // is 3000, so the fraction is not kept.
                edit.fbxRepairCosts.Text = "3000.5";
                edit.fbxTotalCosts.Text = "7000";
                Click(edit, "btnOK");
            }).Run(() => Click(list, "btnAdd"));

            VelbeTor grid = Find<VelbeTor>(list, "dgvKarte");
            // Column 2 is the odometer with one decimal, columns 5 and 6 show status and priority
            // as text (index 2 and 1 here), and columns 11 to 13 are the three costs.
            Assert.Equal(new[] { "20500.0", "ブレーキ鳴き", "完了", "通常", "4000", "3000", "7000" },
                new[] { Cell(grid, 0, 2), Cell(grid, 0, 3), Cell(grid, 0, 5), Cell(grid, 0, 6), Cell(grid, 0, 11), Cell(grid, 0, 12), Cell(grid, 0, 13) });
            KarteData saved = new KarteData();
            // Record 0 is read through a second ReadyVehicle(6), so the check is on the stored
            // value rather than on the grid.
            ReadyVehicle(6).GetKarteData(0, saved);
            Assert.Equal(3000, saved.RepairCosts);
        }

        [Fact]
        public void EditShowsTheRowAndAnEmptyOutlineIsRefusedWithTheValuesKept()
        {
            Vehicle v = ReadyVehicle(6);
            v.AddKarteData(3, new DateTime(2026, 2, 3), 100, "異音", "詳細", 1, 2, "原因", new DateTime(2026, 2, 10), 150, "対応", 10, 20, 30);
            frmKarteList list = new frmKarteList(v);
            list.Show();
            // Edit acts on the selected row, so row 0 must be selected before the button is
            // clicked.
            SelectRow(Find<VelbeTor>(list, "dgvKarte"), 0);

            new Dialogs()
                .On<frmKarteEdit>(edit =>
                {
                    Assert.Equal(new object[] { new DateTime(2026, 2, 3), "100.0", "異音", 1, 2, new DateTime(2026, 2, 10), "30" },
                        new object[] { edit.dtpTroubleDate.Value, edit.fbxTroubleOdd.Text, edit.txtTroubleOutline.Text,
                            edit.cmbTroubleStatus.SelectedIndex, edit.cmbTroublePriority.SelectedIndex, edit.dtpRepairDate.Value, edit.fbxTotalCosts.Text });
                    // Clearing the outline must be refused with a message containing "症状を入力".
                    // After OK the same form returns, and the repair detail typed before must
                    // still be there.
                    edit.txtTroubleOutline.Text = "";
                    edit.txtRepairDetail.Text = "部品交換";
                    Click(edit, "btnOK");
                })
                .Message("症状を入力", DialogResult.OK)
                .On<frmKarteEdit>(edit =>
                {
                    Assert.Equal("部品交換", edit.txtRepairDetail.Text);
                    edit.txtTroubleOutline.Text = "異音（再）";
                    Click(edit, "btnOK");
                })
                .Run(() => Click(list, "btnEdit"));
            EditAndDeleteIgnoreADeselectedRow(list, Find<VelbeTor>(list, "dgvKarte"));

            KarteData saved = new KarteData();
            ReadyVehicle(6).GetKarteData(0, saved);
            // The karte ID 3 given at creation survives the edit, and status and priority keep 1
            // and 2.
            Assert.Equal(new object[] { 3, "異音（再）", "部品交換", 1, 2 },
                new object[] { saved.KarteID, saved.TroubleOutline, saved.RepairDetail, saved.TroubleStatus, saved.TroublePriority });
        }

        [Fact]
        public void OdometerAndCostColumnsSortAsNumbers()
        {
            Vehicle v = ReadyVehicle(6);
            v.AddKarteData(0, DateTime.Today, 900, "a", "", 0, 0, "", DateTime.Today, 0, "", 0, 0, 900);
            v.AddKarteData(1, DateTime.Today, 10000, "b", "", 0, 0, "", DateTime.Today, 0, "", 0, 0, 10000);
            v.AddKarteData(2, DateTime.Today, 20, "c", "", 0, 0, "", DateTime.Today, 0, "", 0, 0, 20);
            frmKarteList list = new frmKarteList(v);
            list.Show();
            VelbeTor grid = Find<VelbeTor>(list, "dgvKarte");

            // Sorting must be numeric: as text, descending order would give "900.0", "20.0",
            // "10000.0", while numbers give 10000, 900, 20; the cost column is checked the same
            // way ascending.
            grid.Sort(grid.Columns[2], ListSortDirection.Descending);
            Assert.Equal(new[] { "10000.0", "900.0", "20.0" }, new[] { Cell(grid, 0, 2), Cell(grid, 1, 2), Cell(grid, 2, 2) });
            grid.Sort(grid.Columns[13], ListSortDirection.Ascending);
            Assert.Equal(new[] { "20", "900", "10000" }, new[] { Cell(grid, 0, 13), Cell(grid, 1, 13), Cell(grid, 2, 13) });
        }
    }
}
