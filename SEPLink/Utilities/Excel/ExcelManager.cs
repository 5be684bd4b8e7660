/*
 * Drives an Excel instance through COM interop to open workbooks or delimited text files, chosen
 * in a dialog or given by path, and to show or hide the Excel window. The constructor starts Excel
 * and switches the calling thread's culture to en-US, and that setting stays on the thread after
 * construction. Only OpenWorkSheet keeps a reference to what it opens.
 */
using System;
using System.Data.OleDb;
using System.Windows.Forms;
using Excel;

namespace CALDEVIA.SEP_HMI.Utilities.Excel{
	/// <summary>
	/// Summary description for ExcelManager.
	/// </summary>
	public class ExcelManager
	{
		global::Excel.Application excelApp;
		global::Excel.Workbook excelWorkbook;

		public ExcelManager()
		{
			this.excelApp = new global::Excel.ApplicationClass();
			System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
		}

		public bool OpenWorkSheet()
		{
			OpenFileDialog FileDlg = new OpenFileDialog();
			FileDlg.Filter = "ssv files|*.ssv|csv files|*.csv|All files|*.*";
			// Only Cancel returns false, and any other dialog result goes on to open the chosen
			// file.
			if(FileDlg.ShowDialog() == DialogResult.Cancel )
			{
				return false;
			}
			string FileName = FileDlg.FileName;
			// Opens the file read-write and adds it to the recently used list.
			this.excelWorkbook = excelApp.Workbooks.Open(FileName,0,false,5,"","",false,global::Excel.XlPlatform.xlWindows,"",true,false,0,true,0,0);
			return true;
		}
		public bool OpenTextFile()
		{
			OpenFileDialog FileDlg = new OpenFileDialog();
			FileDlg.Filter = "ssv files|*.ssv|csv files|*.csv|All files|*.*";
			if(FileDlg.ShowDialog() == DialogResult.Cancel )
			{
				return false;
			}
			string FileName = FileDlg.FileName;
			// Parses delimited text from row 1 with no text qualifier, and the true argument sets
			// commas as the separator.
			excelApp.Workbooks.OpenText(FileName,global::Excel.XlPlatform.xlWindows,1,global::Excel.XlTextParsingType.xlDelimited,global::Excel.XlTextQualifier.xlTextQualifierNone,Type.Missing, Type.Missing, Type.Missing, true, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,0,0);
			return true;
		}
		/// <summary>
		/// Opnes textFile
		/// </summary>
		/// <param name="FileName">full path file</param>
		public bool OpenTextFile(string FileName)
		{
			excelApp.Workbooks.OpenText(FileName,global::Excel.XlPlatform.xlWindows,1,global::Excel.XlTextParsingType.xlDelimited,global::Excel.XlTextQualifier.xlTextQualifierNone,Type.Missing, Type.Missing, Type.Missing, true, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,0,0);
			// No try block surrounds the call, so Excel failures arrive as exceptions and the
			// method never returns false.
			return true;
		}

		public void ShowExcelApp(bool show)
		{
			if(show)
			{
				excelApp.Visible = true;
			}
			else
			{
				excelApp.Visible = false;
			}
		}

	}
}
