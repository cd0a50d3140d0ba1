/*
 * Integration tests of the Database output and helpers against a live PostgreSQL server. Each test
 * creates tables with random names through Npgsql and runs DatabaseHelper, DatabaseOutput or the
 * Database editor against them. It checks the outcome with direct SQL and drops the tables in
 * finally. SalesOutput builds the common fixture: a nine-cell sales fact with region and quarter
 * dimensions, mapped to the columns amount, group and quarter. The script test needs no server.
 */
using System;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ExcelDataDigger.Database;
using ExcelDataDigger.Database.UI;
using ExcelDataDigger.Schemas;
using ExcelDataDigger.Schemas.Output;
using Npgsql;
using Xunit;

namespace ExcelDataDigger.Tests
{
    /// <summary>
    /// Runs against the PostgreSQL server named by EXCELDATADIGGER_TEST_DB (.ci/test sets it).
    /// </summary>
    public class DatabaseTests
    {
        /// <summary>
        /// Throws when the variable is unset, so only tests that read it fail; the script test does
        /// not.
        /// </summary>
        static string ConnectionString
        {
            get
            {
                return Environment.GetEnvironmentVariable("EXCELDATADIGGER_TEST_DB")
                    ?? throw new InvalidOperationException("EXCELDATADIGGER_TEST_DB is not set; run the tests with .ci/test");
            }
        }

        /// <summary>
        /// Opens a new connection for each statement and returns the first column of the first row,
        /// or null. The Provider key is removed because Npgsql does not take it.
        /// </summary>
        static object Sql(string sql)
        {
            var builder = new DbConnectionStringBuilder { ConnectionString = ConnectionString };
            builder.Remove("Provider");
            using (var connection = new NpgsqlConnection(builder.ConnectionString))
            {
                connection.Open();
                using (var command = new NpgsqlCommand(sql, connection))
                    return command.ExecuteScalar();
            }
        }

        static string NewTable(string columns)
        {
            // Format "N" gives 32 hex digits without hyphens. The leading letter makes a valid
            // identifier, unique per call, so tests do not clash.
            string name = "t" + Guid.NewGuid().ToString("N");
            Sql("create table " + name + "(" + columns + ")");
            return name;
        }

        /// <summary>
        /// The sales sheet's fact with one value, mapped by its title as the Database tab lists it,
        /// and the regions mapped to a column named by a reserved word.
        /// </summary>
        static DatabaseOutput SalesOutput(string table, DatabaseSettings.DatabaseExportMode mode, string connectionString)
        {
            var settings = new DataSettings();
            // Rows 3–5 by columns 2–4 give nine cells. The regions sit in column 1 of rows 3–5,
            // and the quarters in row 2 of columns 2–4.
            var fact = new Fact { Title = "Sales", StartRow = 3, StartColumn = 2, EndRow = 5, EndColumn = 4 };
            fact.Values.Add(new Value { Title = "value" });
            settings.SetFact(fact);
            settings.AddDimension(new Dimension { Title = "Region", StartRow = 3, StartColumn = 1, EndRow = 5, EndColumn = 1 });
            settings.AddDimension(new Dimension { Title = "Quarter", StartRow = 2, StartColumn = 2, EndRow = 2, EndColumn = 4 });
            var database = new DatabaseSettings { ConnectionString = connectionString, FlatTableName = "public." + table, ExportMode = mode };
            // Each MappingItem takes a title, a column and an ADO type name. The fact is mapped by
            // its own title, not its value's. "group" is a reserved word, so the generated SQL
            // must quote it.
            database.MappingItems.Add(new MappingItem("Sales", "amount", "adDouble"));
            database.MappingItems.Add(new MappingItem("Region", "group", "adVarWChar"));
            database.MappingItems.Add(new MappingItem("Quarter", "quarter", "adVarWChar"));
            return new DatabaseOutput(TestWorkbook.Open(TestWorkbook.Sales()), settings, database);
        }

        [Fact]
        public void TableAndColumnListsComeFromTheServer()
        {
            // "user" is reserved and quoted. The expected types pair double precision with
            // adDouble, varchar with adVarWChar, text with adLongVarWChar and integer with
            // adInteger.
            string table = NewTable("amount double precision, \"user\" varchar(20), note text, n integer");
            try
            {
                // Table names come back qualified by their schema, as "public.t…".
                Assert.Contains("public." + table, DatabaseHelper.TableList(ConnectionString));

                var columns = DatabaseHelper.ColumnList(ConnectionString, "public." + table);

                // Columns come in their order of definition.
                Assert.Equal(new[] { "amount", "user", "note", "n" }, columns.Select(c => c.Name));
                Assert.Equal(new[] { ADODB.DataTypeEnum.adDouble, ADODB.DataTypeEnum.adVarWChar, ADODB.DataTypeEnum.adLongVarWChar, ADODB.DataTypeEnum.adInteger },
                    columns.Select(c => c.DataType).ToArray());
            }
            finally
            {
                Sql("drop table " + table);
            }
        }

        [Fact]
        public void ExportAppendsOrReplacesAndKeepsRowsBesideARejectedOne()
        {
            // The check rejects exactly one of the nine cells, the one holding 43. The export must
            // carry on with the other eight.
            string table = NewTable("amount double precision check (amount <> 43), \"group\" varchar(20), quarter varchar(20)");
            try
            {
                string report = SalesOutput(table, DatabaseSettings.DatabaseExportMode.APPEND, ConnectionString).Export();
                Assert.Contains("Insert execution error", report);
                // 8 inserted plus 1 rejected accounts for all nine cells.
                Assert.EndsWith("8 facts was inserted, 1 facrs was rejected", report);
                // 32 is the R1 Q1 cell, so each value lands beside its own region and quarter.
                Assert.Equal("R1 Q1", Sql("select \"group\" || ' ' || quarter from " + table + " where amount = 32"));

                SalesOutput(table, DatabaseSettings.DatabaseExportMode.APPEND, ConnectionString).Export();
                // A second APPEND adds another 8 rows to the first 8.
                Assert.Equal(16L, Sql("select count(*) from " + table));

                SalesOutput(table, DatabaseSettings.DatabaseExportMode.REPLACE, ConnectionString).Export();
                // REPLACE deletes all 16 rows before inserting, which leaves 8.
                Assert.Equal(8L, Sql("select count(*) from " + table));
            }
            finally
            {
                Sql("drop table " + table);
            }
        }

        [Fact]
        public void FailedConnectionGivesTheErrorText()
        {
            // Only the password changes, so the failure comes from authentication. Export returns
            // the error text instead of throwing.
            var builder = new DbConnectionStringBuilder { ConnectionString = ConnectionString };
            builder["Password"] = "wrong";
            string wrongPassword = SalesOutput("none", DatabaseSettings.DatabaseExportMode.APPEND, builder.ConnectionString).Export();
            Assert.Contains("password authentication failed", wrongPassword);

            // The wrong password is kept, and port 1 makes the connect fail at another point. The
            // text is only checked to be non-empty and to carry no insert count.
            builder["Port"] = "1";
            string noServer = SalesOutput("none", DatabaseSettings.DatabaseExportMode.APPEND, builder.ConnectionString).Export();
            Assert.False(string.IsNullOrEmpty(noServer));
            Assert.DoesNotContain("facts was inserted", noServer);

            // TableList returns null, not an exception, both for text that is no connection string
            // and for an empty one.
            Assert.Null(DatabaseHelper.TableList("not a connection string"));
            // What a cancelled connect dialog leaves.
            Assert.Null(DatabaseHelper.TableList(""));
        }

        [Fact]
        public void ReplaceKeepsTheOldRowsWhenTheDeleteFails()
        {
            // The child row references amount 1, so the delete of REPLACE fails on the foreign
            // key. A count of 1 then shows that the old row stayed and none of the nine inserts
            // remained.
            string table = NewTable("amount double precision primary key, \"group\" varchar(20), quarter varchar(20)");
            string child = NewTable("amount double precision references " + table);
            try
            {
                Sql("insert into " + table + " values(1, 'R0', 'Q0')");
                Sql("insert into " + child + " values(1)");

                string report = SalesOutput(table, DatabaseSettings.DatabaseExportMode.REPLACE, ConnectionString).Export();

                Assert.Contains("Delete execution error", report);
                Assert.Equal(1L, Sql("select count(*) from " + table));
            }
            finally
            {
                // The child goes first because it references the other table.
                Sql("drop table " + child);
                Sql("drop table " + table);
            }
        }

        [Fact]
        public void DatabaseTabListsTheColumnsOfTheChosenTable()
        {
            string first = NewTable("amount double precision, quarter varchar(20)");
            string second = NewTable("note text");
            try
            {
                // tables[0] and tables[1] can be any tables on the server; creating two here only
                // ensures that at least two exist.
                var tables = DatabaseHelper.TableList(ConnectionString);
                Func<int, string[]> columnsOf = i => DatabaseHelper.ColumnList(ConnectionString, tables[i]).Select(c => c.Name).ToArray();
                using (var form = new Form())
                {
                    var editor = new DatabaseSettingsEditorControl(TestWorkbook.Open(TestWorkbook.Sales()), new DataSettings(), new DatabaseSettings());
                    form.Controls.Add(editor);
                    form.Show();
                    var columns = TestWorkbook.Find<ListBox>(editor, "lbColumns");

                    // A loaded schema whose table is the first of the list.
                    editor.ReInit(new DataSettings(), new DatabaseSettings { ConnectionString = ConnectionString, FlatTableName = tables[0] });
                    // ReInit with a connection string and table name fills lbColumns from the
                    // server.
                    Assert.Equal(columnsOf(0), columns.Items.Cast<ColumnInformation>().Select(c => c.Name));

                    // A failed connect leaves its placeholder text; the chosen table still lists its columns.
                    TestWorkbook.Find<TextBox>(editor, "tbConnection").Text = "Not connected yet";
                    // Picking another table reloads lbColumns, although tbConnection now holds
                    // text that is no connection string.
                    TestWorkbook.Find<ComboBox>(editor, "cbTableName").SelectedIndex = 1;
                    Assert.Equal(columnsOf(1), columns.Items.Cast<ColumnInformation>().Select(c => c.Name));
                }
            }
            finally
            {
                Sql("drop table " + first);
                Sql("drop table " + second);
            }
        }

        [Fact]
        public void SqlScriptHoldsTheDeleteAndEveryInsert()
        {
            string path = Path.GetTempFileName();

            // With an empty connection string no server is contacted, so no row is rejected and
            // the script lists all cells.
            Assert.True(SalesOutput("sales", DatabaseSettings.DatabaseExportMode.REPLACE, "").ExportToFile(path));

            string[] lines = File.ReadAllLines(path);
            // One delete and nine inserts, one for each cell of the fact.
            Assert.Equal(10, lines.Length);
            Assert.Equal("delete from public.sales", lines[0]);
            // The column list follows the mapping order. The reserved word is quoted, text values
            // take single quotes and the number is written bare.
            Assert.Equal("insert into public.sales(amount,\"group\",quarter) values(32,'R1','Q1')", lines[1]);
        }
    }
}
