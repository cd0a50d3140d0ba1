/*
 * UI tests of the schema editor dialogs and controls, run without a user. They fill controls found
 * by name, press buttons, and close the windows that validation raises. TestWorkbook.Answering
 * does this for an action and a handler of the window it opens; timers do it where the dialog
 * under test is itself modal. The tests check three things: a bad cell address or an empty name
 * keeps a dialog open with no result; accepted fields come back as a Dimension, a Fact or SQL
 * text; and the data editor follows the sheet it was last set to.
 */
using ExcelDataDigger.Database.UI;
using ExcelDataDigger.DataSettingsEditor;
using ExcelDataDigger.DataSettingsEditor.Editors;
using ExcelDataDigger.Schemas;
using System;
using System.Linq;
using System.Reflection;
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
            // The given title is replaced through tbTitle before OK.
            using (var form = new EditDimensionForm(new Dimension { Title = "New dimension" }, new SchemaChecker(settings)))
            {
                TestWorkbook.Find<TextBox>(form, "tbTitle").Text = "Country";
                // "1A" puts the row before the column and is refused below; "A1" is entered later.
                TestWorkbook.Find<TextBox>(form, "tbLeftTopCell").Text = "1A";
                TestWorkbook.Find<TextBox>(form, "tbRightBottomCell").Text = "A1";
                TestWorkbook.Find<ComboBox>(form, "cbDimensionType").SelectedItem = DimensionType.UserDefinedConstant;
                TestWorkbook.Find<TextBox>(form, "tbValue").Text = "Norway";

                // An address that is not valid gives a message and keeps the dialog open.
                TestWorkbook.Answering(() => TestWorkbook.Click(form, "btnOk"), message => message.Close());
                // Dimension stays null until OK succeeds.
                Assert.Null(form.Dimension);
                Assert.True(form.Visible);

                TestWorkbook.Find<TextBox>(form, "tbLeftTopCell").Text = "A1";
                TestWorkbook.Click(form, "btnOk");

                Assert.Equal(DialogResult.OK, form.DialogResult);
                Dimension d = form.Dimension;
                Assert.Equal("Country", d.Title);
                Assert.Equal(DimensionType.UserDefinedConstant, d.DimensionType);
                Assert.Equal("Norway", d.Value);
                // A1 to A1 is row 1, column 1 for both corners.
                Assert.Equal(new[] { 1, 1, 1, 1 }, new[] { d.StartRow, d.StartColumn, d.EndRow, d.EndColumn });
            }
        }

        [Fact]
        public void EditFactValueFormStaysOpenWithoutName()
        {
            // An empty title must make Save refuse and raise a message.
            using (var form = new EditFactValueForm(new Value { Title = "" }, new SchemaChecker(new DataSettings())))
            using (var clicker = new Timer { Interval = 100 })
            using (var closer = new Timer { Interval = 100 })
            {
                // Clicks Save on the dialog, then Cancel, which ends the dialog with Cancel only if
                // Save left it open. The other timer closes the modal message box that Save raises.
                int clicks = 0;
                // Windows Forms timers tick on the message loop, so they run inside ShowDialog.
                // The first tick presses Save and every later tick presses Cancel.
                clicker.Tick += (sender, e) => TestWorkbook.Find<Button>(form, clicks++ == 0 ? "btnSave" : "btnCancel").PerformClick();
                closer.Tick += (sender, e) =>
                {
                    // Only windows owned by the dialog are closed, so the dialog itself stays open
                    // until Cancel.
                    foreach (Form message in Application.OpenForms.Cast<Form>().Where(f => f.Owner == form).ToList())
                        message.Close();
                };
                clicker.Start();
                closer.Start();

                // Cancel shows that Save did not end the dialog with OK.
                Assert.Equal(DialogResult.Cancel, form.ShowDialog());
            }
        }

        [Fact]
        public void EditFactFormRenamesValuesOnlyOnOk()
        {
            var fact = new Fact { Title = "Sales", StartRow = 3, StartColumn = 2, EndRow = 5, EndColumn = 4 };
            fact.Values.Add(new Value { Title = "a" });
            fact.Values.Add(new Value { Title = "b" });
            // The handler is private and is reached through reflection. Below it is invoked with
            // the list as sender and null event args.
            var doubleClick = typeof(EditFactForm).GetMethod("lstValuesNames_MouseDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance);
            using (var form = new EditFactForm(fact, new SchemaChecker(new DataSettings())))
            {
                form.Show();
                var list = TestWorkbook.Find<ListView>(form, "lstValuesNames");
                // Double-clicks the value "b" and saves it under the new title; the duplicate
                // message that may follow is closed.
                Action<string> rename = title =>
                {
                    // Item 1 is value "b".
                    list.Items[1].Selected = true;
                    TestWorkbook.Answering(() => doubleClick.Invoke(form, new object[] { list, null }), dialog =>
                    {
                        if (dialog is EditFactValueForm)
                        {
                            TestWorkbook.Find<TextBox>(dialog, "tbValueName").Text = title;
                            TestWorkbook.Find<Button>(dialog, "btnSave").PerformClick();
                        }
                        else
                            dialog.Close();
                    });
                };

                // Renaming "b" to the existing "a" is refused, so the list keeps "a", "b".
                rename("a");
                Assert.Equal(new[] { "a", "b" }, list.Items.Cast<ListViewItem>().Select(i => ((Value)i.Tag).Title));
                rename("c");
                Assert.Equal(new[] { "a", "c" }, list.Items.Cast<ListViewItem>().Select(i => ((Value)i.Tag).Title));
                // The fact passed in is untouched while the list shows "c".
                Assert.Equal(new[] { "a", "b" }, fact.Values.Select(v => v.Title));

                TestWorkbook.Find<TextBox>(form, "tbLeftTopCell").Text = "1A";
                TestWorkbook.Answering(() => TestWorkbook.Click(form, "btnOk"), message => message.Close());
                // Fact stays null while the address is invalid.
                Assert.Null(form.Fact);
                Assert.True(form.Visible);

                // B3 is row 3, column 2, the fact's own start.
                TestWorkbook.Find<TextBox>(form, "tbLeftTopCell").Text = "B3";
                TestWorkbook.Click(form, "btnOk");
                Assert.Equal(DialogResult.OK, form.DialogResult);
                // The result carries the rename made in the dialog.
                Assert.Equal(new[] { "a", "c" }, form.Fact.Values.Select(v => v.Title));
            }
        }

        [Fact]
        public void DataSettingsEditorShowsEachSheetItIsSetTo()
        {
            var settings = new DataSettings();
            using (var editor = new DataSettingsEditorControl())
            {
                editor.Set(TestWorkbook.Open(TestWorkbook.Sales()), settings);
                // The second Set, with a 2 by 2 sheet, must replace everything from the sales
                // sheet.
                editor.Set(TestWorkbook.Open(TestWorkbook.Write("Small", ws => ws.Cells["A1:B2"].Value = 1)), settings);

                var grid = TestWorkbook.Find<DataGridView>(editor, "dataGrid");
                Assert.Equal(new[] { "A", "B" }, grid.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));
                // The grid's placeholder row for new entries is left out of the count.
                Assert.Equal(2, grid.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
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
            // The title has a space, so the SQL must quote it.
            settings.AddDimension(new Dimension { Title = "Region name", StartRow = 3, StartColumn = 1, EndRow = 5, EndColumn = 1 });

            using (var form = new NewTableForm(ws, settings))
            {
                TestWorkbook.Find<TextBox>(form, "tbTableName").Text = "sales";
                TestWorkbook.Click(form, "btnOk");

                Assert.Equal(DialogResult.OK, form.DialogResult);
                // Columns are named by the fact and dimension titles. The numeric first record
                // gives double precision and the text gives varchar(255).
                Assert.Equal("create table sales(Sales double precision,\"Region name\" varchar(255))", form.SQL);
            }
        }
    }
}
