/*
 * Shows an Excel worksheet in a read-only grid next to a list of the data areas (a fact and
 * dimensions) defined on it, and lets the user add, edit and delete those areas. Set, or the
 * two-argument constructor, stores the sheet and the settings, fills the grid from sheet values
 * and cell styles, and rebuilds the list from DataSettings.Areas. ReInit rebuilds only the list.
 * Right-clicking the grid turns the current selection into a one-based range and offers to add it
 * as a fact or dimension, which opens an edit dialog. On OK the settings and the list row are
 * updated together and dataChanged is raised.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using ExcelDataDigger.DataSettingsEditor.Editors;
using ExcelDataDigger.Schemas;
using ExcelDataDigger.Schemas.UI;
using ExcelDataDigger.XLSDataReader;
using OfficeOpenXml;
using OfficeOpenXml.Style;

namespace ExcelDataDigger.DataSettingsEditor
{
	/// <summary>
	/// Holds the sheet and the DataSettings being edited. The parameterless constructor leaves both
	/// null, so Set must run before the buttons, the list or the grid menu are used, since their
	/// handlers read DataSettings and WS.
	/// </summary>
	public class DataSettingsEditorControl : UserControl

	{
		/// <summary>
		/// Raised after an accepted fact or dimension edit or a delete has changed DataSettings.
		/// Set and ReInit do not raise it.
		/// </summary>
		public event EventHandler dataChanged;

		private void OnDataChanged()
		{
			// Copied to a local so a handler removed after the null check cannot leave a null
			// delegate to call.
			EventHandler eventHandler = dataChanged;
			if (eventHandler != null)
			{
				eventHandler(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Read by the grid fill and by the cell-information menu. The grid shows the values as
		/// they were when Set ran.
		/// </summary>
		protected XLSWorksheet WS { get; set; }

		private DataSettings DataSettings { get; set; }

		/// <summary>
		/// Builds the child controls only. The grid and the list stay empty until Set is called.
		/// </summary>
		public DataSettingsEditorControl()
		{
			WS = null;
			DataSettings = null;
			InitializeComponent();
		}

		/// <summary>
		/// Same as the parameterless constructor followed by Set.
		/// </summary>
		public DataSettingsEditorControl(XLSWorksheet ws, DataSettings dataSettings)
		{
			WS = ws;
			DataSettings = dataSettings;
			InitializeComponent();
			InitDataGrid(dataGrid, WS);
			InitControlsBySettings(DataSettings);
		}

		/// <summary>
		/// Replaces both the sheet and the settings and rebuilds the grid and the list from
		/// scratch. Later edits go to this same DataSettings object through its own methods.
		/// </summary>
		public void Set(XLSWorksheet ws, DataSettings dataSettings)
		{
			WS = ws;
			DataSettings = dataSettings;
			InitDataGrid(dataGrid, WS);
			InitControlsBySettings(DataSettings);
		}

		/// <summary>
		/// Rebuilds only the list and leaves the grid as it is. Any list selection is lost because
		/// the items are cleared.
		/// </summary>
		public void ReInit(DataSettings dataSettings)
		{
			DataSettings = dataSettings;
			InitControlsBySettings(DataSettings);
		}

		/// <summary>
		/// Rows are added in Areas order with nothing selected, so list index i matches settings
		/// index i.
		/// </summary>
		private void InitControlsBySettings(DataSettings dataSettings)
		{
			lstDataAreas.Items.Clear();
			foreach (DataArea current in dataSettings.Areas)
			{
				AddItemToList(current, false, -1);
			}
		}

		/// <summary>
		/// Fact rows show a bold "F"; dimensions leave the type column blank. A negative index
		/// appends. setActive focuses the list and selects the new row.
		/// </summary>
		protected void AddItemToList(DataArea dataArea, bool setActive = false, int index = -1)
		{
			ListViewItem listViewItem = new ListViewItem();
			if (dataArea.DataAreaType == DataAreaType.Fact)
			{
				listViewItem.Text = "F";
				listViewItem.Font = new Font(listViewItem.Font, FontStyle.Bold);
			}
			else
			{
				listViewItem.Text = "";
			}
			listViewItem.SubItems.Add(dataArea.Title);
			// The Range column shows the area as an A1-style range. For example, start (2,1) and
			// end (4,3) give "A2:C4".
			string text = ExcelCellBase.GetAddress(dataArea.StartRow, dataArea.StartColumn) + ":" + ExcelCellBase.GetAddress(dataArea.EndRow, dataArea.EndColumn);
			listViewItem.SubItems.Add(text);
			listViewItem.Tag = dataArea;
			if (index >= 0)
			{
				lstDataAreas.Items.Insert(index, listViewItem);
			}
			else
			{
				lstDataAreas.Items.Add(listViewItem);
			}
			if (setActive)
			{
				lstDataAreas.Focus();
				// The list is single-select, so this also clears the previous selection, and
				// SelectedDataAreaIndex then points at the new row.
				lstDataAreas.Items[listViewItem.Index].Selected = true;
			}
		}

		/// <summary>
		/// Columns are built before InitValues adds rows, because each row's cells are created from
		/// the columns present at that time.
		/// </summary>
		private void InitDataGrid(DataGridView dataGrid, XLSWorksheet ws)
		{
			// A sheet shown before is cleared first, so Set can show another sheet.
			dataGrid.Rows.Clear();
			dataGrid.Columns.Clear();
			this.InitColumns(dataGrid, ws);
			this.InitValues(dataGrid, ws);
			dataGrid.Refresh();
		}

		private void InitColumns(DataGridView dataGrid, XLSWorksheet ws)
		{
			// An empty sheet leaves the grid with no columns, and InitValues then adds no rows
			// either.
			if (ws.IsEmpty())
			{
				return;
			}
			// One Graphics object measures text for every column and is disposed after the loop.
			using (Graphics graphics = dataGrid.CreateGraphics())
			{
				// Adds one column for each sheet column from 1 to GetMaxColumn, headed with its
				// letter; 1 gives A and 27 gives AA.
				for (int i = 1; i <= ws.GetMaxColumn(); i++)
				{
					DataGridViewTextBoxColumn dataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
					dataGridViewTextBoxColumn.HeaderText = ExcelCellAddress.GetColumnLetter(i);
					dataGridViewTextBoxColumn.ReadOnly = true;
					dataGridViewTextBoxColumn.Visible = true;
					dataGridViewTextBoxColumn.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
					dataGridViewTextBoxColumn.HeaderCell.Style.Padding = new Padding(5);
					Font font = dataGridViewTextBoxColumn.HeaderCell.Style.Font;
					// Falls back to DefaultFont when the header style has no font of its own, so
					// the width can still be measured.
					if (font == null)
					{
						font = Control.DefaultFont;
					}
					if (i >= ws.GetStartColumn())
					{
						double width = ws.GetColumnWidth(i);
						SizeF sizeF = graphics.MeasureString("A", font);
						// Sheet width units times the measured width of "A", halved. Example:
						// width 10 with "A" at 8 px gives 80, so the column is 40 px. The product
						// is truncated before the integer division. Columns left of GetStartColumn
						// keep the grid's default width.
						dataGridViewTextBoxColumn.Width = (int)(width * sizeF.Width) / 2;
					}
					dataGrid.Columns.Add(dataGridViewTextBoxColumn);
				}
			}
		}

		private void InitValues(DataGridView dataGrid, XLSWorksheet ws)
		{
			if (ws.IsEmpty())
			{
				return;
			}
			// Each sheet row from 1 to GetMaxRow becomes one grid row, labelled with its sheet
			// number as in the sheet itself.
			for (int i = 1; i <= ws.GetMaxRow(); i++)
			{
				int index = dataGrid.Rows.Add();
				DataGridViewRow dataGridViewRow = dataGrid.Rows[index];
				dataGridViewRow.HeaderCell.Value = i.ToString();
				dataGridViewRow.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
				dataGridViewRow.HeaderCell.Style.Padding = new Padding(3);
				for (int j = 1; j <= ws.GetMaxColumn(); j++)
				{
					// A null cell shows as empty text. Any other value shows its ToString result.
					object value = ws.GetValue(i, j);
					// Grid row and column indices are sheet indices minus one; the menu handlers
					// add 1 back on the strength of this.
					dataGridViewRow.Cells[j - 1].Value = ((value == null) ? "" : value.ToString());
					DataGridViewCellStyle dataGridViewCellStyle = this.InitCellStyle(i, j, ws);
					if (dataGridViewCellStyle != null)
					{
						dataGridViewRow.Cells[j - 1].Style = dataGridViewCellStyle;
					}
				}
			}
		}

		private DataGridViewCellStyle InitCellStyle(int nRow, int nColumn, XLSWorksheet ws)
		{
			// With no props, no style is returned and the cell keeps the grid's default look.
			CellProps cellProps = ws.PropsAt(nRow, nColumn);
			if (cellProps == null)
			{
				return null;
			}
			DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
			if (!string.IsNullOrEmpty(cellProps.sFontName))
			{
				// Style flags are OR-ed together. For example, bold and underline give Bold |
				// Underline, and with no flag set the style is Regular.
				FontStyle fontStyle = (cellProps.IsFontBold ? FontStyle.Bold : FontStyle.Regular);
				if (cellProps.IsFontItalic)
				{
					fontStyle |= FontStyle.Italic;
				}
				if (cellProps.IsStrike)
				{
					fontStyle |= FontStyle.Strikeout;
				}
				if (cellProps.IsUnderline)
				{
					fontStyle |= FontStyle.Underline;
				}
				// Only the style flags come from the cell; face and size stay those of
				// DefaultFont. A font is set only when the cell names one.
				dataGridViewCellStyle.Font = new Font(DefaultFont, fontStyle);
			}
			if (!string.IsNullOrEmpty(cellProps.FontColor))
			{
				// FontColor goes to FromHtml unchanged, so it must already be in a form
				// FromHtml accepts.
				dataGridViewCellStyle.ForeColor = ColorTranslator.FromHtml(cellProps.FontColor);
			}
			if (!string.IsNullOrEmpty(cellProps.BackgroundColor))
			{
				// Skips the first three characters and keeps the next six as an HTML hex
				// colour, so the value needs at least nine characters.
				string text = "#" + cellProps.BackgroundColor.Substring(3, 6);
				dataGridViewCellStyle.BackColor = ColorTranslator.FromHtml(text);
			}
			return dataGridViewCellStyle;
		}

		/// <summary>
		/// Gives the index of the selected list row, or -1 when nothing is selected. With
		/// MultiSelect off, at most one row can be selected.
		/// </summary>
		protected int SelectedDataAreaIndex
		{
			get
			{
				if (lstDataAreas.SelectedItems.Count > 0)
				{
					return lstDataAreas.SelectedItems[0].Index;
				}
				return -1;
			}
		}

		/// <summary>
		/// Returns null when the list is empty or nothing is selected. Otherwise it returns the
		/// DataArea stored in the selected row.
		/// </summary>
		public DataArea SelectedDataArea
		{
			get
			{
				if (lstDataAreas.Items.Count <= 0)
				{
					return null;
				}
				if (lstDataAreas.SelectedItems.Count <= 0)
				{
					return null;
				}
				ListViewItem listViewItem = lstDataAreas.SelectedItems[0];
				// Each row's Tag holds the DataArea it shows.
				return (DataArea)listViewItem.Tag;
			}
		}

		/// <summary>
		/// Brings the list into line after the caller has changed the settings. A new item is
		/// appended and selected.
		/// </summary>
		protected void InsertOrUpdateItem(DataArea item, bool isNew)
		{
			if (isNew)
			{
				AddItemToList(item, true, -1);
				return;
			}
			// Valid only while a row is selected. The old row is removed and the edited item is
			// reinserted at the same position and selected.
			int index = SelectedDataAreaIndex;
			lstDataAreas.Items.RemoveAt(index);
			AddItemToList(item, true, index);
		}

		/// <summary>
		/// Opens the fact editor on the existing fact, or on a new Fact when the settings have none
		/// yet.
		/// </summary>
		private void btnFact_Click(object sender, EventArgs e)
		{
			Fact fact = DataSettings.GetFact();
			if (fact == null)
			{
				fact = new Fact();
			}
			OnEditFact(fact, new SchemaChecker(DataSettings));
		}

		/// <summary>
		/// On Cancel nothing changes. The list, the settings and dataChanged are touched only when
		/// the dialog returns OK, and the form is disposed either way.
		/// </summary>
		protected void OnEditFact(Fact fact, ISchemaChecker schemaChecker)
		{
			using (EditFactForm editFactForm = new EditFactForm(fact, schemaChecker))
			{
				if (editFactForm.ShowDialog(this) == DialogResult.OK)
				{
					// Checked before SetFact, which would make it true in any case. The list keeps the
					// fact as its first row, so an existing fact's row 0 is replaced, while a first
					// fact is inserted ahead of the dimensions.
					if (DataSettings.HasFact())
					{
						lstDataAreas.Items.RemoveAt(0);
					}
					AddItemToList(editFactForm.Fact, true, 0);
					DataSettings.SetFact(editFactForm.Fact);
					OnDataChanged();
				}
			}
		}

		/// <summary>
		/// Only the title is set here; the dialog supplies the rest. The dimension is added only if
		/// the dialog returns OK.
		/// </summary>
		private void btnDimensionAdd_Click(object sender, EventArgs e)
		{
			Dimension dimension = new Dimension();
			dimension.Title = "New dimension";
			OnEditDimension(dimension, true, new SchemaChecker(DataSettings));
		}

		private void btnDataAreaDelete_Click(object sender, EventArgs e)
		{
			if (SelectedDataAreaIndex >= 0)
			{
				// List rows are built in the order of DataSettings.Areas, so one index addresses
				// both. The settings entry is removed first, while the selection, and so the
				// index, is still unchanged.
				DataSettings.RemoveArea(SelectedDataAreaIndex);
				lstDataAreas.Items.RemoveAt(SelectedDataAreaIndex);
				OnDataChanged();
			}
		}

		/// <summary>
		/// Opens the editor that matches the selected row's type. The casts rely on each row's Tag
		/// holding a Fact for fact rows and a Dimension for the others.
		/// </summary>
		private void lstDataAreas_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			if (SelectedDataArea.DataAreaType == DataAreaType.Fact)
			{
				OnEditFact((Fact)SelectedDataArea, new SchemaChecker(DataSettings));
				return;
			}
			OnEditDimension((Dimension)SelectedDataArea, false, new SchemaChecker(DataSettings));
		}

		/// <summary>
		/// Returns the dialog result so a caller can tell OK from Cancel. A new dimension is passed
		/// to AddDimension and appended to the list.
		/// </summary>
		private DialogResult OnEditDimension(Dimension item, bool isNew, ISchemaChecker schemaChecker)
		{
			using (EditDimensionForm editDimensionForm = new EditDimensionForm(item, schemaChecker))
			{
				// The dialog is modal and owned by this control, so the code below runs only after
				// it closes.
				DialogResult dialogResult = editDimensionForm.ShowDialog(this);
				if (dialogResult == DialogResult.OK)
				{
					if (isNew)
					{
						DataSettings.AddDimension(editDimensionForm.Dimension);
					}
					else
					{
						// Read before InsertOrUpdateItem removes the row; the list row at the same
						// index is then replaced, so the list and the settings stay aligned.
						DataSettings.UpdateArea(SelectedDataAreaIndex, editDimensionForm.Dimension);
					}
					this.InsertOrUpdateItem(editDimensionForm.Dimension, isNew);
					OnDataChanged();
				}
				return dialogResult;
			}
		}

		/// <summary>
		/// A menu is built only for a right click. The grid's current selection decides which items
		/// it contains.
		/// </summary>
		private void dataGrid_MouseClick(object sender, MouseEventArgs e)
		{
			DataGridView dataGridView = (DataGridView)sender;
			if (e.Button != MouseButtons.Right)
			{
				return;
			}
			DataGridSelectionInfo dataGridSelectionInfo = GetDataGridSelectionInfo(dataGridView);
			ContextMenu contextMenu = new ContextMenu();
			// Exactly one selected cell gives the single-cell items. Any other count gives the
			// range items for a fact or a dimension.
			if (dataGridSelectionInfo.Count == 1)
			{
				string text = string.Format(" Add CELL {0}  as constant Dimension", dataGridSelectionInfo.Address);
				MenuItem addCellItem = new MenuItem(text);
				// Each item keeps the selection snapshot in its Tag. The handler therefore uses
				// the range as it was when the menu opened, even if the selection changes
				// afterwards.
				addCellItem.Tag = dataGridSelectionInfo;
				addCellItem.Click += mnuClick_AddSingleCellAsDimension;
				contextMenu.MenuItems.Add(addCellItem);
				text = string.Format(" Show CELL {0} information", dataGridSelectionInfo.Address);
				MenuItem showCellItem = new MenuItem(text);
				showCellItem.Tag = dataGridSelectionInfo;
				showCellItem.Click += mnuClick_ShowCellInfo;
				contextMenu.MenuItems.Add(showCellItem);
			}
			else
			{
				string text = string.Format(" Add range {0}  as Fact", dataGridSelectionInfo.Address);
				MenuItem addFactItem = new MenuItem(text);
				addFactItem.Tag = dataGridSelectionInfo;
				addFactItem.Click += mnuClick_AddCellsAsFact;
				contextMenu.MenuItems.Add(addFactItem);
				text = string.Format(" Add range {0}  as Dimension", dataGridSelectionInfo.Address);
				MenuItem addDimensionItem = new MenuItem(text);
				addDimensionItem.Tag = dataGridSelectionInfo;
				addDimensionItem.Click += mnuClick_AddCellsAsDimension;
				contextMenu.MenuItems.Add(addDimensionItem);
			}
			// Shown at the click point, in the grid's own coordinates.
			contextMenu.Show(dataGridView, new Point(e.X, e.Y));
		}

		/// <summary>
		/// Builds a new DataGridSelectionInfo on each call, holding zero-based grid bounds and a
		/// one-based A1 address.
		/// </summary>
		private DataGridSelectionInfo GetDataGridSelectionInfo(DataGridView dataGrid)
		{
			DataGridSelectionInfo dataGridSelectionInfo = new DataGridSelectionInfo();
			DataGridViewSelectedCellCollection selectedCells = dataGrid.SelectedCells;
			int startRow = -1;
			int endRow = -1;
			int startColumn = -1;
			int endColumn = -1;
			// Builds the bounding rectangle of all selected cells. -1 marks a bound not yet set,
			// since grid indices are never negative. A Ctrl-selection with gaps still yields the
			// whole rectangle, while Count stays the number of cells actually selected. With
			// nothing selected, every bound stays -1 and Count is 0.
			foreach (DataGridViewCell item in selectedCells)
			{
				if (startRow < 0)
				{
					startRow = item.RowIndex;
				}
				else
				{
					startRow = Math.Min(startRow, item.RowIndex);
				}
				if (endRow < 0)
				{
					endRow = item.RowIndex;
				}
				else
				{
					endRow = Math.Max(endRow, item.RowIndex);
				}
				if (startColumn < 0)
				{
					startColumn = item.ColumnIndex;
				}
				else
				{
					startColumn = Math.Min(startColumn, item.ColumnIndex);
				}
				if (endColumn < 0)
				{
					endColumn = item.ColumnIndex;
				}
				else
				{
					endColumn = Math.Max(endColumn, item.ColumnIndex);
				}
			}
			dataGridSelectionInfo.StartColumn = startColumn;
			dataGridSelectionInfo.StartRow = startRow;
			dataGridSelectionInfo.EndColumn = endColumn;
			dataGridSelectionInfo.EndRow = endRow;
			// Grid indices are zero-based and sheet addresses one-based. Example: selected cells
			// at grid (1,0) and (3,2) give "A2:C4".
			dataGridSelectionInfo.Address = ExcelCellBase.GetAddress(startRow + 1, startColumn + 1, endRow + 1, endColumn + 1);
			dataGridSelectionInfo.Count = selectedCells.Count;
			return dataGridSelectionInfo;
		}

		private void dataGrid_SelectionChanged(object sender, EventArgs e)
		{
			GetDataGridSelectionInfo((DataGridView)sender);
		}

		private void dataGrid_CellToolTipTextNeeded(object sender, DataGridViewCellToolTipTextNeededEventArgs e)
		{
		}

		/// <summary>
		/// Uses the range captured when the menu opened and goes through the same dimension dialog
		/// as the Dim button. The dimension is added only on OK.
		/// </summary>
		private void mnuClick_AddCellsAsDimension(object sender, EventArgs e)
		{
			MenuItem menuItem = (MenuItem)sender;
			if (menuItem == null)
			{
				return;
			}
			DataGridSelectionInfo dataGridSelectionInfo = (DataGridSelectionInfo)menuItem.Tag;
			Dimension dimension = new Dimension();
			// Converts zero-based grid indices to the one-based sheet coordinates a DataArea
			// holds.
			dimension.StartRow = dataGridSelectionInfo.StartRow + 1;
			dimension.StartColumn = dataGridSelectionInfo.StartColumn + 1;
			dimension.EndRow = dataGridSelectionInfo.EndRow + 1;
			dimension.EndColumn = dataGridSelectionInfo.EndColumn + 1;
			dimension.Title = "New dimension";
			OnEditDimension(dimension, true, new SchemaChecker(DataSettings));
		}

		/// <summary>
		/// On OK the new fact replaces any existing fact in both the list and the settings, as with
		/// the F button.
		/// </summary>
		private void mnuClick_AddCellsAsFact(object sender, EventArgs e)
		{
			MenuItem menuItem = (MenuItem)sender;
			if (menuItem == null)
			{
				return;
			}
			DataGridSelectionInfo dataGridSelectionInfo = (DataGridSelectionInfo)menuItem.Tag;
			Fact fact = new Fact();
			// Same zero-based to one-based conversion as for dimensions.
			fact.StartRow = dataGridSelectionInfo.StartRow + 1;
			fact.StartColumn = dataGridSelectionInfo.StartColumn + 1;
			fact.EndRow = dataGridSelectionInfo.EndRow + 1;
			fact.EndColumn = dataGridSelectionInfo.EndColumn + 1;
			fact.Title = "Fact";
			OnEditFact(fact, new SchemaChecker(DataSettings));
		}

		/// <summary>
		/// Shows the value and formatting of the selected cell, read again from WS at its one-based
		/// position.
		/// </summary>
		private void mnuClick_ShowCellInfo(object sender, EventArgs e)
		{
			MenuItem menuItem = (MenuItem)sender;
			if (menuItem == null)
			{
				return;
			}
			DataGridSelectionInfo dataGridSelectionInfo = (DataGridSelectionInfo)menuItem.Tag;
			int row = dataGridSelectionInfo.StartRow + 1;
			int column = dataGridSelectionInfo.StartColumn + 1;
			object value = WS.GetValue(row, column);
			CellProps cellProps = WS.PropsAt(row, column);
			StringBuilder text = new StringBuilder();
			text.AppendLine("Address: " + dataGridSelectionInfo.Address);
			text.AppendLine("Value: " + value);
			text.AppendLine(string.Format("Font: {0} {1}{2}{3}{4}{5}", cellProps.sFontName, cellProps.FontSize,
				cellProps.IsFontBold ? ", bold" : "", cellProps.IsFontItalic ? ", italic" : "",
				cellProps.IsUnderline ? ", underline" : "", cellProps.IsStrike ? ", strike" : ""));
			text.AppendLine("Font colour: " + cellProps.FontColor);
			text.AppendLine("Background colour: " + cellProps.BackgroundColor);
			// The stored alignment number is cast to the EPPlus enum so that its name is shown
			// rather than the number.
			text.AppendLine("Horizontal alignment: " + (ExcelHorizontalAlignment)cellProps.HorizontalAlignment);
			text.AppendLine("Merge id: " + cellProps.MergeID);
			MessageBox.Show(this, text.ToString(), "Cell information");
		}

		/// <summary>
		/// Single-cell form of the range handler. Start and end are the same cell, so grid (0,0)
		/// gives row 1, column 1 for both corners.
		/// </summary>
		private void mnuClick_AddSingleCellAsDimension(object sender, EventArgs e)
		{
			MenuItem menuItem = (MenuItem)sender;
			if (menuItem == null)
			{
				return;
			}
			DataGridSelectionInfo dataGridSelectionInfo = (DataGridSelectionInfo)menuItem.Tag;
			Dimension dimension = new Dimension();
			dimension.StartRow = dataGridSelectionInfo.StartRow + 1;
			dimension.StartColumn = dataGridSelectionInfo.StartColumn + 1;
			dimension.EndRow = dataGridSelectionInfo.EndRow + 1;
			dimension.EndColumn = dataGridSelectionInfo.EndColumn + 1;
			dimension.Title = "New dimension";
			OnEditDimension(dimension, true, new SchemaChecker(DataSettings));
		}


		/// <summary>
		/// Disposes the designer's component container. The base class disposes the child controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

        private IContainer components;
        private SplitContainer splitContainer1;
        private GroupBox gbFactAndDimensions;
        private Button btnDataAreaDelete;
        private Button btnDimensionAdd;
        private Button btnFact;
        private ListView lstDataAreas;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private MyDataGridView dataGrid;

        /// <summary>
        /// Lays out the grid in the left panel of the split and the fact and dimension group in the
        /// right panel. It also wires the grid's selection and click events and the buttons to the
        /// handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            splitContainer1 = new System.Windows.Forms.SplitContainer();
            dataGrid = new MyDataGridView();
            gbFactAndDimensions = new System.Windows.Forms.GroupBox();
            btnDataAreaDelete = new System.Windows.Forms.Button();
            btnDimensionAdd = new System.Windows.Forms.Button();
            btnFact = new System.Windows.Forms.Button();
            lstDataAreas = new System.Windows.Forms.ListView();
            columnHeader1 = new System.Windows.Forms.ColumnHeader();
            columnHeader2 = new System.Windows.Forms.ColumnHeader();
            columnHeader3 = new System.Windows.Forms.ColumnHeader();
            ((System.ComponentModel.ISupportInitialize)(splitContainer1)).BeginInit();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(dataGrid)).BeginInit();
            gbFactAndDimensions.SuspendLayout();
            SuspendLayout();
            //
            // splitContainer1
            //
            splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainer1.Location = new System.Drawing.Point(0, 0);
            splitContainer1.Name = "splitContainer1";
            //
            // splitContainer1.Panel1
            //
            splitContainer1.Panel1.Controls.Add(dataGrid);
            //
            // splitContainer1.Panel2
            //
            splitContainer1.Panel2.Controls.Add(gbFactAndDimensions);
            splitContainer1.Size = new System.Drawing.Size(1000, 524);
            splitContainer1.SplitterDistance = 708;
            splitContainer1.TabIndex = 0;
            //
            // dataGrid
            //
            dataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            dataGrid.Location = new System.Drawing.Point(0, 0);
            dataGrid.Name = "dataGrid";
            dataGrid.Size = new System.Drawing.Size(708, 524);
            dataGrid.TabIndex = 0;
            dataGrid.CellToolTipTextNeeded += new System.Windows.Forms.DataGridViewCellToolTipTextNeededEventHandler(dataGrid_CellToolTipTextNeeded);
            dataGrid.SelectionChanged += new System.EventHandler(dataGrid_SelectionChanged);
            dataGrid.MouseClick += new System.Windows.Forms.MouseEventHandler(dataGrid_MouseClick);
            //
            // gbFactAndDimensions
            //
            gbFactAndDimensions.Controls.Add(btnDataAreaDelete);
            gbFactAndDimensions.Controls.Add(btnDimensionAdd);
            gbFactAndDimensions.Controls.Add(btnFact);
            gbFactAndDimensions.Controls.Add(lstDataAreas);
            gbFactAndDimensions.Location = new System.Drawing.Point(3, 3);
            gbFactAndDimensions.Name = "gbFactAndDimensions";
            gbFactAndDimensions.Size = new System.Drawing.Size(277, 277);
            gbFactAndDimensions.TabIndex = 0;
            gbFactAndDimensions.TabStop = false;
            gbFactAndDimensions.Text = "Fact and Dimensions";
            //
            // btnDataAreaDelete
            //
            btnDataAreaDelete.Location = new System.Drawing.Point(237, 20);
            btnDataAreaDelete.Name = "btnDataAreaDelete";
            btnDataAreaDelete.Size = new System.Drawing.Size(34, 23);
            btnDataAreaDelete.TabIndex = 3;
            btnDataAreaDelete.Text = "Del";
            btnDataAreaDelete.UseVisualStyleBackColor = true;
            btnDataAreaDelete.Click += new System.EventHandler(btnDataAreaDelete_Click);
            //
            // btnDimensionAdd
            //
            btnDimensionAdd.Location = new System.Drawing.Point(47, 20);
            btnDimensionAdd.Name = "btnDimensionAdd";
            btnDimensionAdd.Size = new System.Drawing.Size(34, 23);
            btnDimensionAdd.TabIndex = 2;
            btnDimensionAdd.Text = "Dim";
            btnDimensionAdd.UseVisualStyleBackColor = true;
            btnDimensionAdd.Click += new System.EventHandler(btnDimensionAdd_Click);
            //
            // btnFact
            //
            btnFact.Location = new System.Drawing.Point(7, 20);
            btnFact.Name = "btnFact";
            btnFact.Size = new System.Drawing.Size(34, 23);
            btnFact.TabIndex = 1;
            btnFact.Text = "F";
            btnFact.UseVisualStyleBackColor = true;
            btnFact.Click += new System.EventHandler(btnFact_Click);
            //
            // lstDataAreas
            //
            lstDataAreas.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { columnHeader1, columnHeader2, columnHeader3 });
            lstDataAreas.FullRowSelect = true;
            lstDataAreas.GridLines = true;
            lstDataAreas.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            lstDataAreas.Location = new System.Drawing.Point(7, 51);
            lstDataAreas.MultiSelect = false;
            lstDataAreas.Name = "lstDataAreas";
            lstDataAreas.Size = new System.Drawing.Size(264, 220);
            lstDataAreas.TabIndex = 0;
            lstDataAreas.UseCompatibleStateImageBehavior = false;
            lstDataAreas.View = System.Windows.Forms.View.Details;
            lstDataAreas.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(lstDataAreas_MouseDoubleClick);
            //
            // columnHeader1
            //
            columnHeader1.Text = "T";
            columnHeader1.Width = 20;
            //
            // columnHeader2
            //
            columnHeader2.Text = "Title";
            columnHeader2.Width = 179;
            //
            // columnHeader3
            //
            columnHeader3.Text = "Range";
            //
            // DataSettingsEditorControl
            //
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(splitContainer1);
            Name = "DataSettingsEditorControl";
            Size = new System.Drawing.Size(1000, 524);
            splitContainer1.Panel1.ResumeLayout(false);
            splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(splitContainer1)).EndInit();
            splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(dataGrid)).EndInit();
            gbFactAndDimensions.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
