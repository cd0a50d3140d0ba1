/*
 * Keeps one schema, one open workbook with its sheet list, and the global settings that remember
 * the recent files. Opening a workbook fills the sheet combo box, and choosing a sheet runs
 * ShowWorksheet. ShowWorksheet disposes the old editors and builds a data settings editor plus
 * CSV, JSON, XML and Database editors over that sheet and the current schema. When the data editor
 * raises dataChanged, the four output editors are refreshed. Opening a schema swaps it in and
 * re-initializes any editors already built; opening and saving a schema both record its path and
 * save the settings.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ExcelDataDigger.Base;
using ExcelDataDigger.CSV.UI;
using ExcelDataDigger.Database.UI;
using ExcelDataDigger.DataSettingsEditor;
using ExcelDataDigger.JSON.UI;
using ExcelDataDigger.Schemas;
using ExcelDataDigger.XLSDataReader;
using ExcelDataDigger.XML.UI;

namespace ExcelDataDigger
{
	public partial class MainForm : Form
	{
		private const string AppTitle = "Excel Data Digger";

		/// <summary>
		/// Shared by all five editors through its settings objects; OpenSchema replaces it as a
		/// whole.
		/// </summary>
		private Schema Schema { get; set; }
		private XLSFile XLSFile { get; set; }
		private IList<XLSWorksheet> Worksheets { get; set; }
		private GlobalSettings GlobalSettings { get; set; }

		private DataSettingsEditorControl dataSettingsEditor;
		private CSVSettingsEditorControl csvEditor;
		private JSONSettingsEditorControl jsonEditor;
		private XMLSettingsEditorControl xmlEditor;
		private DatabaseSettingsEditorControl databaseEditor;

		public MainForm()
		{
			InitializeComponent();

			Schema = new Schema();
			GlobalSettings = new GlobalSettings();
			Text = AppTitle;
		}

		/// <summary>
		/// Reopens the recent workbook and then the recent schema, when those files still exist.
		/// </summary>
		private void MainForm_Load(object sender, EventArgs e)
		{
			// The workbook comes first: selecting its first sheet builds the editors, so the
			// schema opened next can ReInit them at once.
			if (File.Exists(GlobalSettings.RecentExcelFile))
				OpenExcelFile(GlobalSettings.RecentExcelFile);
			if (File.Exists(GlobalSettings.RecentSchemaFile))
				OpenSchema(GlobalSettings.RecentSchemaFile);
		}

		/// <summary>
		/// Opens into a local XLSFile, so a failure leaves the current workbook, sheet list and
		/// title as they were. Returns false after a message when Open reports false or when Open
		/// or GetWorksheets throws. The previous file is closed only once the new one has opened.
		/// </summary>
		public bool OpenExcelFile(string fileName)
		{
			XLSFile xlsFile = new XLSFile();
			IList<XLSWorksheet> worksheets;
			try
			{
				if (!xlsFile.Open(fileName))
				{
					MessageBox.Show(this, string.Format("File {0} is not found.", fileName), AppTitle);
					return false;
				}
				worksheets = xlsFile.GetWorksheets();
			}
			catch (Exception e)
			{
				// Releases the half-opened file; the workbook already shown stays open.
				xlsFile.Close();
				MessageBox.Show(this, string.Format("File {0} is not an Excel workbook: {1}", fileName, e.Message), AppTitle);
				return false;
			}

			if (XLSFile != null)
				XLSFile.Close();
			XLSFile = xlsFile;
			Worksheets = worksheets;
			Text = AppTitle + " - " + Path.GetFileName(fileName);

			cbWorksheets.Items.Clear();
			// The combo index equals the index in Worksheets, and ShowWorksheet depends on that.
			cbWorksheets.Items.AddRange(Worksheets.Select(ws => (object)ws.GetName()).ToArray());
			// Setting SelectedIndex raises SelectedIndexChanged, which shows the first sheet. A
			// workbook with no sheets leaves nothing selected.
			if (cbWorksheets.Items.Count > 0)
				cbWorksheets.SelectedIndex = 0;

			// Only a successful open is remembered for the next start.
			GlobalSettings.RecentExcelFile = fileName;
			GlobalSettings.Save();
			return true;
		}

		/// <summary>
		/// Names of the open workbook's sheets, in the order of the worksheet list.
		/// </summary>
		public IEnumerable<string> WorksheetNames
		{
			// Each item is a name that OpenExcelFile added from GetName.
			get { return cbWorksheets.Items.Cast<string>(); }
		}

		/// <summary>
		/// The index must be within Worksheets. All five editors get the same Schema.DataSettings,
		/// so changes made in the data editor reach the output editors through
		/// DataSettingsEditor_dataChanged.
		/// </summary>
		public void ShowWorksheet(int index)
		{
			XLSWorksheet ws = Worksheets[index];

			// Every sheet gets new editors.
			foreach (Control control in splitContainer.Panel1.Controls.Cast<Control>().ToList())
				control.Dispose();
			// As in the loop above, ToList takes a copy, because disposing a control removes it
			// from the collection being walked.
			foreach (TabPage page in tabOutputs.TabPages)
				foreach (Control control in page.Controls.Cast<Control>().ToList())
					control.Dispose();

			dataSettingsEditor = new DataSettingsEditorControl(ws, Schema.DataSettings);
			dataSettingsEditor.dataChanged += DataSettingsEditor_dataChanged;
			AddEditor(splitContainer.Panel1, dataSettingsEditor);

			csvEditor = new CSVSettingsEditorControl(ws, Schema.DataSettings, Schema.CSVSettings);
			AddEditor(tabCSV, csvEditor);
			jsonEditor = new JSONSettingsEditorControl(ws, Schema.DataSettings, Schema.JSONSettings);
			AddEditor(tabJSON, jsonEditor);
			xmlEditor = new XMLSettingsEditorControl(ws, Schema.DataSettings, Schema.XMLSettings);
			AddEditor(tabXML, xmlEditor);
			databaseEditor = new DatabaseSettingsEditorControl(ws, Schema.DataSettings, Schema.DatabaseSettings);
			AddEditor(tabDatabase, databaseEditor);
		}

		private void AddEditor(Control parent, Control editor)
		{
			// Fill makes the editor take the whole panel or tab page.
			editor.Dock = DockStyle.Fill;
			parent.Controls.Add(editor);
		}

		/// <summary>
		/// The output editors are never null here: ShowWorksheet creates them together with the
		/// editor that raises this event.
		/// </summary>
		private void DataSettingsEditor_dataChanged(object sender, EventArgs e)
		{
			csvEditor.OnDataSettingsChanged();
			jsonEditor.OnDataSettingsChanged();
			xmlEditor.OnDataSettingsChanged();
			// ReInit lists the new fact and dimensions on the Database tab.
			databaseEditor.ReInit(Schema.DataSettings, Schema.DatabaseSettings);
			databaseEditor.OnDataSettingsChanged();
		}

		/// <summary>
		/// The loaded schema replaces the current one; without a workbook it waits for the next
		/// one to be opened.
		/// </summary>
		public bool OpenSchema(string fileName)
		{
			// A null result counts as failure, and the current schema is kept.
			Schema schema = SchemaHelper.LoadSchema(fileName);
			if (schema == null)
			{
				MessageBox.Show(this, string.Format("Schema {0} could not be read.", fileName), AppTitle);
				return false;
			}

			Schema = schema;
			// A non-null data editor means ShowWorksheet has run, so all five editors exist. They
			// still hold the old schema's settings until ReInit hands them the new ones.
			if (dataSettingsEditor != null)
			{
				dataSettingsEditor.ReInit(Schema.DataSettings);
				csvEditor.ReInit(Schema.DataSettings, Schema.CSVSettings);
				jsonEditor.ReInit(Schema.DataSettings, Schema.JSONSettings);
				xmlEditor.ReInit(Schema.DataSettings, Schema.XMLSettings);
				databaseEditor.ReInit(Schema.DataSettings, Schema.DatabaseSettings);
			}

			// Recorded only after a successful load, so MainForm_Load reopens this schema at the
			// next start.
			GlobalSettings.RecentSchemaFile = fileName;
			GlobalSettings.Save();
			return true;
		}

		/// <summary>
		/// When SchemaHelper reports failure, a message is shown and the recent path is left
		/// unchanged.
		/// </summary>
		public bool SaveSchema(string fileName)
		{
			if (!SchemaHelper.SaveSchema(Schema, fileName))
			{
				MessageBox.Show(this, string.Format("Schema could not be saved to {0}.", fileName), AppTitle);
				return false;
			}

			GlobalSettings.RecentSchemaFile = fileName;
			GlobalSettings.Save();
			return true;
		}

		private void cbWorksheets_SelectedIndexChanged(object sender, EventArgs e)
		{
			// SelectedIndex is -1 when nothing is selected, as after Items.Clear in OpenExcelFile.
			if (cbWorksheets.SelectedIndex >= 0)
				ShowWorksheet(cbWorksheets.SelectedIndex);
		}

		private void mnuOpenExcelFile_Click(object sender, EventArgs e)
		{
			using (OpenFileDialog dialog = new OpenFileDialog())
			{
				dialog.Filter = "Excel files (*.xlsx)|*.xlsx|All files (*.*)|*.*";
				if (dialog.ShowDialog(this) == DialogResult.OK)
					OpenExcelFile(dialog.FileName);
			}
		}

		private void mnuOpenSchema_Click(object sender, EventArgs e)
		{
			using (OpenFileDialog dialog = new OpenFileDialog())
			{
				dialog.Filter = "Schema files (*.xml)|*.xml|All files (*.*)|*.*";
				if (dialog.ShowDialog(this) == DialogResult.OK)
					OpenSchema(dialog.FileName);
			}
		}

		private void mnuSaveSchema_Click(object sender, EventArgs e)
		{
			using (SaveFileDialog dialog = new SaveFileDialog())
			{
				dialog.Filter = "Schema files (*.xml)|*.xml|All files (*.*)|*.*";
				if (dialog.ShowDialog(this) == DialogResult.OK)
					SaveSchema(dialog.FileName);
			}
		}

		private void mnuExit_Click(object sender, EventArgs e)
		{
			// Closing the main form ends Application.Run in Program.
			Close();
		}
	}
}
