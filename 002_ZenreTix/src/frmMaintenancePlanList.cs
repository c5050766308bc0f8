/*
 * Shows a vehicle's maintenance plans in a read-only grid and lets the user add, edit and delete
 * them through a modal edit form. DispMaintenancePlanData rebuilds the whole grid from crntVehicle
 * on load and after every save or delete. It also colours the date and distance cells by how close
 * each plan is. The hidden ID column links each row back to the vehicle's data, and edit and
 * delete read the plan ID from it. Column widths are recalculated on every grid resize.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZenreTix
{
    /// <summary>
    /// メンテナンス予定一覧
    /// </summary>
    public partial class frmMaintenancePlanList : Form
    {
        /// <summary>文字色・通常</summary>
        public static Color PLANCOLOR_NORMAL =  Color.Black;
        /// <summary>文字色・警告</summary>
        public static Color PLANCOLOR_WARNING = Color.Chocolate;
        /// <summary>文字色・期限切れ</summary>
        public static Color PLANCOLOR_OVER =    Color.Red;

        private const int FORM_MIN_WIDTH =          400;
        private const int FORM_MIN_HEIGHT =         300;
        /// <summary>
        /// These are fixed column widths in pixels, except WIDTH_ITEM, which is only the lower
        /// bound for the item column; that column takes the remaining width.
        /// </summary>
        private const int WIDTH_ITEM =              250;
        private const int WIDTH_DATE =              90;
        private const int WIDTH_ODD =               90;
        private const int WIDTH_MEMO =              400;
        private const int WIDTH_ALERT =             80;

        /// <summary>表示中の愛車</summary>
        private Vehicle crntVehicle;

        /// <summary>
        /// メンテナンス予定一覧生成
        /// </summary>
        /// <param name="crntvehicle">表示中の愛車</param>
        public frmMaintenancePlanList(Vehicle crntvehicle)
        {
            InitializeComponent();
            crntVehicle = crntvehicle;
        }
        /// <summary>
        /// メンテナンス予定データ表示
        /// </summary>
        private void DispMaintenancePlanData()
        {
            // Rows and columns are rebuilt on every call, so the grid mirrors the vehicle's
            // current plans and any user sort is lost.
            dgvMaintenancePlanList.Rows.Clear();
            dgvMaintenancePlanList.Columns.Clear();
            // 行ヘッダーを非表示
            dgvMaintenancePlanList.RowHeadersVisible = false;
            // 編集不可モードに
            dgvMaintenancePlanList.ReadOnly = true;
            // 複数選択不可
            dgvMaintenancePlanList.MultiSelect = false;
            // 行選択
            dgvMaintenancePlanList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            // 交互に行の色を     
            dgvMaintenancePlanList.AlternatingRowsDefaultCellStyle.BackColor = Color.LightBlue;
            dgvMaintenancePlanList.AllowUserToAddRows = false;
            dgvMaintenancePlanList.AllowUserToDeleteRows = false;
            dgvMaintenancePlanList.AllowUserToResizeRows = false;

            // 列数設定
            dgvMaintenancePlanList.ColumnCount = 6;

            // 列ヘッダー設定
            dgvMaintenancePlanList.Columns[(int)MAINTENANCEPLAN_COLUMN.ID].Visible = false;
            // The MAINTENANCEPLAN_COLUMN indexes must match the value order passed to Rows.Add
            // below: ID, item, date, distance, memo, alert.
            dgvMaintenancePlanList.Columns[(int)MAINTENANCEPLAN_COLUMN.ITEM].HeaderText = "項目";
            dgvMaintenancePlanList.Columns[(int)MAINTENANCEPLAN_COLUMN.DATE].HeaderText = "予定日";
            dgvMaintenancePlanList.Columns[(int)MAINTENANCEPLAN_COLUMN.ODD].HeaderText = "予定距離";
            dgvMaintenancePlanList.Columns[(int)MAINTENANCEPLAN_COLUMN.MEMO].HeaderText = "メモ";
            dgvMaintenancePlanList.Columns[(int)MAINTENANCEPLAN_COLUMN.ALERT].HeaderText = "アラート";
            dgvMaintenancePlanList.Columns[(int)MAINTENANCEPLAN_COLUMN.ODD].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            // One planData object is reused for every row; GetMaintenancePlanData fills it by
            // index before its values are read into the row.
            MaintenancePlanData planData = new MaintenancePlanData();

            // 内容
            for ( int i = 0; i < crntVehicle.MaintenancePlanCount; i ++ )
            {
                // A return of -1 ends the loop, leaving only the rows read so far.
                if ( crntVehicle.GetMaintenancePlanData( i, planData ) == -1 )
                {
                    break;
                }

                // btnAddEdit_Click reads this same marker string back to set chkAlert.
                String strAlert = planData.IsSetAlert ? "○" : "";
                string strScheduledDate;
                // Undated plans show this placeholder, and btnAddEdit_Click compares against the
                // same literal to detect a missing date, so both places must change together.
                if (!planData.IsUseDate)
                {
                    strScheduledDate = "----/--/--";
                }
                else
                {
                    DateTime dt = planData.ScheduledDate;
                    // ToShortDateString uses the current culture; the edit path parses this text
                    // back with DateTime.Parse.
                    strScheduledDate = dt.ToShortDateString();
                }
                dgvMaintenancePlanList.Rows.Add( planData.PlanID.ToString(), planData.MaintenanceItem,
                                                    strScheduledDate, planData.ScheduledOdd.ToString("0.0"),
                                                    planData.MaintenanceMemo, strAlert );

                // 文字色設定
                TimeSpan ts = planData.ScheduledDate - DateTime.Now;
                // odd keeps 99999 when either the planned distance or the current odometer is 0,
                // so that cell stays normal. Example: planned 50000 with current 49700 gives 300,
                // which is under 500, so warning; current 50100 gives -100, so over.
                float odd = 99999.0f;
                if ( planData.ScheduledOdd != 0 && crntVehicle.GetCrntOdd() != 0 )
                {
                    odd = planData.ScheduledOdd - crntVehicle.GetCrntOdd();
                }
                // 予定日
                if (planData.IsUseDate)
                {
                    // Only dated plans are coloured. ts is measured from now, and Days truncates
                    // toward zero. So a date 4.5 days ahead gives 4, which is warning, and a date
                    // less than a day past gives 0, also warning. Rows[i] is the row just added,
                    // because the grid was emptied first.
                    if (ts.Days < 0)
                    {
                        dgvMaintenancePlanList.Rows[i].Cells[(int)MAINTENANCEPLAN_COLUMN.DATE].Style.ForeColor = PLANCOLOR_OVER;
                    }
                    else if (ts.Days < 10)
                    {
                        dgvMaintenancePlanList.Rows[i].Cells[(int)MAINTENANCEPLAN_COLUMN.DATE].Style.ForeColor = PLANCOLOR_WARNING;
                    }
                    else
                    {
                        dgvMaintenancePlanList.Rows[i].Cells[(int)MAINTENANCEPLAN_COLUMN.DATE].Style.ForeColor = PLANCOLOR_NORMAL;
                    }
                }
                // 予定距離
                if (odd < 0)
                {
                    dgvMaintenancePlanList.Rows[i].Cells[(int)MAINTENANCEPLAN_COLUMN.ODD].Style.ForeColor = PLANCOLOR_OVER;
                }
                else if (odd < 500)
                {
                    dgvMaintenancePlanList.Rows[i].Cells[(int)MAINTENANCEPLAN_COLUMN.ODD].Style.ForeColor = PLANCOLOR_WARNING;
                }
                else
                {
                    dgvMaintenancePlanList.Rows[i].Cells[(int)MAINTENANCEPLAN_COLUMN.ODD].Style.ForeColor = PLANCOLOR_NORMAL;
                }
            }
            // Clearing CurrentCell leaves no row selected after a refill.
            dgvMaintenancePlanList.CurrentCell = null;

            // Disabled last, because SelectionChanged enables both buttons unconditionally and may
            // be raised while rows are added or the cell is cleared.
            this.btnEdit.Enabled = false;
            this.btnDelete.Enabled = false;

            // Clearing the columns discarded their widths, so they are set again.
            SetDgvMaintenancePlanListColumnsWidth();
        }

        /// <summary>
        /// ColumnWidthの設定
        /// </summary>
        private void SetDgvMaintenancePlanListColumnsWidth()
        {
            // Resize can fire before the first DispMaintenancePlanData, for example while the
            // designer sets the grid size, so six columns are ensured here; the Columns indexes
            // below need them.
            dgvMaintenancePlanList.ColumnCount = 6;

            // The item column gets the width left after the fixed columns and 3 pixels, and 20
            // less when VsbarVisible is true. Example: 948 - 90 - 90 - 400 - 80 - 3 = 285, or 265
            // with the bar. A 600-pixel grid gives -63, which is raised to 250, so the columns
            // then overflow.
            int col1Width = this.dgvMaintenancePlanList.Width - WIDTH_DATE - WIDTH_ODD - WIDTH_MEMO - WIDTH_ALERT - 3;
            if (dgvMaintenancePlanList.VsbarVisible)
            {
                col1Width -= 20;
            }
            if (col1Width < WIDTH_ITEM)
            {
                col1Width = WIDTH_ITEM;
            }

            // 列幅設定
            dgvMaintenancePlanList.Columns[(int)MAINTENANCEPLAN_COLUMN.ITEM].Width = col1Width;
            dgvMaintenancePlanList.Columns[(int)MAINTENANCEPLAN_COLUMN.DATE].Width = WIDTH_DATE;
            dgvMaintenancePlanList.Columns[(int)MAINTENANCEPLAN_COLUMN.ODD].Width = WIDTH_ODD;
            dgvMaintenancePlanList.Columns[(int)MAINTENANCEPLAN_COLUMN.MEMO].Width = WIDTH_MEMO;
            dgvMaintenancePlanList.Columns[(int)MAINTENANCEPLAN_COLUMN.ALERT].Width = WIDTH_ALERT;

        }

        #region イベント処理

        /// <summary>
        /// ロード
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmMaintenancePlanList_Load(object sender, EventArgs e)
        {
            // 最低サイズ
            this.MinimumSize = new Size( FORM_MIN_WIDTH, FORM_MIN_HEIGHT );

            // データ表示
            DispMaintenancePlanData();
        }
        /// <summary>
        /// 追加
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAddEdit_Click(object sender, EventArgs e)
        {
            // 編集時はレコードが無いと効かない
            if (sender != btnAdd && dgvMaintenancePlanList.SelectedRows.Count == 0)
            {
                // Add, edit and grid double-click all land here; any sender other than btnAdd is
                // treated as edit and needs a selected row.
                return;
            }

            // For add, this is the new plan's ID, with -1 meaning no more plans can be added. For
            // edit, it is replaced by the selected row's hidden ID.
            int planId = crntVehicle.GetMaintenancePlanID();

            if (sender != btnAdd)
            {
                planId = Convert.ToInt32(dgvMaintenancePlanList.SelectedRows[0].Cells[(int)MAINTENANCEPLAN_COLUMN.ID].Value);
            }

            if ( planId == -1 )
            {
                System.Windows.Forms.MessageBox.Show("これ以上メンテナンス予定データを追加できません", "NS燃費",
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return;
            }

            // The form is created once and reshown by the loop below, so the user's input survives
            // a rejected save or a declined cancel.
            frmMaintenancePlanEdit frmMainPnE = new frmMaintenancePlanEdit(crntVehicle);

            if (sender != btnAdd)
            {
                //  現在選択中の内容を転送
                ListElement lEl = new ListElement();
                String tempStr;

                // 表示された件名列の値を表示
                frmMainPnE.txtItem.Text = dgvMaintenancePlanList.SelectedRows[0].Cells[(int)MAINTENANCEPLAN_COLUMN.ITEM].Value.ToString();
                // 表示された予定日時列の値を表示
                tempStr = dgvMaintenancePlanList.SelectedRows[0].Cells[(int)MAINTENANCEPLAN_COLUMN.DATE].Value.ToString();
                // The form is filled from the grid's formatted text, not from crntVehicle: the
                // placeholder date becomes today with chkUseDate cleared, and the distance arrives
                // as a one-decimal string.
                frmMainPnE.dtpDate.Value = tempStr != "----/--/--" ? DateTime.Parse(tempStr) : DateTime.Today;
                // 表示された予定距離列の値を表示
                frmMainPnE.fbxOdd.Text = dgvMaintenancePlanList.SelectedRows[0].Cells[(int)MAINTENANCEPLAN_COLUMN.ODD].Value.ToString();
                // 表示されたメモ列の値を表示
                frmMainPnE.txtMemo.Text = dgvMaintenancePlanList.SelectedRows[0].Cells[(int)MAINTENANCEPLAN_COLUMN.MEMO].Value.ToString();
                // アラート有無
                frmMainPnE.chkAlert.Checked = dgvMaintenancePlanList.SelectedRows[0].Cells[(int)MAINTENANCEPLAN_COLUMN.ALERT].Value.ToString() == "○"
                                                    ? true : false;
                // 日付有無
                frmMainPnE.chkUseDate.Checked = dgvMaintenancePlanList.SelectedRows[0].Cells[(int)MAINTENANCEPLAN_COLUMN.DATE].Value.ToString() != "----/--/--"
                                                    ? true : false;
            }

            // The dialog reopens until a save succeeds or the user confirms leaving; each exit
            // disposes the form before break.
            while (true)
            {
                // フォームを表示する
                frmMainPnE.ShowDialog();
                // 「登録」ボタンが押されたとき
                if (frmMainPnE.DialogResult == DialogResult.OK)
                {
                    // 件名入力判定
                    if (frmMainPnE.txtItem.Text == "")
                    {
                        // 未入力のためメッセージを表示
                        System.Windows.Forms.MessageBox.Show("登録出来ません。\n項目を入力して下さい。", "NS燃費",
                            System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    }
                    else
                    {
                        // 登録と表示
                        string item;
                        DateTime scheduledDate;
                        float scheduledOdd;
                        string memo;

                        bool isSetAlert;
                        bool isUseDate;

                        item = frmMainPnE.txtItem.Text;
                        DateTime tmpDate = frmMainPnE.dtpDate.Value;
                        // Only year, month and day are kept, dropping the picker's time of day.
                        scheduledDate = new DateTime(tmpDate.Year, frmMainPnE.dtpDate.Value.Month, frmMainPnE.dtpDate.Value.Day);
                        // An empty box is stored as 0, which DispMaintenancePlanData treats as
                        // having no distance when colouring.
                        scheduledOdd = frmMainPnE.fbxOdd.Text != "" ? Convert.ToSingle(frmMainPnE.fbxOdd.Text) : 0;

                        memo = frmMainPnE.txtMemo.Text;
                        isSetAlert = frmMainPnE.chkAlert.Checked ? true : false;
                        isUseDate = frmMainPnE.chkUseDate.Checked ? true : false;

                        // Add and edit use this same call; only planId differs, being either a new
                        // ID or the row's existing one.
                        crntVehicle.AddMaintenancePlanData( planId, item, scheduledDate, scheduledOdd, memo, isSetAlert, isUseDate);
                        // データ再表示
                        DispMaintenancePlanData();

                        frmMainPnE.Dispose();
                        break;
                    }
                }
                // 「キャンセル」ボタンまたは、「×」のとき押されたとき
                else
                {
                    // 変更中かチェック
                    if (frmMainPnE.IsValueChanged)
                    {
                        // 変更中ときは、yesOrノー選択feram表示
                        System.Windows.Forms.DialogResult dialogresult;

                        // Asked only when IsValueChanged is true. Yes, the default button,
                        // discards the input; No continues the loop and reshows the same form.
                        dialogresult = System.Windows.Forms.MessageBox.Show("データを登録しないで終了してよろしいですか？", "NS燃費",
                            System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1);

                        if (dialogresult == DialogResult.No)
                        {
                            continue;
                        }
                    }
                    frmMainPnE.Dispose();
                    break;
                }

            }
        }
        /// <summary>
        /// 削除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if ( dgvMaintenancePlanList.SelectedRows.Count == 0 )
            {
                return;
            }

            // The default button is No here, so pressing Enter does not delete.
            System.Windows.Forms.DialogResult ret =
                System.Windows.Forms.MessageBox.Show("削除してよろしいですか？", "NS燃費",
                                                        System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning,
                                                        System.Windows.Forms.MessageBoxDefaultButton.Button2);

            if (ret == System.Windows.Forms.DialogResult.No)
            {
                return;
            }

            // The hidden ID cell, not the row index, identifies the plan, so a user sort does not
            // change which plan is removed.
            int planId = Convert.ToInt32(dgvMaintenancePlanList.SelectedRows[0].Cells[(int)MAINTENANCEPLAN_COLUMN.ID].Value);

            // レコード削除
            crntVehicle.RemoveMaintenancePlanData(planId);

            // The rebuild also clears the selection and disables edit and delete again.
            DispMaintenancePlanData();
        }



        /// <summary>
        /// 閉じる
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// グリッドの行選択が変更になった時に発生するイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvMaintenancePlanList_SelectionChanged(object sender, EventArgs e)
        {
            // Enabled on any selection change, even to no row; both handlers still check
            // SelectedRows themselves.
            this.btnEdit.Enabled = true;
            this.btnDelete.Enabled = true;
        }
        /// <summary>
        /// グリッドをダブルクリックした時に発生するイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvMaintenancePlanList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Passing the grid as sender sends this down the edit path.
            btnAddEdit_Click(sender, e);
        }
        /// <summary>
        /// データグリッドのサイズが変更された時に発生するイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvMaintenancePlanList_Resize(object sender, EventArgs e)
        {
            SetDgvMaintenancePlanListColumnsWidth();
        }
        /// <summary>
        /// ソート
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvMaintenancePlanList_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
        {
            // Only the distance column is handled. Its cells hold text, so a text comparison would
            // put "900.0" after "1000.0". The values are parsed as floats instead, with null or
            // empty counting as 0. Other columns keep Handled false and use the grid's default
            // comparison.
            if (e.Column.Index == (int)MAINTENANCEPLAN_COLUMN.ODD)
            {
                float x = 0.0f, y = 0.0f;
                if (e.CellValue1 != null && e.CellValue1.ToString() != "")
                {
                    x = Convert.ToSingle(e.CellValue1);
                }
                if (e.CellValue2 != null && e.CellValue2.ToString() != "")
                {
                    y = Convert.ToSingle(e.CellValue2);
                }
                if (x - y > 0.0f)
                {
                    e.SortResult = 1;
                }
                else if (x - y < 0.0f)
                {
                    e.SortResult = -1;
                }
                else
                {
                    e.SortResult = 0;
                }
                e.Handled = true;
            }

        }
        /// <summary>
        /// キー入力
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvMaintenancePlanList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                // btnDelete_Click does its own selection check and confirmation, so the key
                // behaves exactly like the button.
                btnDelete_Click(sender, e);
            }
        }

        #endregion
    }
}
