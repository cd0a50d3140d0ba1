/*
 * A dialog that renames one Value: Save rejects a blank name, writes the text into the Value
 * passed to the constructor and closes with OK, so the caller reads the result from Value.
 */
using System;
using System.Windows.Forms;
using ExcelDataDigger.Schemas;

namespace ExcelDataDigger.DataSettingsEditor.Editors
{
    public partial class EditFactValueForm : Form
    {
		public Value Value { get; set; }
		private ISchemaChecker SchemaChecker;

        public EditFactValueForm(Value v, ISchemaChecker schemaChecker)
        {
            InitializeComponent();

			this.Value = v;
			tbValueName.Text = Value.Title;
			this.SchemaChecker = schemaChecker;
        }

		private void btnCancel_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}

		private void btnSave_Click(object sender, EventArgs e)
		{
			if (string.IsNullOrWhiteSpace(tbValueName.Text))
			{
				MessageBox.Show(this, "Value name is required");
				return;
			}

			Value.Title = tbValueName.Text;

			DialogResult = DialogResult.OK;
			Close();
		}
    }
}
