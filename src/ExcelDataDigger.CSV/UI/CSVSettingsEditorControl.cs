/*
 * Edits CSV export settings for a worksheet and shows a preview of the output. The constructor and
 * ReInit store the worksheet and settings objects, then copy the settings into the controls. Each
 * control handler writes its value back into the shared CSVSettings and calls OnDataChanged only
 * when the value differs. The preview and the saved file both come from a new CSVOutput built from
 * the current worksheet and settings.
 */
#region Using directives

using System;
using System.Windows.Forms;

using ExcelDataDigger.Base;
using ExcelDataDigger.Schemas;
using ExcelDataDigger.Schemas.Output;
using ExcelDataDigger.XLSDataReader;

#endregion

namespace ExcelDataDigger.CSV.UI
{
	public partial class CSVSettingsEditorControl : SettingsEditorControlBase
	{
		public CSVSettingsEditorControl(XLSWorksheet ws, DataSettings dataSettings, CSVSettings csvSettings)
		{
			WS = ws;
			DataSettings = dataSettings;
			CSVSettings = csvSettings;
			
			InitializeComponent();
			// This runs after InitializeComponent so the controls exist, but its UpdatePreview
			// leaves the preview empty because cbPreview is not yet checked.
			InitControlsBySettings(CSVSettings);
			
			// Checking the box raises CheckedChanged, which builds the first preview.
			cbPreview.Checked = true;
		}
		
		/// <summary>
		/// Shows a real tab as the "&lt;tab&gt;" combo item, and ActualSeparator reverses this, so
		/// "&lt;tab&gt;" becomes a tab character while "," or "|" pass through unchanged.
		/// </summary>
		string VisibleSeparator(string separator)
		{
			if (separator == "\t")
				return "<tab>";
			else
				return separator;
		}
		
		string ActualSeparator(string separator)
		{
			if (separator == "<tab>")
				return "\t";
			else
				return separator;
		}
		
		private CSVSettings CSVSettings { get; set; }
		
		private void InitControlsBySettings(CSVSettings csvSettings)
		{
			if (csvSettings != null)
			{
				cbSeparator.Text = VisibleSeparator(csvSettings.Separator);
				tbQuoteSign.Text = csvSettings.QuoteSign;
				cbQuoteAll.Checked = csvSettings.NeedQuoteAll;
				cbNeedHeader.Checked = csvSettings.NeedHeader;
				cbFactIsFirst.Checked = csvSettings.FactIsFirst;
				
				UpdatePreview();
			}
		}
		
		void tbQuoteSignTextChanged(object sender, EventArgs e)
		{
			// Comparing first means the control updates made by InitControlsBySettings do not
			// report a change.
			if (CSVSettings.QuoteSign != tbQuoteSign.Text)
			{
				CSVSettings.QuoteSign = tbQuoteSign.Text;
				OnDataChanged();
			}
		}
		
		void cbSeparatorTextChanged(object sender, EventArgs e)
		{
			if (CSVSettings.Separator != ActualSeparator(cbSeparator.Text))
			{
				CSVSettings.Separator = ActualSeparator(cbSeparator.Text);
				OnDataChanged();
			}
		}
		
		public void ReInit(DataSettings dataSettings, CSVSettings csvSettings)
		{
			DataSettings = dataSettings;
			// The settings are swapped before the controls are refreshed, so the handlers fired by
			// the refresh find equal values and write nothing back.
			CSVSettings = csvSettings;
			
			InitControlsBySettings(CSVSettings);
		}
		
		protected override void UpdatePreview()
		{
			if (cbPreview.Checked)
			{
				var output = new CSVOutput(WS, DataSettings, CSVSettings);
				tbPreview.Text = output.Preview();
			}
			else
			{
				tbPreview.Text = "";
			}
		}
		
		void cbPreviewCheckedChanged(object sender, EventArgs e)
		{
			if (cbPreview.Checked)
				UpdatePreview();
			else
				tbPreview.Text = "";
		}
		
		void bnSaveClick(object sender, EventArgs e)
		{
			// A fresh CSVOutput is built here, so the file reflects the settings at click time.
			SaveToFile("Text files (*.txt)|*.txt|All files (*.*)|*.*", new CSVOutput(WS, DataSettings, CSVSettings));
		}
		void cbQuoteAllCheckedChanged(object sender, EventArgs e)
		{
			if (CSVSettings.NeedQuoteAll != cbQuoteAll.Checked)
			{
				CSVSettings.NeedQuoteAll = cbQuoteAll.Checked;
				OnDataChanged();
			}
		}
		
		void cbNeedHeaderCheckedChanged(object sender, EventArgs e)
		{
			if (CSVSettings.NeedHeader != cbNeedHeader.Checked)
			{
				CSVSettings.NeedHeader = cbNeedHeader.Checked;
				OnDataChanged();
			}
		}
		
		void cbFactIsFirstCheckedChanged(object sender, EventArgs e)
		{
			if (CSVSettings.FactIsFirst != cbFactIsFirst.Checked)
			{
				CSVSettings.FactIsFirst = cbFactIsFirst.Checked;
				OnDataChanged();
			}
		}
	}
}
