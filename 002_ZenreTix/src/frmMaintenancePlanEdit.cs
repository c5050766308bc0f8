using System;
using System.Windows.Forms;

namespace ZenreTix
{
    /// <summary>
    /// メンテナンス予定編集
    /// </summary>
    public partial class frmMaintenancePlanEdit : Form
    {
        private bool isLoaded = false;          // 呼び出し元による値の設定が済んだ
        private bool isValueChanged = false;    // ユーザーが値を変更した

        /// <summary>
        /// 表示後に値が変更されたかどうか
        /// </summary>
        public bool IsValueChanged
        {
            get { return isValueChanged; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="crntvehicle">表示中の愛車</param>
        public frmMaintenancePlanEdit(Vehicle crntvehicle)
        {
            InitializeComponent();

            // 予定距離の目安として現在のオドを表示（一覧の色分けもこの値を基準にする）
            lblCrntOdd.Text = "現在: " + crntvehicle.GetCrntOdd().ToString("0.0");
        }

        /// <summary>
        /// FormLoad
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">event</param>
        private void frmMaintenancePlanEdit_Load(object sender, EventArgs e)
        {
            // 呼び出し元が設定した値はここまでに入っているので、以降の変更をユーザーの変更とする
            isLoaded = true;
        }

        /// <summary>
        /// 日付有無の切り替え
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">event</param>
        private void chkUseDate_CheckedChanged(object sender, EventArgs e)
        {
            dtpDate.Enabled = chkUseDate.Checked;
            Value_Changed(sender, e);
        }

        /// <summary>
        /// 入力値変更
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">event</param>
        private void Value_Changed(object sender, EventArgs e)
        {
            if (isLoaded)
            {
                isValueChanged = true;
            }
        }
    }
}
