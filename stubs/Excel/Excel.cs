// Stand-in for the Excel host program's automation interface, which can't be had here: only
// the members SEPLink calls. Open/OpenText read a delimited text file into rows; Visible shows
// the open workbooks in a plain grid window.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace Excel
{
	public enum XlPlatform
	{
		xlWindows = 2
	}

	public enum XlTextParsingType
	{
		xlDelimited = 1
	}

	public enum XlTextQualifier
	{
		xlTextQualifierNone = -4142
	}

	public interface Application
	{
		Workbooks Workbooks { get; }
		bool Visible { get; set; }
	}

	public class ApplicationClass : Application
	{
		private Workbooks workbooks = new Workbooks();
		private Form window;

		public Workbooks Workbooks
		{
			get { return workbooks; }
		}

		public bool Visible
		{
			get { return window != null && !window.IsDisposed && window.Visible; }
			set
			{
				if (!value)
				{
					if (window != null && !window.IsDisposed)
						window.Hide();
					return;
				}
				if (window == null || window.IsDisposed)
					window = workbooks.BuildWindow();
				window.Show();
				window.BringToFront();
			}
		}
	}

	/// <summary>One opened file: its rows of cells.</summary>
	public class Workbook
	{
		internal string Name;
		internal List<string[]> Rows = new List<string[]>();
	}

	public class Workbooks
	{
		private List<Workbook> list = new List<Workbook>();

		/// <summary>Opens a text file as OpenText does (nothing that runs calls it).</summary>
		public Workbook Open(string Filename, object UpdateLinks, object ReadOnly, object Format, object Password,
			object WriteResPassword, object IgnoreReadOnlyRecommended, object Origin, object Delimiter, object Editable,
			object Notify, object Converter, object AddToMru, object Local, object CorruptLoad)
		{
			return Read(Filename);
		}

		/// <summary>
		/// Opens a delimited text file; its callers read from the first row and split at commas, and
		/// quotes are kept as data.
		/// </summary>
		public void OpenText(string Filename, object Origin, object StartRow, object DataType, XlTextQualifier TextQualifier,
			object ConsecutiveDelimiter, object Tab, object Semicolon, object Comma, object Space, object Other,
			object OtherChar, object FieldInfo, object TextVisualLayout, object DecimalSeparator,
			object ThousandsSeparator, object TrailingMinusNumbers, object Local)
		{
			Read(Filename);
		}

		private Workbook Read(string fileName)
		{
			Workbook book = new Workbook();
			book.Name = Path.GetFileName(fileName);
			foreach (string line in File.ReadAllLines(fileName))
				book.Rows.Add(line.Split(','));
			list.Add(book);
			return book;
		}

		/// <summary>A window with one grid page per open workbook; columns named A, B, C...</summary>
		internal Form BuildWindow()
		{
			Form form = new Form();
			form.Text = "Excel";
			form.Size = new System.Drawing.Size(800, 500);
			System.Windows.Forms.TabControl tabs = new System.Windows.Forms.TabControl();
			tabs.Dock = DockStyle.Fill;
			foreach (Workbook book in list)
			{
				DataTable table = new DataTable(book.Name);
				int columns = 0;
				foreach (string[] row in book.Rows)
					columns = Math.Max(columns, row.Length);
				for (int c = 0; c < columns; c++)
					table.Columns.Add(ColumnName(c));
				foreach (string[] row in book.Rows)
					table.Rows.Add(row);

				DataGridView grid = new DataGridView();
				grid.Dock = DockStyle.Fill;
				grid.ReadOnly = true;
				grid.AllowUserToAddRows = false;
				grid.DataSource = table;
				System.Windows.Forms.TabPage page = new System.Windows.Forms.TabPage(book.Name);
				page.Controls.Add(grid);
				tabs.TabPages.Add(page);
				form.Text = "Excel - " + book.Name;
			}
			form.Controls.Add(tabs);
			return form;
		}

		private static string ColumnName(int index)
		{
			string name = "";
			for (index++; index > 0; index = (index - 1) / 26)
				name = (char)('A' + (index - 1) % 26) + name;
			return name;
		}
	}
}
