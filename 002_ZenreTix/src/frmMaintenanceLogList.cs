/*
 * Shows one vehicle's maintenance records in a read-only grid and lets the user add, edit and
 * delete them. Load sets the minimum form size and calls DispMaintenanceLogData, which rebuilds
 * the columns and rows from crntVehicle. Each add, edit or delete writes through crntVehicle and
 * then rebuilds the whole grid. The hidden column 0 holds each record's ID, which the edit and
 * delete paths read from the selected row to address the record. Column widths are recomputed on
 * every grid resize, so the item column takes whatever width is left over.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

#pragma warning disable 1591

namespace ZenreTix
{
	/// <summary>
	/// frmMaintenanceLogList の概要の説明です。
	/// </summary>
	public class frmMaintenanceLogList : System.Windows.Forms.Form
	{
		private const int		FORM_MIN_WIDTH	= 400;
		private const int		FORM_MIN_HEIGHT	= 300;

		/// <summary>
		/// WIDTH_ITEM is only a lower bound for the item column; the other three widths are fixed.
		/// </summary>
		private const int		WIDTH_ITEM		= 250;
		private const int		WIDTH_DATE		= 90;
		private const int		WIDTH_ODD		= 90;
		private const int		WIDTH_MEMO		= 400;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button btnAdd;
		private System.Windows.Forms.Button btnEdit;
		private System.Windows.Forms.Button btnDelete;
		private System.Windows.Forms.Button btnClose;
		private NorriTix.VelbeTor dgvMaintenanceLogList;

		// 呼び出し元のフォームで表示している現在の車両
		private Vehicle		crntVehicle;

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード 
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMaintenanceLogList));
			this.btnAdd = new System.Windows.Forms.Button();
			this.btnEdit = new System.Windows.Forms.Button();
			this.btnDelete = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.dgvMaintenanceLogList = new NorriTix.VelbeTor();
			((System.ComponentModel.ISupportInitialize)(this.dgvMaintenanceLogList)).BeginInit();
			this.SuspendLayout();
			// 
			// btnAdd
			// 
			this.btnAdd.Location = new System.Drawing.Point(12, 12);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.TabIndex = 1;
			this.btnAdd.Text = "追加";
			this.btnAdd.Size = new System.Drawing.Size(75, 23);
			this.btnAdd.UseVisualStyleBackColor = true;
			this.btnAdd.Click += new System.EventHandler(this.btnAddEdit_Click);
			// 
			// btnEdit
			// 
			this.btnEdit.Location = new System.Drawing.Point(135, 12);
			this.btnEdit.Name = "btnEdit";
			this.btnEdit.TabIndex = 2;
			this.btnEdit.Text = "詳細表示・編集";
			this.btnEdit.Size = new System.Drawing.Size(100, 23);
			this.btnEdit.UseVisualStyleBackColor = true;
			this.btnEdit.Click += new System.EventHandler(this.btnAddEdit_Click);
			// 
			// btnDelete
			// 
			this.btnDelete.Location = new System.Drawing.Point(241, 12);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.TabIndex = 3;
			this.btnDelete.Text = "削除";
			this.btnDelete.Size = new System.Drawing.Size(75, 23);
			this.btnDelete.UseVisualStyleBackColor = true;
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// btnClose
			// 
			this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnClose.Location = new System.Drawing.Point(885, 471);
			this.btnClose.Name = "btnClose";
			this.btnClose.TabIndex = 4;
			this.btnClose.Text = "閉じる";
			this.btnClose.Size = new System.Drawing.Size(75, 23);
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// dgvMaintenanceLogList
			// 
			this.dgvMaintenanceLogList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.dgvMaintenanceLogList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvMaintenanceLogList.Location = new System.Drawing.Point(12, 41);
			this.dgvMaintenanceLogList.Name = "dgvMaintenanceLogList";
			this.dgvMaintenanceLogList.RowTemplate.Height = 21;
			this.dgvMaintenanceLogList.Size = new System.Drawing.Size(948, 424);
			this.dgvMaintenanceLogList.TabIndex = 0;
			this.dgvMaintenanceLogList.SortCompare += new System.Windows.Forms.DataGridViewSortCompareEventHandler(this.dgvMaintenanceLogList_SortCompare);
			this.dgvMaintenanceLogList.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvMaintenanceLogList_CellDoubleClick);
			this.dgvMaintenanceLogList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvMaintenanceLogList_KeyDown);
			this.dgvMaintenanceLogList.Resize += new System.EventHandler(this.dgvMaintenanceLogList_Resize);
			this.dgvMaintenanceLogList.SelectionChanged += new System.EventHandler(this.dgvMaintenanceLogList_SelectionChanged);
			// 
			// frmMaintenanceLogList
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(972, 506);
			this.Controls.Add(this.dgvMaintenanceLogList);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.btnDelete);
			this.Controls.Add(this.btnEdit);
			this.Controls.Add(this.btnAdd);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmMaintenanceLogList";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "メンテナンス記録一覧 - NS燃費";
			this.Load += new System.EventHandler(this.frmMaintenanceLogList_Load);
			((System.ComponentModel.ISupportInitialize)(this.dgvMaintenanceLogList)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// メンテナンス記録一覧を表示
		/// </summary>
		public frmMaintenanceLogList( Vehicle crntvehicle )
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();

			// 呼び出し元のフォームで表示している現在の車両データ設定
			crntVehicle = crntvehicle;
		}

		/// <summary>
		/// メンテナンス記録一覧表示
		/// </summary>
		private void	DispMaintenanceLogData()
		{
			// 表示クリア
			dgvMaintenanceLogList.Rows.Clear();

			// 列・ヘッダ削除
			dgvMaintenanceLogList.Columns.Clear();

			// ヘッダ
			dgvMaintenanceLogList.RowHeadersVisible = false;
			// 読み取り専用
			dgvMaintenanceLogList.ReadOnly = true;
			// 複数選択可能にしない
			dgvMaintenanceLogList.MultiSelect = false;
			// 行全体を選択モードとする
			dgvMaintenanceLogList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			// 交互に異なった背景色
			dgvMaintenanceLogList.AlternatingRowsDefaultCellStyle.BackColor = Color.LightBlue;
			// ユーザーが新しい行を追加することを許可しない
			dgvMaintenanceLogList.AllowUserToAddRows = false;
			// ユーザーが行の削除を許可しない
			dgvMaintenanceLogList.AllowUserToDeleteRows = false;
			// ユーザーが行のサイズ変更を許可しない
			dgvMaintenanceLogList.AllowUserToResizeRows = false;

			// 列数
			dgvMaintenanceLogList.ColumnCount = 5;
			// Column 0 holds the record ID as text and is read back with Convert.ToInt32 by the
			// edit and delete handlers, so this column order must match the Rows.Add call below.
			dgvMaintenanceLogList.Columns[0].Visible = false;
			dgvMaintenanceLogList.Columns[1].HeaderText = "項目";
			dgvMaintenanceLogList.Columns[2].HeaderText = "実施日";
			dgvMaintenanceLogList.Columns[3].HeaderText = "実施距離";
			dgvMaintenanceLogList.Columns[4].HeaderText = "メモ";

			// 実施距離列は右揃え
			dgvMaintenanceLogList.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

			MaintenanceLogData logData = new MaintenanceLogData();

			for( int i = 0; i < crntVehicle.MaintenanceLogCount; i++ )
			{
				// データあれば表示
				if( crntVehicle.GetMaintenanceLogData( i, logData ) == -1 )
				{
					// Loading stops at the first index that returns -1 rather than skipping it, so
					// no later records are shown.
					break;
				}

				// The distance is shown with one decimal, so 12345.67 appears as "12345.7";
				// SortCompare parses this text back into a number.
				dgvMaintenanceLogList.Rows.Add( logData.LogID.ToString(), logData.MaintenanceItem, logData.ExecuteDate.ToShortDateString(), logData.ExecuteOdd.ToString( "0.0" ), logData.MaintenanceMemo );
			}

			// データ未選択にしておく
			dgvMaintenanceLogList.CurrentCell = null;

			// 編集、削除ボタンを無効にする
			btnEdit.Enabled = false;
			// Both buttons are disabled after CurrentCell is cleared, because clearing it can
			// raise SelectionChanged, which enables them.
			btnDelete.Enabled = false;

			// 列の幅設定
			SetDgvMaintenanceLogListColumnsWidth();
		}

		/// <summary>
		/// dgvMaintenanceLogList の列幅設定
		/// </summary>
		private void	SetDgvMaintenanceLogListColumnsWidth()
		{
			// 列数
			dgvMaintenanceLogList.ColumnCount = 5;

			// dgvMaintenanceLogListの列幅を調整
			int width = dgvMaintenanceLogList.Width - WIDTH_DATE - WIDTH_ODD - WIDTH_MEMO - 3; // dgvMaintenanceLogListがフォームの端まで広がっているとWindows Me、Media Playerでは、dgvMaintenanceLogListをForm.Resizeによって変化した分の垂直方向スクロールバーでスクロールすると、フォームの枠をクリックするのと同じ動きになり、フォームが縦方向に伸び続ける。それを防ぐためにdgvMaintenanceLogListの幅調整
			// Example with the designer size: 948 - 90 - 90 - 400 - 3 = 365, or 345 while
			// VsbarVisible is true.
			if( dgvMaintenanceLogList.VsbarVisible )
			{
				width -= 20;
			}

			// A narrow grid would make the width small or negative, so it is raised to 250; for
			// example, a width of 700 gives 117, which becomes 250.
			if( width < WIDTH_ITEM )
			{
				width = WIDTH_ITEM;
			}

			dgvMaintenanceLogList.Columns[1].Width = width;
			dgvMaintenanceLogList.Columns[2].Width = WIDTH_DATE;
			dgvMaintenanceLogList.Columns[3].Width = WIDTH_ODD;
			dgvMaintenanceLogList.Columns[4].Width = WIDTH_MEMO;
		}

		/// <summary>
		/// frmMaintenanceLogList が初めて表示される前に発生
		/// </summary>
		private void frmMaintenanceLogList_Load(object sender, System.EventArgs e)
		{
			// Set in Load so the user cannot shrink the form below 400 by 300.
			this.MinimumSize = new Size( FORM_MIN_WIDTH, FORM_MIN_HEIGHT );

			// メンテナンス記録一覧を表示
			DispMaintenanceLogData();
		}

		/// <summary>
		/// 追加・編集ボタンクリック時の処理
		/// </summary>
		private void btnAddEdit_Click(object sender, System.EventArgs e)
		{
			// 行未選択時は無視
			if( sender != btnAdd )
			{
				// The edit button and a double-click both need a selected row; only the add button
				// skips this check.
				if( dgvMaintenanceLogList.SelectedRows.Count == 0 )
				{
					return;
				}
			}

			// メンテナンス記録ID取得
			int logID = crntVehicle.GetMaintenanceLogID();
			// For an edit, the new ID from GetMaintenanceLogID is replaced by the selected row's
			// ID, so the -1 check below can only stop the add path.
			if( sender != btnAdd )
			{
				// [列0]メンテナンス記録ID
				logID = Convert.ToInt32( dgvMaintenanceLogList.SelectedRows[0].Cells[0].Value );
			}

			if( logID == -1 )
			{
				MessageBox.Show( "これ以上メンテナンス記録データを追加できません", "NS燃費", MessageBoxButtons.OK, MessageBoxIcon.Error );
				return;
			}

			// メンテナンス記録編集フォーム作成
			frmMaintenanceLogEdit frmMaintenanceLogEdit = new frmMaintenanceLogEdit( false );

			// 編集時は現在値ロード
			if( sender != btnAdd )
			{
				// [列1]項目
				frmMaintenanceLogEdit.txtItem.Text = dgvMaintenanceLogList.SelectedRows[0].Cells[1].Value.ToString();
								
				// [列2]実施日
				frmMaintenanceLogEdit.dtpDate.Value = DateTime.Parse( dgvMaintenanceLogList.SelectedRows[0].Cells[2].Value.ToString() );

				// [列3]実施距離（一覧は小数1桁に丸めて表示しているので、記録の値を使う）
				MaintenanceLogData logData = new MaintenanceLogData();
				// SearchMaintenanceLogData turns the ID into an index, and GetMaintenanceLogData
				// then fills logData from that index.
				crntVehicle.GetMaintenanceLogData( crntVehicle.SearchMaintenanceLogData( logID ), logData );
				frmMaintenanceLogEdit.fbxOdd.Text = logData.ExecuteOdd.ToString();

				// [列4]メモ
				frmMaintenanceLogEdit.txtMemo.Text = dgvMaintenanceLogList.SelectedRows[0].Cells[4].Value.ToString();
			}

			DialogResult res;
			// The same dialog instance is shown again on each pass, so the user's entries survive
			// an empty-item warning or a choice to keep editing.
			while( true )
			{
				// メンテナンス記録編集フォーム表示
				frmMaintenanceLogEdit.ShowDialog();

				// OK以外のものはキャンセル扱い
				if( frmMaintenanceLogEdit.DialogResult != DialogResult.OK )
				{
					// Cancelling without changes closes at once; only changed values trigger the
					// confirmation.
					if( frmMaintenanceLogEdit.IsValueChanged == true )
					{
						res = MessageBox.Show( "データを登録しないで終了してよろしいですか？", "NS燃費", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1 );

						if( res == DialogResult.No )
						{
							// フォームに留まる
							continue;
						}
					}

					// 資源の解放
					frmMaintenanceLogEdit.Dispose();

					// 抜ける
					return;
				}
				else
				{
					// An empty item shows a warning, and the loop reopens the dialog instead of
					// saving.
					if( frmMaintenanceLogEdit.txtItem.Text == "" )
					{
						MessageBox.Show( "登録出来ません。\n項目を入力して下さい。", "NS燃費", MessageBoxButtons.OK, MessageBoxIcon.Warning );
					}
					else
					{
						break;
					}
				}
			}

			// 対象となるメンテナンス記録を追加
			string		item = frmMaintenanceLogEdit.txtItem.Text;

			// Only the year, month and day are kept, so any time of day from the picker is
			// dropped.
			DateTime	date = new DateTime( frmMaintenanceLogEdit.dtpDate.Value.Year, frmMaintenanceLogEdit.dtpDate.Value.Month, frmMaintenanceLogEdit.dtpDate.Value.Day );

			float		odd = 0.0F;
			// An empty distance box is saved as 0; otherwise the text is converted with
			// Convert.ToSingle.
			if( frmMaintenanceLogEdit.fbxOdd.Text != "" )
			{
				odd = Convert.ToSingle( frmMaintenanceLogEdit.fbxOdd.Text );
			}

			string		memo = frmMaintenanceLogEdit.txtMemo.Text;

			// Adding and editing use the same call; they differ only in the logID passed.
			crntVehicle.AddMaintenanceLogData( logID, item, date, odd, memo );

			// メンテナンス記録一覧再描画
			DispMaintenanceLogData();

			// 資源の解放
			frmMaintenanceLogEdit.Dispose();
		}

		/// <summary>
		/// 削除ボタンクリック時の処理
		/// </summary>
		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			// 行未選択時は無視
			if( dgvMaintenanceLogList.SelectedRows.Count == 0 )
			{
				return;
			}

			// Button2 makes No the default, so pressing Enter does not delete.
			DialogResult res = MessageBox.Show( "削除してよろしいですか？", "NS燃費", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2 );

			if( res == DialogResult.No )
			{
				return;
			}

			// [列0]メンテナンス記録ID
			int logID = Convert.ToInt32( dgvMaintenanceLogList.SelectedRows[0].Cells[0].Value );

			// The record is removed by its ID, and the rebuild that follows clears the selection
			// and disables both buttons again.
			crntVehicle.RemoveMaintenanceLogData( logID );

			// メンテナンス記録一覧再描画
			DispMaintenanceLogData();
		}

		/// <summary>
		/// 閉じるボタンクリック時の処理
		/// </summary>
		private void btnClose_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// dgvMaintenanceLogList行選択変更時の処理
		/// </summary>
		private void dgvMaintenanceLogList_SelectionChanged(object sender, System.EventArgs e)
		{
			// 編集、削除ボタンを有効にする
			btnEdit.Enabled = true;
			// Any selection change enables both buttons. The handlers still check that a row is
			// selected.
			btnDelete.Enabled = true;
		}

		/// <summary>
		/// dgvMaintenanceLogListのセルがダブルクリックされた時
		/// </summary>
		private void dgvMaintenanceLogList_CellDoubleClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			// The sender here is the grid, not btnAdd, so a double-click takes the edit path for
			// the selected row.
			btnAddEdit_Click( sender, e );
		}

		/// <summary>
		/// dgvMaintenanceLogList のサイズ変更時の処理
		/// </summary>
		private void dgvMaintenanceLogList_Resize(object sender, System.EventArgs e)
		{
			// 列の幅設定
			SetDgvMaintenanceLogListColumnsWidth();
		}

		/// <summary>
		/// dgvMaintenanceLogList のソート処理
		/// </summary>
		private void dgvMaintenanceLogList_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
		{
			// [列3]実施距離列
			if( e.Column.Index == 3 )
			{
				// ソート用の数値に変換
				float cv1 = 0;
				// A null or empty cell counts as 0, so rows with no distance sort first in
				// ascending order.
				if( e.CellValue1 != null && e.CellValue1.ToString() != "" )
				{
					cv1 = Convert.ToSingle( e.CellValue1 );
				}

				float cv2 = 0;
				if( e.CellValue2 != null && e.CellValue2.ToString() != "" )
				{
					cv2 = Convert.ToSingle( e.CellValue2 );
				}

				// ソート用の値を返す
				if( cv1 - cv2 > 0 )
				{
					// This compares numbers rather than text: "100.5" against "99.0" gives 1.5 >
					// 0, so the result is 1, whereas a text comparison would put "100.5" first.
					e.SortResult = 1;
				}
				else if( cv1 - cv2 < 0 )
				{
					e.SortResult = -1;
				}
				else
				{
					e.SortResult = 0;
				}

				// Not to perform the default comparison when the cell firing values have been evaluated
				e.Handled = true;
			}
		}

		/// <summary>
		/// dgvMaintenanceLogListのキー押下時の処理
		/// </summary>
		private void dgvMaintenanceLogList_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// The Delete key reuses the delete handler, so the same selection check and
			// confirmation apply.
			if( e.KeyCode == Keys.Delete )
			{
				// 行削除
				btnDelete_Click( sender, e );
			}
		}
	}
}
