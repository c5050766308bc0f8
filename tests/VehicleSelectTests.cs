/*
 * Tests the vehicle selection form: adding, editing, cancelling and deleting vehicles through
 * their edit dialog, and reading back the chosen vehicle. AddVehicle answers the dialog that the
 * Add button opens, and fills in the number and memo from the name. The list is also checked
 * outside the grid, by reading data/Vehicle.dat as a DataSet and by opening a second selection
 * form after a delete.
 */
using System.Data;
using System.Windows.Forms;
using NorriTix;
using Xunit;

namespace ZenreTix.Tests
{
    public class VehicleSelectTests : InTempFolder
    {
        private static void AddVehicle(frmVehicleSelect select, string name, string license)
        {
            new Dialogs().On<frmVehicleEdit>(edit =>
            {
                edit.txtVehicleName.Text = name;
                edit.txtLicenseNumber.Text = license;
                edit.txtVehicleNumber.Text = name + "-NO";
                edit.txtVehicleMemo.Text = name + "のメモ";
                Click(edit, "btnOK");
            }).Run(() => Click(select, "btnAdd"));
        }

        [Fact]
        public void VehiclesAddedAreListedSavedAndSelectable()
        {
            frmVehicleSelect select = new frmVehicleSelect();
            select.Show();
            AddVehicle(select, "ビート", "品川1");
            AddVehicle(select, "シビック", "品川2");

            VelbeTor grid = Find<VelbeTor>(select, "dgvVehicle");
            Assert.Equal(2, grid.Rows.Count);
            DataSet saved = new DataSet();
            saved.ReadXml("data/Vehicle.dat");
            // The second vehicle added is row 1 of the Vehicle table in the file.
            Assert.Equal("シビック", saved.Tables["Vehicle"].Rows[1]["VehicleName"]);

            // Pressing Select makes the selected row's vehicle available through the Selected
            // properties. Its ID is 1, the second one added.
            SelectRow(grid, 1);
            Click(select, "btnSelect");

            Assert.Equal(new object[] { 1, "シビック", "品川2", "シビック-NO", "シビックのメモ" },
                new object[] { select.SelectedVehicleID, select.SelectedVehicleName, select.SelectedLicenseNumber,
                    select.SelectedVehicleNumber, select.SelectedVehicleMemo });
        }

        [Fact]
        public void EditKeepsTheIdCancelChangesNothingAndDeleteAsksFirst()
        {
            frmVehicleSelect select = new frmVehicleSelect();
            select.Show();
            AddVehicle(select, "ビート", "品川1");
            AddVehicle(select, "シビック", "品川2");
            VelbeTor grid = Find<VelbeTor>(select, "dgvVehicle");

            SelectRow(grid, 0);
            new Dialogs().On<frmVehicleEdit>(edit =>
            {
                // The dialog opens with the selected vehicle's current name.
                Assert.Equal("ビート", edit.txtVehicleName.Text);
                edit.txtVehicleName.Text = "ビートR";
                Click(edit, "btnOK");
            }).Run(() => Click(select, "btnEdit"));
            SelectRow(grid, 0);
            new Dialogs().On<frmVehicleEdit>(edit =>
            {
                edit.txtVehicleName.Text = "捨てる";
                // Cancel discards the change without asking. No message step is queued, so any
                // message box would fail the Run.
                Click(edit, "btnCancel");
            }).Run(() => Click(select, "btnEdit"));
            // Column 0 holds the ID, and the edited row keeps ID 0.
            Assert.Equal(new[] { "0", "ビートR", "1", "シビック" },
                new[] { Cell(grid, 0, 0), Cell(grid, 0, 1), Cell(grid, 1, 0), Cell(grid, 1, 1) });
            EditAndDeleteIgnoreADeselectedRow(select, grid);

            SelectRow(grid, 0);
            // Answering No to the delete question leaves both rows in place.
            new Dialogs().Message("削除", DialogResult.No).Run(() => Click(select, "btnDelete"));
            Assert.Equal(2, grid.Rows.Count);
            SelectRow(grid, 0);
            new Dialogs().Message("削除", DialogResult.Yes).Run(() => Click(select, "btnDelete"));

            // After Yes, the first vehicle is gone and the other moves up to row 0.
            Assert.Equal("シビック", Cell(grid, 0, 1));
            frmVehicleSelect reopened = new frmVehicleSelect();
            reopened.Show();
            // The new form shows one vehicle, so the delete reached the stored list.
            Assert.Equal(1, Find<VelbeTor>(reopened, "dgvVehicle").Rows.Count);
        }
    }
}
