/*
 * Dialog for editing one repair or modification record. Its constructor fills the status and
 * priority drop-downs. Every input control's change event goes to one handler, which records
 * whether the user changed anything after the form loaded; callers read that through
 * IsValueChanged.
 */
using System;
using System.Windows.Forms;

namespace ZenreTix
{
    /// <summary>
    /// 修理・改造データ編集
    /// </summary>
    public partial class frmKarteEdit : Form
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
        public frmKarteEdit()
        {
            InitializeComponent();

            // 一覧は選択位置をそのまま ListElement の添え字に使うので、必ずどれかを選択しておく
            ListElement list = new ListElement();
            cmbTroubleStatus.Items.AddRange(list.StatuList.ToArray());
            cmbTroublePriority.Items.AddRange(list.PriorityList.ToArray());
            cmbTroubleStatus.SelectedIndex = 0;
            cmbTroublePriority.SelectedIndex = 0;
        }

        /// <summary>
        /// FormLoad
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">event</param>
        private void frmKarteEdit_Load(object sender, EventArgs e)
        {
            // 呼び出し元が設定した値はここまでに入っているので、以降の変更をユーザーの変更とする
            isLoaded = true;
        }

        /// <summary>
        /// 入力値変更
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">event</param>
        private void Value_Changed(object sender, EventArgs e)
        {
            // Without this check, the constructor's SelectedIndex = 0 assignments, which fire
            // SelectedIndexChanged, would mark the form as changed before it is shown.
            if (isLoaded)
            {
                // Nothing here resets the flag, so a single edit keeps it true even if the user
                // undoes it.
                isValueChanged = true;
            }
        }
    }
}
