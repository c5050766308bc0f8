using System;
using System.Windows.Forms;

namespace ZenreTix
{
    /// <summary>
    /// 燃費データ編集
    /// </summary>
    public partial class frmNenpiEdit : Form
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
        public frmNenpiEdit()
        {
            InitializeComponent();
        }

        /// <summary>
        /// FormLoad
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">event</param>
        private void frmNenpiEdit_Load(object sender, EventArgs e)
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
