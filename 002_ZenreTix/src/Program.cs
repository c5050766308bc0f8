using System;
using System.Windows.Forms;

namespace ZenreTix
{
	/// <summary>
	/// アプリケーションの起動クラスです。
	/// </summary>
	static class Program
	{
		/// <summary>
		/// アプリケーションのメイン エントリ ポイントです。
		/// </summary>
		[STAThread]
		static void Main()
		{
			// Must run before any form is created, or that form's controls do not get visual
			// styles.
			Application.EnableVisualStyles();
			// Must be called before the first window is created; otherwise an
			// InvalidOperationException is thrown.
			Application.SetCompatibleTextRenderingDefault(false);
			// Blocks on the message loop until the main form closes.
			Application.Run(new frmMain());
		}
	}
}
