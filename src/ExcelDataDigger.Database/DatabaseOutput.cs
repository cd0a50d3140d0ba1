/*
 * Turns worksheet facts into SQL insert statements for a database table reached through OLE DB.
 * The statements can be run in one transaction, written to a script file, or shown as a preview.
 * DatabaseHelper opens connections, lists tables and columns through OLE DB schema queries, and
 * quotes identifiers. DatabaseOutput builds one insert per CellValue from the configured mapping
 * items. All three output paths use the same statement builders, so in REPLACE mode the delete
 * statement comes before any insert.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Data.OleDb;

using ExcelDataDigger.XLSDataReader;
using ExcelDataDigger.Schemas;
using ExcelDataDigger.Schemas.Output;
using ExcelDataDigger.Base;

namespace ExcelDataDigger.Database
{	
	/// <summary>
	/// Pairs a column name with its ADO type code, as read from the Columns schema; ToString
	/// returns the name so a list of these displays column names.
	/// </summary>
	public class ColumnInformation
	{
		public ColumnInformation(String name, ADODB.DataTypeEnum type)
		{
			Name = name;
			DataType = type;
		}
		
		public string Name
		{
			get;
			set;
		}
		
		public ADODB.DataTypeEnum DataType
		{
			get;
			set;
		}
		
		public override string ToString()
		{
			return Name;
		}
	}
	
	public class DatabaseHelper
	{
		private const string leftQ = "\"";
		private const string rightQ = "\"";
		
		/// <summary>
		/// Shows the data link dialog on an ADODB connection object and returns whatever connection
		/// string the dialog leaves on it.
		/// </summary>
		static string AskForConnectString()
		{
			ADODB.Connection Conn = new ADODB.Connection();
			object connection = Conn;
			
			MSDASC.DataLinks dataLinks = new MSDASC.DataLinks();
			dataLinks.PromptEdit(ref connection);
			return Conn.ConnectionString;
		}
		
		/// <summary>
		/// Checks the chosen string by opening a real connection. On success the connection is
		/// closed and its string returned; on failure connectString is null and error holds the
		/// provider message.
		/// </summary>
		public static bool AskForConnectString(out string connectString, out string error)
		{
			OleDbConnection con = new OleDbConnection();
			con.ConnectionString = AskForConnectString();
			if (!Connect(con, out error))
			{
				connectString = null;
				return false;
			} else
			{
				connectString = con.ConnectionString;
				con.Close();
				return true;
			}
		}
		
		/// <summary>
		/// Only OleDbException and InvalidOperationException become a false result; any other
		/// exception reaches the caller. On success the caller owns the open connection and must
		/// close it.
		/// </summary>
		public static bool Connect(OleDbConnection con, out string error)
		{
			try
			{
				con.Open();
			} catch(Exception e) when (e is OleDbException || e is InvalidOperationException)
			{
				error = e.Message;
				return false;
			}
			error = "";
			return true;
		}
		
		/// <summary>
		/// Returns null, not an empty list, when the connection fails. The fourth restriction
		/// filters on table type, so only entries of type "Table" are listed. The connection is
		/// closed before the rows are read because GetSchema has already filled the DataTable.
		/// </summary>
		public static List<string> TableList(string connectString)
		{
			string err;
			OleDbConnection Conn = new OleDbConnection();
			Conn.ConnectionString = connectString;
			if (!Connect(Conn, out err)){
				return null;
			}
			
			List<string> ret = new List<string>();
			var tables = Conn.GetSchema("Tables", new string[]{null, null, null, "Table"});
			Conn.Close();
			for (int i = 0; i < tables.Rows.Count; i++)
			{
				ret.Add(MakeName(tables.Rows[i][1].ToString(), tables.Rows[i][2].ToString()));
			}
			return ret;
		}
		
		/// <summary>
		/// Joins owner and name, e.g. ("dbo", "Sales") gives "dbo.Sales", while an empty owner
		/// gives just "Sales"; OwnerOf and NameOf split this form back apart.
		/// </summary>
		static private string MakeName(string own, string name)
		{
			if (string.IsNullOrEmpty(own))
			{
				return name;
			} else
			{
				return own + "." + name;
			}
		}
		
		/// <summary>
		/// Returns null when the connection fails. An unqualified name yields a null owner
		/// restriction, so columns from any owner with that table name are returned. A DATA_TYPE
		/// that does not parse as an int stays 0 and is cast to enum value 0.
		/// </summary>
		public static List<ColumnInformation> ColumnList(string connectString, string TableName)
		{
			string err;
			OleDbConnection Conn = new OleDbConnection();
			Conn.ConnectionString = connectString;
			if (!Connect(Conn, out err)){
				return null;
			}

			string[] restrictions = { null, OwnerOf(TableName), NameOf(TableName) };
			List<ColumnInformation> ret = new List<ColumnInformation>();
			var columns = Conn.GetSchema("Columns", restrictions);
			Conn.Close();
			for(int i = 0; i < columns.Rows.Count; i ++)
			{
				var cI = columns.Rows[i];
				int num = 0;
				int.TryParse(cI["DATA_TYPE"].ToString(), out num);
				ret.Add(new ColumnInformation(cI["COLUMN_NAME"].ToString(), (ADODB.DataTypeEnum)num));
			}
			
			return ret;
		}
		
		public static string NameWithQuote(string name)
		{
			if (NeedQuote(name))
			{
				return leftQ + name + rightQ;
			} else
			{
				return name;
			}
		}
		
		/// <summary>
		/// Splits at the first dot only: "a.b.c" gives owner "a" here and name "b.c" from NameOf.
		/// </summary>
		private static string OwnerOf(string name)
		{
			int indx = name.IndexOf('.');
			
			if (indx >= 0)
			{
				return name.Substring(0, indx);
			} else
			{
				return null;
			}
		}
		
		private static string NameOf(string name)
		{
			int indx = name.IndexOf('.');
			if (indx >= 0)
			{
				return name.Substring(indx+1);
			} else
			{
				return name;
			}
		}
		
		/// <summary>
		/// Stored in lower case; IsKeyWord compares ignoring case, so "Select" or "ORDER" also
		/// match.
		/// </summary>
		private static readonly string[] KeyWords =
		{
			"all", "alter", "analyse", "analyze", "and", "any", "array", "as", "asc", "asymmetric", "authorization",
			"between", "binary", "both", "by", "case", "cast", "check", "collate", "collation", "column", "concurrently",
			"constraint", "create", "cross", "current_catalog", "current_date", "current_role", "current_schema",
			"current_time", "current_timestamp", "current_user", "default", "deferrable", "delete", "desc", "distinct",
			"do", "drop", "else", "end", "except", "exists", "false", "fetch", "for", "foreign", "freeze", "from", "full",
			"grant", "group", "having", "ilike", "in", "index", "initially", "inner", "insert", "intersect", "into", "is",
			"isnull", "join", "key", "lateral", "leading", "left", "like", "limit", "localtime", "localtimestamp",
			"natural", "not", "notnull", "null", "offset", "on", "only", "or", "order", "outer", "overlaps", "placing",
			"primary", "references", "returning", "right", "select", "session_user", "set", "similar", "some",
			"symmetric", "table", "tablesample", "then", "to", "trailing", "true", "union", "unique", "update", "user",
			"using", "values", "variadic", "verbose", "view", "when", "where", "window", "with"
		};

		static private bool IsKeyWord(string value)
		{
			return Array.Exists(KeyWords, k => string.Equals(k, value, StringComparison.OrdinalIgnoreCase));
		}
		
		/// <summary>
		/// A name is quoted when it is a keyword or contains a space, e.g. "order" becomes
		/// "\"order\"" and "Unit Price" becomes "\"Unit Price\"", while "Qty" stays bare. No other
		/// character triggers quoting.
		/// </summary>
		public static bool NeedQuote(string value)
		{
			bool quote = false;
			if (IsKeyWord(value))
			{
				return true;
			}
			
			foreach(char ch in value)
			{
				if (ch == ' ')
				{
					quote = true;
					break;
				}
			}
			
			return quote;
		}
		
		/// <summary>
		/// Takes the enum member name as text. Only the listed numeric types return false; any
		/// other string, including an unknown name or null, counts as a type whose values get
		/// quoted.
		/// </summary>
		public static bool IsTypeWithQuoting(string type)
		{
			if (type == "adBigInt" || type == "adDecimal" || type == "adDouble" || type == "adInteger" || type == "adNumeric" || type == "adSingle" || type == "adSmallInt" || type == "adTinyInt" || type == "adUnsignedBigInt" || type == "adUnsignedInt" || type == "adUnsignedSmallInt" || type == "adUnsignedTinyInt" || type == "adVarNumeric")
			{
				return false;
			}
			return true;
		}
	}
	
	public class DatabaseOutput : OutputBase
	{
		/// <summary>
		/// Supplies the mapping items, target table, export mode and connection string used by
		/// every statement builder below.
		/// </summary>
		DatabaseSettings DatabaseSettings
		{
			get;
			set;
		}
		
		public DatabaseOutput(XLSFile xlsFile, int worksheetIndex, DataSettings dataSettings, DatabaseSettings databaseSettings)
		{
			WS = xlsFile.GetWorksheet(worksheetIndex);
			DataSettings = dataSettings;
			DatabaseSettings = databaseSettings;
		}
		
		public DatabaseOutput(XLSWorksheet ws, DataSettings dataSettings, DatabaseSettings databaseSettings)
		{
			WS = ws;
			DataSettings = dataSettings;
			DatabaseSettings = databaseSettings;
		}
		
		/// <summary>
		/// Text types are always wrapped in single quotes with embedded quotes doubled, e.g.
		/// O'Brien becomes 'O''Brien'. Numeric types are emitted as written only if they parse as
		/// an invariant-culture float: "12.5" stays 12.5, but "1,5" fails and becomes '1,5'.
		/// </summary>
		private string QuoteValue(string value, bool IsTypeWithQuote)
		{
			string escaped = value.Replace("'", "''");
			if (IsTypeWithQuote)
			{
				return "'" + escaped + "'";
			} else
			{
				double number;
				if (!double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
				{
					return "'" + escaped + "'";
				}
				return value;
			}
		}
		
		/// <summary>
		/// Mapping items with no value are skipped in both lists together, so columns and values
		/// stay aligned. For example Region "North" and Amount "5" give insert into
		/// Sales(Region,Amount) values('North',5). If nothing matches, the result has empty
		/// parentheses.
		/// </summary>
		private string OneFactStatement(CellValue cellValue)
		{
			StringBuilder Values = new StringBuilder();
			StringBuilder Columns = new StringBuilder();
			
			foreach(MappingItem mp in DatabaseSettings.MappingItems)
			{
				// The tab lists a single-value fact by its title, while its value carries GetValueTitle.
				string value = cellValue[mp.Range] ?? (cellValue.Fact.Count == 1 && mp.Range == DataSettings.GetFact().Title ? cellValue.Fact[0].Value : null);
				if (value != null)
				{
					if (Columns.Length > 0)
					{
						Columns.Append(",");
						Values.Append(",");
					}
					Columns.Append(DatabaseHelper.NameWithQuote(mp.Column));
					Values.Append(QuoteValue(value, DatabaseHelper.IsTypeWithQuoting(mp.DataType)));
				}
			}
			
			return string.Format("insert into {0}({1}) values({2})", DatabaseHelper.NameWithQuote(DatabaseSettings.FlatTableName), Columns.ToString(), Values.ToString());
		}

		
		/// <summary>
		/// Removes every row of the flat table; used only in REPLACE mode and always placed before
		/// the inserts.
		/// </summary>
		private string RemoveStatement()
		{
			return string.Format("delete from {0}", DatabaseHelper.NameWithQuote(DatabaseSettings.FlatTableName));
		}
		
		/// <summary>
		/// Writes one statement per line with no terminator, delete first in REPLACE mode.
		/// </summary>
		protected override void DoExportToFile (StreamWriter wr, XLSDataIterator valuesReader)
		{
			if (DatabaseSettings.ExportMode == DatabaseSettings.DatabaseExportMode.REPLACE)
			{
				wr.WriteLine(RemoveStatement());
			}
			foreach(CellValue cellValue in valuesReader.Values())
			{	
				wr.WriteLine(OneFactStatement(cellValue));
			}
		}
		
		/// <summary>
		/// Reports through the returned text rather than exceptions. A failed connection returns
		/// only the provider message, without the counts line.
		/// </summary>
		public string Export()
		{
			XLSDataIterator valuesReader = new XLSDataIterator(WS, DataSettings);
			StringBuilder error = new StringBuilder();
			int executed = 0;
			int rejected = 0;
			OleDbTransaction trn = null;
			
			OleDbConnection odc = new OleDbConnection();
			try
			{
				odc.ConnectionString = DatabaseSettings.ConnectionString;
				
				string err;
				if (!DatabaseHelper.Connect(odc, out err))
				{
					return err;
				}
				
				trn = odc.BeginTransaction();
				
				OleDbCommand cmd = new OleDbCommand();
				cmd.Connection = odc;
				cmd.CommandType = System.Data.CommandType.Text;
				cmd.Transaction = trn;
				if (DatabaseSettings.ExportMode == DatabaseSettings.DatabaseExportMode.REPLACE)
				{
					cmd.CommandText = RemoveStatement();
					// A failed delete is recorded and rethrown, so the outer catch rolls back and
					// the report holds both the delete message and the execution message.
					try{
						cmd.ExecuteNonQuery();
					}catch(OleDbException oledberr)
					{
						error.AppendFormat("Delete execution error: {0}\r\n", oledberr.Message);
						throw;
					}
				}
				foreach(CellValue cellValue in valuesReader.Values())
				{
					cmd.CommandText = OneFactStatement(cellValue);
					// A failed insert is counted as rejected and the loop continues; the
					// transaction still commits the inserts that succeeded.
					try{
						cmd.ExecuteNonQuery();
						executed ++;
					}catch(OleDbException oledberr)
					{
						error.AppendFormat("Insert execution error: {0}\r\n", oledberr.Message);
						rejected ++;
					}
				}
				trn.Commit();
			} catch (Exception ee)
			{
				// trn is still null if the connection string assignment or BeginTransaction threw,
				// so there is nothing to roll back.
				if (trn != null)
				{
					trn.Rollback();
				}
				error.AppendFormat("Execution error: {0}\r\n", ee.Message);
			} finally
			{
				odc.Close();
			}
			// Always appended; after a rollback, executed still counts the inserts that ran before
			// the failure.
			error.AppendFormat("{0} facts was inserted, {1} facrs was rejected", executed, rejected);
			return error.ToString();
		}
		
		/// <summary>
		/// The delete line does not count toward MaxPreviewRows. The limit is checked after
		/// appending, so at least one insert appears whenever any fact exists, even with a limit of
		/// zero.
		/// </summary>
		protected override void MakePreview (StringBuilder preview, XLSDataIterator valuesReader)
		{
			int cnt = 0;
			if (DatabaseSettings.ExportMode == DatabaseSettings.DatabaseExportMode.REPLACE)
			{
				preview.AppendLine(RemoveStatement());
			}
			foreach(CellValue cellValue in valuesReader.Values())
			{	
				preview.AppendLine(OneFactStatement(cellValue));
				if (++cnt >= MaxPreviewRows)
				{
					break;
				}
			}
		}
	}
}
