/*
 * Shows the repair records held by the Vehicle passed to the constructor in a 14-column read-only
 * grid, one row per record, with the record ID in a hidden first column. DispKarteData rebuilds
 * the grid from the Vehicle on load and after every add, edit or delete, and each rebuild ends
 * with SetDgvKarteColumnsWidth, which also runs on every grid resize. The add, edit and delete
 * handlers read the selected row's hidden ID, change the Vehicle through AddKarteData or
 * RemoveKarteData, and then rebuild. The edit and delete buttons are disabled after each rebuild
 * and enabled again by a selection change. Double-click and the Delete key route to the same
 * handlers, and SortCompare gives numeric order to the distance and cost columns.
 */
using System;
using System.Windows.Forms;

namespace ZenreTix
{
    public partial class frmKarteList : Form
    {
        private const int FORM_MIN_WIDTH = 400;     // 画面の最低幅
        private const int FORM_MIN_HEIGHT = 300;    // 画面の最低高さ

        /// <summary>
        /// The twelve fixed widths from here down, leaving out WIDTH_TROUBLEDETAIL, add up to 1040
        /// pixels. SetDgvKarteColumnsWidth subtracts that sum from the grid width to size the 詳細内容
        /// column, and uses WIDTH_TROUBLEDETAIL only as that column's floor.
        /// </summary>
        private const int WIDTH_TROUBLEDATE = 70;       // 発生日のデフォルト列幅
        private const int WIDTH_TROUBLEODD = 70;        // 発生時ODDのデフォルト列幅
        private const int WIDTH_TROUBLEOUTLINE = 140;   // 内容のデフォルト列幅
        private const int WIDTH_TROUBLEDETAIL = 140;    // 詳細内容の最低幅
        private const int WIDTH_TROUBLESTATUS = 60;     // 状況のデフォルト列幅
        private const int WIDTH_TROUBLEPRIORITY = 60;   // 優先度のデフォルト列幅
        private const int WIDTH_TROUBLEREASON = 140;    // 原因の最低幅
        private const int WIDTH_REPAIRDATE = 70;        // 完了日のデフォルト列幅
        private const int WIDTH_REPAIRODD = 70;         // 完了時ODDのデフォルト列幅
        private const int WIDTH_REPAIRDETAIL = 140;     // 対応内容の最低幅
        private const int WIDTH_PARTSCOSTS = 70;        // 部品代のデフォルト列幅
        private const int WIDTH_REPAIRCOSTS = 70;       // 工賃のデフォルト列幅
        private const int WIDTH_TOTALCOSTS = 80;        // 費用合計のデフォルト列幅

        /// <summary>
        /// Source of every row shown and target of every add and remove; it is set once in the
        /// constructor and read by all handlers.
        /// </summary>
        private Vehicle crntVehicle;    // 実データ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="crntvehicle">実データ</param>
        public frmKarteList(Vehicle crntvehicle)
        {
            InitializeComponent();

            this.crntVehicle = crntvehicle;
        }

        /// <summary>
        /// カルテデータ一覧
        /// </summary>
        private void DispKarteData()
        {
            // Clearing both rows and columns lets this method run again after each change. The
            // grid is built from scratch every time, so any sort order or selection the user had
            // is lost.
            this.dgvKarte.Rows.Clear();
            this.dgvKarte.Columns.Clear();
            this.dgvKarte.RowHeadersVisible = false;
            this.dgvKarte.ReadOnly = true;
            this.dgvKarte.MultiSelect = false;
            this.dgvKarte.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvKarte.AlternatingRowsDefaultCellStyle.BackColor = System.Drawing.Color.LightBlue;
            this.dgvKarte.AllowUserToAddRows = false;
            this.dgvKarte.AllowUserToDeleteRows = false;
            this.dgvKarte.AllowUserToResizeRows = false;

            // Setting ColumnCount creates 14 plain text columns. Column 0 holds KarteID and is
            // hidden; the handlers read it back from the selected row to know which record to edit
            // or delete. Columns 1 to 13 follow the order of the Rows.Add arguments below.
            dgvKarte.ColumnCount = 14;
            this.dgvKarte.Columns[0].Visible = false;
            this.dgvKarte.Columns[1].HeaderText = "発生日";
            this.dgvKarte.Columns[2].HeaderText = "発生時ODD";
            this.dgvKarte.Columns[3].HeaderText = "内容";
            this.dgvKarte.Columns[4].HeaderText = "詳細内容";
            this.dgvKarte.Columns[5].HeaderText = "状況";
            this.dgvKarte.Columns[6].HeaderText = "優先度";
            this.dgvKarte.Columns[7].HeaderText = "原因";
            this.dgvKarte.Columns[8].HeaderText = "完了日";
            this.dgvKarte.Columns[9].HeaderText = "完了時ODD";
            this.dgvKarte.Columns[10].HeaderText = "対応内容";
            this.dgvKarte.Columns[11].HeaderText = "部品代";
            this.dgvKarte.Columns[12].HeaderText = "工賃";
            this.dgvKarte.Columns[13].HeaderText = "費用合計";
            this.dgvKarte.Columns[6].HeaderCell.Style.Font = new System.Drawing.Font("MS UI Gothic", 7);
            // The distance columns (2, 9) and cost columns (11, 12, 13) are right-aligned; these
            // are also the columns that dgvKarte_SortCompare compares as numbers.
            this.dgvKarte.Columns[2].DefaultCellStyle.Alignment
                = DataGridViewContentAlignment.MiddleRight;
            this.dgvKarte.Columns[9].DefaultCellStyle.Alignment
                = DataGridViewContentAlignment.MiddleRight;
            this.dgvKarte.Columns[11].DefaultCellStyle.Alignment
                = DataGridViewContentAlignment.MiddleRight;
            this.dgvKarte.Columns[12].DefaultCellStyle.Alignment
                = DataGridViewContentAlignment.MiddleRight;
            this.dgvKarte.Columns[13].DefaultCellStyle.Alignment
                = DataGridViewContentAlignment.MiddleRight;

            // One KarteData object is passed to GetKarteData for each index from 0 to KarteCount -
            // 1. A return of -1 stops the loop, so rows after the first failing index are not
            // shown.
            KarteData kdata = new KarteData();
            for (int ix = 0; ix < crntVehicle.KarteCount; ix++)
            {
                if (crntVehicle.GetKarteData(ix, kdata) == -1)
                {
                    break;
                }
                else
                {
                    // StatuList and PriorityList turn the stored status and priority numbers into
                    // display text by index. btnAddEdit_Click reverses this with IndexOf when it
                    // loads a row into the editor.
                    ListElement list = new ListElement();
                    // Every value is added as text. Odometer readings keep one decimal, so "0.0"
                    // formats 12.34 as 12.3. Dates become short date strings, which
                    // btnAddEdit_Click later parses back with DateTime.Parse.
                    this.dgvKarte.Rows.Add
                    (
                        kdata.KarteID.ToString(),
                        kdata.TroubleDate.ToShortDateString(),
                        kdata.TroubleOdd.ToString("0.0"),
                        kdata.TroubleOutline,
                        kdata.TroubleDetail,
                        list.StatuList[kdata.TroubleStatus],
                        list.PriorityList[kdata.TroublePriority],
                        kdata.TroubleReason,
                        kdata.RepairDate.ToShortDateString(),
                        kdata.RepairOdd.ToString("0.0"),
                        kdata.RepairDetail,
                        kdata.PartsCosts.ToString(),
                        kdata.RepairCosts.ToString(),
                        kdata.TotalCosts.ToString()
                    );
                }
            }
            // Clearing the current cell leaves no row selected. It comes before the two buttons
            // are disabled, so any SelectionChanged it raises runs first and cannot leave them
            // enabled.
            this.dgvKarte.CurrentCell = null;
            this.btnEdit.Enabled = false;
            this.btnDelete.Enabled = false;
            SetDgvKarteColumnsWidth();
        }

        /// <summary>
        /// DataGridViewのカラム幅を調整する
        /// </summary>
        private void SetDgvKarteColumnsWidth()
        {
            // Keeps the column count at 14 so the index writes below stay in range. This method
            // also runs from dgvKarte_Resize, which can fire before DispKarteData has built the
            // columns.
            dgvKarte.ColumnCount = 14;
            // 詳細内容カラム以外の列幅を除いた表示幅を算出
            int width = dgvKarte.Width - WIDTH_TROUBLEDATE -
                WIDTH_TROUBLEODD - WIDTH_TROUBLEOUTLINE - WIDTH_TROUBLESTATUS -
                WIDTH_TROUBLEPRIORITY - WIDTH_TROUBLEREASON - WIDTH_REPAIRDATE -
                WIDTH_REPAIRODD - WIDTH_REPAIRDETAIL - WIDTH_PARTSCOSTS -
                WIDTH_REPAIRCOSTS - WIDTH_TOTALCOSTS - 3;

            // スクロールバーが表示されている場合、スクロールバーの幅を引いておく
            if (dgvKarte.VsbarVisible)
            {
                width -= 20;
            }
            // 表示幅合計が最低幅より小さい場合、最低幅で設定する。
            if (width < WIDTH_TROUBLEDETAIL)
            {
                // With the designer width of 948, 948 - 1040 - 3 gives -95, so 詳細内容 gets the 140
                // floor and the rows are wider than the grid. At a grid width of 1300 the column
                // gets 257, or 237 when VsbarVisible is true.
                width = WIDTH_TROUBLEDETAIL;
            }
            // Only column 4 stretches. Every other visible column gets its fixed width again on
            // each call, so widths the user dragged are reset by every resize or rebuild.
            dgvKarte.Columns[1].Width = WIDTH_TROUBLEDATE;
            dgvKarte.Columns[2].Width = WIDTH_TROUBLEODD;
            dgvKarte.Columns[3].Width = WIDTH_TROUBLEOUTLINE;
            dgvKarte.Columns[4].Width = width;
            dgvKarte.Columns[5].Width = WIDTH_TROUBLESTATUS;
            dgvKarte.Columns[6].Width = WIDTH_TROUBLEPRIORITY;
            dgvKarte.Columns[7].Width = WIDTH_TROUBLEREASON;
            dgvKarte.Columns[8].Width = WIDTH_REPAIRDATE;
            dgvKarte.Columns[9].Width = WIDTH_REPAIRODD;
            dgvKarte.Columns[10].Width = WIDTH_REPAIRDETAIL;
            dgvKarte.Columns[11].Width = WIDTH_PARTSCOSTS;
            dgvKarte.Columns[12].Width = WIDTH_REPAIRCOSTS;
            dgvKarte.Columns[13].Width = WIDTH_TOTALCOSTS;
        }

        /// <summary>
        /// FormLoad
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">event</param>
        private void frmKarteList_Load(object sender, EventArgs e)
        {
            // 最小画面サイズの設定
            this.MinimumSize = new System.Drawing.Size(FORM_MIN_WIDTH, FORM_MIN_HEIGHT);

            // This is the first fill of the grid; all later fills come from the add, edit and
            // delete handlers.
            DispKarteData();
        }

        /// <summary>
        /// 追加・編集ボタンClick
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">event</param>
        private void btnAddEdit_Click(object sender, EventArgs e)
        {
            // The Add button always proceeds. The Edit button and a double-click, whose sender is
            // the grid, need a selected row and otherwise do nothing.
            if (sender != btnAdd && this.dgvKarte.SelectedRows.Count == 0)
            {
                return;
            }

            // For a new record, GetKarteID supplies the ID to use. For an edit, that ID is
            // replaced by the hidden column 0 value of the selected row, so the single
            // AddKarteData call below serves both cases.
            int crntRow = crntVehicle.GetKarteID();
            if (sender != btnAdd)
            {
                crntRow = Convert.ToInt32(this.dgvKarte.SelectedRows[0].Cells[0].Value);
            }

            // -1 is taken to mean that no ID is available, and the editor is not opened.
            if (crntRow == -1)
            {
                MessageBox.Show("これ以上カルテデータを追加できません", "NS燃費", MessageBoxButtons.OK,
                    MessageBoxIcon.Stop);
                return;
            }

            // For an edit, the dialog's controls are filled from the selected row's cell text
            // rather than from the Vehicle, so they show exactly what the grid shows.
            frmKarteEdit karteEdit = new frmKarteEdit();
            if (sender != btnAdd)
            {
                ListElement list = new ListElement();
                karteEdit.dtpTroubleDate.Value
                    = DateTime.Parse(this.dgvKarte.SelectedRows[0].Cells[1].Value.ToString());
                karteEdit.fbxTroubleOdd.Text = this.dgvKarte.SelectedRows[0].Cells[2].Value.ToString();
                karteEdit.txtTroubleOutline.Text = this.dgvKarte.SelectedRows[0].Cells[3].Value.ToString();
                karteEdit.txtTroubleDetail.Text = this.dgvKarte.SelectedRows[0].Cells[4].Value.ToString();
                // IndexOf maps the shown text back to its list position. Text that is not in the
                // list gives -1, which the ComboBox takes as no selection.
                karteEdit.cmbTroubleStatus.SelectedIndex
                    = list.StatuList.IndexOf(this.dgvKarte.SelectedRows[0].Cells[5].Value.ToString());
                karteEdit.cmbTroublePriority.SelectedIndex
                    = list.PriorityList.IndexOf(this.dgvKarte.SelectedRows[0].Cells[6].Value.ToString());
                karteEdit.txtTroubleReason.Text = this.dgvKarte.SelectedRows[0].Cells[7].Value.ToString();
                karteEdit.dtpRepairDate.Value
                    = DateTime.Parse(this.dgvKarte.SelectedRows[0].Cells[8].Value.ToString());
                karteEdit.fbxRepairOdd.Text = this.dgvKarte.SelectedRows[0].Cells[9].Value.ToString();
                karteEdit.txtRepairDetail.Text = this.dgvKarte.SelectedRows[0].Cells[10].Value.ToString();
                karteEdit.fbxPartsCosts.Text = this.dgvKarte.SelectedRows[0].Cells[11].Value.ToString();
                karteEdit.fbxRepairCosts.Text = this.dgvKarte.SelectedRows[0].Cells[12].Value.ToString();
                karteEdit.fbxTotalCosts.Text = this.dgvKarte.SelectedRows[0].Cells[13].Value.ToString();
            }
            // The dialog is shown again until one of two exits: OK with a non-empty
            // txtTroubleOutline, or leaving without OK after any unsaved change is confirmed.
            // Answering No re-opens it with the entered values still there, and OK with an empty
            // outline shows a warning and re-opens it.
            while (true)
            {
                karteEdit.ShowDialog();
                if (karteEdit.DialogResult != DialogResult.OK)
                {
                    if (karteEdit.IsValueChanged)
                    {
                        // Yes is the default button here, so pressing Enter discards the changes;
                        // the delete prompt uses No as its default instead.
                        DialogResult result = MessageBox.Show("データを登録しないで終了してよろしいですか？",
                            "NS燃費", MessageBoxButtons.YesNo, MessageBoxIcon.Warning,
                            MessageBoxDefaultButton.Button1);
                        if (result == DialogResult.No)
                        {
                            continue;
                        }
                    }
                    // The dialog is disposed on each exit path because ShowDialog does not dispose
                    // the form it shows. The success path disposes it at the end, after its values
                    // have been read.
                    karteEdit.Dispose();
                    return;
                }
                else if (karteEdit.txtTroubleOutline.Text == "")
                {
                    MessageBox.Show("登録出来ません。\n症状を入力して下さい。", "NS燃費",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    break;
                }
            }

            // Rebuilding the date from Year, Month and Day drops any time of day the picker holds,
            // so stored dates are at midnight.
            DateTime troubleDate = new System.DateTime(karteEdit.dtpTroubleDate.Value.Year,
                karteEdit.dtpTroubleDate.Value.Month, karteEdit.dtpTroubleDate.Value.Day);
            // An empty numeric box is stored as 0. A cost keeps only its whole number, as 金額 does.
            float troubleOdd = 0;
            if (karteEdit.fbxTroubleOdd.Text != "")
            {
                troubleOdd = Convert.ToSingle(karteEdit.fbxTroubleOdd.Text);
            }
            string troubleOutline = karteEdit.txtTroubleOutline.Text;
            string troubleDetail = karteEdit.txtTroubleDetail.Text;
            // The raw combo index is stored. It is the same index that DispKarteData uses to look
            // up the display text.
            int troubleStatus = karteEdit.cmbTroubleStatus.SelectedIndex;
            int troublePriority = karteEdit.cmbTroublePriority.SelectedIndex;
            string troubleReason = karteEdit.txtTroubleReason.Text;
            DateTime repairDate = new System.DateTime(karteEdit.dtpRepairDate.Value.Year,
                karteEdit.dtpRepairDate.Value.Month, karteEdit.dtpRepairDate.Value.Day);
            float repairOdd = 0;
            if (karteEdit.fbxRepairOdd.Text != "")
            {
                repairOdd = Convert.ToSingle(karteEdit.fbxRepairOdd.Text);
            }
            string repairDetail = karteEdit.txtRepairDetail.Text;
            int partsCosts = 0;
            if (karteEdit.fbxPartsCosts.Text != "")
            {
                partsCosts = (int)Convert.ToSingle(karteEdit.fbxPartsCosts.Text);
            }
            int repairCosts = 0;
            if (karteEdit.fbxRepairCosts.Text != "")
            {
                repairCosts = (int)Convert.ToSingle(karteEdit.fbxRepairCosts.Text);
            }
            // The total is read from its own box, like the two costs; nothing here adds partsCosts
            // and repairCosts together.
            int totalCosts = 0;
            if (karteEdit.fbxTotalCosts.Text != "")
            {
                totalCosts = (int)Convert.ToSingle(karteEdit.fbxTotalCosts.Text);
            }
            // crntRow is the new ID for an add and the existing ID for an edit; the call and its
            // arguments are the same in both cases.
            crntVehicle.AddKarteData(crntRow, troubleDate, troubleOdd, troubleOutline,
                troubleDetail, troubleStatus, troublePriority, troubleReason,
                repairDate, repairOdd, repairDetail, partsCosts, repairCosts,
                totalCosts);
            // The grid is rebuilt only after the Vehicle has changed, and the dialog is disposed
            // last, after all its controls have been read above.
            DispKarteData();
            karteEdit.Dispose();
        }

        /// <summary>
        /// 削除ボタンClick
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">event</param>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (this.dgvKarte.SelectedRows.Count == 0)
            {
                return;
            }

            // Button2 (No) is the default, so Enter alone does not delete. This handler also runs
            // from the Delete key, which goes through the same prompt.
            DialogResult result = MessageBox.Show("削除してよろしいですか？",
                "NS燃費", MessageBoxButtons.YesNo, MessageBoxIcon.Warning,
                MessageBoxDefaultButton.Button2);

            if (result == DialogResult.No)
            {
                return;
            }
            // The ID comes from hidden column 0. It is read before DispKarteData rebuilds the grid
            // and clears the selection.
            int crntRow = Convert.ToInt32(this.dgvKarte.SelectedRows[0].Cells[0].Value);

            crntVehicle.RemoveKarteData(crntRow);
            DispKarteData();
        }

        /// <summary>
        /// 閉じるボタンClick
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">event</param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// dgvKarte_SelectionChanged
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">event</param>
        private void dgvKarte_SelectionChanged(object sender, EventArgs e)
        {
            // Any change of selection enables both buttons. The handlers still check that a row
            // is selected before acting.
            this.btnEdit.Enabled = true;
            this.btnDelete.Enabled = true;
        }

        /// <summary>
        /// dgvKarteCellDoubleClick
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">event</param>
        private void dgvKarte_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // The grid is passed as sender, which is never btnAdd, so a double-click opens the
            // selected row for editing.
            btnAddEdit_Click(sender, e);
        }

        /// <summary>
        /// dgvKarte_Resize
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">event</param>
        private void dgvKarte_Resize(object sender, EventArgs e)
        {
            // Spreads the spare width into 詳細内容 again whenever the anchored grid grows or shrinks
            // with the form.
            SetDgvKarteColumnsWidth();
        }

        /// <summary>
        /// dgvKarte_SortCompare
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">event</param>
        private void dgvKarte_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
        {
            // Columns 2 and 9 hold text such as "9.0" and "10.0". Compared as text, "10.0" would
            // sort first, so both values are parsed as numbers, and a null or empty cell counts as
            // 0. Columns not handled here, including the dates, keep the grid's own comparison.
            if (e.Column.Index == 2 || e.Column.Index == 9)
            {
                float val1 = 0;
                if (e.CellValue1 != null && e.CellValue1.ToString() != "")
                {
                    val1 = Convert.ToSingle(e.CellValue1);
                }
                float val2 = 0;
                if (e.CellValue2 != null && e.CellValue2.ToString() != "")
                {
                    val2 = Convert.ToSingle(e.CellValue2);
                }
                // Only the sign of the difference is used, so the result is always -1, 0 or 1.
                if (val1 - val2 > 0)
                {
                    e.SortResult = 1;
                }
                else if (val1 - val2 < 0)
                {
                    e.SortResult = -1;
                }
                else
                {
                    e.SortResult = 0;
                }
                e.Handled = true;
            }
            else if (e.Column.Index == 11 || e.Column.Index == 12 || e.Column.Index == 13)
            {
                // The cost columns hold whole-number text, so they are parsed as int and the
                // difference itself is the result. For example, 500 against 1200 gives -700, which
                // places 500 first.
                int val1 = 0;
                if (e.CellValue1 != null && e.CellValue1.ToString() != "")
                {
                    val1 = Convert.ToInt32(e.CellValue1);
                }
                int val2 = 0;
                if (e.CellValue2 != null && e.CellValue2.ToString() != "")
                {
                    val2 = Convert.ToInt32(e.CellValue2);
                }

                e.SortResult = val1 - val2;
                e.Handled = true;
            }
        }

        /// <summary>
        /// DataGridViewでのキーDownイベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">event</param>
        private void dgvKarte_KeyDown(object sender, KeyEventArgs e)
        {
            // Only the Delete key acts. It goes through btnDelete_Click, so it still needs a
            // selected row and the same confirmation.
            if (e.KeyCode == Keys.Delete)
            {
                btnDelete_Click(sender, e);
            }
        }
    }
}
