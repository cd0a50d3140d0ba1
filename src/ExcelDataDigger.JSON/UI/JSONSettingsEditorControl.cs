/*
 * Shows a JSON preview of the worksheet data in a read-only box and saves that output to a file.
 * The constructor stores the worksheet and settings before InitializeComponent, then ticks the
 * preview box, whose handler renders the first preview. ReInit swaps in new settings and refreshes
 * the preview.
 */
#region Using directives

using System;
using System.Windows.Forms;

using ExcelDataDigger.Base;
using ExcelDataDigger.Schemas;
using ExcelDataDigger.Schemas.Output;
using ExcelDataDigger.XLSDataReader;

#endregion

namespace ExcelDataDigger.JSON.UI
{
	public partial class JSONSettingsEditorControl : SettingsEditorControlBase
	{
		public JSONSettingsEditorControl(XLSWorksheet ws, DataSettings dataSettings, JSONSettings jsonSettings)
		{
			// These must be assigned before the checkbox is ticked, because its handler builds
			// output from them.
			WS = ws;
			DataSettings = dataSettings;
			JSONSettings = jsonSettings;
			
			InitializeComponent();
			
			// Checking the box fires cbPreviewCheckedChanged, which builds the first preview.
			cbPreview.Checked = true;
		}
		
		private JSONSettings JSONSettings { get; set; }
		
		/// <summary>
		/// Keeps the worksheet and replaces only the settings, then re-renders if the preview is
		/// on.
		/// </summary>
		public void ReInit(DataSettings dataSettings, JSONSettings jsonSettings)
		{
			DataSettings = dataSettings;
			JSONSettings = jsonSettings;
			
			UpdatePreview();
		}
		
		protected override void UpdatePreview()
		{
			// Each refresh builds a new JSONOutput; unticking clears the box instead of rendering.
			if (cbPreview.Checked)
			{
				var output = new JSONOutput(WS, DataSettings, JSONSettings);
				tbPreview.Text = output.Preview();
			}
			else
			{
				tbPreview.Text = "";
			}
		}
		
		void cbPreviewCheckedChanged(object sender, EventArgs e)
		{
			UpdatePreview();
		}
		
		void bnSaveClick(object sender, EventArgs e)
		{
			// Save builds its own output from the current settings, so it works whether or not the
			// preview is shown.
			SaveToFile("JSON files (*.json)|*.json|All files (*.*)|*.*", new JSONOutput(WS, DataSettings, JSONSettings));
		}
	}
}
