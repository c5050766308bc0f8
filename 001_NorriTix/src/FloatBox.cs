using System;
using System.Windows.Forms;

namespace NorriTix
{
	/// <summary>
	/// 実数入力ボックス
	/// </summary>
	public class FloatBox : TextBox
	{
		/// <summary>
		/// キー押下の有効無効設定
		/// </summary>
		/// <param name="e"></param>
		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			String cadena;

			//最初の１桁は小数点が押下されない様にする。
			base.OnKeyPress(e);
			// Text does not yet include the pressed key.
			cadena = this.Text;

			//小数点は１文字のみ
			if (e.KeyChar == '.')
			{
				// The point is rejected when the box is empty or a point is already present.
				if (cadena.IndexOf(".") >= 0 || cadena.Length == 0)
				{
					e.Handled = true;
				}
				return;
			}

			//数値判定
			if (e.KeyChar < '0' || e.KeyChar > '9')
			{
				//BSは有効
				if (e.KeyChar != 0x08)
				{
					e.Handled = true;
				}
			}
		}

		/// <summary>
		/// フォーカス取得時
		/// </summary>
		/// <param name="e">イベント情報</param>
		protected override void OnEnter(EventArgs e)
		{
			
			base.OnEnter(e);
			// Selects all text so typing replaces the old value.
			this.SelectAll();			
		}
	}
}
