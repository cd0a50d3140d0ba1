// Stand-in for the Windows OLE DB layer (System.Data.OleDb), which Mono does not implement.
// Compiled into ExcelDataDigger.Database, so its types are the ones that code binds to. It holds
// only the members that code calls and hands the work on to a PostgreSQL server through Npgsql.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Npgsql;
using NpgsqlTypes;

namespace System.Data.OleDb
{
	public class OleDbException : Exception
	{
		public OleDbException(string message) : base(message)
		{
		}
	}

	public class OleDbConnection
	{
		internal NpgsqlConnection Npgsql { get; private set; }

		/// <summary>
		/// The string typed in the Data Link dialog; its Provider part is left out for Npgsql.
		/// </summary>
		public string ConnectionString { get; set; }

		public void Open()
		{
			// As in OLE DB, an empty connection string is refused before any provider is asked.
			if (string.IsNullOrEmpty(ConnectionString))
				throw new InvalidOperationException("The ConnectionString property has not been initialized.");
			try
			{
				var builder = new DbConnectionStringBuilder { ConnectionString = ConnectionString };
				builder.Remove("Provider");
				Npgsql = new NpgsqlConnection(builder.ConnectionString);
				Npgsql.Open();
			}
			catch (Exception e)
			{
				Npgsql = null;
				throw new OleDbException(e.Message);
			}
		}

		public void Close()
		{
			if (Npgsql != null)
				Npgsql.Close();
		}

		public OleDbTransaction BeginTransaction()
		{
			return new OleDbTransaction(Npgsql.BeginTransaction());
		}

		/// <summary>
		/// "Tables": TABLE_CATALOG, TABLE_SCHEMA, TABLE_NAME, TABLE_TYPE of each base table outside
		/// the system schemas. "Columns": COLUMN_NAME and DATA_TYPE, the ADO type number. The first
		/// three restrictions are catalog, schema and name; a null one matches all.
		/// </summary>
		public DataTable GetSchema(string collectionName, string[] restrictionValues)
		{
			const string restrict = " and (@catalog is null or table_catalog = @catalog) and (@schema is null or table_schema = @schema) and (@name is null or table_name = @name)";
			bool tables = collectionName == "Tables";
			string sql = tables
				? "select table_catalog, table_schema, table_name, 'TABLE' from information_schema.tables where table_type = 'BASE TABLE' and table_schema not in ('pg_catalog', 'information_schema')" + restrict + " order by table_schema, table_name"
				: "select column_name, data_type from information_schema.columns where true" + restrict + " order by table_schema, table_name, ordinal_position";

			var result = new DataTable(collectionName);
			foreach (string column in tables ? new[] { "TABLE_CATALOG", "TABLE_SCHEMA", "TABLE_NAME", "TABLE_TYPE" } : new[] { "COLUMN_NAME", "DATA_TYPE" })
				result.Columns.Add(column, tables || column == "COLUMN_NAME" ? typeof(string) : typeof(int));

			using (var command = new NpgsqlCommand(sql, Npgsql))
			{
				string[] names = { "catalog", "schema", "name" };
				for (int i = 0; i < names.Length; i++)
				{
					string value = restrictionValues != null && i < restrictionValues.Length ? restrictionValues[i] : null;
					command.Parameters.Add(new NpgsqlParameter(names[i], NpgsqlDbType.Text) { Value = (object)value ?? DBNull.Value });
				}
				using (var reader = command.ExecuteReader())
				{
					while (reader.Read())
					{
						if (tables)
							result.Rows.Add(reader.GetString(0), reader.GetString(1), reader.GetString(2), reader.GetString(3));
						else
							result.Rows.Add(reader.GetString(0), (int)AdoType(reader.GetString(1)));
					}
				}
			}
			return result;
		}

		private static readonly Dictionary<string, ADODB.DataTypeEnum> AdoTypes = new Dictionary<string, ADODB.DataTypeEnum>
		{
			{ "smallint", ADODB.DataTypeEnum.adSmallInt },
			{ "integer", ADODB.DataTypeEnum.adInteger },
			{ "bigint", ADODB.DataTypeEnum.adBigInt },
			{ "real", ADODB.DataTypeEnum.adSingle },
			{ "double precision", ADODB.DataTypeEnum.adDouble },
			{ "numeric", ADODB.DataTypeEnum.adNumeric },
			{ "boolean", ADODB.DataTypeEnum.adBoolean },
			{ "date", ADODB.DataTypeEnum.adDBDate },
			{ "timestamp without time zone", ADODB.DataTypeEnum.adDBTimeStamp },
			{ "timestamp with time zone", ADODB.DataTypeEnum.adDBTimeStamp },
			{ "character", ADODB.DataTypeEnum.adWChar },
			{ "character varying", ADODB.DataTypeEnum.adVarWChar },
			{ "text", ADODB.DataTypeEnum.adLongVarWChar }
		};

		/// <summary>
		/// Any other PostgreSQL type is passed as text.
		/// </summary>
		private static ADODB.DataTypeEnum AdoType(string postgresType)
		{
			ADODB.DataTypeEnum type;
			return AdoTypes.TryGetValue(postgresType, out type) ? type : ADODB.DataTypeEnum.adVarWChar;
		}
	}

	public class OleDbTransaction
	{
		internal NpgsqlTransaction Npgsql { get; private set; }

		internal OleDbTransaction(NpgsqlTransaction transaction)
		{
			Npgsql = transaction;
		}

		public void Commit()
		{
			Npgsql.Commit();
		}

		public void Rollback()
		{
			Npgsql.Rollback();
		}
	}

	public class OleDbCommand
	{
		public OleDbConnection Connection { get; set; }
		public CommandType CommandType { get; set; }
		public OleDbTransaction Transaction { get; set; }
		public string CommandText { get; set; }

		/// <summary>
		/// Runs the text as given. Inside a transaction a savepoint surrounds the statement, so a
		/// failing one leaves the transaction usable for the next.
		/// </summary>
		public int ExecuteNonQuery()
		{
			NpgsqlTransaction transaction = Transaction == null ? null : Transaction.Npgsql;
			try
			{
				if (transaction != null)
					transaction.Save("statement");
				int count;
				using (var command = new NpgsqlCommand(CommandText, Connection.Npgsql, transaction))
					count = command.ExecuteNonQuery();
				if (transaction != null)
					transaction.Release("statement");
				return count;
			}
			catch (NpgsqlException e)
			{
				if (transaction != null)
					transaction.Rollback("statement");
				throw new OleDbException(e.Message);
			}
		}
	}
}
