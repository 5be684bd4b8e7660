using System;
using System.Drawing;
using System.Windows.Forms;
using CALDEVIA.SEP_HMI.Utilities.HELPER_CLASSES;

namespace CALDEVIA.SEP_HMI.Forms
{
	/// <summary>
	/// The program's own browser window for its help pages (the QRG). Every instance opens where
	/// the last one was; Profile holds that place, and MainForm keeps it between sessions.
	/// </summary>
	public class FormSEPLinkIE : System.Windows.Forms.Form
	{
		/// <summary>
		/// Bounds and state of the browser window. Empty bounds (nothing saved yet) leave the
		/// placement to the system.
		/// </summary>
		public static ViewProfile Profile = new ViewProfile(Rectangle.Empty, FormWindowState.Normal);

		private System.Windows.Forms.WebBrowser webBrowser;

		public FormSEPLinkIE()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.webBrowser = new System.Windows.Forms.WebBrowser();
			this.SuspendLayout();
			// 
			// webBrowser
			// 
			this.webBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
			this.webBrowser.Name = "webBrowser";
			this.webBrowser.TabIndex = 0;
			// 
			// FormSEPLinkIE
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(640, 480);
			this.Controls.Add(this.webBrowser);
			this.Name = "FormSEPLinkIE";
			this.Text = "SEPLink Help";
			this.Load += new System.EventHandler(this.FormSEPLinkIE_Load);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Shows the page at url (a file path or an address).
		/// </summary>
		public void Navigate(string url)
		{
			webBrowser.Navigate(url);
		}

		private void FormSEPLinkIE_Load(object sender, System.EventArgs e)
		{
			if(!Profile.DeskTopBounds.IsEmpty)
				this.DesktopBounds = Profile.DeskTopBounds;
			// A window closed while minimized opens normal.
			if(Profile.WindowState != FormWindowState.Minimized)
				this.WindowState = Profile.WindowState;
			// Followed only from here on, so the first placement does not overwrite the saved one.
			this.Resize += new System.EventHandler(this.FormSEPLinkIE_Resize);
			this.Move += new System.EventHandler(this.FormSEPLinkIE_Move);
		}

		private void FormSEPLinkIE_Resize(object sender, System.EventArgs e)
		{
			SaveWindowState();
		}

		private void FormSEPLinkIE_Move(object sender, System.EventArgs e)
		{
			SaveWindowState();
		}

		/// <summary>
		/// As MainForm does for itself: bounds are recorded only in the Normal state, so a window
		/// closed maximized still gets its normal size back.
		/// </summary>
		private void SaveWindowState()
		{
			if(this.WindowState == FormWindowState.Normal)
				Profile.DeskTopBounds = this.DesktopBounds;
			Profile.WindowState = this.WindowState;
		}
	}
}
