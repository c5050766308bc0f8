namespace ZenreTix
{
    partial class frmNenpiEdit
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.Label lblOdd;
        private System.Windows.Forms.Label lblGas;
        private System.Windows.Forms.Label lblMoney;
        private System.Windows.Forms.Label lblMemo;
        public System.Windows.Forms.DateTimePicker dtpDate;
        public NorriTix.FloatBox fbxOdd;
        public NorriTix.FloatBox fbxGas;
        public NorriTix.FloatBox fbxMoney;
        public System.Windows.Forms.TextBox txtMemo;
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
            this.lblDate = new System.Windows.Forms.Label();
            this.lblOdd = new System.Windows.Forms.Label();
            this.lblGas = new System.Windows.Forms.Label();
            this.lblMoney = new System.Windows.Forms.Label();
            this.lblMemo = new System.Windows.Forms.Label();
            this.dtpDate = new System.Windows.Forms.DateTimePicker();
            this.fbxOdd = new NorriTix.FloatBox();
            this.fbxGas = new NorriTix.FloatBox();
            this.fbxMoney = new NorriTix.FloatBox();
            this.txtMemo = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblDate
            // 
            this.lblDate.AutoSize = true;
            this.lblDate.Location = new System.Drawing.Point(12, 15);
            this.lblDate.Name = "lblDate";
            this.lblDate.Text = "給油日時";
            // 
            // dtpDate
            // 
            this.dtpDate.CustomFormat = "yyyy/MM/dd HH:mm";
            this.dtpDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpDate.Location = new System.Drawing.Point(80, 12);
            this.dtpDate.Name = "dtpDate";
            this.dtpDate.Size = new System.Drawing.Size(150, 19);
            this.dtpDate.TabIndex = 0;
            this.dtpDate.ValueChanged += new System.EventHandler(this.Value_Changed);
            // 
            // lblOdd
            // 
            this.lblOdd.AutoSize = true;
            this.lblOdd.Location = new System.Drawing.Point(12, 40);
            this.lblOdd.Name = "lblOdd";
            this.lblOdd.Text = "オド";
            // 
            // fbxOdd
            // 
            this.fbxOdd.Location = new System.Drawing.Point(80, 37);
            this.fbxOdd.Name = "fbxOdd";
            this.fbxOdd.Size = new System.Drawing.Size(120, 19);
            this.fbxOdd.TabIndex = 1;
            this.fbxOdd.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.fbxOdd.TextChanged += new System.EventHandler(this.Value_Changed);
            // 
            // lblGas
            // 
            this.lblGas.AutoSize = true;
            this.lblGas.Location = new System.Drawing.Point(12, 65);
            this.lblGas.Name = "lblGas";
            this.lblGas.Text = "給油量";
            // 
            // fbxGas
            // 
            this.fbxGas.Location = new System.Drawing.Point(80, 62);
            this.fbxGas.Name = "fbxGas";
            this.fbxGas.Size = new System.Drawing.Size(120, 19);
            this.fbxGas.TabIndex = 2;
            this.fbxGas.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.fbxGas.TextChanged += new System.EventHandler(this.Value_Changed);
            // 
            // lblMoney
            // 
            this.lblMoney.AutoSize = true;
            this.lblMoney.Location = new System.Drawing.Point(12, 90);
            this.lblMoney.Name = "lblMoney";
            this.lblMoney.Text = "金額";
            // 
            // fbxMoney
            // 
            this.fbxMoney.Location = new System.Drawing.Point(80, 87);
            this.fbxMoney.Name = "fbxMoney";
            this.fbxMoney.Size = new System.Drawing.Size(120, 19);
            this.fbxMoney.TabIndex = 3;
            this.fbxMoney.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.fbxMoney.TextChanged += new System.EventHandler(this.Value_Changed);
            // 
            // lblMemo
            // 
            this.lblMemo.AutoSize = true;
            this.lblMemo.Location = new System.Drawing.Point(12, 115);
            this.lblMemo.Name = "lblMemo";
            this.lblMemo.Text = "メモ";
            // 
            // txtMemo
            // 
            this.txtMemo.Location = new System.Drawing.Point(80, 112);
            this.txtMemo.Name = "txtMemo";
            this.txtMemo.Size = new System.Drawing.Size(300, 19);
            this.txtMemo.TabIndex = 4;
            this.txtMemo.TextChanged += new System.EventHandler(this.Value_Changed);
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(224, 145);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "登録";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(305, 145);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // frmNenpiEdit
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(392, 180);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtMemo);
            this.Controls.Add(this.lblMemo);
            this.Controls.Add(this.fbxMoney);
            this.Controls.Add(this.lblMoney);
            this.Controls.Add(this.fbxGas);
            this.Controls.Add(this.lblGas);
            this.Controls.Add(this.fbxOdd);
            this.Controls.Add(this.lblOdd);
            this.Controls.Add(this.dtpDate);
            this.Controls.Add(this.lblDate);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmNenpiEdit";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "燃費データ編集 - NS燃費";
            this.Load += new System.EventHandler(this.frmNenpiEdit_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
