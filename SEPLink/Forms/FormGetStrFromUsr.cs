using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace CALDEVIA.SEP_HMI.Forms
{
	/// <summary>
	/// Asks the user for one line of text (a tab name, a constant, a path). The caller fills
	/// textBoxUserStr, shows or hides buttonBrowse, and reads the text back after OK.
	/// </summary>
	public class FormGetStrFromUsr : System.Windows.Forms.Form
	{
		internal System.Windows.Forms.TextBox textBoxUserStr;
		internal System.Windows.Forms.Button buttonBrowse;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;

		public FormGetStrFromUsr()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.textBoxUserStr = new System.Windows.Forms.TextBox();
			this.buttonBrowse = new System.Windows.Forms.Button();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// textBoxUserStr
			// 
			this.textBoxUserStr.Location = new System.Drawing.Point(8, 12);
			this.textBoxUserStr.Name = "textBoxUserStr";
			this.textBoxUserStr.Size = new System.Drawing.Size(296, 20);
			this.textBoxUserStr.TabIndex = 0;
			this.textBoxUserStr.Text = "";
			// 
			// buttonBrowse
			// 
			this.buttonBrowse.Location = new System.Drawing.Point(312, 10);
			this.buttonBrowse.Name = "buttonBrowse";
			this.buttonBrowse.Size = new System.Drawing.Size(72, 24);
			this.buttonBrowse.TabIndex = 1;
			this.buttonBrowse.Text = "Browse...";
			this.buttonBrowse.Click += new System.EventHandler(this.buttonBrowse_Click);
			// 
			// buttonOK
			// 
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point(232, 44);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(72, 24);
			this.buttonOK.TabIndex = 2;
			this.buttonOK.Text = "OK";
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(312, 44);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(72, 24);
			this.buttonCancel.TabIndex = 3;
			this.buttonCancel.Text = "Cancel";
			// 
			// FormGetStrFromUsr
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(392, 76);
			this.Controls.Add(this.textBoxUserStr);
			this.Controls.Add(this.buttonBrowse);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormGetStrFromUsr";
			this.ShowInTaskbar = false;
			// Manual, so a Location set by the caller is where the form opens; callers that want
			// a centred form set StartPosition themselves.
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Lets the user pick a file (a map file, a program to launch); its full path replaces the
		/// text. The dialog starts where the current text points, when that is an existing path.
		/// </summary>
		private void buttonBrowse_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog dialog = new OpenFileDialog();
			dialog.Title = this.Text;
			dialog.Filter = "All files (*.*)|*.*";
			string current = textBoxUserStr.Text;
			if(File.Exists(current))
			{
				dialog.InitialDirectory = Path.GetDirectoryName(current);
				dialog.FileName = Path.GetFileName(current);
			}
			else if(Directory.Exists(current))
				dialog.InitialDirectory = current;
			if(dialog.ShowDialog(this) == DialogResult.OK)
				textBoxUserStr.Text = dialog.FileName;
			dialog.Dispose();
		}
	}
}
