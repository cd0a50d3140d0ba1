/*
 * Shows a dialog that asks for a table name and, on Ok, builds a create table statement from the
 * worksheet and its data settings. The columns are one per fact value, or one for the fact itself
 * when it has fewer than two values, followed by one per dimension. Each column is typed by
 * reading the first record from XLSDataIterator. SQL is assigned only on the Ok path after the
 * name passes the blank check, so a caller reads it after ShowDialog returns OK.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using ExcelDataDigger.Schemas;
using ExcelDataDigger.XLSDataReader;

namespace ExcelDataDigger.Database.UI
{
    public partial class NewTableForm : Form
    {
        private XLSWorksheet WS { get; set; }
        private DataSettings DataSettings { get; set; }

        /// <summary>
        /// The create table statement; set only when Ok closes the dialog.
        /// </summary>
        public string SQL { get; private set; }

        public NewTableForm(XLSWorksheet ws, DataSettings dataSettings)
        {
            InitializeComponent();

            WS = ws;
            DataSettings = dataSettings;
        }

        /// <summary>
        /// One column for each name the Database tab lists, typed by the value of the first record.
        /// </summary>
        private string MakeSQL(string tableName)
        {
            List<string> columns = new List<string>();
            Fact fact = DataSettings.GetFact();
            // With no fact the list stays empty, and string.Join yields an empty string, giving
            // "create table name()".
            if (fact != null)
            {
                // An iterator with no records falls back to an empty CellValue, so column types
                // come from whatever that empty record reports.
                CellValue first = new XLSDataIterator(WS, DataSettings).Values().FirstOrDefault() ?? new CellValue();
                // A fact with zero or one value gets a single column named by the fact title;
                // otherwise each value's composed title names the column and is also the key into
                // the record.
                if (fact.ValuesCount < 2)
                {
                    columns.Add(ColumnDefinition(fact.Title, first.Fact.Select(v => v.Value).FirstOrDefault()));
                }
                else
                {
                    foreach (Value value in fact.Values)
                    {
                        columns.Add(ColumnDefinition(fact.GetValueTitle(value.Title), first[fact.GetValueTitle(value.Title)]));
                    }
                }

                // Dimension columns always follow the fact columns, in the order GetDimensions
                // returns them.
                foreach (DataArea dimension in DataSettings.GetDimensions())
                {
                    columns.Add(ColumnDefinition(dimension.Title, first[dimension.Title]));
                }
            }

            return string.Format("create table {0}({1})", DatabaseHelper.NameWithQuote(tableName), string.Join(",", columns));
        }

        private string ColumnDefinition(string name, string value)
        {
            double number;
            // NumberStyles.Float allows a sign, decimal point and exponent but no thousands
            // separator, so "12.5" and "1e3" become double precision, while "1,234" or text
            // becomes varchar(255).
            bool isNumber = double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out number);
            return DatabaseHelper.NameWithQuote(name) + (isNumber ? " double precision" : " varchar(255)");
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // A blank or whitespace-only name keeps the dialog open and leaves SQL untouched.
            if (string.IsNullOrWhiteSpace(tbTableName.Text))
            {
                MessageBox.Show(this, "Table name is required");
                return;
            }

            SQL = MakeSQL(tbTableName.Text);
            // DialogResult is set before Close so that ShowDialog returns OK to the caller.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
