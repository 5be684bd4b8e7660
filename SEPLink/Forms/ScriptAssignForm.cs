/*
 * A dialog that edits one of ten function-key slots held in AppBase.frm.ScriptAssignInfo (label,
 * tooltip, command text, script text and mode) and shows that slot's label and tooltip on the
 * matching toolbar button of the main form. The F1–F10 buttons pick the slot: buttonFi_Click
 * highlights the clicked button and turns its caption into a zero-based index stored in
 * CurrentButtonIndex. ImportFromAssignedBtn then copies that slot into the text boxes and radio
 * buttons. Assign writes the fields back into the same slot and relabels the toolbar button, Edit
 * loads the slot's script into the first script manager, and all three read CurrentButtonIndex.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
namespace CALDEVIA.SEP_HMI.Forms 
{
	[CALDEVIA.SEP_HMI.ClassInfo.Creator("Dana Porter", "08.09.2004" ,version = 1.1)]

	public class ScriptAssignForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton radioButtonCommand;
		private System.Windows.Forms.TextBox textBoxCommand;
		private System.Windows.Forms.OpenFileDialog openFileDialogSSVFile;
		private System.Windows.Forms.ToolTip toolTip1;

		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.TextBox textBoxTooltip;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonAssign;
		private System.Windows.Forms.GroupBox groupBoxBtnName;
		private System.Windows.Forms.TextBox textBoxBtnName;
		private System.Windows.Forms.Button buttonEdit;
		private System.Windows.Forms.RadioButton radioButtonCurrentOpenScript;

		private System.Windows.Forms.Button buttonF10;
		private System.Windows.Forms.Button buttonF1;
		private System.Windows.Forms.Button buttonF9;
		private System.Windows.Forms.Button buttonF8;
		private System.Windows.Forms.Button buttonF7;
		private System.Windows.Forms.Button buttonF6;
		private System.Windows.Forms.Button buttonF5;
		private System.Windows.Forms.Button buttonF4;
		private System.Windows.Forms.Button buttonF3;
		private System.Windows.Forms.Button buttonF2;
		/// <summary>
		/// Zero-based slot index, 0 for F1 through 9 for F10, used directly as the subscript into
		/// ScriptAssignInfo.
		/// </summary>
		private int CurrentButtonIndex = 0;
		private System.ComponentModel.IContainer components;
		public ScriptAssignForm()
		{
			// Initialize components.
			InitializeComponent();
			// Starts with F1 selected, so the fields show slot 0 before any key is clicked; this
			// must follow InitializeComponent because the controls are created there.
			CurrentButtonIndex = 0;
			buttonF1.BackColor = Color.White;
			ImportFromAssignedBtn(0);
		}
		/// Cleanup
		protected override void Dispose( bool disposing )
		{
			// components owns the tooltip, so disposing it also releases the tooltip.
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}


		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ScriptAssignForm));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.textBoxCommand = new System.Windows.Forms.TextBox();
			this.radioButtonCurrentOpenScript = new System.Windows.Forms.RadioButton();
			this.radioButtonCommand = new System.Windows.Forms.RadioButton();
			this.buttonEdit = new System.Windows.Forms.Button();
			this.openFileDialogSSVFile = new System.Windows.Forms.OpenFileDialog();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.textBoxTooltip = new System.Windows.Forms.TextBox();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonAssign = new System.Windows.Forms.Button();
			this.textBoxBtnName = new System.Windows.Forms.TextBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.groupBoxBtnName = new System.Windows.Forms.GroupBox();
			this.buttonF1 = new System.Windows.Forms.Button();
			this.buttonF10 = new System.Windows.Forms.Button();
			this.buttonF9 = new System.Windows.Forms.Button();
			this.buttonF8 = new System.Windows.Forms.Button();
			this.buttonF7 = new System.Windows.Forms.Button();
			this.buttonF6 = new System.Windows.Forms.Button();
			this.buttonF5 = new System.Windows.Forms.Button();
			this.buttonF4 = new System.Windows.Forms.Button();
			this.buttonF3 = new System.Windows.Forms.Button();
			this.buttonF2 = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBoxBtnName.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.textBoxCommand);
			this.groupBox1.Controls.Add(this.radioButtonCurrentOpenScript);
			this.groupBox1.Controls.Add(this.radioButtonCommand);
			this.groupBox1.Controls.Add(this.buttonEdit);
			this.groupBox1.Location = new System.Drawing.Point(6, 90);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(300, 102);
			this.groupBox1.TabIndex = 2;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Function Definition";
			// 
			// textBoxCommand
			// 
			this.textBoxCommand.Location = new System.Drawing.Point(12, 42);
			this.textBoxCommand.Name = "textBoxCommand";
			this.textBoxCommand.Size = new System.Drawing.Size(282, 20);
			this.textBoxCommand.TabIndex = 2;
			this.textBoxCommand.Text = "";
			this.toolTip1.SetToolTip(this.textBoxCommand, "Enter a command to assign");
			// 
			// radioButtonCurrentOpenScript
			// 
			this.radioButtonCurrentOpenScript.Checked = true;
			this.radioButtonCurrentOpenScript.Location = new System.Drawing.Point(12, 72);
			this.radioButtonCurrentOpenScript.Name = "radioButtonCurrentOpenScript";
			this.radioButtonCurrentOpenScript.Size = new System.Drawing.Size(126, 24);
			this.radioButtonCurrentOpenScript.TabIndex = 1;
			this.radioButtonCurrentOpenScript.TabStop = true;
			this.radioButtonCurrentOpenScript.Text = "Current Script";
			this.toolTip1.SetToolTip(this.radioButtonCurrentOpenScript, "Assignes the open script to the function key");
			this.radioButtonCurrentOpenScript.CheckedChanged += new System.EventHandler(this.radioButtonCurrentOpenScript_CheckedChanged);
			// 
			// radioButtonCommand
			// 
			this.radioButtonCommand.Location = new System.Drawing.Point(12, 18);
			this.radioButtonCommand.Name = "radioButtonCommand";
			this.radioButtonCommand.Size = new System.Drawing.Size(186, 24);
			this.radioButtonCommand.TabIndex = 0;
			this.radioButtonCommand.Text = "Terminal Command Sequence";
			this.radioButtonCommand.CheckedChanged += new System.EventHandler(this.radioButtonCommand_CheckedChanged);
			// 
			// buttonEdit
			// 
			this.buttonEdit.Cursor = System.Windows.Forms.Cursors.Hand;
			this.buttonEdit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonEdit.Location = new System.Drawing.Point(240, 72);
			this.buttonEdit.Name = "buttonEdit";
			this.buttonEdit.Size = new System.Drawing.Size(54, 22);
			this.buttonEdit.TabIndex = 4;
			this.buttonEdit.Text = "Edit";
			this.toolTip1.SetToolTip(this.buttonEdit, "Edit the assigned script in the open script editor");
			this.buttonEdit.Click += new System.EventHandler(this.buttonEdit_Click);
			// 
			// openFileDialogSSVFile
			// 
			this.openFileDialogSSVFile.DefaultExt = "ssv";
			this.openFileDialogSSVFile.Filter = "ssv files|*.ssv|All files|*.*";
			// 
			// toolTip1
			// 
			this.toolTip1.AutomaticDelay = 50;
			this.toolTip1.AutoPopDelay = 2000;
			this.toolTip1.InitialDelay = 50;
			this.toolTip1.ReshowDelay = 10;
			// 
			// textBoxTooltip
			// 
			this.textBoxTooltip.Location = new System.Drawing.Point(12, 18);
			this.textBoxTooltip.Name = "textBoxTooltip";
			this.textBoxTooltip.Size = new System.Drawing.Size(282, 20);
			this.textBoxTooltip.TabIndex = 0;
			this.textBoxTooltip.Text = "";
			this.toolTip1.SetToolTip(this.textBoxTooltip, "Enter the tooltip you wish to show for the button");
			// 
			// buttonCancel
			// 
			this.buttonCancel.Cursor = System.Windows.Forms.Cursors.Hand;
			this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonCancel.Location = new System.Drawing.Point(162, 270);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(54, 24);
			this.buttonCancel.TabIndex = 4;
			this.buttonCancel.Text = "Cancel";
			this.toolTip1.SetToolTip(this.buttonCancel, "Cancel the action and close the screen");
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// buttonAssign
			// 
			this.buttonAssign.Cursor = System.Windows.Forms.Cursors.Hand;
			this.buttonAssign.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonAssign.Location = new System.Drawing.Point(96, 270);
			this.buttonAssign.Name = "buttonAssign";
			this.buttonAssign.Size = new System.Drawing.Size(54, 24);
			this.buttonAssign.TabIndex = 5;
			this.buttonAssign.Text = "Assign";
			this.toolTip1.SetToolTip(this.buttonAssign, "Assign the action and close the screen");
			this.buttonAssign.Click += new System.EventHandler(this.buttonAssign_Click);
			// 
			// textBoxBtnName
			// 
			this.textBoxBtnName.Location = new System.Drawing.Point(6, 18);
			this.textBoxBtnName.Name = "textBoxBtnName";
			this.textBoxBtnName.Size = new System.Drawing.Size(90, 20);
			this.textBoxBtnName.TabIndex = 0;
			this.textBoxBtnName.Text = "";
			this.toolTip1.SetToolTip(this.textBoxBtnName, "Enter the name you wish to give the button");
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.textBoxTooltip);
			this.groupBox2.Location = new System.Drawing.Point(6, 216);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(300, 42);
			this.groupBox2.TabIndex = 3;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Tooltip";
			// 
			// groupBoxBtnName
			// 
			this.groupBoxBtnName.Controls.Add(this.textBoxBtnName);
			this.groupBoxBtnName.Location = new System.Drawing.Point(12, 12);
			this.groupBoxBtnName.Name = "groupBoxBtnName";
			this.groupBoxBtnName.Size = new System.Drawing.Size(102, 48);
			this.groupBoxBtnName.TabIndex = 6;
			this.groupBoxBtnName.TabStop = false;
			this.groupBoxBtnName.Text = "Button Label";
			// 
			// buttonF1
			// 
			this.buttonF1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonF1.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
			this.buttonF1.Location = new System.Drawing.Point(120, 12);
			this.buttonF1.Name = "buttonF1";
			this.buttonF1.Size = new System.Drawing.Size(36, 24);
			this.buttonF1.TabIndex = 7;
			this.buttonF1.Text = "F1";
			this.buttonF1.Click += new System.EventHandler(this.buttonFi_Click);
			// 
			// buttonF10
			// 
			this.buttonF10.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonF10.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
			this.buttonF10.Location = new System.Drawing.Point(264, 36);
			this.buttonF10.Name = "buttonF10";
			this.buttonF10.Size = new System.Drawing.Size(36, 24);
			this.buttonF10.TabIndex = 8;
			this.buttonF10.Text = "F10";
			this.buttonF10.Click += new System.EventHandler(this.buttonFi_Click);
			// 
			// buttonF9
			// 
			this.buttonF9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonF9.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
			this.buttonF9.Location = new System.Drawing.Point(228, 36);
			this.buttonF9.Name = "buttonF9";
			this.buttonF9.Size = new System.Drawing.Size(36, 24);
			this.buttonF9.TabIndex = 9;
			this.buttonF9.Text = "F9";
			this.buttonF9.Click += new System.EventHandler(this.buttonFi_Click);
			// 
			// buttonF8
			// 
			this.buttonF8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonF8.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
			this.buttonF8.Location = new System.Drawing.Point(192, 36);
			this.buttonF8.Name = "buttonF8";
			this.buttonF8.Size = new System.Drawing.Size(36, 24);
			this.buttonF8.TabIndex = 10;
			this.buttonF8.Text = "F8";
			this.buttonF8.Click += new System.EventHandler(this.buttonFi_Click);
			// 
			// buttonF7
			// 
			this.buttonF7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonF7.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
			this.buttonF7.Location = new System.Drawing.Point(156, 36);
			this.buttonF7.Name = "buttonF7";
			this.buttonF7.Size = new System.Drawing.Size(36, 24);
			this.buttonF7.TabIndex = 11;
			this.buttonF7.Text = "F7";
			this.buttonF7.Click += new System.EventHandler(this.buttonFi_Click);
			// 
			// buttonF6
			// 
			this.buttonF6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonF6.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
			this.buttonF6.Location = new System.Drawing.Point(120, 36);
			this.buttonF6.Name = "buttonF6";
			this.buttonF6.Size = new System.Drawing.Size(36, 24);
			this.buttonF6.TabIndex = 12;
			this.buttonF6.Text = "F6";
			this.buttonF6.Click += new System.EventHandler(this.buttonFi_Click);
			// 
			// buttonF5
			// 
			this.buttonF5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonF5.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
			this.buttonF5.Location = new System.Drawing.Point(264, 12);
			this.buttonF5.Name = "buttonF5";
			this.buttonF5.Size = new System.Drawing.Size(36, 24);
			this.buttonF5.TabIndex = 13;
			this.buttonF5.Text = "F5";
			this.buttonF5.Click += new System.EventHandler(this.buttonFi_Click);
			// 
			// buttonF4
			// 
			this.buttonF4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonF4.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
			this.buttonF4.Location = new System.Drawing.Point(228, 12);
			this.buttonF4.Name = "buttonF4";
			this.buttonF4.Size = new System.Drawing.Size(36, 24);
			this.buttonF4.TabIndex = 14;
			this.buttonF4.Text = "F4";
			this.buttonF4.Click += new System.EventHandler(this.buttonFi_Click);
			// 
			// buttonF3
			// 
			this.buttonF3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonF3.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
			this.buttonF3.Location = new System.Drawing.Point(192, 12);
			this.buttonF3.Name = "buttonF3";
			this.buttonF3.Size = new System.Drawing.Size(36, 24);
			this.buttonF3.TabIndex = 15;
			this.buttonF3.Text = "F3";
			this.buttonF3.Click += new System.EventHandler(this.buttonFi_Click);
			// 
			// buttonF2
			// 
			this.buttonF2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonF2.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
			this.buttonF2.Location = new System.Drawing.Point(156, 12);
			this.buttonF2.Name = "buttonF2";
			this.buttonF2.Size = new System.Drawing.Size(36, 24);
			this.buttonF2.TabIndex = 16;
			this.buttonF2.Text = "F2";
			this.buttonF2.Click += new System.EventHandler(this.buttonFi_Click);
			// 
			// ScriptAssignForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(310, 298);
			this.Controls.Add(this.buttonF2);
			this.Controls.Add(this.buttonF3);
			this.Controls.Add(this.buttonF4);
			this.Controls.Add(this.buttonF5);
			this.Controls.Add(this.buttonF6);
			this.Controls.Add(this.buttonF7);
			this.Controls.Add(this.buttonF8);
			this.Controls.Add(this.buttonF9);
			this.Controls.Add(this.buttonF10);
			this.Controls.Add(this.buttonF1);
			this.Controls.Add(this.groupBoxBtnName);
			this.Controls.Add(this.buttonAssign);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ScriptAssignForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Script Assignment";
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBoxBtnName.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion		
		//  Event Handlers:		
		private void radioButtonCommand_CheckedChanged(object sender, System.EventArgs e)
		{
			// Enables the command field and disables the Edit button:
			buttonEdit.Enabled = false;
			// Runs whenever this radio button's checked state changes, in either direction, and
			// sets the controls for command-sequence mode.
			textBoxCommand.Enabled = true;
		}

		private void radioButtonCurrentOpenScript_CheckedChanged(object sender, System.EventArgs e)
		{
			// Disables the command field and enables the Edit button:
			buttonEdit.Enabled = true;
			// Sets the controls for script mode, where the Edit button is usable and the command
			// field is not.
			textBoxCommand.Enabled = false;
		}

		private void buttonEdit_Click(object sender, System.EventArgs e)
		{
			//The Edit button:
			AppBase.frm.CurrentScriptManager = (AppBase.frm.scriptManagerList[0] as CALDEVIA.SEP_HMI.WindowsClasses.ScriptManager);
			// Points CurrentScriptManager at the first entry of scriptManagerList and sets _filler
			// to index 0, then replaces that manager's text with the selected slot's stored
			// script.
			AppBase.frm._filler.SelectedIndex = 0;
			AppBase.frm.CurrentScriptManager.Text = AppBase.frm.ScriptAssignInfo[this.CurrentButtonIndex].Script;
			// Closes without storing anything typed into this dialog.
			this.Close();
		}
		private void buttonAssign_Click(object sender, System.EventArgs e)
		{
			//The Assign button:

			//A local variable for the currect assign index:
			int index = this.CurrentButtonIndex;

			//init of the assigned datastruct:
			AppBase.frm.ScriptAssignInfo[index].Tooltip = this.textBoxTooltip.Text; 
			// The command text and the current script manager's text are both stored whatever the
			// mode; the mode is kept only in ScriptChosen.
			AppBase.frm.ScriptAssignInfo[index].cmd = this.textBoxCommand.Text;
			// CurrentScriptManager must be set before Assign is pressed, since its Text is read
			// here.
			AppBase.frm.ScriptAssignInfo[index].Script = AppBase.frm.CurrentScriptManager.Text; 
			AppBase.frm.ScriptAssignInfo[index].btnName = this.textBoxBtnName.Text;

			// ScriptChosen is true exactly when the Current Script radio button is checked.
			if(radioButtonCommand.Checked)
				AppBase.frm.ScriptAssignInfo[index].ScriptChosen = false;
			else
				AppBase.frm.ScriptAssignInfo[index].ScriptChosen = true;

			//Sets the Name and the Tooltip for the Assigned key:
			AssignTooltipTextAndNameToHotkey(index, textBoxTooltip.Text, textBoxBtnName.Text);
			// The slot and toolbar button are updated before the dialog closes, so nothing is lost
			// on close.
			this.Close();
		}

		/// <summary>
		/// Maps slot idx to a toolbar button on the given form. For example, idx 4 sets the text
		/// and tooltip of toolBarButtonf5. An idx outside 0–9 matches no case and changes nothing.
		/// </summary>
		public static void AssignTooltipTextAndNameToHotkey(int idx, string Text, string Name, MainForm frm)
		{
			switch (idx)
			{
				case 0:
					frm.toolBarButtonf1.Text = Name;
					
					frm.SetToolTip(frm.toolBarButtonf1,Text);
					break;
				case 1:
					frm.toolBarButtonf2.Text = Name;
					
					frm.SetToolTip(frm.toolBarButtonf2, Text);
					break;
				case 2:
					frm.toolBarButtonf3.Text = Name;
					
					frm.SetToolTip(frm.toolBarButtonf3, Text);
					break;
				case 3:
					frm.toolBarButtonf4.Text = Name;
					
					frm.SetToolTip(frm.toolBarButtonf4, Text);
					break;
				case 4:
					frm.toolBarButtonf5.Text = Name;
					
					frm.SetToolTip(frm.toolBarButtonf5, Text);
					break;
				case 5:
					frm.toolBarButtonf6.Text = Name;
					
					frm.SetToolTip(frm.toolBarButtonf6, Text);
					break;
				case 6:
					frm.toolBarButtonf7.Text = Name;
					
					frm.SetToolTip(frm.toolBarButtonf7, Text);
					break;
				case 7:
					frm.toolBarButtonf8.Text = Name;
					
					frm.SetToolTip(frm.toolBarButtonf8, Text);
					break;
				case 8:
					frm.toolBarButtonf9.Text = Name;
					
					frm.SetToolTip(frm.toolBarButtonf9, Text);
					break;
				case 9:
					frm.toolBarButtonf10.Text = Name;
					
					frm.SetToolTip(frm.toolBarButtonf10, Text);
					break;
			}
		}

		/// <summary>
		/// Same mapping as the overload above, applied to AppBase.frm; this is the one Assign
		/// calls.
		/// </summary>
		public static void AssignTooltipTextAndNameToHotkey(int idx, string Text, string Name)
		{
			switch (idx)
			{
				case 0:
					AppBase.frm.toolBarButtonf1.Text = Name;
					
					AppBase.frm.SetToolTip(AppBase.frm.toolBarButtonf1,Text);
					break;
				case 1:
					AppBase.frm.toolBarButtonf2.Text = Name;
					
					AppBase.frm.SetToolTip(AppBase.frm.toolBarButtonf2, Text);
					break;
				case 2:
					AppBase.frm.toolBarButtonf3.Text = Name;
					
					AppBase.frm.SetToolTip(AppBase.frm.toolBarButtonf3, Text);
					break;
				case 3:
					AppBase.frm.toolBarButtonf4.Text = Name;
					
					AppBase.frm.SetToolTip(AppBase.frm.toolBarButtonf4, Text);
					break;
				case 4:
					AppBase.frm.toolBarButtonf5.Text = Name;
					
					AppBase.frm.SetToolTip(AppBase.frm.toolBarButtonf5, Text);
					break;
				case 5:
					AppBase.frm.toolBarButtonf6.Text = Name;
					
					AppBase.frm.SetToolTip(AppBase.frm.toolBarButtonf6, Text);
					break;
				case 6:
					AppBase.frm.toolBarButtonf7.Text = Name;
					
					AppBase.frm.SetToolTip(AppBase.frm.toolBarButtonf7, Text);
					break;
				case 7:
					AppBase.frm.toolBarButtonf8.Text = Name;
					
					AppBase.frm.SetToolTip(AppBase.frm.toolBarButtonf8, Text);
					break;
				case 8:
					AppBase.frm.toolBarButtonf9.Text = Name;
					
					AppBase.frm.SetToolTip(AppBase.frm.toolBarButtonf9, Text);
					break;
				case 9:
					AppBase.frm.toolBarButtonf10.Text = Name;
					
					AppBase.frm.SetToolTip(AppBase.frm.toolBarButtonf10, Text);
					break;
			}
		}

		/// <summary>
		/// Shared Click handler for all ten key buttons. It clears every highlight to the form's
		/// BackColor, then marks only the sender white.
		/// </summary>
		private void buttonFi_Click(object sender, System.EventArgs e)
		{
			//A BackColor to use when the Fkey button is not selected:
			System.Drawing.Color BackClr = this.BackColor;

			//Changes the BackColors accordingly:
			buttonF1.BackColor = BackClr;
			buttonF2.BackColor = BackClr;
			buttonF3.BackColor = BackClr;
			buttonF4.BackColor = BackClr;
			buttonF5.BackColor = BackClr;
			buttonF6.BackColor = BackClr;
			buttonF7.BackColor = BackClr;
			buttonF8.BackColor = BackClr;
			buttonF9.BackColor = BackClr;
			buttonF10.BackColor = BackClr;
          
			((Button)sender).BackColor = Color.White;
			// Turns the caption's number into a slot index, for example "F10" gives 10, and 10 - 1
			// gives slot 9.
			CurrentButtonIndex = getButtonIndex((Button)sender) - 1;

			//Copies the information from the Assigned struct to the controls:
			ImportFromAssignedBtn(CurrentButtonIndex);
		}
		/// <summary>
		/// Closes without writing anything into ScriptAssignInfo.
		/// </summary>
		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void ImportFromAssignedBtn(int btnIndex)
		{
			//Copies the information from the Assigned struct to the controls:
			textBoxTooltip.Text = AppBase.frm.ScriptAssignInfo[btnIndex].Tooltip ;
			textBoxCommand.Text = AppBase.frm.ScriptAssignInfo[btnIndex].cmd;
			textBoxBtnName.Text = AppBase.frm.ScriptAssignInfo[btnIndex].btnName;

			// Setting Checked here also fires the CheckedChanged handlers, which in turn set the
			// Edit button's Enabled state.
			if(AppBase.frm.ScriptAssignInfo[btnIndex].ScriptChosen)
			{
				//Disables the command field
				textBoxCommand.Enabled = false;
				radioButtonCommand.Checked = false;
				radioButtonCurrentOpenScript.Checked = true;
			}
			else
			{
				textBoxCommand.Enabled = true;
				radioButtonCommand.Checked = true;
				radioButtonCurrentOpenScript.Checked = false;
			}
		}
		private int getButtonIndex(Button sender)
		{
			/*Takes the Text field (F1, F10)
			removes the F with Substring and converts to
			Integer*/
			int ret = 0;
			// Reads the single character after the leading F. A caption whose second character is
			// not a digit makes int.Parse throw.
			ret = int.Parse(sender.Text.Substring(1,1));
                
			//If ret is 1 and the text is longer than 2:
			if(ret == 1 && sender.Text.Length > 2) 
			{
				// Only "F1" and "F10" begin with 1. A longer caption means F10, so two characters
				// are parsed: "F10".Substring(1,2) is "10".
				ret = int.Parse(sender.Text.Substring(1,2));
			}
			return ret;
		}
	} // End of class ScriptAssignForm
  
} // End of ns CALDEVIA.SEP_HMI.Forms
