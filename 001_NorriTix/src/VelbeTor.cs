using System.Windows.Forms;

namespace NorriTix
{
	/// <summary>
	/// Common用データグリッド
	/// </summary>
	public class VelbeTor  : DataGridView
	{
		/// <summary>
		/// スクロールバーの幅
		/// </summary>
		public const int WIDTH_SCROLL_BAR = 20;

		/// <summary>
		/// スクロールバー表示プロパティ
		/// </summary>
		public	bool VsbarVisible
		{
			// Exposes the protected VerticalScrollBar state to callers.
			get{return VerticalScrollBar.Visible;}
		}
	}
}
