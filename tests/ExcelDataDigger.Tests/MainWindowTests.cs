/*
 * Checks three things around the main window: a schema saved by SchemaHelper loads back with the
 * same fact and dimension areas, XLSFile lets go of the workbook file after opening it, and
 * MainForm lists a workbook's sheets and shows a CSV preview for a loaded schema. SalesSchema
 * builds the shared starting schema, which each test then changes before use, and TestWorkbook
 * writes the workbooks to temporary files.
 */
using System;
using System.IO;
using System.Linq;
using ExcelDataDigger.Base;
using ExcelDataDigger.CSV.UI;
using ExcelDataDigger.Schemas;
using ExcelDataDigger.XLSDataReader;
using Xunit;

namespace ExcelDataDigger.Tests
{
    public class MainWindowTests
    {
        /// <summary>
        /// Rows and columns count from 1, as in EPPlus, so rows 3 to 5 and columns 2 to 4 are the
        /// fact B3:D5, with regions in A3:A5 and quarters in B2:D2.
        /// </summary>
        static Schema SalesSchema()
        {
            var schema = new Schema();
            var fact = new Fact { Title = "Sales", StartRow = 3, StartColumn = 2, EndRow = 5, EndColumn = 4, ValuesDirection = ValuesDirection.Vertical };
            fact.Values.Add(new Value { Title = "amount" });
            schema.DataSettings.SetFact(fact);
            schema.DataSettings.AddDimension(new Dimension { Title = "Region", StartRow = 3, StartColumn = 1, EndRow = 5, EndColumn = 1 });
            schema.DataSettings.AddDimension(new Dimension { Title = "Quarter", StartRow = 2, StartColumn = 2, EndRow = 2, EndColumn = 4 });
            return schema;
        }

        [Fact]
        public void SavedSchemaLoadsBackEveryArea()
        {
            var schema = SalesSchema();
            var fact = schema.DataSettings.GetFact();
            // Every setting is changed away from what SalesSchema sets, so the round trip below
            // only passes if direction, the value list and the constant dimension's type and Value
            // are all written and read back.
            fact.ValuesDirection = ValuesDirection.Horizontal;
            fact.Values.Add(new Value { Title = "count" });
            schema.DataSettings.AddDimension(new Dimension { Title = "Country", StartRow = 1, StartColumn = 1, EndRow = 1, EndColumn = 1, DimensionType = DimensionType.UserDefinedConstant, Value = "Norway" });
            string path = Path.GetTempFileName();

            // SaveSchema reports success as a bool, and LoadSchema reads the same temporary path
            // into a new Schema.
            Assert.True(SchemaHelper.SaveSchema(schema, path));
            var loaded = SchemaHelper.LoadSchema(path);

            var loadedFact = loaded.DataSettings.GetFact();
            Assert.Equal(ValuesDirection.Horizontal, loadedFact.ValuesDirection);
            Assert.Equal(new[] { "amount", "count" }, loadedFact.Values.Select(v => v.Title));
            Assert.Equal(new[] { 3, 2, 5, 4 }, new[] { loadedFact.StartRow, loadedFact.StartColumn, loadedFact.EndRow, loadedFact.EndColumn });
            var dims = loaded.DataSettings.GetDimensions().Cast<Dimension>().ToList();
            // Dimensions come back in the order they were added, so index 2 is Country.
            Assert.Equal(new[] { "Region", "Quarter", "Country" }, dims.Select(d => d.Title));
            Assert.Equal(new[] { DimensionType.Default, DimensionType.Default, DimensionType.UserDefinedConstant }, dims.Select(d => d.DimensionType).ToArray());
            Assert.Equal("Norway", dims[2].Value);
            Assert.Equal(new[] { 1, 1, 1, 1 }, new[] { dims[2].StartRow, dims[2].StartColumn, dims[2].EndRow, dims[2].EndColumn });
        }

        [Fact]
        public void OpenWorkbookLeavesItsFileFree()
        {
            string workbook = TestWorkbook.Sales();
            string notWorkbook = Path.GetTempFileName();
            File.WriteAllText(notWorkbook, "not a workbook");
            using (var file = new XLSFile())
            {
                Assert.True(file.Open(workbook));
                // An open with FileShare.None throws an IOException while any other handle is open
                // on the file, so passing this line shows that Open kept no lock on the workbook.
                File.Open(workbook, FileMode.Open, FileAccess.ReadWrite, FileShare.None).Dispose();

                // A file that is not a workbook makes Open throw instead of returning false, and
                // the exclusive open after it shows that the failed attempt left no handle either.
                Assert.ThrowsAny<Exception>(() => file.Open(notWorkbook));
                File.Open(notWorkbook, FileMode.Open, FileAccess.ReadWrite, FileShare.None).Dispose();
            }
        }

        [Fact]
        public void MainWindowShowsSheetsAndCsvPreviewOfLoadedSchema()
        {
            string workbook = TestWorkbook.Write("Sales", ws =>
            {
                ws.Cells["B2"].Value = "Q1"; ws.Cells["C2"].Value = "Q2";
                ws.Cells["A3"].Value = "North"; ws.Cells["B3"].Value = 7; ws.Cells["C3"].Value = 8;
                // The second sheet is added to the same workbook, so WorksheetNames must list both
                // sheets in workbook order.
                ws.Workbook.Worksheets.Add("Notes");
            });
            var schema = SalesSchema();
            // Shrinking the fact to B3:C3 matches the two numbers written above, while the region
            // and quarter areas keep their full size.
            schema.DataSettings.GetFact().EndRow = 3;
            schema.DataSettings.GetFact().EndColumn = 3;
            string schemaFile = Path.GetTempFileName();
            Assert.True(SchemaHelper.SaveSchema(schema, schemaFile));

            using (var form = new MainForm())
            {
                Assert.True(form.OpenExcelFile(workbook));
                Assert.Equal(new[] { "Sales", "Notes" }, form.WorksheetNames);
                Assert.True(form.OpenSchema(schemaFile));

                var csv = TestWorkbook.Find<CSVSettingsEditorControl>(form);
                string preview = TestWorkbook.Find<PreviewControlBase>(csv).Text;
                // In the form's preview, fields are joined by tabs, and the fact column, named
                // fact title, underscore, value title, comes first.
                Assert.StartsWith("Sales_amount\tRegion\tQuarter", preview);
                Assert.Contains("7\tNorth\tQ1", preview);
                // A new GlobalSettings object reports the workbook, so OpenExcelFile stored the
                // path outside the form itself.
                Assert.Equal(workbook, new GlobalSettings().RecentExcelFile);
            }
        }
    }
}
