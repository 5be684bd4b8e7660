/*
 * Keeps named paths or addresses in the program's registry folder and mirrors them in both a list
 * view and MainForm's Resources menu. Adding or removing writes through SEPLinkRegistry, then
 * refreshes the list and rebuilds the menu from the registry, so all three agree. The static
 * members need no dialog: BuildResourceMenu fills the menu, and a click on a generated item
 * reaches OpenResource with the item's text as the value name.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CALDEVIA.SEP_HMI.Utilities.HELPER_CLASSES;

namespace CALDEVIA.SEP_HMI.Forms
{
	/// <summary>
	/// The user's own resources: named documents, files or web addresses that the Resources menu
	/// opens. Each is kept as a value (name = path or address) in the "Resources" folder of the
	/// program's registry key. The dialog adds and removes them.
	/// </summary>
	public class FormResourceManager : System.Windows.Forms.Form
	{
		/// <summary>
		/// Registry folder name, also used as the Tag that marks the menu items built from it.
		/// </summary>
		private const string RESOURCES_FOLDER = "Resources";

		private System.Windows.Forms.ListView listViewResources;
		private System.Windows.Forms.ColumnHeader columnHeaderName;
		private System.Windows.Forms.ColumnHeader columnHeaderPath;
		private System.Windows.Forms.Label labelName;
		private System.Windows.Forms.TextBox textBoxName;
		private System.Windows.Forms.Label labelPath;
		private System.Windows.Forms.TextBox textBoxPath;
		private System.Windows.Forms.Button buttonBrowse;
		private System.Windows.Forms.Button buttonAdd;
		private System.Windows.Forms.Button buttonRemove;
		private System.Windows.Forms.Button buttonClose;

		public FormResourceManager()
		{
			InitializeComponent();
			FillList();
		}

		private void InitializeComponent()
		{
			this.listViewResources = new System.Windows.Forms.ListView();
			this.columnHeaderName = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderPath = new System.Windows.Forms.ColumnHeader();
			this.labelName = new System.Windows.Forms.Label();
			this.textBoxName = new System.Windows.Forms.TextBox();
			this.labelPath = new System.Windows.Forms.Label();
			this.textBoxPath = new System.Windows.Forms.TextBox();
			this.buttonBrowse = new System.Windows.Forms.Button();
			this.buttonAdd = new System.Windows.Forms.Button();
			this.buttonRemove = new System.Windows.Forms.Button();
			this.buttonClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// listViewResources
			// 
			this.listViewResources.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																								this.columnHeaderName,
																								this.columnHeaderPath});
			this.listViewResources.FullRowSelect = true;
			this.listViewResources.HideSelection = false;
			this.listViewResources.Location = new System.Drawing.Point(8, 8);
			this.listViewResources.MultiSelect = false;
			this.listViewResources.Name = "listViewResources";
			this.listViewResources.Size = new System.Drawing.Size(456, 160);
			this.listViewResources.TabIndex = 0;
			this.listViewResources.View = System.Windows.Forms.View.Details;
			this.listViewResources.SelectedIndexChanged += new System.EventHandler(this.listViewResources_SelectedIndexChanged);
			// 
			// columnHeaderName
			// 
			this.columnHeaderName.Text = "Name";
			this.columnHeaderName.Width = 140;
			// 
			// columnHeaderPath
			// 
			this.columnHeaderPath.Text = "Path or address";
			this.columnHeaderPath.Width = 310;
			// 
			// labelName
			// 
			this.labelName.Location = new System.Drawing.Point(8, 180);
			this.labelName.Name = "labelName";
			this.labelName.Size = new System.Drawing.Size(96, 16);
			this.labelName.TabIndex = 1;
			this.labelName.Text = "Name:";
			// 
			// textBoxName
			// 
			this.textBoxName.Location = new System.Drawing.Point(104, 178);
			this.textBoxName.Name = "textBoxName";
			this.textBoxName.Size = new System.Drawing.Size(280, 20);
			this.textBoxName.TabIndex = 2;
			this.textBoxName.Text = "";
			// 
			// labelPath
			// 
			this.labelPath.Location = new System.Drawing.Point(8, 210);
			this.labelPath.Name = "labelPath";
			this.labelPath.Size = new System.Drawing.Size(96, 16);
			this.labelPath.TabIndex = 3;
			this.labelPath.Text = "Path or address:";
			// 
			// textBoxPath
			// 
			this.textBoxPath.Location = new System.Drawing.Point(104, 208);
			this.textBoxPath.Name = "textBoxPath";
			this.textBoxPath.Size = new System.Drawing.Size(280, 20);
			this.textBoxPath.TabIndex = 4;
			this.textBoxPath.Text = "";
			// 
			// buttonBrowse
			// 
			this.buttonBrowse.Location = new System.Drawing.Point(392, 206);
			this.buttonBrowse.Name = "buttonBrowse";
			this.buttonBrowse.Size = new System.Drawing.Size(72, 24);
			this.buttonBrowse.TabIndex = 5;
			this.buttonBrowse.Text = "Browse...";
			this.buttonBrowse.Click += new System.EventHandler(this.buttonBrowse_Click);
			// 
			// buttonAdd
			// 
			this.buttonAdd.Location = new System.Drawing.Point(232, 244);
			this.buttonAdd.Name = "buttonAdd";
			this.buttonAdd.Size = new System.Drawing.Size(72, 24);
			this.buttonAdd.TabIndex = 6;
			this.buttonAdd.Text = "Add";
			this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
			// 
			// buttonRemove
			// 
			this.buttonRemove.Location = new System.Drawing.Point(312, 244);
			this.buttonRemove.Name = "buttonRemove";
			this.buttonRemove.Size = new System.Drawing.Size(72, 24);
			this.buttonRemove.TabIndex = 7;
			this.buttonRemove.Text = "Remove";
			this.buttonRemove.Click += new System.EventHandler(this.buttonRemove_Click);
			// 
			// buttonClose
			// 
			this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonClose.Location = new System.Drawing.Point(392, 244);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new System.Drawing.Size(72, 24);
			this.buttonClose.TabIndex = 8;
			this.buttonClose.Text = "Close";
			// 
			// FormResourceManager
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.buttonClose;
			this.ClientSize = new System.Drawing.Size(472, 276);
			this.Controls.Add(this.listViewResources);
			this.Controls.Add(this.labelName);
			this.Controls.Add(this.textBoxName);
			this.Controls.Add(this.labelPath);
			this.Controls.Add(this.textBoxPath);
			this.Controls.Add(this.buttonBrowse);
			this.Controls.Add(this.buttonAdd);
			this.Controls.Add(this.buttonRemove);
			this.Controls.Add(this.buttonClose);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormResourceManager";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Add/Remove Resource";
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Puts one item per resource, named as the resource, at the end of MainForm's Resources
		/// menu, replacing the ones put there before. The menu's own items stay as they are.
		/// </summary>
		public static void BuildResourceMenu()
		{
			MenuItem menu = AppBase.frm.menuItemResources;
			// Walks backwards so removing an item does not shift the ones still to be checked;
			// only items tagged with the folder name go, and items with no tag stay.
			for(int i = menu.MenuItems.Count - 1; i >= 0; i--)
				if(RESOURCES_FOLDER.Equals(menu.MenuItems[i].Tag))
					menu.MenuItems.RemoveAt(i);

			foreach(string name in GetResourceNames())
			{
				// The item's text is the registry value name, which OpenResource uses to look the
				// path up again on click.
				MenuItem item = new MenuItem(name, new EventHandler(AppBase.frm.MenuItemResource_Click));
				item.Tag = RESOURCES_FOLDER;
				menu.MenuItems.Add(item);
			}
		}

		/// <summary>
		/// Opens the resource of that name with the program the system has for it (a browser for
		/// an address, the document's own program for a file).
		/// </summary>
		public static void OpenResource(string name)
		{
			// Starts empty so the error message can still show it when the registry read itself
			// failed.
			string path = "";
			try
			{
				// A failure of either the read or the start is shown in a message box rather than
				// thrown.
				path = SEPLinkRegistry.ReadRegVal(name, RESOURCES_FOLDER) as string;
				System.Diagnostics.Process.Start(path);
			}
			catch(Exception Err)
			{
				MessageBox.Show("Could not open the resource " + name + " (" + path + ")\n\nSystem exception message:\n\n" + Err.ToString());
			}
		}

		/// <summary>
		/// Names of the stored resources; none while the folder does not exist yet.
		/// </summary>
		private static string[] GetResourceNames()
		{
			// Any exception, such as a missing folder, gives an empty array, so callers can loop
			// without checks.
			try
			{
				string[] names = SEPLinkRegistry.GetValueNames(RESOURCES_FOLDER);
				// Sorted so the list and the menu both show names alphabetically.
				Array.Sort(names);
				return names;
			}
			catch(Exception)
			{
				return new string[0];
			}
		}

		private void FillList()
		{
			listViewResources.Items.Clear();
			foreach(string name in GetResourceNames())
			{
				string path = SEPLinkRegistry.ReadRegVal(name, RESOURCES_FOLDER) as string;
				listViewResources.Items.Add(new ListViewItem(new string[] { name, path }));
			}
		}

		private void listViewResources_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The event also fires when the selection is cleared; the boxes then keep their text.
			if(listViewResources.SelectedItems.Count == 0)
				return;
			textBoxName.Text = listViewResources.SelectedItems[0].SubItems[0].Text;
			textBoxPath.Text = listViewResources.SelectedItems[0].SubItems[1].Text;
		}

		private void buttonBrowse_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog dialog = new OpenFileDialog();
			dialog.Filter = "All files (*.*)|*.*";
			if(dialog.ShowDialog(this) == DialogResult.OK)
				textBoxPath.Text = dialog.FileName;
			dialog.Dispose();
		}

		/// <summary>
		/// Stores the name and path; a resource of the same name gets the new path.
		/// </summary>
		private void buttonAdd_Click(object sender, System.EventArgs e)
		{
			// Surrounding spaces are dropped, so a name of only spaces counts as empty.
			string name = textBoxName.Text.Trim();
			string path = textBoxPath.Text.Trim();
			if(name == "" || path == "")
			{
				MessageBox.Show("Enter a name and a path or address.", "Add Resource");
				return;
			}
			try
			{
				SEPLinkRegistry.AddRegVal(name, path, RESOURCES_FOLDER);
			}
			catch(Exception Err)
			{
				MessageBox.Show("Could not store the resource.\n\nSystem exception message:\n\n" + Err.Message, "Add Resource");
				return;
			}
			// List and menu are both rebuilt from the registry, so they show what was actually
			// stored.
			FillList();
			BuildResourceMenu();
		}

		private void buttonRemove_Click(object sender, System.EventArgs e)
		{
			if(listViewResources.SelectedItems.Count == 0)
			{
				MessageBox.Show("Select the resource to remove.", "Remove Resource");
				return;
			}
			// An item's text is its first column, the registry value name.
			string name = listViewResources.SelectedItems[0].Text;
			try
			{
				SEPLinkRegistry.DeleteRegVal(name, RESOURCES_FOLDER);
			}
			catch(Exception Err)
			{
				MessageBox.Show("Could not remove the resource.\n\nSystem exception message:\n\n" + Err.Message, "Remove Resource");
				return;
			}
			// The boxes still held the removed entry from its selection; they are emptied here.
			textBoxName.Text = "";
			textBoxPath.Text = "";
			FillList();
			BuildResourceMenu();
		}
	}
}
