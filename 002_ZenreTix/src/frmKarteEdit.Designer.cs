namespace ZenreTix
{
    partial class frmKarteEdit
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblTroubleDate;
        public System.Windows.Forms.DateTimePicker dtpTroubleDate;
        private System.Windows.Forms.Label lblTroubleOdd;
        public NorriTix.FloatBox fbxTroubleOdd;
        private System.Windows.Forms.Label lblTroubleOutline;
        public System.Windows.Forms.TextBox txtTroubleOutline;
        private System.Windows.Forms.Label lblTroubleDetail;
        public System.Windows.Forms.TextBox txtTroubleDetail;
        private System.Windows.Forms.Label lblTroubleStatus;
        public System.Windows.Forms.ComboBox cmbTroubleStatus;
        private System.Windows.Forms.Label lblTroublePriority;
        public System.Windows.Forms.ComboBox cmbTroublePriority;
        private System.Windows.Forms.Label lblTroubleReason;
        public System.Windows.Forms.TextBox txtTroubleReason;
        private System.Windows.Forms.Label lblRepairDate;
        public System.Windows.Forms.DateTimePicker dtpRepairDate;
        private System.Windows.Forms.Label lblRepairOdd;
        public NorriTix.FloatBox fbxRepairOdd;
        private System.Windows.Forms.Label lblRepairDetail;
        public System.Windows.Forms.TextBox txtRepairDetail;
        private System.Windows.Forms.Label lblPartsCosts;
        public NorriTix.FloatBox fbxPartsCosts;
        private System.Windows.Forms.Label lblRepairCosts;
        public NorriTix.FloatBox fbxRepairCosts;
        private System.Windows.Forms.Label lblTotalCosts;
        public NorriTix.FloatBox fbxTotalCosts;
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
            this.lblTroubleDate = new System.Windows.Forms.Label();
            this.dtpTroubleDate = new System.Windows.Forms.DateTimePicker();
            this.lblTroubleOdd = new System.Windows.Forms.Label();
            this.fbxTroubleOdd = new NorriTix.FloatBox();
            this.lblTroubleOutline = new System.Windows.Forms.Label();
            this.txtTroubleOutline = new System.Windows.Forms.TextBox();
            this.lblTroubleDetail = new System.Windows.Forms.Label();
            this.txtTroubleDetail = new System.Windows.Forms.TextBox();
            this.lblTroubleStatus = new System.Windows.Forms.Label();
            this.cmbTroubleStatus = new System.Windows.Forms.ComboBox();
            this.lblTroublePriority = new System.Windows.Forms.Label();
            this.cmbTroublePriority = new System.Windows.Forms.ComboBox();
            this.lblTroubleReason = new System.Windows.Forms.Label();
            this.txtTroubleReason = new System.Windows.Forms.TextBox();
            this.lblRepairDate = new System.Windows.Forms.Label();
            this.dtpRepairDate = new System.Windows.Forms.DateTimePicker();
            this.lblRepairOdd = new System.Windows.Forms.Label();
            this.fbxRepairOdd = new NorriTix.FloatBox();
            this.lblRepairDetail = new System.Windows.Forms.Label();
            this.txtRepairDetail = new System.Windows.Forms.TextBox();
            this.lblPartsCosts = new System.Windows.Forms.Label();
            this.fbxPartsCosts = new NorriTix.FloatBox();
            this.lblRepairCosts = new System.Windows.Forms.Label();
            this.fbxRepairCosts = new NorriTix.FloatBox();
            this.lblTotalCosts = new System.Windows.Forms.Label();
            this.fbxTotalCosts = new NorriTix.FloatBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblTroubleDate
            // 
            this.lblTroubleDate.AutoSize = true;
            this.lblTroubleDate.Location = new System.Drawing.Point(12, 15);
            this.lblTroubleDate.Name = "lblTroubleDate";
            this.lblTroubleDate.Text = "発生日";
            // 
            // dtpTroubleDate
            // 
            this.dtpTroubleDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpTroubleDate.Location = new System.Drawing.Point(90, 12);
            this.dtpTroubleDate.Name = "dtpTroubleDate";
            this.dtpTroubleDate.Size = new System.Drawing.Size(120, 19);
            this.dtpTroubleDate.TabIndex = 0;
            this.dtpTroubleDate.ValueChanged += new System.EventHandler(this.Value_Changed);
            // 
            // lblTroubleOdd
            // 
            this.lblTroubleOdd.AutoSize = true;
            this.lblTroubleOdd.Location = new System.Drawing.Point(12, 40);
            this.lblTroubleOdd.Name = "lblTroubleOdd";
            this.lblTroubleOdd.Text = "発生時ODD";
            // 
            // fbxTroubleOdd
            // 
            this.fbxTroubleOdd.Location = new System.Drawing.Point(90, 37);
            this.fbxTroubleOdd.Name = "fbxTroubleOdd";
            this.fbxTroubleOdd.Size = new System.Drawing.Size(120, 19);
            this.fbxTroubleOdd.TabIndex = 1;
            this.fbxTroubleOdd.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.fbxTroubleOdd.TextChanged += new System.EventHandler(this.Value_Changed);
            // 
            // lblTroubleOutline
            // 
            this.lblTroubleOutline.AutoSize = true;
            this.lblTroubleOutline.Location = new System.Drawing.Point(12, 65);
            this.lblTroubleOutline.Name = "lblTroubleOutline";
            this.lblTroubleOutline.Text = "内容";
            // 
            // txtTroubleOutline
            // 
            this.txtTroubleOutline.Location = new System.Drawing.Point(90, 62);
            this.txtTroubleOutline.Name = "txtTroubleOutline";
            this.txtTroubleOutline.Size = new System.Drawing.Size(300, 19);
            this.txtTroubleOutline.TabIndex = 2;
            this.txtTroubleOutline.TextChanged += new System.EventHandler(this.Value_Changed);
            // 
            // lblTroubleDetail
            // 
            this.lblTroubleDetail.AutoSize = true;
            this.lblTroubleDetail.Location = new System.Drawing.Point(12, 90);
            this.lblTroubleDetail.Name = "lblTroubleDetail";
            this.lblTroubleDetail.Text = "詳細内容";
            // 
            // txtTroubleDetail
            // 
            this.txtTroubleDetail.AcceptsReturn = true;
            this.txtTroubleDetail.Location = new System.Drawing.Point(90, 87);
            this.txtTroubleDetail.Multiline = true;
            this.txtTroubleDetail.Name = "txtTroubleDetail";
            this.txtTroubleDetail.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtTroubleDetail.Size = new System.Drawing.Size(300, 60);
            this.txtTroubleDetail.TabIndex = 3;
            this.txtTroubleDetail.TextChanged += new System.EventHandler(this.Value_Changed);
            // 
            // lblTroubleStatus
            // 
            this.lblTroubleStatus.AutoSize = true;
            this.lblTroubleStatus.Location = new System.Drawing.Point(12, 156);
            this.lblTroubleStatus.Name = "lblTroubleStatus";
            this.lblTroubleStatus.Text = "状況";
            // 
            // cmbTroubleStatus
            // 
            this.cmbTroubleStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTroubleStatus.Location = new System.Drawing.Point(90, 153);
            this.cmbTroubleStatus.Name = "cmbTroubleStatus";
            this.cmbTroubleStatus.Size = new System.Drawing.Size(120, 20);
            this.cmbTroubleStatus.TabIndex = 4;
            this.cmbTroubleStatus.SelectedIndexChanged += new System.EventHandler(this.Value_Changed);
            // 
            // lblTroublePriority
            // 
            this.lblTroublePriority.AutoSize = true;
            this.lblTroublePriority.Location = new System.Drawing.Point(12, 181);
            this.lblTroublePriority.Name = "lblTroublePriority";
            this.lblTroublePriority.Text = "優先度";
            // 
            // cmbTroublePriority
            // 
            this.cmbTroublePriority.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTroublePriority.Location = new System.Drawing.Point(90, 178);
            this.cmbTroublePriority.Name = "cmbTroublePriority";
            this.cmbTroublePriority.Size = new System.Drawing.Size(120, 20);
            this.cmbTroublePriority.TabIndex = 5;
            this.cmbTroublePriority.SelectedIndexChanged += new System.EventHandler(this.Value_Changed);
            // 
            // lblTroubleReason
            // 
            this.lblTroubleReason.AutoSize = true;
            this.lblTroubleReason.Location = new System.Drawing.Point(12, 206);
            this.lblTroubleReason.Name = "lblTroubleReason";
            this.lblTroubleReason.Text = "原因";
            // 
            // txtTroubleReason
            // 
            this.txtTroubleReason.Location = new System.Drawing.Point(90, 203);
            this.txtTroubleReason.Name = "txtTroubleReason";
            this.txtTroubleReason.Size = new System.Drawing.Size(300, 19);
            this.txtTroubleReason.TabIndex = 6;
            this.txtTroubleReason.TextChanged += new System.EventHandler(this.Value_Changed);
            // 
            // lblRepairDate
            // 
            this.lblRepairDate.AutoSize = true;
            this.lblRepairDate.Location = new System.Drawing.Point(12, 231);
            this.lblRepairDate.Name = "lblRepairDate";
            this.lblRepairDate.Text = "完了日";
            // 
            // dtpRepairDate
            // 
            this.dtpRepairDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpRepairDate.Location = new System.Drawing.Point(90, 228);
            this.dtpRepairDate.Name = "dtpRepairDate";
            this.dtpRepairDate.Size = new System.Drawing.Size(120, 19);
            this.dtpRepairDate.TabIndex = 7;
            this.dtpRepairDate.ValueChanged += new System.EventHandler(this.Value_Changed);
            // 
            // lblRepairOdd
            // 
            this.lblRepairOdd.AutoSize = true;
            this.lblRepairOdd.Location = new System.Drawing.Point(12, 256);
            this.lblRepairOdd.Name = "lblRepairOdd";
            this.lblRepairOdd.Text = "完了時ODD";
            // 
            // fbxRepairOdd
            // 
            this.fbxRepairOdd.Location = new System.Drawing.Point(90, 253);
            this.fbxRepairOdd.Name = "fbxRepairOdd";
            this.fbxRepairOdd.Size = new System.Drawing.Size(120, 19);
            this.fbxRepairOdd.TabIndex = 8;
            this.fbxRepairOdd.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.fbxRepairOdd.TextChanged += new System.EventHandler(this.Value_Changed);
            // 
            // lblRepairDetail
            // 
            this.lblRepairDetail.AutoSize = true;
            this.lblRepairDetail.Location = new System.Drawing.Point(12, 281);
            this.lblRepairDetail.Name = "lblRepairDetail";
            this.lblRepairDetail.Text = "対応内容";
            // 
            // txtRepairDetail
            // 
            this.txtRepairDetail.AcceptsReturn = true;
            this.txtRepairDetail.Location = new System.Drawing.Point(90, 278);
            this.txtRepairDetail.Multiline = true;
            this.txtRepairDetail.Name = "txtRepairDetail";
            this.txtRepairDetail.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtRepairDetail.Size = new System.Drawing.Size(300, 60);
            this.txtRepairDetail.TabIndex = 9;
            this.txtRepairDetail.TextChanged += new System.EventHandler(this.Value_Changed);
            // 
            // lblPartsCosts
            // 
            this.lblPartsCosts.AutoSize = true;
            this.lblPartsCosts.Location = new System.Drawing.Point(12, 347);
            this.lblPartsCosts.Name = "lblPartsCosts";
            this.lblPartsCosts.Text = "部品代";
            // 
            // fbxPartsCosts
            // 
            this.fbxPartsCosts.Location = new System.Drawing.Point(90, 344);
            this.fbxPartsCosts.Name = "fbxPartsCosts";
            this.fbxPartsCosts.Size = new System.Drawing.Size(120, 19);
            this.fbxPartsCosts.TabIndex = 10;
            this.fbxPartsCosts.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.fbxPartsCosts.TextChanged += new System.EventHandler(this.Value_Changed);
            // 
            // lblRepairCosts
            // 
            this.lblRepairCosts.AutoSize = true;
            this.lblRepairCosts.Location = new System.Drawing.Point(12, 372);
            this.lblRepairCosts.Name = "lblRepairCosts";
            this.lblRepairCosts.Text = "工賃";
            // 
            // fbxRepairCosts
            // 
            this.fbxRepairCosts.Location = new System.Drawing.Point(90, 369);
            this.fbxRepairCosts.Name = "fbxRepairCosts";
            this.fbxRepairCosts.Size = new System.Drawing.Size(120, 19);
            this.fbxRepairCosts.TabIndex = 11;
            this.fbxRepairCosts.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.fbxRepairCosts.TextChanged += new System.EventHandler(this.Value_Changed);
            // 
            // lblTotalCosts
            // 
            this.lblTotalCosts.AutoSize = true;
            this.lblTotalCosts.Location = new System.Drawing.Point(12, 397);
            this.lblTotalCosts.Name = "lblTotalCosts";
            this.lblTotalCosts.Text = "費用合計";
            // 
            // fbxTotalCosts
            // 
            this.fbxTotalCosts.Location = new System.Drawing.Point(90, 394);
            this.fbxTotalCosts.Name = "fbxTotalCosts";
            this.fbxTotalCosts.Size = new System.Drawing.Size(120, 19);
            this.fbxTotalCosts.TabIndex = 12;
            this.fbxTotalCosts.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.fbxTotalCosts.TextChanged += new System.EventHandler(this.Value_Changed);
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(234, 427);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 13;
            this.btnOK.Text = "登録";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(315, 427);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 14;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // frmKarteEdit
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(402, 462);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.fbxTotalCosts);
            this.Controls.Add(this.lblTotalCosts);
            this.Controls.Add(this.fbxRepairCosts);
            this.Controls.Add(this.lblRepairCosts);
            this.Controls.Add(this.fbxPartsCosts);
            this.Controls.Add(this.lblPartsCosts);
            this.Controls.Add(this.txtRepairDetail);
            this.Controls.Add(this.lblRepairDetail);
            this.Controls.Add(this.fbxRepairOdd);
            this.Controls.Add(this.lblRepairOdd);
            this.Controls.Add(this.dtpRepairDate);
            this.Controls.Add(this.lblRepairDate);
            this.Controls.Add(this.txtTroubleReason);
            this.Controls.Add(this.lblTroubleReason);
            this.Controls.Add(this.cmbTroublePriority);
            this.Controls.Add(this.lblTroublePriority);
            this.Controls.Add(this.cmbTroubleStatus);
            this.Controls.Add(this.lblTroubleStatus);
            this.Controls.Add(this.txtTroubleDetail);
            this.Controls.Add(this.lblTroubleDetail);
            this.Controls.Add(this.txtTroubleOutline);
            this.Controls.Add(this.lblTroubleOutline);
            this.Controls.Add(this.fbxTroubleOdd);
            this.Controls.Add(this.lblTroubleOdd);
            this.Controls.Add(this.dtpTroubleDate);
            this.Controls.Add(this.lblTroubleDate);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmKarteEdit";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "修理・改造データ編集 - NS燃費";
            this.Load += new System.EventHandler(this.frmKarteEdit_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
