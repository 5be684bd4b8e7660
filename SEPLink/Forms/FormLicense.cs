/*
 * Loads the licence text from the help folder beside the executable into a read-only, scrollable
 * box, or shows the expected path when the file is missing.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace CALDEVIA.SEP_HMI.Forms
{
	/// <summary>
	/// Help > License Agreement: shows the licence text kept beside the program in
	/// help\SEPLink License.txt. It only shows it; nothing is accepted or checked.
	/// </summary>
	public class FormLicense : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TextBox textBoxLicense;
		private System.Windows.Forms.Button buttonOK;

		public FormLicense()
		{
			InitializeComponent();
			string FileName = Path.Combine(Path.Combine(AppBase.app.GetExePath(), "help"), "SEPLink License.txt");
			// Line ends are first collapsed to \n and then widened to \r\n, so files with either
			// kind of line end break lines in the box and no pair is doubled.
			if(File.Exists(FileName))
				textBoxLicense.Text = File.ReadAllText(FileName).Replace("\r\n", "\n").Replace("\n", "\r\n");
			else
				textBoxLicense.Text = "Could not find the file " + FileName;
			// A zero-length selection at the start leaves the text unhighlighted with the caret at
			// its top.
			textBoxLicense.Select(0, 0);
		}

		private void InitializeComponent()
		{
			this.textBoxLicense = new System.Windows.Forms.TextBox();
			this.buttonOK = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// textBoxLicense
			// 
			this.textBoxLicense.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxLicense.Location = new System.Drawing.Point(8, 8);
			this.textBoxLicense.Multiline = true;
			this.textBoxLicense.Name = "textBoxLicense";
			this.textBoxLicense.ReadOnly = true;
			this.textBoxLicense.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textBoxLicense.Size = new System.Drawing.Size(496, 344);
			this.textBoxLicense.TabIndex = 0;
			this.textBoxLicense.Text = "";
			// 
			// buttonOK
			// 
			this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point(432, 360);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(72, 24);
			this.buttonOK.TabIndex = 1;
			this.buttonOK.Text = "OK";
			// 
			// FormLicense
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.buttonOK;
			this.ClientSize = new System.Drawing.Size(512, 392);
			this.Controls.Add(this.textBoxLicense);
			this.Controls.Add(this.buttonOK);
			this.MinimizeBox = false;
			this.Name = "FormLicense";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "License Agreement";
			this.ResumeLayout(false);
		}
	}
}
