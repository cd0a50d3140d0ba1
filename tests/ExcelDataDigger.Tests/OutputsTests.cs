/*
 * Checks the CSV, JSON and XML writers on worksheets read through XLSFile, where each step over
 * the fact area gives one record with the matching dimension values. SalesSettings and OddWorkbook
 * build the DataSettings that most tests share, and SalesRecords lists the nine records expected
 * from the sales sheet. Each writer takes a worksheet, the DataSettings and its own format
 * settings. Preview returns the text, and ExportToFile writes it to a path and returns false on
 * failure.
 */
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using ExcelDataDigger.CSV;
using ExcelDataDigger.JSON;
using ExcelDataDigger.Schemas;
using ExcelDataDigger.Schemas.Output;
using ExcelDataDigger.XML;
using Xunit;

namespace ExcelDataDigger.Tests
{
    public class OutputsTests
    {
        /// <summary>
        /// The fact B3:D5 of the sales sheet with the regions A3:A5 and the quarters B2:D2.
        /// </summary>
        static DataSettings SalesSettings(params string[] valueTitles)
        {
            var settings = new DataSettings();
            var fact = new Fact { Title = "Sales", StartRow = 3, StartColumn = 2, EndRow = 5, EndColumn = 4, ValuesDirection = ValuesDirection.Vertical };
            // DefaultIfEmpty gives one value titled value when no titles are passed, so
            // SalesSettings() produces the header column Sales_value.
            foreach (string title in valueTitles.DefaultIfEmpty("value"))
                fact.Values.Add(new Value { Title = title });
            settings.SetFact(fact);
            settings.AddDimension(new Dimension { Title = "Region", StartRow = 3, StartColumn = 1, EndRow = 5, EndColumn = 1 });
            settings.AddDimension(new Dimension { Title = "Quarter", StartRow = 2, StartColumn = 2, EndRow = 2, EndColumn = 4 });
            return settings;
        }

        /// <summary>
        /// A fact A2:A5 of texts that are awkward in every format, under a dimension B1 titled as
        /// a number and one C1 titled with brackets and an ampersand.
        /// </summary>
        static string OddWorkbook(out DataSettings settings)
        {
            settings = new DataSettings();
            var fact = new Fact { Title = "Sales", StartRow = 2, StartColumn = 1, EndRow = 5, EndColumn = 1 };
            fact.Values.Add(new Value { Title = "value" });
            settings.SetFact(fact);
            // A ConstantByCell dimension repeats its single cell, here B1 or C1, on every record,
            // and the titles test how keys and element names are formed.
            settings.AddDimension(new Dimension { Title = "2024", StartRow = 1, StartColumn = 2, EndRow = 1, EndColumn = 2, DimensionType = DimensionType.ConstantByCell });
            settings.AddDimension(new Dimension { Title = "Price (A&B)", StartRow = 1, StartColumn = 3, EndRow = 1, EndColumn = 3, DimensionType = DimensionType.ConstantByCell });
            return TestWorkbook.Write("Odd", sheet =>
            {
                sheet.Cells["B1"].Value = "y"; sheet.Cells["C1"].Value = "p";
                sheet.Cells["A2"].Value = "1,000"; sheet.Cells["A3"].Value = "007";
                sheet.Cells["A4"].Value = "say \"hi\""; sheet.Cells["A5"].Value = "x\ny";
            });
        }

        /// <summary>
        /// The column changes fastest, so all three quarters of R1 come before R2; each number is
        /// row * 10 + column, so B3 gives 3 * 10 + 2 = 32.
        /// </summary>
        static readonly string[] SalesRecords =
        {
            "32 R1 Q1", "33 R1 Q2", "34 R1 Q3", "42 R2 Q1", "43 R2 Q2", "44 R2 Q3", "52 R3 Q1", "53 R3 Q2", "54 R3 Q3"
        };

        [Fact]
        public void CsvListsEveryFactCellWithItsDimensions()
        {
            var ws = TestWorkbook.Open(TestWorkbook.Sales());
            var csv = new CSVSettings { Separator = " " };

            // Preview may end lines with \r\n, so the text is trimmed, split on \n and stripped of
            // \r before it is compared.
            string[] lines = new CSVOutput(ws, SalesSettings(), csv).Preview().TrimEnd().Split('\n').Select(l => l.TrimEnd('\r')).ToArray();

            // The header joins the fact title and value title with an underscore, then lists the
            // dimensions in the order they were added.
            Assert.Equal(new[] { "Sales_value Region Quarter" }.Concat(SalesRecords), lines);

            // With no header and FactIsFirst off, the dimension values come first and the fact
            // value ends the record.
            csv.NeedHeader = false;
            csv.FactIsFirst = false;
            Assert.StartsWith("R1 Q1 32", new CSVOutput(ws, SalesSettings(), csv).Preview());

            // A value holding the separator, the quote sign or a line break is quoted, with the
            // quote sign doubled.
            DataSettings odd;
            var oddSheet = TestWorkbook.Open(OddWorkbook(out odd));
            // The expected text ends with a newline after the last record, 007 keeps its leading
            // zeros without quotes, and the break in x\ny stays a bare \n inside the quotes.
            Assert.Equal(string.Join(System.Environment.NewLine, "Sales_value,2024,Price (A&B)", "\"1,000\",y,p", "007,y,p", "\"say \"\"hi\"\"\",y,p", "\"x\ny\",y,p", ""),
                new CSVOutput(oddSheet, odd, new CSVSettings { Separator = "," }).Preview());
        }

        [Fact]
        public void JsonAndXmlListEveryFactCellWithItsDimensions()
        {
            var ws = TestWorkbook.Open(TestWorkbook.Sales());

            string json = new JSONOutput(ws, SalesSettings(), new JSONSettings()).Preview();
            // Counting opening braces gives exactly nine, one per record, so nothing around the
            // records adds a brace.
            Assert.Equal(9, json.Split('{').Length - 1);
            Assert.Contains("{\"Sales_value\":32,\"Region\":\"R1\",\"Quarter\":\"Q1\"}", json);
            Assert.Contains("{\"Sales_value\":54,\"Region\":\"R3\",\"Quarter\":\"Q3\"}", json);

            // The XML holds one fact element per record under the root, with one child element per
            // header title.
            var facts = XDocument.Parse(new XMLOutput(ws, SalesSettings(), new XMLSettings()).Preview()).Root.Elements("fact");
            Assert.Equal(SalesRecords, facts.Select(f => string.Join(" ", f.Element("Sales_value").Value, f.Element("Region").Value, f.Element("Quarter").Value)));

            // Only JSON numbers go bare, keys are always strings, and titles become valid names.
            DataSettings odd;
            var oddSheet = TestWorkbook.Open(OddWorkbook(out odd));
            string oddJson = new JSONOutput(oddSheet, odd, new JSONSettings()).Preview();
            // 1,000 is not a valid JSON number, so it stays quoted.
            Assert.Contains("{\"Sales_value\":\"1,000\",\"2024\":\"y\",\"Price (A&B)\":\"p\"}", oddJson);
            // JSON forbids leading zeros in numbers, so 007 is written as a string.
            Assert.Contains("{\"Sales_value\":\"007\",", oddJson);
            var oddFact = XDocument.Parse(new XMLOutput(oddSheet, odd, new XMLSettings()).Preview()).Root.Elements("fact").First();
            // DecodeName reverses the _xHHHH_ escapes that a leading digit, brackets and an
            // ampersand need in an XML name, but the space comes back as an underscore, so it was
            // replaced rather than escaped.
            Assert.Equal(new[] { "Sales_value", "2024", "Price_(A&B)" }, oddFact.Elements().Select(e => XmlConvert.DecodeName(e.Name.LocalName)));
        }

        [Fact]
        public void SeveralValuesStepOverTheirCells()
        {
            var ws = TestWorkbook.Open(TestWorkbook.Sales());
            var csv = new CSVSettings { Separator = " ", NeedHeader = false };

            // Horizontally, each record takes two cells along the row, a from B3 and b from C3,
            // with dimensions from the first cell, so the fact B3:C3 gives one record.
            var horizontal = SalesSettings("a", "b");
            var fact = horizontal.GetFact();
            fact.ValuesDirection = ValuesDirection.Horizontal;
            fact.EndRow = 3;
            fact.EndColumn = 3;
            Assert.Equal("32 33 R1 Q1", new CSVOutput(ws, horizontal, csv).Preview().Trim());

            // Vertically, the two cells are stacked, a from B3 and b from B4, so the fact B3:B4
            // again gives one record with R1 and Q1.
            var vertical = SalesSettings("a", "b");
            vertical.GetFact().EndColumn = 2;
            vertical.GetFact().EndRow = 4;
            Assert.Equal("32 42 R1 Q1", new CSVOutput(ws, vertical, csv).Preview().Trim());
        }

        [Fact]
        public void ConstantDimensionsAppearInEveryRecord()
        {
            var ws = TestWorkbook.Open(TestWorkbook.Write("Sales", sheet =>
            {
                sheet.Cells["A1"].Value = "Norway";
                sheet.Cells["B3"].Value = 1; sheet.Cells["C3"].Value = 2; sheet.Cells["B4"].Value = 3;
                sheet.Cells["C4"].Value = 4;
            }));
            var settings = new DataSettings();
            var fact = new Fact { Title = "Sales", StartRow = 3, StartColumn = 2, EndRow = 4, EndColumn = 3 };
            fact.Values.Add(new Value { Title = "value" });
            settings.SetFact(fact);
            // All three dimensions point at A1, but only ConstantByCell reads that cell;
            // UserDefinedConstant repeats its Value, and ConstantByWorksheetName repeats the sheet
            // name Sales.
            settings.AddDimension(new Dimension { Title = "Country", StartRow = 1, StartColumn = 1, EndRow = 1, EndColumn = 1, DimensionType = DimensionType.ConstantByCell });
            settings.AddDimension(new Dimension { Title = "Unit", StartRow = 1, StartColumn = 1, EndRow = 1, EndColumn = 1, DimensionType = DimensionType.UserDefinedConstant, Value = "kg" });
            settings.AddDimension(new Dimension { Title = "Sheet", StartRow = 1, StartColumn = 1, EndRow = 1, EndColumn = 1, DimensionType = DimensionType.ConstantByWorksheetName });

            string preview = new CSVOutput(ws, settings, new CSVSettings { Separator = "," }).Preview();

            // The four fact cells give four records read row by row: B3, C3, B4, C4.
            Assert.Equal(new[] { "Sales_value,Country,Unit,Sheet", "1,Norway,kg,Sales", "2,Norway,kg,Sales", "3,Norway,kg,Sales", "4,Norway,kg,Sales" },
                preview.TrimEnd().Split('\n').Select(l => l.TrimEnd('\r')));
        }

        [Fact]
        public void EmptyCellsGiveEmptyValues()
        {
            var ws = TestWorkbook.Open(TestWorkbook.Write("Sales", sheet =>
            {
                sheet.Cells["B2"].Value = "Q1";
                sheet.Cells["B3"].Value = 1;
            }));
            var settings = new DataSettings();
            // C3, C2 and A1 are left empty, so the second record is empty in every field but is
            // still written.
            var fact = new Fact { Title = "Sales", StartRow = 3, StartColumn = 2, EndRow = 3, EndColumn = 3 };
            fact.Values.Add(new Value { Title = "value" });
            settings.SetFact(fact);
            settings.AddDimension(new Dimension { Title = "Quarter", StartRow = 2, StartColumn = 2, EndRow = 2, EndColumn = 3 });
            settings.AddDimension(new Dimension { Title = "Country", StartRow = 1, StartColumn = 1, EndRow = 1, EndColumn = 1, DimensionType = DimensionType.ConstantByCell });

            string preview = new CSVOutput(ws, settings, new CSVSettings { Separator = "," }).Preview();

            // The first record's trailing comma stands for the empty Country.
            Assert.Equal(new[] { "Sales_value,Quarter,Country", "1,Q1,", ",," }, preview.TrimEnd().Split('\n').Select(l => l.TrimEnd('\r')));
        }

        [Fact]
        public void ExportToFileWritesMoreThanThePreview()
        {
            var ws = TestWorkbook.Open(TestWorkbook.Write("Big", sheet =>
            {
                // Sixty numbers go down column A, one record each.
                for (int r = 1; r <= 60; r++) sheet.Cells[r, 1].Value = r;
            }));
            var settings = new DataSettings();
            var fact = new Fact { Title = "n", StartRow = 1, StartColumn = 1, EndRow = 60, EndColumn = 1 };
            fact.Values.Add(new Value { Title = "value" });
            settings.SetFact(fact);
            string path = Path.GetTempFileName();

            // Default CSVSettings write a header, and with a single column each line is just the
            // number.
            Assert.True(new CSVOutput(ws, settings, new CSVSettings()).ExportToFile(path));

            // File.ReadAllLines drops the final newline, so the header and all 60 numbers must
            // match exactly.
            Assert.Equal(new[] { "n_value" }.Concat(Enumerable.Range(1, 60).Select(i => i.ToString())), File.ReadAllLines(path));

            // A path that cannot be written gives false rather than an exception.
            Assert.False(new CSVOutput(ws, settings, new CSVSettings()).ExportToFile(Path.GetTempPath()));
        }
    }
}
