/*
 * Shows the selected vehicle's refuelling records in a grid next to a fuel-efficiency graph, and
 * lets the user choose a vehicle and add, edit or delete records. DispNenpiData rebuilds both
 * views from the Vehicle's records. It derives each row's trip from odometer differences and its
 * km/L from trip and fuel. Each handler that changes a record calls it again afterwards. Hidden
 * column 0 carries each record's ID, which edit and delete read back. Resize and scroll call
 * DispGraph so the graph follows the grid's visible rows.
 */
using System;
using System.Windows.Forms;

namespace ZenreTix
{
    /// <summary>
    /// メイン画面（燃費一覧とグラフ）
    /// </summary>
    public partial class frmMain : Form
    {
        private const int FORM_MIN_WIDTH = 600;     // 画面の最低幅
        private const int FORM_MIN_HEIGHT = 400;    // 画面の最低高さ

        private const int WIDTH_DATE = 120;     // 給油日時の列幅
        private const int WIDTH_ODD = 80;       // オドの列幅
        private const int WIDTH_TRIP = 80;      // 区間距離の列幅
        private const int WIDTH_GAS = 70;       // 給油量の列幅
        private const int WIDTH_MONEY = 70;     // 金額の列幅
        private const int WIDTH_NENPI = 70;     // 燃費の列幅
        /// <summary>
        /// The memo column gets whatever width the six fixed columns leave, but never less than
        /// this.
        /// </summary>
        private const int WIDTH_MEMO = 200;     // メモの最低幅

        /// <summary>
        /// DispNenpiData checks this for null before calling GetTrip, which reads it without a
        /// check.
        /// </summary>
        private Vehicle crntVehicle;    // 選択中の車両（未選択時は null）

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public frmMain()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 燃費データ一覧
        /// </summary>
        private void DispNenpiData()
        {
            // Every call clears rows and columns and re-creates all eight columns, so it starts
            // from the same empty layout whether or not a vehicle is loaded.
            this.dgvNenpi.Rows.Clear();
            this.dgvNenpi.Columns.Clear();
            this.dgvNenpi.RowHeadersVisible = false;
            this.dgvNenpi.ReadOnly = true;
            this.dgvNenpi.MultiSelect = false;
            this.dgvNenpi.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvNenpi.AlternatingRowsDefaultCellStyle.BackColor = System.Drawing.Color.LightBlue;
            this.dgvNenpi.AllowUserToAddRows = false;
            this.dgvNenpi.AllowUserToDeleteRows = false;
            this.dgvNenpi.AllowUserToResizeRows = false;

            // 列0は非表示のID。編集・削除はここから読み戻す
            this.dgvNenpi.ColumnCount = 8;
            this.dgvNenpi.Columns[0].Visible = false;
            this.dgvNenpi.Columns[1].HeaderText = "給油日時";
            this.dgvNenpi.Columns[2].HeaderText = "オド";
            this.dgvNenpi.Columns[3].HeaderText = "区間距離";
            this.dgvNenpi.Columns[4].HeaderText = "給油量";
            this.dgvNenpi.Columns[5].HeaderText = "金額";
            this.dgvNenpi.Columns[6].HeaderText = "燃費";
            this.dgvNenpi.Columns[7].HeaderText = "メモ";
            for (int i = 0; i < this.dgvNenpi.ColumnCount; i++)
            {
                // グラフは日時順の行と対応させるので、並べ替えはさせない
                this.dgvNenpi.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                // Columns 2 to 6 hold the numbers, from odometer to efficiency, and are
                // right-aligned; the date and memo columns stay left-aligned.
                if (i >= 2 && i <= 6)
                {
                    this.dgvNenpi.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
            }

            // The graph gets one point per grid row, in the same order, which DispGraph relies on
            // when it passes the first visible row index.
            this.gbxNenpi.ClearElement();
            NenpiData ndata = new NenpiData();
            // With no vehicle the loop never runs, which leaves an empty grid with headers; a
            // failed fetch (-1) ends the list at that record.
            for (int ix = 0; crntVehicle != null && ix < crntVehicle.NenpiCount; ix++)
            {
                if (crntVehicle.GetNenpiData(ix, ndata) == -1)
                {
                    break;
                }
                // Trip and efficiency are recomputed from odometer readings for every row here, so
                // changing or deleting one record also updates the figures of the record after it.
                float trip = GetTrip(ndata.ID, ndata.DT, ndata.Odd);
                float nenpi = GetNenpi(trip, ndata.Gas);
                this.dgvNenpi.Rows.Add
                (
                    ndata.ID.ToString(),
                    ndata.DT.ToString("yyyy/MM/dd HH:mm"),
                    ndata.Odd.ToString("0.0"),
                    trip.ToString("0.0"),
                    ndata.Gas.ToString("0.00"),
                    ndata.Money.ToString(),
                    nenpi.ToString("0.00"),
                    ndata.Memo
                );
                // GraphBoxは4文字目までを1行目、残りを2行目に表示する
                this.gbxNenpi.AddElement(ndata.DT.ToString("yyyy/MM/dd"), nenpi);
            }
            // Clearing the current cell can raise SelectionChanged, whose handler enables Edit and
            // Delete, so both are disabled after it to start with nothing selected.
            this.dgvNenpi.CurrentCell = null;
            this.btnEdit.Enabled = false;
            this.btnDelete.Enabled = false;
            // Widths are set after the rows are added because the memo width depends on whether
            // VsbarVisible is now true.
            SetDgvNenpiColumnsWidth();
            DispGraph();
        }

        /// <summary>
        /// 区間距離を求める（日時順で直前の記録とのオドの差。最初の記録は0）
        /// </summary>
        /// <param name="id">対象の記録のID（自身は直前の記録に数えない）</param>
        /// <param name="dt">給油日時</param>
        /// <param name="odd">オド</param>
        /// <returns>区間距離</returns>
        private float GetTrip(int id, DateTime dt, float odd)
        {
            // Stays 0 when no earlier record exists, so the earliest record gets trip 0 and
            // GetNenpi gives it efficiency 0.
            float trip = 0;
            NenpiData prev = new NenpiData();
            // 一覧は日時順なので、日時が前の記録のうち最後のものが直前の記録
            for (int ix = 0; ix < crntVehicle.NenpiCount; ix++)
            {
                // The scan stops at the first record dated at or after dt, and each earlier record
                // overwrites trip, so the last one before dt wins. Example: for records at
                // odometer 1000, 1300 and 1600, the third record's trip becomes 600, then 300, and
                // the loop stops, giving 300.
                if (crntVehicle.GetNenpiData(ix, prev) == -1 || prev.DT >= dt)
                {
                    break;
                }
                // Skipping its own ID matters when editing: if a record's date is moved later, its
                // stored copy at the old date would otherwise count as its predecessor.
                if (prev.ID != id)
                {
                    trip = odd - prev.Odd;
                }
            }
            return trip;
        }

        /// <summary>
        /// 燃費を求める（区間距離か給油量が0なら0）
        /// </summary>
        /// <param name="trip">区間距離</param>
        /// <param name="gas">給油量</param>
        /// <returns>燃費(km/L)</returns>
        private float GetNenpi(float trip, float gas)
        {
            // A zero trip or zero fuel yields 0 rather than a float division by zero giving
            // Infinity or NaN; otherwise, for example, 300 / 20 = 15 km/L.
            if (trip == 0 || gas == 0)
            {
                return 0;
            }
            return trip / gas;
        }

        /// <summary>
        /// グラフを一覧の表示行に合わせて描き直す
        /// </summary>
        private void DispGraph()
        {
            // 先頭の表示行は見出しのすぐ下の行で求める（Monoではスクロールしても
            // FirstDisplayedScrollingRowIndex が更新されないため）。行が無ければ -1
            int firstRow = this.dgvNenpi.HitTest(1, this.dgvNenpi.ColumnHeadersHeight + 2).RowIndex;
            // DisplayedRowCount(false) counts only fully visible rows; Invalidate then repaints
            // the graph with the new first row and count.
            this.gbxNenpi.SetDispInfo(firstRow, this.dgvNenpi.DisplayedRowCount(false), "km/L");
            this.gbxNenpi.Invalidate();
        }

        /// <summary>
        /// DataGridViewのカラム幅を調整する
        /// </summary>
        private void SetDgvNenpiColumnsWidth()
        {
            // Makes sure indexes 1 to 7 exist if Resize fires before DispNenpiData has built the
            // columns; an unchanged count leaves the existing columns as they are.
            dgvNenpi.ColumnCount = 8;
            // メモ列以外の列幅を除いた表示幅を算出
            int width = dgvNenpi.Width - WIDTH_DATE - WIDTH_ODD - WIDTH_TRIP -
                WIDTH_GAS - WIDTH_MONEY - WIDTH_NENPI - 3;
            // The six fixed columns total 490, so a grid 800 wide leaves 800 - 490 - 3 = 307 for
            // memo, less the scroll bar width while VsbarVisible is true; a grid 600 wide gives
            // 107.
            if (dgvNenpi.VsbarVisible)
            {
                width -= NorriTix.VelbeTor.WIDTH_SCROLL_BAR;
            }
            // In that narrow case the memo column is raised to 200, and the columns then exceed
            // the grid width.
            if (width < WIDTH_MEMO)
            {
                width = WIDTH_MEMO;
            }
            dgvNenpi.Columns[1].Width = WIDTH_DATE;
            dgvNenpi.Columns[2].Width = WIDTH_ODD;
            dgvNenpi.Columns[3].Width = WIDTH_TRIP;
            dgvNenpi.Columns[4].Width = WIDTH_GAS;
            dgvNenpi.Columns[5].Width = WIDTH_MONEY;
            dgvNenpi.Columns[6].Width = WIDTH_NENPI;
            dgvNenpi.Columns[7].Width = width;
        }

        /// <summary>
        /// FormLoad
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">event</param>
        private void frmMain_Load(object sender, EventArgs e)
        {
            // DispNenpiData runs here with no vehicle, so it only builds the empty grid layout.
            this.MinimumSize = new System.Drawing.Size(FORM_MIN_WIDTH, FORM_MIN_HEIGHT);

            DispNenpiData();
        }

        /// <summary>
        /// 車両選択ボタンClick
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">event</param>
        private void btnVehicleSelect_Click(object sender, EventArgs e)
        {
            frmVehicleSelect vehicleSelect = new frmVehicleSelect();
            vehicleSelect.ShowDialog();
            // 選択せずに閉じた場合は -1 なので、今の車両のまま
            if (vehicleSelect.SelectedVehicleID != -1)
            {
                // The new Vehicle replaces the previous one, and ReadyVehicleData is called before
                // DispNenpiData reads its records.
                crntVehicle = new Vehicle(vehicleSelect.SelectedVehicleID, vehicleSelect.SelectedVehicleName,
                    vehicleSelect.SelectedLicenseNumber, vehicleSelect.SelectedVehicleNumber,
                    vehicleSelect.SelectedVehicleMemo);
                crntVehicle.ReadyVehicleData();

                this.lblVehicleName.Text = crntVehicle.VehicleName;
                // These buttons stay enabled from then on, because closing the dialog without a
                // choice keeps the current vehicle.
                this.btnAdd.Enabled = true;
                this.btnMaintenancePlan.Enabled = true;
                this.btnMaintenanceLog.Enabled = true;
                this.btnKarte.Enabled = true;
                DispNenpiData();
            }
            // The dialog is disposed on both paths, because a form shown with ShowDialog is only
            // hidden when it closes.
            vehicleSelect.Dispose();
        }

        /// <summary>
        /// 追加・編集ボタンClick
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">event</param>
        private void btnAddEdit_Click(object sender, EventArgs e)
        {
            // Add and Edit share this handler: any sender other than btnAdd, including the grid on
            // a double-click, takes the edit path and needs a selected row.
            if (sender != btnAdd && this.dgvNenpi.SelectedRows.Count == 0)
            {
                return;
            }

            // 追加は空きID、編集は選択行のID
            int nenpiID = crntVehicle.GetNenpiID();
            DateTime orgDate = DateTime.MinValue;   // 編集前の給油日時
            if (sender != btnAdd)
            {
                nenpiID = Convert.ToInt32(this.dgvNenpi.SelectedRows[0].Cells[0].Value);
            }

            // GetNenpiID's result is replaced by the row's ID when editing, so this capacity
            // message can appear only when adding.
            if (nenpiID == -1)
            {
                MessageBox.Show("これ以上燃費データを追加できません", "NS燃費", MessageBoxButtons.OK,
                    MessageBoxIcon.Stop);
                return;
            }

            frmNenpiEdit nenpiEdit = new frmNenpiEdit();
            if (sender != btnAdd)
            {
                // The form is filled from the grid's display strings, so the date comes back to
                // the minute and the numbers come back rounded (odometer to 0.1, fuel to 0.01).
                orgDate = DateTime.Parse(this.dgvNenpi.SelectedRows[0].Cells[1].Value.ToString());
                nenpiEdit.dtpDate.Value = orgDate;
                nenpiEdit.fbxOdd.Text = this.dgvNenpi.SelectedRows[0].Cells[2].Value.ToString();
                nenpiEdit.fbxGas.Text = this.dgvNenpi.SelectedRows[0].Cells[4].Value.ToString();
                nenpiEdit.fbxMoney.Text = this.dgvNenpi.SelectedRows[0].Cells[5].Value.ToString();
                nenpiEdit.txtMemo.Text = this.dgvNenpi.SelectedRows[0].Cells[7].Value.ToString();
            }

            // 登録できる値か、破棄が確認されるまで同じ画面を出し直す
            DateTime dt;
            // The same dialog instance is shown on each pass, so the values entered stay in place
            // for correction after a warning.
            while (true)
            {
                nenpiEdit.ShowDialog();
                if (nenpiEdit.DialogResult != DialogResult.OK)
                {
                    // Cancelling without changes exits quietly; with changes, No reopens the
                    // dialog and Yes discards the input.
                    if (nenpiEdit.IsValueChanged)
                    {
                        DialogResult result = MessageBox.Show("データを登録しないで終了してよろしいですか？",
                            "NS燃費", MessageBoxButtons.YesNo, MessageBoxIcon.Warning,
                            MessageBoxDefaultButton.Button1);
                        if (result == DialogResult.No)
                        {
                            continue;
                        }
                    }
                    nenpiEdit.Dispose();
                    return;
                }

                // 一覧に出す分単位で保存し、同じ日時かどうかもその単位で判定する
                dt = new DateTime(nenpiEdit.dtpDate.Value.Year, nenpiEdit.dtpDate.Value.Month,
                    nenpiEdit.dtpDate.Value.Day, nenpiEdit.dtpDate.Value.Hour, nenpiEdit.dtpDate.Value.Minute, 0);
                // The odometer is required. The duplicate check is skipped when dt equals orgDate,
                // so an edited record may keep its own time; when adding, orgDate is MinValue, so
                // every existing time counts.
                if (nenpiEdit.fbxOdd.Text == "")
                {
                    MessageBox.Show("登録出来ません。\nオドを入力して下さい。", "NS燃費",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else if (dt != orgDate && crntVehicle.IsExistSameDateTimeNenpiData(dt))
                {
                    MessageBox.Show("登録出来ません。\n同じ日時のデータが既にあります。", "NS燃費",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    break;
                }
            }

            float odd = Convert.ToSingle(nenpiEdit.fbxOdd.Text);
            // 空の数値は0として登録する
            float gas = 0;
            if (nenpiEdit.fbxGas.Text != "")
            {
                gas = Convert.ToSingle(nenpiEdit.fbxGas.Text);
            }
            int money = 0;
            if (nenpiEdit.fbxMoney.Text != "")
            {
                // Money is parsed as a float and truncated toward zero, so "1234.9" becomes 1234.
                money = (int)Convert.ToSingle(nenpiEdit.fbxMoney.Text);
            }
            // Passing nenpiID keeps this record's stored copy out of the trip search; when
            // editing, AddNenpiData receives the existing ID.
            float trip = GetTrip(nenpiID, dt, odd);
            crntVehicle.AddNenpiData(nenpiID, dt, odd, trip, gas, money, GetNenpi(trip, gas),
                nenpiEdit.txtMemo.Text);
            DispNenpiData();
            nenpiEdit.Dispose();
        }

        /// <summary>
        /// 削除ボタンClick
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">event</param>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // This handler is also reached from the Delete key, so the check covers key presses
            // made with no row selected.
            if (this.dgvNenpi.SelectedRows.Count == 0)
            {
                return;
            }

            // Button2 makes No the default button, so pressing Enter does not delete.
            DialogResult result = MessageBox.Show("削除してよろしいですか？",
                "NS燃費", MessageBoxButtons.YesNo, MessageBoxIcon.Warning,
                MessageBoxDefaultButton.Button2);
            if (result == DialogResult.No)
            {
                return;
            }

            // Deletes by the ID in hidden column 0, then rebuilds the list, so the next record's
            // trip is recomputed from its new predecessor.
            crntVehicle.RemoveNenpiData(Convert.ToInt32(this.dgvNenpi.SelectedRows[0].Cells[0].Value));
            DispNenpiData();
        }

        /// <summary>
        /// メンテナンス予定ボタンClick
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">event</param>
        private void btnMaintenancePlan_Click(object sender, EventArgs e)
        {
            // The maintenance screens each get the current Vehicle and are disposed after their
            // modal session.
            frmMaintenancePlanList planList = new frmMaintenancePlanList(crntVehicle);
            planList.ShowDialog();
            planList.Dispose();
        }

        /// <summary>
        /// メンテナンス記録ボタンClick
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">event</param>
        private void btnMaintenanceLog_Click(object sender, EventArgs e)
        {
            frmMaintenanceLogList logList = new frmMaintenanceLogList(crntVehicle);
            logList.ShowDialog();
            logList.Dispose();
        }

        /// <summary>
        /// 修理・改造ボタンClick
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">event</param>
        private void btnKarte_Click(object sender, EventArgs e)
        {
            frmKarteList karteList = new frmKarteList(crntVehicle);
            karteList.ShowDialog();
            karteList.Dispose();
        }

        /// <summary>
        /// dgvNenpi_SelectionChanged
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">event</param>
        private void dgvNenpi_SelectionChanged(object sender, EventArgs e)
        {
            // Enables both buttons without checking; the edit and delete handlers still confirm
            // that a row is selected.
            this.btnEdit.Enabled = true;
            this.btnDelete.Enabled = true;
        }

        /// <summary>
        /// dgvNenpi_CellDoubleClick
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">event</param>
        private void dgvNenpi_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // The sender here is the grid, not btnAdd, so a double-click always takes the edit
            // path for the selected row.
            btnAddEdit_Click(sender, e);
        }

        /// <summary>
        /// dgvNenpi_Resize
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">event</param>
        private void dgvNenpi_Resize(object sender, EventArgs e)
        {
            // A size change alters both the memo width and the number of visible rows, so the
            // widths and the graph range are both refreshed.
            SetDgvNenpiColumnsWidth();
            DispGraph();
        }

        /// <summary>
        /// dgvNenpi_Scroll
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">event</param>
        private void dgvNenpi_Scroll(object sender, ScrollEventArgs e)
        {
            DispGraph();
        }

        /// <summary>
        /// DataGridViewでのキーDownイベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">event</param>
        private void dgvNenpi_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                // The Delete key goes through the same selection check and confirmation as the
                // button.
                btnDelete_Click(sender, e);
            }
        }
    }
}
