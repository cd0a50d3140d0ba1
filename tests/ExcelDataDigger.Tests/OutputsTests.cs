using System.IO;
using System.Linq;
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
            foreach (string title in valueTitles.DefaultIfEmpty("value"))
                fact.Values.Add(new Value { Title = title });
            settings.SetFact(fact);
            settings.AddDimension(new Dimension { Title = "Region", StartRow = 3, StartColumn = 1, EndRow = 5, EndColumn = 1 });
            settings.AddDimension(new Dimension { Title = "Quarter", StartRow = 2, StartColumn = 2, EndRow = 2, EndColumn = 4 });
            return settings;
        }

        static readonly string[] SalesRecords =
        {
            "32 R1 Q1", "33 R1 Q2", "34 R1 Q3", "42 R2 Q1", "43 R2 Q2", "44 R2 Q3", "52 R3 Q1", "53 R3 Q2", "54 R3 Q3"
        };

        [Fact]
        public void CsvListsEveryFactCellWithItsDimensions()
        {
            var ws = TestWorkbook.Open(TestWorkbook.Sales());
            var csv = new CSVSettings { Separator = " " };

            string[] lines = new CSVOutput(ws, SalesSettings(), csv).Preview().TrimEnd().Split('\n').Select(l => l.TrimEnd('\r')).ToArray();

            Assert.Equal(new[] { "Sales_value Region Quarter" }.Concat(SalesRecords), lines);

            csv.NeedHeader = false;
            csv.FactIsFirst = false;
            Assert.StartsWith("R1 Q1 32", new CSVOutput(ws, SalesSettings(), csv).Preview());
        }

        [Fact]
        public void JsonAndXmlListEveryFactCellWithItsDimensions()
        {
            var ws = TestWorkbook.Open(TestWorkbook.Sales());

            string json = new JSONOutput(ws, SalesSettings(), new JSONSettings()).Preview();
            Assert.Equal(9, json.Split('{').Length - 1);
            Assert.Contains("{\"Sales_value\":32,\"Region\":\"R1\",\"Quarter\":\"Q1\"}", json);
            Assert.Contains("{\"Sales_value\":54,\"Region\":\"R3\",\"Quarter\":\"Q3\"}", json);

            var facts = XDocument.Parse(new XMLOutput(ws, SalesSettings(), new XMLSettings()).Preview()).Root.Elements("fact");
            Assert.Equal(SalesRecords, facts.Select(f => string.Join(" ", f.Element("Sales_value").Value, f.Element("Region").Value, f.Element("Quarter").Value)));
        }

        [Fact]
        public void SeveralValuesStepOverTheirCells()
        {
            var ws = TestWorkbook.Open(TestWorkbook.Sales());
            var csv = new CSVSettings { Separator = " ", NeedHeader = false };

            var horizontal = SalesSettings("a", "b");
            var fact = horizontal.GetFact();
            fact.ValuesDirection = ValuesDirection.Horizontal;
            fact.EndRow = 3;
            fact.EndColumn = 3;
            Assert.Equal("32 33 R1 Q1", new CSVOutput(ws, horizontal, csv).Preview().Trim());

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
            settings.AddDimension(new Dimension { Title = "Country", StartRow = 1, StartColumn = 1, EndRow = 1, EndColumn = 1, DimensionType = DimensionType.ConstantByCell });
            settings.AddDimension(new Dimension { Title = "Unit", StartRow = 1, StartColumn = 1, EndRow = 1, EndColumn = 1, DimensionType = DimensionType.UserDefinedConstant, Value = "kg" });
            settings.AddDimension(new Dimension { Title = "Sheet", StartRow = 1, StartColumn = 1, EndRow = 1, EndColumn = 1, DimensionType = DimensionType.ConstantByWorksheetName });

            string preview = new CSVOutput(ws, settings, new CSVSettings { Separator = "," }).Preview();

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
            var fact = new Fact { Title = "Sales", StartRow = 3, StartColumn = 2, EndRow = 3, EndColumn = 3 };
            fact.Values.Add(new Value { Title = "value" });
            settings.SetFact(fact);
            settings.AddDimension(new Dimension { Title = "Quarter", StartRow = 2, StartColumn = 2, EndRow = 2, EndColumn = 3 });
            settings.AddDimension(new Dimension { Title = "Country", StartRow = 1, StartColumn = 1, EndRow = 1, EndColumn = 1, DimensionType = DimensionType.ConstantByCell });

            string preview = new CSVOutput(ws, settings, new CSVSettings { Separator = "," }).Preview();

            Assert.Equal(new[] { "Sales_value,Quarter,Country", "1,Q1,", ",," }, preview.TrimEnd().Split('\n').Select(l => l.TrimEnd('\r')));
        }

        [Fact]
        public void ExportToFileWritesMoreThanThePreview()
        {
            var ws = TestWorkbook.Open(TestWorkbook.Write("Big", sheet =>
            {
                for (int r = 1; r <= 60; r++) sheet.Cells[r, 1].Value = r;
            }));
            var settings = new DataSettings();
            var fact = new Fact { Title = "n", StartRow = 1, StartColumn = 1, EndRow = 60, EndColumn = 1 };
            fact.Values.Add(new Value { Title = "value" });
            settings.SetFact(fact);
            string path = Path.GetTempFileName();

            Assert.True(new CSVOutput(ws, settings, new CSVSettings()).ExportToFile(path));

            Assert.Equal(new[] { "n_value" }.Concat(Enumerable.Range(1, 60).Select(i => i.ToString())), File.ReadAllLines(path));
        }
    }
}
