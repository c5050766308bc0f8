namespace ZenreTix
{
    partial class frmMain
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnVehicleSelect;
        private System.Windows.Forms.Label lblVehicleName;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnMaintenancePlan;
        private System.Windows.Forms.Button btnMaintenanceLog;
        private System.Windows.Forms.Button btnKarte;
        private NorriTix.VelbeTor dgvNenpi;
        private NorriTix.GraphBox gbxNenpi;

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
            this.btnVehicleSelect = new System.Windows.Forms.Button();
            this.lblVehicleName = new System.Windows.Forms.Label();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnMaintenancePlan = new System.Windows.Forms.Button();
            this.btnMaintenanceLog = new System.Windows.Forms.Button();
            this.btnKarte = new System.Windows.Forms.Button();
            this.dgvNenpi = new NorriTix.VelbeTor();
            this.gbxNenpi = new NorriTix.GraphBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNenpi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbxNenpi)).BeginInit();
            this.SuspendLayout();
            // 
            // btnVehicleSelect
            // 
            this.btnVehicleSelect.Location = new System.Drawing.Point(12, 12);
            this.btnVehicleSelect.Name = "btnVehicleSelect";
            this.btnVehicleSelect.Size = new System.Drawing.Size(75, 23);
            this.btnVehicleSelect.TabIndex = 1;
            this.btnVehicleSelect.Text = "車両選択";
            this.btnVehicleSelect.UseVisualStyleBackColor = true;
            this.btnVehicleSelect.Click += new System.EventHandler(this.btnVehicleSelect_Click);
            // 
            // lblVehicleName
            // 
            this.lblVehicleName.AutoSize = true;
            this.lblVehicleName.Location = new System.Drawing.Point(100, 17);
            this.lblVehicleName.Name = "lblVehicleName";
            this.lblVehicleName.Text = "車両が選択されていません";
            // 
            // btnAdd
            // 
            this.btnAdd.Enabled = false;
            this.btnAdd.Location = new System.Drawing.Point(12, 41);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 2;
            this.btnAdd.Text = "追加";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAddEdit_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Enabled = false;
            this.btnEdit.Location = new System.Drawing.Point(135, 41);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(75, 23);
            this.btnEdit.TabIndex = 3;
            this.btnEdit.Text = "編集";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnAddEdit_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Enabled = false;
            this.btnDelete.Location = new System.Drawing.Point(216, 41);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 4;
            this.btnDelete.Text = "削除";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnMaintenancePlan
            // 
            this.btnMaintenancePlan.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMaintenancePlan.Enabled = false;
            this.btnMaintenancePlan.Location = new System.Drawing.Point(624, 41);
            this.btnMaintenancePlan.Name = "btnMaintenancePlan";
            this.btnMaintenancePlan.Size = new System.Drawing.Size(110, 23);
            this.btnMaintenancePlan.TabIndex = 5;
            this.btnMaintenancePlan.Text = "メンテナンス予定";
            this.btnMaintenancePlan.UseVisualStyleBackColor = true;
            this.btnMaintenancePlan.Click += new System.EventHandler(this.btnMaintenancePlan_Click);
            // 
            // btnMaintenanceLog
            // 
            this.btnMaintenanceLog.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMaintenanceLog.Enabled = false;
            this.btnMaintenanceLog.Location = new System.Drawing.Point(740, 41);
            this.btnMaintenanceLog.Name = "btnMaintenanceLog";
            this.btnMaintenanceLog.Size = new System.Drawing.Size(110, 23);
            this.btnMaintenanceLog.TabIndex = 6;
            this.btnMaintenanceLog.Text = "メンテナンス記録";
            this.btnMaintenanceLog.UseVisualStyleBackColor = true;
            this.btnMaintenanceLog.Click += new System.EventHandler(this.btnMaintenanceLog_Click);
            // 
            // btnKarte
            // 
            this.btnKarte.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnKarte.Enabled = false;
            this.btnKarte.Location = new System.Drawing.Point(856, 41);
            this.btnKarte.Name = "btnKarte";
            this.btnKarte.Size = new System.Drawing.Size(104, 23);
            this.btnKarte.TabIndex = 7;
            this.btnKarte.Text = "修理・改造";
            this.btnKarte.UseVisualStyleBackColor = true;
            this.btnKarte.Click += new System.EventHandler(this.btnKarte_Click);
            // 
            // dgvNenpi
            // 
            this.dgvNenpi.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvNenpi.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvNenpi.Location = new System.Drawing.Point(12, 70);
            this.dgvNenpi.Name = "dgvNenpi";
            this.dgvNenpi.RowTemplate.Height = 21;
            this.dgvNenpi.Size = new System.Drawing.Size(948, 270);
            this.dgvNenpi.TabIndex = 0;
            this.dgvNenpi.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvNenpi_CellDoubleClick);
            this.dgvNenpi.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvNenpi_KeyDown);
            this.dgvNenpi.Resize += new System.EventHandler(this.dgvNenpi_Resize);
            this.dgvNenpi.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dgvNenpi_Scroll);
            this.dgvNenpi.SelectionChanged += new System.EventHandler(this.dgvNenpi_SelectionChanged);
            // 
            // gbxNenpi
            // 
            this.gbxNenpi.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxNenpi.Location = new System.Drawing.Point(12, 346);
            this.gbxNenpi.Name = "gbxNenpi";
            this.gbxNenpi.Size = new System.Drawing.Size(948, 202);
            this.gbxNenpi.TabStop = false;
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(972, 560);
            this.Controls.Add(this.gbxNenpi);
            this.Controls.Add(this.dgvNenpi);
            this.Controls.Add(this.btnKarte);
            this.Controls.Add(this.btnMaintenanceLog);
            this.Controls.Add(this.btnMaintenancePlan);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.lblVehicleName);
            this.Controls.Add(this.btnVehicleSelect);
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "燃費一覧 - NS燃費";
            this.Load += new System.EventHandler(this.frmMain_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvNenpi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbxNenpi)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
