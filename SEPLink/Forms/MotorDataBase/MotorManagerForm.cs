using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace CALDEVIA.SEP_HMI.Forms.MotorDataBase
{
	/// <summary>
	/// Opened for a motor file (.M03): lists its motors, and the motor the user chooses becomes
	/// script text that sets the drive's motor parameters, one NAME=VALUE line each, after a
	/// comment line naming the motor. Cancel leaves DialogResultStr empty.
	/// </summary>
	public class MotorManagerForm : System.Windows.Forms.Form
	{
		// MotorTable columns as MotorDBType.BuildOLEDBTable fills them: index, motor type, name,
		// then the motor parameters, each column named after its drive parameter.
		private const int COLUMN_TYPE = 1;
		private const int COLUMN_NAME = 2;
		private const int FIRST_PARAMETER_COLUMN = 3;

		private string _dialogResultStr = "";
		private DataTable _motorTable;

		private System.Windows.Forms.ListView listViewMotors;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;

		/// <summary>
		/// The chosen motor as script text; empty when the dialog was cancelled.
		/// </summary>
		public string DialogResultStr
		{
			get { return _dialogResultStr; }
		}

		public MotorManagerForm(string fileName)
		{
			InitializeComponent();
			this.Text = "Motor Database - " + Path.GetFileName(fileName);

			// fnGetDataConnection shows its own message when the database cannot be opened; the
			// list then stays empty.
			DataAccessTierClass datc = new DataAccessTierClass();
			if(datc.fnGetDataConnection())
			{
				MotorDBType motorDB = new MotorDBType();
				motorDB.translate_MLDataBase_To_OLEDB(fileName, datc);
				_motorTable = datc.dSet.Tables["MotorTable"];
				FillList();
			}
		}

		private void InitializeComponent()
		{
			this.listViewMotors = new System.Windows.Forms.ListView();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// listViewMotors
			// 
			this.listViewMotors.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.listViewMotors.FullRowSelect = true;
			this.listViewMotors.GridLines = true;
			this.listViewMotors.HideSelection = false;
			this.listViewMotors.Location = new System.Drawing.Point(8, 8);
			this.listViewMotors.MultiSelect = false;
			this.listViewMotors.Name = "listViewMotors";
			this.listViewMotors.Size = new System.Drawing.Size(696, 320);
			this.listViewMotors.TabIndex = 0;
			this.listViewMotors.View = System.Windows.Forms.View.Details;
			this.listViewMotors.DoubleClick += new System.EventHandler(this.listViewMotors_DoubleClick);
			// 
			// buttonOK
			// 
			this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonOK.Location = new System.Drawing.Point(552, 336);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(72, 24);
			this.buttonOK.TabIndex = 1;
			this.buttonOK.Text = "OK";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(632, 336);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(72, 24);
			this.buttonCancel.TabIndex = 2;
			this.buttonCancel.Text = "Cancel";
			// 
			// MotorManagerForm
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(712, 368);
			this.Controls.Add(this.listViewMotors);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCancel);
			this.MinimizeBox = false;
			this.Name = "MotorManagerForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.ResumeLayout(false);
		}

		/// <summary>
		/// One column per table column, one row per motor; each item keeps its table row.
		/// </summary>
		private void FillList()
		{
			foreach(DataColumn column in _motorTable.Columns)
				listViewMotors.Columns.Add(column.ColumnName, 70, HorizontalAlignment.Left);
			foreach(DataRow row in _motorTable.Rows)
			{
				string[] cells = new string[_motorTable.Columns.Count];
				for(int i = 0; i < cells.Length; i++)
					cells[i] = row[i].ToString();
				ListViewItem item = new ListViewItem(cells);
				item.Tag = row;
				listViewMotors.Items.Add(item);
			}
			if(listViewMotors.Items.Count > 0)
				listViewMotors.Items[0].Selected = true;
		}

		/// <summary>
		/// Script text for one motor, in the form a dump has: ';' comment lines, a blank line,
		/// then NAME=VALUE lines, each line ending with '\r'.
		/// </summary>
		private string BuildScript(DataRow row)
		{
			string script = ";Motor " + row[COLUMN_NAME].ToString() + ", type " + row[COLUMN_TYPE].ToString() + "\r";
			script += "\r";
			for(int i = FIRST_PARAMETER_COLUMN; i < _motorTable.Columns.Count; i++)
				script += _motorTable.Columns[i].ColumnName + "=" + row[i].ToString() + "\r";
			return script;
		}

		private void Choose()
		{
			if(listViewMotors.SelectedItems.Count == 0)
			{
				MessageBox.Show("Select a motor.", this.Text);
				return;
			}
			_dialogResultStr = BuildScript((DataRow)listViewMotors.SelectedItems[0].Tag);
			this.DialogResult = DialogResult.OK;
		}

		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			Choose();
		}

		private void listViewMotors_DoubleClick(object sender, System.EventArgs e)
		{
			Choose();
		}
	}
}
