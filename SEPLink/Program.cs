using System;
using System.Windows.Forms;
using CALDEVIA.SEP_HMI.Forms;

namespace CALDEVIA.SEP_HMI
{
	/// <summary>
	/// The start: the communication object first, since the main window talks through it while it
	/// is built, then the main window.
	/// </summary>
	public class Program
	{
		[STAThread]
		public static void Main()
		{
			// As the framework does: an exception a window's handler leaves shows the exception dialog
			// (Continue / Quit). Mono, taking itself for non-interactive, would end the program instead.
			Application.ThreadException += delegate(object sender, System.Threading.ThreadExceptionEventArgs e)
			{
				if (new ThreadExceptionDialog(e.Exception).ShowDialog() == DialogResult.Abort)
					Application.Exit();
			};
			AppBase.app = new AppBase();
			AppBase.frm = new CALDEVIA.SEP_HMI.Forms.MainForm();
			Application.Run(AppBase.frm);
		}
	}

	/// <summary>
	/// The main window's user settings.
	/// </summary>
	internal class MainForm
	{
		private static MainForm defaultInstance = new MainForm();

		public static MainForm Default
		{
			get { return defaultInstance; }
		}

		/// <summary>
		/// Checks the items of the Settings menu.
		/// </summary>
		public bool UseAdvanceView = false;
	}
}
