// Stand-in for the OLE DB / Jet (Access) engine, which Mono lacks: only the members SEPLink
// calls. Declared under the framework's own names so this assembly's types win (CS0436).
// The "database" named by Data Source= is a DataSet XML file with its schema inline
// (DataSet.WriteXml with XmlWriteMode.WriteSchema); the adapter reads the table the select names.
using System;
using System.IO;
using System.Text.RegularExpressions;

namespace System.Data.OleDb
{
	public sealed class OleDbConnection
	{
		private string connectionString;

		public OleDbConnection(string connectionString)
		{
			this.connectionString = connectionString;
		}

		/// <summary>The file named by Data Source=, with backslashes turned into this system's separator.</summary>
		internal string DataSourceFile()
		{
			foreach (string part in connectionString.Split(';'))
			{
				int eq = part.IndexOf('=');
				if (eq > 0 && part.Substring(0, eq).Trim().ToLower() == "data source")
					return part.Substring(eq + 1).Trim().Replace('\\', Path.DirectorySeparatorChar);
			}
			throw new InvalidOperationException("The connection string names no Data Source.");
		}
	}

	public sealed class OleDbDataAdapter
	{
		private string selectCommandText;
		private OleDbConnection connection;

		public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
		{
			this.selectCommandText = selectCommandText;
			this.connection = selectConnection;
		}

		/// <summary>
		/// Adds the rows of the table named after "from" in the select to dataSet's table srcTable
		/// (made from the file's schema when missing), as unchanged rows; returns the row count.
		/// </summary>
		public int Fill(DataSet dataSet, string srcTable)
		{
			Match m = Regex.Match(selectCommandText, @"\bfrom\s+\[?(\w+)\]?", RegexOptions.IgnoreCase);
			if (!m.Success)
				throw new InvalidOperationException("No table named in: " + selectCommandText);
			string tableName = m.Groups[1].Value;
			string file = connection.DataSourceFile();

			DataSet db = new DataSet();
			db.ReadXml(file, XmlReadMode.ReadSchema);
			DataTable table = db.Tables[tableName];
			if (table == null)
				throw new InvalidOperationException("The database " + file + " has no table or query '" + tableName + "'.");
			table.AcceptChanges();
			table.TableName = srcTable;
			dataSet.Merge(table, false, MissingSchemaAction.Add);
			return table.Rows.Count;
		}
	}
}
