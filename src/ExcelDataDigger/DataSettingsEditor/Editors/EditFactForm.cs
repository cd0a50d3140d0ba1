/*
 * A dialog for editing one fact: it loads a fact's title, cell range, value direction and value
 * titles into controls, and each list row keeps its Value object in Tag. On OK it checks required
 * fields, checks title uniqueness through the schema checker, parses the two cells into a range
 * and builds a new Fact from the controls, exposed through Fact. Value rows are added or renamed
 * through EditFactValueForm, with duplicate titles rejected.
 */
using System;
using System.Windows.Forms;
using System.Text;
using ExcelDataDigger.Schemas;
using OfficeOpenXml;

namespace ExcelDataDigger.DataSettingsEditor.Editors
{
    public partial class EditFactForm : Form
    {
		/// <summary>
		/// Set only in btnOk_Click after every check passes, so it stays null when the dialog is
		/// cancelled.
		/// </summary>
		public Fact Fact { get; private set; }
		/// <summary>
		/// The fact passed in; used to fill the controls and to compare the title on OK.
		/// </summary>
		protected Fact CurrentFact { get;  set;}
		private ISchemaChecker SchemaChecker;


		/// <summary>
		/// Returns the Value in the Tag of the first selected row, or null when the list is empty
		/// or nothing is selected; MultiSelect is off, so at most one row is selected.
		/// </summary>
		public Value SelectedItem
		{
			get
			{
				if (lstValuesNames.Items.Count <= 0)
					return null;

				if (lstValuesNames.SelectedItems.Count <= 0)
					return null;

				return (Value)lstValuesNames.SelectedItems[0].Tag;
			}
		}

		/// <summary>
		/// Index of the selected row, or -1 when nothing is selected.
		/// </summary>
		protected int SelectedItemIndex
		{
			get
			{
				if (lstValuesNames.SelectedItems.Count <= 0)
					return -1;

				return lstValuesNames.SelectedItems[0].Index;
			}
		}

        public EditFactForm(Fact fact, ISchemaChecker schemaChecker)
        {
			InitializeComponent();

			this.CurrentFact = fact;
			this.SchemaChecker = schemaChecker;

			tbTitle.Text = CurrentFact.Title;

			if (CurrentFact.HasAddress())
			{
				// GetAddress turns a row and column into A1 form, e.g. row 2, column 3 gives "C2".
				tbLeftTopCell.Text = ExcelCellBase.GetAddress(CurrentFact.StartRow, CurrentFact.StartColumn);
				tbRightBottomCell.Text = ExcelCellBase.GetAddress(CurrentFact.EndRow, CurrentFact.EndColumn);
			}
			else
			{
				tbLeftTopCell.Text = "";
				tbRightBottomCell.Text = "";
			}

			rbValuesDirectionHorizontal.Checked = CurrentFact.ValuesDirection == ValuesDirection.Horizontal;
			rbValuesDirectionVertical.Checked = CurrentFact.ValuesDirection == ValuesDirection.Vertical;

			// A fact with no values gets one row titled "value", so the list starts non-empty and
			// passes CheckComplete's count rule.
			if (CurrentFact.ValuesCount < 1)
			{
				Value v = new Value() { Title = "value" };
				AddItemToList(v);
			}
			else
			{
				foreach (var v in CurrentFact.Values)
					AddItemToList(v);
			}
        }

		private void EditFactForm_Load(object sender, EventArgs e)
		{
			EnableOrDisableButtons();
		}

		/// <summary>
		/// Delete is enabled only with more than one row, so the button cannot remove the last
		/// value.
		/// </summary>
		protected void EnableOrDisableButtons()
		{
			btnValueDelete.Enabled = lstValuesNames.Items != null && lstValuesNames.Items.Count > 1;
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}

		/// <summary>
		/// Collects every missing-field message into one box instead of stopping at the first, and
		/// returns false if any was found.
		/// </summary>
		protected bool CheckComplete()
		{
			var result = new StringBuilder();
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

			if (lstValuesNames.Items.Count < 1)
			{
				result.AppendLine("At least one value should be defined");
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

			// Uniqueness is checked only when the title changed, so saving a fact under its own
			// title is not rejected; the comparison is case-sensitive, so a change of case alone
			// also runs the check.
			if (string.Compare(CurrentFact.Title, tbTitle.Text) != 0)
			{
				if (SchemaChecker.CheckFactTitleExist(tbTitle.Text))
				{
					MessageBox.Show(this,
						string.Format("The Fact with title - {0} - already exists. Please use other title for Fact", tbTitle.Text)
						);

					return;
				}
			}

			// Joins both cells into one range, e.g. "B2" and "D5" give start row 2, column 2 and
			// end row 5, column 4. An address that is not valid keeps the dialog open.
			ExcelAddress addr;
			try
			{
				addr = new ExcelAddress(tbLeftTopCell.Text + @":" + tbRightBottomCell.Text);
			}
			catch (Exception exc)
			{
				MessageBox.Show(this, exc.Message);
				return;
			}

			// The new fact is built from the controls, not from CurrentFact.
			DialogResult = DialogResult.OK;
            Fact = new Fact();
            

			Fact.Title = tbTitle.Text;
			Fact.StartColumn = addr.Start.Column;
			Fact.StartRow = addr.Start.Row;
			Fact.EndColumn = addr.End.Column;
			Fact.EndRow = addr.End.Row;
			Fact.ValuesDirection = rbValuesDirectionHorizontal.Checked ? ValuesDirection.Horizontal : ValuesDirection.Vertical;

			// Values are added in list row order.
			foreach (ListViewItem item in lstValuesNames.Items)
			{
				Fact.Values.Add((Value)(item.Tag));
			}

			Close();
		}

		/// <summary>
		/// With isNew true, the edited value is appended and selected only if the value dialog
		/// returns OK.
		/// </summary>
		private void btnValueAdd_Click(object sender, EventArgs e)
		{
			Value v = new Value();
			OnEditItem(v, true);
			EnableOrDisableButtons();
		}

		private void btnValueDelete_Click(object sender, EventArgs e)
		{
			var selItemIndex = SelectedItemIndex;
			if (selItemIndex >= 0)
				lstValuesNames.Items.RemoveAt(selItemIndex);
			EnableOrDisableButtons();
		}




		private void rbSingleValue_CheckedChanged(object sender, EventArgs e)
		{
			EnableOrDisableButtons();
		}

		private void rbMultipleValues_CheckedChanged(object sender, EventArgs e)
		{
			EnableOrDisableButtons();
		}


		/// <summary>
		/// Row text is the title and Tag holds the Value; an index of 0 or more inserts at that
		/// position, otherwise the row is appended. With setActive, the list gets focus and the new
		/// row is selected.
		/// </summary>
		protected void AddItemToList(Value v, bool setActive = false, int index = -1)
		{
			var lvi = new ListViewItem()
			{
				Text = v.Title,
				Tag = v
			};

			if (index >= 0)
			{
				lstValuesNames.Items.Insert(index, lvi);
			}
			else
				lstValuesNames.Items.Add(lvi);

			if (setActive)
			{
				lstValuesNames.Focus();
				lstValuesNames.Items[lvi.Index].Selected = true;
			}
		}

		/// <summary>
		/// An update removes the selected row and inserts the edited value at the same index, which
		/// keeps row order; it relies on the selection still being the row that was edited.
		/// </summary>
		protected void InsertOrUpdateItem(Value item, bool isNew)
		{
			if (isNew)
			{
				AddItemToList(item, true);
				return;
			}

			var selItemIndex = SelectedItemIndex;
			lstValuesNames.Items.RemoveAt(selItemIndex);
			AddItemToList(item, true, selItemIndex);
		}

		/// <summary>
		/// Returns the value dialog's result, or Cancel when the new title matches another row, in
		/// which case the list is left unchanged.
		/// </summary>
		private DialogResult OnEditItem(Value item, bool isNew)
		{
			// The value form edits a copy, so item and the fact it belongs to stay as they are
			// until the fact dialog's OK builds a new fact.
			using (var editFactValueForm = new EditFactValueForm(new Value() { Title = item.Title }, SchemaChecker))
			{
				var res = editFactValueForm.ShowDialog(this);

				if (res == DialogResult.OK)
				{
					// check new value name for already exist
					foreach (ListViewItem lvi in lstValuesNames.Items)
					{
						// Skips the row holding item itself, whose old title may be kept.
						if (lvi.Tag != item && editFactValueForm.Value.Title == lvi.Text)
						{
							MessageBox.Show(string.Format("Fact's value '{0}' is already exists.", editFactValueForm.Value.Title), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
							return DialogResult.Cancel;
						}                
					}
					InsertOrUpdateItem(editFactValueForm.Value, isNew);
				}
				return res;
			}
		}

		/// <summary>
		/// Double-click opens the selected row for renaming in place.
		/// </summary>
		private void lstValuesNames_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			OnEditItem(SelectedItem, false);
		}


	}
}
