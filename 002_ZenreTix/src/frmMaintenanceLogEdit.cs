using System;
using System.Windows.Forms;

namespace ZenreTix
{
    /// <summary>
    /// メンテナンス記録編集
    /// </summary>
    public partial class frmMaintenanceLogEdit : Form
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
        /// <param name="mode">呼び出し元の指定（一覧からは常に false: 通常の編集画面）</param>
        public frmMaintenanceLogEdit(bool mode)
        {
            InitializeComponent();
        }

        /// <summary>
        /// FormLoad
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">event</param>
        private void frmMaintenanceLogEdit_Load(object sender, EventArgs e)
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
            if (isLoaded)
            {
                isValueChanged = true;
            }
        }
    }
}
