/*
 * Shows a dialog that lists vehicles read from an XML file, lets the user add, edit and delete
 * them, and hands the chosen vehicle back to the caller through read-only properties. On load the
 * file is parsed into vehicleList, which is the working copy. Each add, edit or delete changes
 * that list, re-sorts it, rebuilds the grid from it with DispVehicleList and then rewrites the
 * whole file with SaveVehicleList. The grid keeps each vehicle's ID in a hidden first column,
 * which the edit, delete and select handlers read back. After the form closes, the caller reads
 * the Selected* properties.
 */
namespace ZenreTix
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Windows.Forms;

    public class frmVehicleSelect : Form
    {
        /// <summary>
        /// Highest ID GetVehicleID will hand out; IDs run from 0 to this value inclusive.
        /// </summary>
        private const Int32 MAX_VEHICLE_ID = 99999999;

        /// <summary>
        /// Relative paths, so they resolve against the process's current working directory, not the
        /// executable's folder.
        /// </summary>
        private const string FILENAME = @"./data/Vehicle.dat";
        private const string FLDNAME = @"./data";

        /// <summary>
        /// The dataset and table names become the XML root and row element names; MakeVehicleList
        /// looks rows up by XML_TABLENAME, so both sides must agree.
        /// </summary>
        private const string XML_DATASETNAME = "VehicleList";

        private const string XML_TABLENAME = "Vehicle";

        private const string XMLTAG_ID = "ID";
        private const string XMLTAG_VEHICLENAME = "VehicleName";
        private const string XMLTAG_LICENSENUMBER = "LicenseNumber";
        private const string XMLTAG_VEHICLENUMBER = "VehicleNumber";
        private const string XMLTAG_VEHICLEMEMO = "VehicleMemo";

        private const Int32 LINESELECT_CLEAR = 0;
        private const Int32 LINESELECT_KEEP = 1;

        /// <summary>
        /// RESULT_FAILURE (-1) doubles as GetVehicleID's "no free ID" value, which btnAddEdit_Click
        /// tests for.
        /// </summary>
        private const Int32 RESULT_SUCCESS = 0;
        private const Int32 RESULT_FAILURE = (-1);

        /// <summary>
        /// Fixed widths for grid columns 1 to 3; the memo column gets whatever space is left, with
        /// this value as its minimum.
        /// </summary>
        private const Int32 WIDTH_VEHICLENAME = 150;
        private const Int32 WIDTH_LICENSENUMBER = 150;
        private const Int32 WIDTH_VEHICLENUMBER = 150;
        private const Int32 WIDTH_VEHICLEMEMO = 200;

        private IContainer components = null;

        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnSelect;
        private NorriTix.VelbeTor dgvVehicle;

        /// <summary>
        /// Working copy of all vehicles; the grid and the file are both rebuilt from it after each
        /// change.
        /// </summary>
        List<Vehicle> vehicleList;

        /// <summary>
        /// Filled only by btnSelect_Click; DispVehicleList resets the ID to -1, so a caller sees -1
        /// (and null strings) if the form closed without a selection.
        /// </summary>
        int selectedVehicleID;
        String selectedVehicleName;
        String selectedLicenseNumber;
        String selectedVehicleNumber;
        String selectedVehicleMemo;

        /// <summary>
        /// Set while DispVehicleList rebuilds the grid, so the SelectionChanged events it raises
        /// don't re-enable the buttons.
        /// </summary>
        bool isSelectionChangedEventVoid;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windowsフォーム デザイナで生成されたコード

        /// <summary>
        /// Add and Edit share btnAddEdit_Click, which tells them apart by the sender.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmVehicleSelect));
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnSelect = new System.Windows.Forms.Button();
            this.dgvVehicle = new NorriTix.VelbeTor();
            ((System.ComponentModel.ISupportInitialize)(this.dgvVehicle)).BeginInit();
            this.SuspendLayout();
            this.btnAdd.Location = new System.Drawing.Point(12, 12);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 1;
            this.btnAdd.Text = "追加";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAddEdit_Click);
            this.btnEdit.Location = new System.Drawing.Point(135, 12);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(75, 23);
            this.btnEdit.TabIndex = 2;
            this.btnEdit.Text = "編集";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnAddEdit_Click);
            this.btnDelete.Location = new System.Drawing.Point(216, 12);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 3;
            this.btnDelete.Text = "削除";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            this.btnSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelect.Location = new System.Drawing.Point(652, 271);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(75, 23);
            this.btnSelect.TabIndex = 4;
            this.btnSelect.Text = "選択";
            this.btnSelect.UseVisualStyleBackColor = true;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            this.dgvVehicle.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvVehicle.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvVehicle.Location = new System.Drawing.Point(12, 41);
            this.dgvVehicle.Name = "dgvVehicle";
            this.dgvVehicle.RowTemplate.Height = 21;
            this.dgvVehicle.Size = new System.Drawing.Size(715, 224);
            this.dgvVehicle.TabIndex = 0;
            this.dgvVehicle.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvVehicle_CellDoubleClick);
            this.dgvVehicle.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvVehicle_KeyDown);
            this.dgvVehicle.Resize += new System.EventHandler(this.dgvVehicle_Resize);
            this.dgvVehicle.SelectionChanged += new System.EventHandler(this.dgvVehicle_SelectionChanged);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(739, 306);
            this.Controls.Add(this.dgvVehicle);
            this.Controls.Add(this.btnSelect);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnAdd);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmVehicleSelect";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "車両選択 - NS燃費";
            this.Load += new System.EventHandler(this.frmVehicleSelect_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvVehicle)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public int SelectedVehicleID
        {
            get { return selectedVehicleID; }
        }
        public String SelectedVehicleName
        {
            get { return selectedVehicleName; }
        }
        public String SelectedLicenseNumber
        {
            get { return selectedLicenseNumber; }
        }
        public String SelectedVehicleNumber
        {
            get { return selectedVehicleNumber; }
        }
        public String SelectedVehicleMemo
        {
            get { return selectedVehicleMemo; }
        }

        public frmVehicleSelect()
        {
            InitializeComponent();

            isSelectionChangedEventVoid = false;
        }

        /// <summary>
        /// Starts from an empty list, so a missing file simply yields no vehicles. Rows whose ID
        /// can't be converted or whose ID or name column is missing are skipped. A missing number
        /// or memo keeps an empty string instead of dropping the row.
        /// </summary>
        private void MakeVehicleList()
        {
            Int32 vehicleID;
            string vehicleName, licenseNumber, vehicleNumber, vehicleMemo;

            vehicleList = new List<Vehicle>();

            if (!System.IO.File.Exists(FILENAME))
            {
                return;
            }

            DataSet ds = new DataSet();
            ds.ReadXml(FILENAME);
            if (ds.Tables.Count <= 0) return;
            foreach (DataRow dr in ds.Tables[XML_TABLENAME].Rows)
            {
                vehicleID = -1;
                vehicleName = "";
                licenseNumber = "";
                vehicleNumber = "";
                vehicleMemo = "";

                try
                {
                    vehicleID = Convert.ToInt32(dr[XMLTAG_ID]);
                }
                catch
                {
                    continue;
                }

                try
                {
                    vehicleName = dr[XMLTAG_VEHICLENAME].ToString();
                }
                catch
                {
                    continue;
                }

                try
                {
                    licenseNumber = dr[XMLTAG_LICENSENUMBER].ToString();
                }
                catch
                {
                }

                try
                {
                    vehicleNumber = dr[XMLTAG_VEHICLENUMBER].ToString();
                }
                catch
                {
                }

                try
                {
                    vehicleMemo = dr[XMLTAG_VEHICLEMEMO].ToString();
                }
                catch
                {
                }

                vehicleList.Add(new Vehicle(vehicleID, vehicleName, licenseNumber, vehicleNumber, vehicleMemo));
            }

            // List.Sort uses Vehicle's own comparison, so the display order is whatever Vehicle
            // defines.
            vehicleList.Sort();
        }

        /// <summary>
        /// Rewrites the whole file from vehicleList, using the same column names that
        /// MakeVehicleList reads back.
        /// </summary>
        private void SaveVehicleList()
        {
            if (!System.IO.Directory.Exists(FLDNAME))
            {
                System.IO.Directory.CreateDirectory(FLDNAME);
            }

            DataSet ds = new DataSet(XML_DATASETNAME);
            DataTable dt = ds.Tables.Add(XML_TABLENAME);
            dt.Columns.Add(XMLTAG_ID, Type.GetType("System.Int32"));
            dt.Columns.Add(XMLTAG_VEHICLENAME, Type.GetType("System.String"));
            dt.Columns.Add(XMLTAG_LICENSENUMBER, Type.GetType("System.String"));
            dt.Columns.Add(XMLTAG_VEHICLENUMBER, Type.GetType("System.String"));
            dt.Columns.Add(XMLTAG_VEHICLEMEMO, Type.GetType("System.String"));

            for (int i = 0; i < vehicleList.Count; ++i)
            {
                dt.Rows.Add(vehicleList[i].VehicleID, vehicleList[i].VehicleName, vehicleList[i].LicenseNumber, vehicleList[i].VehicleNumber, vehicleList[i].VehicleMemo);
            }

            ds.WriteXml(FILENAME);
        }

        private void DispVehicleList()
        {
            // Clearing rows and setting CurrentCell raise SelectionChanged; the flag keeps those
            // events from touching the buttons until the grid is rebuilt.
            isSelectionChangedEventVoid = true;

            dgvVehicle.Rows.Clear();

            dgvVehicle.Columns.Clear();

            dgvVehicle.RowHeadersVisible = false;
            dgvVehicle.ReadOnly = true;
            dgvVehicle.MultiSelect = false;
            dgvVehicle.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvVehicle.AlternatingRowsDefaultCellStyle.BackColor = System.Drawing.Color.LightBlue;
            dgvVehicle.AllowUserToAddRows = false;
            dgvVehicle.AllowUserToDeleteRows = false;
            dgvVehicle.AllowUserToResizeRows = false;

            dgvVehicle.ColumnCount = 5;
            // Column 0 holds the vehicle ID; hidden, but read by the select, edit and delete
            // handlers.
            dgvVehicle.Columns[0].Visible = false;
            dgvVehicle.Columns[1].HeaderText = "車両名";
            dgvVehicle.Columns[2].HeaderText = "ナンバー";
            dgvVehicle.Columns[3].HeaderText = "車台番号";
            dgvVehicle.Columns[4].HeaderText = "メモ";

            for (int i = 0; i < vehicleList.Count; ++i)
            {
                dgvVehicle.Rows.Add(vehicleList[i].VehicleID,
                                    vehicleList[i].VehicleName,
                                    vehicleList[i].LicenseNumber,
                                    vehicleList[i].VehicleNumber,
                                    vehicleList[i].VehicleMemo);
            }

            selectedVehicleID = -1;

            SetDgvVehicleColumnsWidth();

            // Nothing is selected after a rebuild, so the row actions start disabled until the
            // user picks a row.
            btnSelect.Enabled = false;
            btnEdit.Enabled = false;
            btnDelete.Enabled = false;
            dgvVehicle.CurrentCell = null;

            isSelectionChangedEventVoid = false;
        }

        private void SetDgvVehicleColumnsWidth()
        {
            // Makes sure columns 1 to 4 exist, so the width assignments below still work if Resize
            // fires before DispVehicleList has built the columns.
            dgvVehicle.ColumnCount = 5;

            // Example: grid width 715 gives 715 - 450 - 3 = 262 for the memo column, or 242 when
            // VsbarVisible is true. A narrower grid is clamped to 200, and the row then scrolls
            // sideways.
            int w= dgvVehicle.Width - WIDTH_VEHICLENAME - WIDTH_LICENSENUMBER - WIDTH_VEHICLENUMBER - 3;
            if (dgvVehicle.VsbarVisible) w -= 20;
            if (w < WIDTH_VEHICLEMEMO) w = WIDTH_VEHICLEMEMO;

            dgvVehicle.Columns[1].Width = WIDTH_VEHICLENAME;
            dgvVehicle.Columns[2].Width = WIDTH_LICENSENUMBER;
            dgvVehicle.Columns[3].Width = WIDTH_VEHICLENUMBER;
            dgvVehicle.Columns[4].Width = w;
        }

        /// <summary>
        /// Linear scan that keeps going after a hit, so with duplicate IDs the last matching index
        /// wins; -1 means not found.
        /// </summary>
        private Int32 SearchListIndex(Int32 vehicleid)
        {
            Int32 idx = -1;

            for (int i = 0; i < vehicleList.Count; ++i)
            {
                if (vehicleList[i].VehicleID == vehicleid)
                {
                    idx = i;
                }
            }

            return idx;
        }

        private Int32 RemoveVehicleToList(Int32 vehicleid)
        {
            Int32 idx= SearchListIndex(vehicleid);
            if (idx == -1) return RESULT_FAILURE;

            vehicleList.RemoveAt(idx);
            return RESULT_SUCCESS;
        }

        /// <summary>
        /// Returns the smallest non-negative ID not yet in use. Example: with IDs 0, 1 and 3 it
        /// returns 2. Each candidate rescans the whole list.
        /// </summary>
        private Int32 GetVehicleID()
        {
            for (int i = 0; i <= MAX_VEHICLE_ID; ++i)
            {
                bool f = true;
                for (int j = 0; j < vehicleList.Count; ++j)
                {
                    if (vehicleList[j].VehicleID == i)
                    {
                        f = false;
                        break;
                    }
                }

                if (f) return i;
            }

            return RESULT_FAILURE;
        }

        private void frmVehicleSelect_Load(object sender, EventArgs e)
        {
            this.MinimumSize = new System.Drawing.Size(400, 300);

            // The list must be loaded before DispVehicleList fills the grid from it.
            MakeVehicleList();
            DispVehicleList();
        }

        private void btnAddEdit_Click(object sender, EventArgs e)
        {
            // Edit needs a selected row; Add does not.
            if (sender == btnEdit && dgvVehicle.SelectedRows.Count == 0) return;
            // A fresh ID is computed for both buttons; for Edit it is then replaced by the
            // selected row's existing ID.
            Int32 vehicleid = GetVehicleID();
            if (sender != btnAdd) vehicleid = (Int32)(dgvVehicle.SelectedRows[0].Cells[0].Value);
            if (vehicleid == RESULT_FAILURE)
            {
                MessageBox.Show("これ以上車両追加できません", "NS燃費", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            frmVehicleEdit f = new frmVehicleEdit();
            // Edit pre-fills the dialog from the grid row; Add opens it empty.
            if (sender == btnEdit)
            {
                f.txtVehicleName.Text = dgvVehicle.SelectedRows[0].Cells[1].Value.ToString();
                f.txtLicenseNumber.Text = dgvVehicle.SelectedRows[0].Cells[2].Value.ToString();
                f.txtVehicleNumber.Text = dgvVehicle.SelectedRows[0].Cells[3].Value.ToString();
                f.txtVehicleMemo.Text = dgvVehicle.SelectedRows[0].Cells[4].Value.ToString();
            }
            // Cancelling leaves the list and file untouched. The dialog is disposed on every exit
            // path.
            f.ShowDialog();

            if (f.DialogResult != DialogResult.OK)
            {
                f.Dispose();
                return;
            }

            // An edit is done as remove-then-add under the same ID, so the replaced entry goes
            // through the same sort and save path as a new one.
            if (sender == btnEdit)
            {
                if (RemoveVehicleToList(vehicleid) == RESULT_FAILURE)
                {
                    f.Dispose();
                    return;
                }
            }

            String vehicleName, licenseNumber, vehicleNumber, vehicleMemo;
            vehicleName = f.txtVehicleName.Text;
            licenseNumber = f.txtLicenseNumber.Text;
            vehicleNumber = f.txtVehicleNumber.Text;
            vehicleMemo = f.txtVehicleMemo.Text;

            vehicleList.Add(new Vehicle(vehicleid, vehicleName, licenseNumber, vehicleNumber, vehicleMemo));
            vehicleList.Sort();

            // Rebuilding the grid also clears the selection and disables the row buttons.
            DispVehicleList();
            SaveVehicleList();

            f.Dispose();
        }

        /// <summary>
        /// Copies the selected row into the fields behind the Selected* properties before closing,
        /// so the caller can read them afterwards.
        /// </summary>
        private void btnSelect_Click(object sender, EventArgs e)
        {
            if (dgvVehicle.SelectedRows.Count == 0) return;

            selectedVehicleID = (Int32)(dgvVehicle.SelectedRows[0].Cells[0].Value);
            selectedVehicleName = dgvVehicle.SelectedRows[0].Cells[1].Value.ToString();
            selectedLicenseNumber = dgvVehicle.SelectedRows[0].Cells[2].Value.ToString();
            selectedVehicleNumber = dgvVehicle.SelectedRows[0].Cells[3].Value.ToString();
            selectedVehicleMemo = dgvVehicle.SelectedRows[0].Cells[4].Value.ToString();
            this.Close();
        }

        private void dgvVehicle_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Double-click reuses the select path; with no selected row it does nothing.
            btnSelect_Click(sender, e);
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (dgvVehicle.SelectedRows.Count == 0) return;

            // Button2 (No) is the default, so pressing Enter cancels the delete.
            DialogResult r = MessageBox.Show("削除してよろしいですか？", "NS燃費", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
            if (r == DialogResult.No) return;

            // Convert.ToInt32 turns the hidden ID cell back into the key that RemoveVehicleToList
            // searches for.
            Int32 vehicleid = Convert.ToInt32(dgvVehicle.SelectedRows[0].Cells[0].Value);
            if (RemoveVehicleToList(vehicleid) == RESULT_FAILURE) return;
            vehicleList.Sort();

            DispVehicleList();
            SaveVehicleList();
        }

        private void dgvVehicle_SelectionChanged(object sender, EventArgs e)
        {
            // Ignored while DispVehicleList is rebuilding the grid.
            if (isSelectionChangedEventVoid) return;

            // The three row actions are enabled only while the grid has a current row.
            if (dgvVehicle.CurrentRow != null)
            {
                btnSelect.Enabled = true;
                btnEdit.Enabled = true;
                btnDelete.Enabled = true;
            }
            else
            {
                btnSelect.Enabled = false;
                btnEdit.Enabled = false;
                btnDelete.Enabled = false;
            }
        }

        /// <summary>
        /// Recomputes the memo width so the columns keep filling the grid as the form is resized.
        /// </summary>
        private void dgvVehicle_Resize(object sender, EventArgs e)
        {
            SetDgvVehicleColumnsWidth();
        }

        private void dgvVehicle_KeyDown(object sender, KeyEventArgs e)
        {
            // The Delete key goes through the same confirmation prompt as the delete button.
            if (e.KeyCode == Keys.Delete) btnDelete_Click(sender, e);
        }
    }
}
