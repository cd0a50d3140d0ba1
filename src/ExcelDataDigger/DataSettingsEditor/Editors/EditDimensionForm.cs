/*
 * Edits a dimension's title, cell range, type and value in a dialog. The controls are filled from
 * the given dimension. Ok runs three checks in order: required fields, title uniqueness when the
 * title changed, and a parsable address. Only when all three pass does it build a new Dimension
 * and close. Dimension stays null unless Ok succeeds, so callers read it only after an OK result.
 */
using System;
using System.Windows.Forms;
using ExcelDataDigger.Schemas;
using OfficeOpenXml;

namespace ExcelDataDigger.DataSettingsEditor.Editors
{
    public partial class EditDimensionForm : Form
    {
		/// <summary>
		/// The result of the dialog, separate from the dimension passed in.
		/// </summary>
		public Dimension Dimension { get; private set; }
		protected Dimension CurrentDimension { get; set; }
		/// <summary>
		/// Used only to test whether a changed title is already taken.
		/// </summary>
		private ISchemaChecker SchemaChecker;

        /// <summary>
        /// Only reads dimension to fill the controls; the result is built as a new Dimension in
        /// btnOk_Click.
        /// </summary>
        public EditDimensionForm(Dimension dimension, ISchemaChecker schemaChecker)
        {
			InitializeComponent();

			this.CurrentDimension = dimension;
			this.SchemaChecker = schemaChecker;

			tbTitle.Text = CurrentDimension.Title;

			// A dimension without an address leaves both cell boxes empty, which CheckComplete
			// then rejects until they are filled.
			if (CurrentDimension.HasAddress())
			{
				// Row and column become an A1-style reference, for example row 2, column 3 gives
				// "C2".
				tbLeftTopCell.Text = ExcelCellBase.GetAddress(CurrentDimension.StartRow, CurrentDimension.StartColumn);
				tbRightBottomCell.Text = ExcelCellBase.GetAddress(CurrentDimension.EndRow, CurrentDimension.EndColumn);
			}
			else
			{
				tbLeftTopCell.Text = "";
				tbRightBottomCell.Text = "";
			}

			// The list holds every DimensionType value, so the current type can always be
			// selected.
			foreach (DimensionType dimensionType in Enum.GetValues(typeof(DimensionType)))
				cbDimensionType.Items.Add(dimensionType);
			cbDimensionType.SelectedItem = CurrentDimension.DimensionType;
			tbValue.Text = CurrentDimension.Value;
        }

		private void btnCancel_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}

		/// <summary>
		/// Collects every missing field into one message, so an empty title and an empty left top
		/// cell produce a single box with two lines.
		/// </summary>
		protected bool CheckComplete()
		{
			var result = new System.Text.StringBuilder();
			var res = true;

			if (string.IsNullOrWhiteSpace(tbTitle.Text))
			{
				result.AppendLine("Title is required");
				res = false;
			}

			if (string.IsNullOrWhiteSpace(tbLeftTopCell.Text))
			{
				result.AppendLine("Left Top Cell is required");
				res = false;
			}

			if (string.IsNullOrWhiteSpace(tbRightBottomCell.Text))
			{
				result.AppendLine("Right Bottom is required");
				res = false;
			}

			if (!res)
				MessageBox.Show(this, result.ToString());

			return res;
		}

		private void btnOk_Click(object sender, EventArgs e)
		{
			if (!CheckComplete())
			{
				return;
			}

			// Only a changed title is checked against the other areas, as in the fact editor.
			if (string.Compare(CurrentDimension.Title, tbTitle.Text) != 0)
			{
				// An unchanged title skips this check, so the dimension is not rejected for
				// clashing with its own title.
				if (SchemaChecker.CheckDimensionTitleExist(tbTitle.Text))
				{
					MessageBox.Show(this,
						string.Format("The Dimension with title - {0} - already exists. Please use other title for Dimension", tbTitle.Text)
						);

					return;
				}
			}

			// An address that is not valid keeps the dialog open.
			ExcelAddress addr;
			try
			{
				// The two boxes are joined into one range, for example "B2" and "D10" give
				// "B2:D10".
				addr = new ExcelAddress(tbLeftTopCell.Text + @":" + tbRightBottomCell.Text);
			}
			catch (Exception exc)
			{
				MessageBox.Show(this, exc.Message);
				return;
			}

			// The result is set before the new Dimension is filled, and Close runs last, after
			// every field is assigned.
			DialogResult = DialogResult.OK;
			Dimension = new Dimension();

			Dimension.Title = tbTitle.Text;
			// For "B2:D10" this stores start row 2, column 2 and end row 10, column 4.
			Dimension.StartColumn = addr.Start.Column;
			Dimension.StartRow = addr.Start.Row;
			Dimension.EndColumn = addr.End.Column;
			Dimension.EndRow = addr.End.Row;
			Dimension.DimensionType = (DimensionType)cbDimensionType.SelectedItem;
			Dimension.Value = tbValue.Text;

			Close();
		}
	}
}
