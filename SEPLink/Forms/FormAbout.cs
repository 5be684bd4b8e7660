/*
 * A fixed-size modal box showing the program's name, a one-line description and one OK button that
 * answers both Enter and Escape.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CALDEVIA.SEP_HMI.Forms
{
	/// <summary>
	/// Help > About SEPLink: the program's name and version.
	/// </summary>
	public class FormAbout : System.Windows.Forms.Form
	{
		private System.Windows.Forms.PictureBox pictureBoxIcon;
		private System.Windows.Forms.Label labelName;
		private System.Windows.Forms.Label labelVersion;
		private System.Windows.Forms.Label labelDescription;
		private System.Windows.Forms.Button buttonOK;

		public FormAbout()
		{
			InitializeComponent();
			// Icon and version come from the main form, so AppBase.frm must exist before this
			// dialog is built.
			this.pictureBoxIcon.Image = AppBase.frm.Icon.ToBitmap();
			this.labelVersion.Text = "Version " + AppBase.frm.SEPLinkVersion;
		}

		private void InitializeComponent()
		{
			this.pictureBoxIcon = new System.Windows.Forms.PictureBox();
			this.labelName = new System.Windows.Forms.Label();
			this.labelVersion = new System.Windows.Forms.Label();
			this.labelDescription = new System.Windows.Forms.Label();
			this.buttonOK = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// pictureBoxIcon
			// 
			this.pictureBoxIcon.Location = new System.Drawing.Point(16, 16);
			this.pictureBoxIcon.Name = "pictureBoxIcon";
			this.pictureBoxIcon.Size = new System.Drawing.Size(32, 32);
			this.pictureBoxIcon.TabIndex = 0;
			this.pictureBoxIcon.TabStop = false;
			// 
			// labelName
			// 
			this.labelName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelName.Location = new System.Drawing.Point(64, 16);
			this.labelName.Name = "labelName";
			this.labelName.Size = new System.Drawing.Size(232, 24);
			this.labelName.TabIndex = 1;
			this.labelName.Text = "SEPLink";
			// 
			// labelVersion
			// 
			this.labelVersion.Location = new System.Drawing.Point(64, 44);
			this.labelVersion.Name = "labelVersion";
			this.labelVersion.Size = new System.Drawing.Size(232, 16);
			this.labelVersion.TabIndex = 2;
			this.labelVersion.Text = "Version";
			// 
			// labelDescription
			// 
			this.labelDescription.Location = new System.Drawing.Point(64, 64);
			this.labelDescription.Name = "labelDescription";
			this.labelDescription.Size = new System.Drawing.Size(232, 32);
			this.labelDescription.TabIndex = 3;
			this.labelDescription.Text = "Terminal, scripts and plots for motion-control drives.";
			// 
			// buttonOK
			// 
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point(224, 104);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(72, 24);
			this.buttonOK.TabIndex = 4;
			this.buttonOK.Text = "OK";
			// 
			// FormAbout
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.buttonOK;
			this.ClientSize = new System.Drawing.Size(312, 140);
			this.Controls.Add(this.pictureBoxIcon);
			this.Controls.Add(this.labelName);
			this.Controls.Add(this.labelVersion);
			this.Controls.Add(this.labelDescription);
			this.Controls.Add(this.buttonOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormAbout";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "About SEPLink";
			this.ResumeLayout(false);
		}
	}
}
