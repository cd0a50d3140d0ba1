using ExcelDataDigger.Database.UI;
using ExcelDataDigger.DataSettingsEditor;
using ExcelDataDigger.DataSettingsEditor.Editors;
using ExcelDataDigger.Schemas;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ExcelDataDigger.Tests
{
    public class EditorFormsTests
    {
        [Fact]
        public void EditDimensionFormBuildsConstantDimensionFromFields()
        {
            var settings = new DataSettings();
            using (var form = new EditDimensionForm(new Dimension { Title = "New dimension" }, new SchemaChecker(settings)))
            {
                TestWorkbook.Find<TextBox>(form, "tbTitle").Text = "Country";
                TestWorkbook.Find<TextBox>(form, "tbLeftTopCell").Text = "A1";
                TestWorkbook.Find<TextBox>(form, "tbRightBottomCell").Text = "A1";
                TestWorkbook.Find<ComboBox>(form, "cbDimensionType").SelectedItem = DimensionType.UserDefinedConstant;
                TestWorkbook.Find<TextBox>(form, "tbValue").Text = "Norway";

                TestWorkbook.Click(form, "btnOk");

                Assert.Equal(DialogResult.OK, form.DialogResult);
                Dimension d = form.Dimension;
                Assert.Equal("Country", d.Title);
                Assert.Equal(DimensionType.UserDefinedConstant, d.DimensionType);
                Assert.Equal("Norway", d.Value);
                Assert.Equal(new[] { 1, 1, 1, 1 }, new[] { d.StartRow, d.StartColumn, d.EndRow, d.EndColumn });
            }
        }

        [Fact]
        public void EditFactValueFormStaysOpenWithoutName()
        {
            using (var form = new EditFactValueForm(new Value { Title = "" }, new SchemaChecker(new DataSettings())))
            using (var clicker = new Timer { Interval = 100 })
            using (var closer = new Timer { Interval = 100 })
            {
                // Clicks Save on the dialog, then Cancel, which ends the dialog with Cancel only if
                // Save left it open. The other timer closes the modal message box that Save raises.
                int clicks = 0;
                clicker.Tick += (sender, e) => TestWorkbook.Find<Button>(form, clicks++ == 0 ? "btnSave" : "btnCancel").PerformClick();
                closer.Tick += (sender, e) =>
                {
                    foreach (Form message in Application.OpenForms.Cast<Form>().Where(f => f.Owner == form).ToList())
                        message.Close();
                };
                clicker.Start();
                closer.Start();

                Assert.Equal(DialogResult.Cancel, form.ShowDialog());
            }
        }

        [Fact]
        public void NewTableFormTypesColumnsByFirstRecord()
        {
            var ws = TestWorkbook.Open(TestWorkbook.Sales());
            var settings = new DataSettings();
            var fact = new Fact { Title = "Sales", StartRow = 3, StartColumn = 2, EndRow = 5, EndColumn = 4 };
            fact.Values.Add(new Value { Title = "value" });
            settings.SetFact(fact);
            settings.AddDimension(new Dimension { Title = "Region name", StartRow = 3, StartColumn = 1, EndRow = 5, EndColumn = 1 });

            using (var form = new NewTableForm(ws, settings))
            {
                TestWorkbook.Find<TextBox>(form, "tbTableName").Text = "sales";
                TestWorkbook.Click(form, "btnOk");

                Assert.Equal(DialogResult.OK, form.DialogResult);
                Assert.Equal("create table sales(Sales double precision,\"Region name\" varchar(255))", form.SQL);
            }
        }
    }
}
