namespace ZenreTix
{
    partial class frmVehicleEdit
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblVehicleName;
        private System.Windows.Forms.Label lblLicenseNumber;
        private System.Windows.Forms.Label lblVehicleNumber;
        private System.Windows.Forms.Label lblVehicleMemo;
        public System.Windows.Forms.TextBox txtVehicleName;
        public System.Windows.Forms.TextBox txtLicenseNumber;
        public System.Windows.Forms.TextBox txtVehicleNumber;
        public System.Windows.Forms.TextBox txtVehicleMemo;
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
            this.lblVehicleName = new System.Windows.Forms.Label();
            this.lblLicenseNumber = new System.Windows.Forms.Label();
            this.lblVehicleNumber = new System.Windows.Forms.Label();
            this.lblVehicleMemo = new System.Windows.Forms.Label();
            this.txtVehicleName = new System.Windows.Forms.TextBox();
            this.txtLicenseNumber = new System.Windows.Forms.TextBox();
            this.txtVehicleNumber = new System.Windows.Forms.TextBox();
            this.txtVehicleMemo = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblVehicleName
            // 
            this.lblVehicleName.AutoSize = true;
            this.lblVehicleName.Location = new System.Drawing.Point(12, 15);
            this.lblVehicleName.Name = "lblVehicleName";
            this.lblVehicleName.Text = "車両名";
            // 
            // txtVehicleName
            // 
            this.txtVehicleName.Location = new System.Drawing.Point(80, 12);
            this.txtVehicleName.Name = "txtVehicleName";
            this.txtVehicleName.Size = new System.Drawing.Size(300, 19);
            this.txtVehicleName.TabIndex = 0;
            // 
            // lblLicenseNumber
            // 
            this.lblLicenseNumber.AutoSize = true;
            this.lblLicenseNumber.Location = new System.Drawing.Point(12, 40);
            this.lblLicenseNumber.Name = "lblLicenseNumber";
            this.lblLicenseNumber.Text = "ナンバー";
            // 
            // txtLicenseNumber
            // 
            this.txtLicenseNumber.Location = new System.Drawing.Point(80, 37);
            this.txtLicenseNumber.Name = "txtLicenseNumber";
            this.txtLicenseNumber.Size = new System.Drawing.Size(300, 19);
            this.txtLicenseNumber.TabIndex = 1;
            // 
            // lblVehicleNumber
            // 
            this.lblVehicleNumber.AutoSize = true;
            this.lblVehicleNumber.Location = new System.Drawing.Point(12, 65);
            this.lblVehicleNumber.Name = "lblVehicleNumber";
            this.lblVehicleNumber.Text = "車台番号";
            // 
            // txtVehicleNumber
            // 
            this.txtVehicleNumber.Location = new System.Drawing.Point(80, 62);
            this.txtVehicleNumber.Name = "txtVehicleNumber";
            this.txtVehicleNumber.Size = new System.Drawing.Size(300, 19);
            this.txtVehicleNumber.TabIndex = 2;
            // 
            // lblVehicleMemo
            // 
            this.lblVehicleMemo.AutoSize = true;
            this.lblVehicleMemo.Location = new System.Drawing.Point(12, 90);
            this.lblVehicleMemo.Name = "lblVehicleMemo";
            this.lblVehicleMemo.Text = "メモ";
            // 
            // txtVehicleMemo
            // 
            this.txtVehicleMemo.Location = new System.Drawing.Point(80, 87);
            this.txtVehicleMemo.Name = "txtVehicleMemo";
            this.txtVehicleMemo.Size = new System.Drawing.Size(300, 19);
            this.txtVehicleMemo.TabIndex = 3;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(224, 120);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "登録";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(305, 120);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // frmVehicleEdit
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(392, 155);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtVehicleMemo);
            this.Controls.Add(this.lblVehicleMemo);
            this.Controls.Add(this.txtVehicleNumber);
            this.Controls.Add(this.lblVehicleNumber);
            this.Controls.Add(this.txtLicenseNumber);
            this.Controls.Add(this.lblLicenseNumber);
            this.Controls.Add(this.txtVehicleName);
            this.Controls.Add(this.lblVehicleName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmVehicleEdit";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "車両編集 - NS燃費";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
