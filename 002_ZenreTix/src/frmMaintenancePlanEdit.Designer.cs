namespace ZenreTix
{
    partial class frmMaintenancePlanEdit
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblItem;
        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.Label lblOdd;
        private System.Windows.Forms.Label lblCrntOdd;
        private System.Windows.Forms.Label lblMemo;
        public System.Windows.Forms.TextBox txtItem;
        public System.Windows.Forms.CheckBox chkUseDate;
        public System.Windows.Forms.DateTimePicker dtpDate;
        public NorriTix.FloatBox fbxOdd;
        public System.Windows.Forms.TextBox txtMemo;
        public System.Windows.Forms.CheckBox chkAlert;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblItem = new System.Windows.Forms.Label();
            this.lblDate = new System.Windows.Forms.Label();
            this.lblOdd = new System.Windows.Forms.Label();
            this.lblCrntOdd = new System.Windows.Forms.Label();
            this.lblMemo = new System.Windows.Forms.Label();
            this.txtItem = new System.Windows.Forms.TextBox();
            this.chkUseDate = new System.Windows.Forms.CheckBox();
            this.dtpDate = new System.Windows.Forms.DateTimePicker();
            this.fbxOdd = new NorriTix.FloatBox();
            this.txtMemo = new System.Windows.Forms.TextBox();
            this.chkAlert = new System.Windows.Forms.CheckBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblItem
            // 
            this.lblItem.AutoSize = true;
            this.lblItem.Location = new System.Drawing.Point(12, 15);
            this.lblItem.Name = "lblItem";
            this.lblItem.Text = "項目";
            // 
            // txtItem
            // 
            this.txtItem.Location = new System.Drawing.Point(80, 12);
            this.txtItem.Name = "txtItem";
            this.txtItem.Size = new System.Drawing.Size(300, 19);
            this.txtItem.TabIndex = 0;
            this.txtItem.TextChanged += new System.EventHandler(this.Value_Changed);
            // 
            // lblDate
            // 
            this.lblDate.AutoSize = true;
            this.lblDate.Location = new System.Drawing.Point(12, 40);
            this.lblDate.Name = "lblDate";
            this.lblDate.Text = "予定日";
            // 
            // chkUseDate
            // 
            this.chkUseDate.AutoSize = true;
            this.chkUseDate.Location = new System.Drawing.Point(80, 39);
            this.chkUseDate.Name = "chkUseDate";
            this.chkUseDate.TabIndex = 1;
            this.chkUseDate.Text = "日付を指定";
            this.chkUseDate.UseVisualStyleBackColor = true;
            this.chkUseDate.CheckedChanged += new System.EventHandler(this.chkUseDate_CheckedChanged);
            // 
            // dtpDate
            // 
            this.dtpDate.Enabled = false;
            this.dtpDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpDate.Location = new System.Drawing.Point(180, 37);
            this.dtpDate.Name = "dtpDate";
            this.dtpDate.Size = new System.Drawing.Size(120, 19);
            this.dtpDate.TabIndex = 2;
            this.dtpDate.ValueChanged += new System.EventHandler(this.Value_Changed);
            // 
            // lblOdd
            // 
            this.lblOdd.AutoSize = true;
            this.lblOdd.Location = new System.Drawing.Point(12, 65);
            this.lblOdd.Name = "lblOdd";
            this.lblOdd.Text = "予定距離";
            // 
            // fbxOdd
            // 
            this.fbxOdd.Location = new System.Drawing.Point(80, 62);
            this.fbxOdd.Name = "fbxOdd";
            this.fbxOdd.Size = new System.Drawing.Size(120, 19);
            this.fbxOdd.TabIndex = 3;
            this.fbxOdd.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.fbxOdd.TextChanged += new System.EventHandler(this.Value_Changed);
            // 
            // lblCrntOdd
            // 
            this.lblCrntOdd.AutoSize = true;
            this.lblCrntOdd.Location = new System.Drawing.Point(210, 65);
            this.lblCrntOdd.Name = "lblCrntOdd";
            // 
            // lblMemo
            // 
            this.lblMemo.AutoSize = true;
            this.lblMemo.Location = new System.Drawing.Point(12, 90);
            this.lblMemo.Name = "lblMemo";
            this.lblMemo.Text = "メモ";
            // 
            // txtMemo
            // 
            this.txtMemo.Location = new System.Drawing.Point(80, 87);
            this.txtMemo.Name = "txtMemo";
            this.txtMemo.Size = new System.Drawing.Size(300, 19);
            this.txtMemo.TabIndex = 4;
            this.txtMemo.TextChanged += new System.EventHandler(this.Value_Changed);
            // 
            // chkAlert
            // 
            this.chkAlert.AutoSize = true;
            this.chkAlert.Checked = true;
            this.chkAlert.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAlert.Location = new System.Drawing.Point(80, 114);
            this.chkAlert.Name = "chkAlert";
            this.chkAlert.TabIndex = 5;
            this.chkAlert.Text = "アラート";
            this.chkAlert.UseVisualStyleBackColor = true;
            this.chkAlert.CheckedChanged += new System.EventHandler(this.Value_Changed);
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(224, 145);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "登録";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(305, 145);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // frmMaintenancePlanEdit
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(392, 180);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.chkAlert);
            this.Controls.Add(this.txtMemo);
            this.Controls.Add(this.lblMemo);
            this.Controls.Add(this.lblCrntOdd);
            this.Controls.Add(this.fbxOdd);
            this.Controls.Add(this.lblOdd);
            this.Controls.Add(this.dtpDate);
            this.Controls.Add(this.chkUseDate);
            this.Controls.Add(this.lblDate);
            this.Controls.Add(this.txtItem);
            this.Controls.Add(this.lblItem);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMaintenancePlanEdit";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "メンテナンス予定編集 - NS燃費";
            this.Load += new System.EventHandler(this.frmMaintenancePlanEdit_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
