// Stand-in for the Excel OLE DB provider (Microsoft.ACE.OLEDB.12.0), which can't be had off
// Windows, and for Mono's System.Data.OleDb, which isn't implemented there. It holds only the
// members that Form1.LoadXLS calls, and hands the reading of the workbook on to ExcelDataReader.
// As the provider does with 'Excel 8.0;HDR=Yes', it lists each sheet by its name with a trailing $
// and takes a sheet's first row as the column names; the only SQL it takes is a SELECT of named
// columns from one [sheet$].
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using ExcelDataReader;

namespace System.Data.OleDb
{
	public static class OleDbSchemaGuid
	{
		public static readonly Guid Tables = new Guid("c8b52229-5cf3-11ce-ade5-00aa0044773d");
	}

	public sealed class OleDbException : DbException
	{
		public OleDbException(string message) : base(message) { }
	}

	public sealed class OleDbConnection : IDisposable
	{
		readonly string dataSource;
		Dictionary<string, List<object[]>> sheets;

		public OleDbConnection(string connectionString)
		{
			var builder = new DbConnectionStringBuilder { ConnectionString = connectionString };
			dataSource = (string) builder["Data Source"];
		}

		public void Open()
		{
			sheets = ReadSheets();
		}

		public void Close()
		{
			sheets = null;
		}

		public void Dispose()
		{
			Close();
		}

		/// <summary>
		/// The TABLE_NAME of each sheet, in name order as Jet lists them.
		/// </summary>
		public DataTable GetOleDbSchemaTable(Guid schema, object[] restrictions)
		{
			var table = new DataTable();
			table.Columns.Add("TABLE_NAME", typeof(string));
			foreach (string name in sheets.Keys.OrderBy(name => name, StringComparer.OrdinalIgnoreCase)) {
				table.Rows.Add(name);
			}
			return table;
		}

		/// <summary>
		/// Each sheet's rows, keyed by the sheet's table name.
		/// </summary>
		internal Dictionary<string, List<object[]>> ReadSheets()
		{
			var result = new Dictionary<string, List<object[]>>(StringComparer.OrdinalIgnoreCase);
			using (FileStream stream = File.OpenRead(dataSource))
			using (IExcelDataReader reader = ExcelReaderFactory.CreateReader(stream)) {
				do {
					var rows = new List<object[]>();
					while (reader.Read()) {
						rows.Add(Enumerable.Range(0, reader.FieldCount).Select(reader.GetValue).ToArray());
					}
					result[reader.Name + "$"] = rows;
				} while (reader.NextResult());
			}
			return result;
		}
	}

	public sealed class OleDbCommand : IDisposable
	{
		public OleDbConnection Connection { get; set; }
		public string CommandText { get; set; }

		public void Dispose() { }
	}

	public sealed class OleDbDataAdapter : IDisposable
	{
		static readonly Regex select = new Regex(@"^\s*SELECT\s+(.+?)\s+FROM\s+\[((?:[^\]]|\]\])+)\]\s*$",
		                                         RegexOptions.IgnoreCase | RegexOptions.Singleline);

		public OleDbCommand SelectCommand { get; set; }

		/// <summary>
		/// Adds a table of the selected columns, in their order, with a row for each row of the sheet
		/// below the names that isn't empty. A cell holds a double, a string or DBNull.
		/// </summary>
		public int Fill(DataSet dataSet)
		{
			Match match = select.Match(SelectCommand.CommandText);
			if (!match.Success) {
				throw new OleDbException("Syntax error in query");
			}

			List<object[]> rows;
			if (!SelectCommand.Connection.ReadSheets().TryGetValue(match.Groups[2].Value.Replace("]]", "]"), out rows)) {
				throw new OleDbException("The sheet " + match.Groups[2].Value + " can't be found");
			}

			string[] names = rows.Count == 0 ? new string[0] : rows[0].Select(name => Convert.ToString(name)).ToArray();
			string[] selected = match.Groups[1].Value.Split(',').Select(name => name.Trim()).ToArray();
			int[] columns = selected.Select(name => Array.FindIndex(names,
				column => string.Equals(column, name, StringComparison.OrdinalIgnoreCase))).ToArray();
			if (columns.Contains(-1)) {
				throw new OleDbException("No value given for one or more required parameters.");
			}

			DataTable table = dataSet.Tables.Add();
			foreach (string name in selected) {
				table.Columns.Add(name, typeof(object));
			}
			foreach (object[] row in rows.Skip(1)) {
				object[] values = columns.Select(i => row[i] ?? DBNull.Value).ToArray();
				if (values.Any(value => value != DBNull.Value)) {
					table.Rows.Add(values);
				}
			}
			return table.Rows.Count;
		}

		public void Dispose() { }
	}
}
