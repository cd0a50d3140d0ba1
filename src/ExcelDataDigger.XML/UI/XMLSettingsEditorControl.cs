/*
 * Shows an XML preview of the worksheet data in a read-only box and saves that output to a file.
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

namespace ExcelDataDigger.XML.UI
{
	public partial class XMLSettingsEditorControl : SettingsEditorControlBase
	{
		public XMLSettingsEditorControl(XLSWorksheet ws, DataSettings dataSettings, XMLSettings xmlSettings)
		{
			// These must be assigned before the checkbox is ticked, because its handler builds
			// output from them.
			WS = ws;
			DataSettings = dataSettings;
			XMLSettings = xmlSettings;
			
			InitializeComponent();
			
			// Checking the box fires cbPreviewCheckedChanged, which builds the first preview.
			cbPreview.Checked = true;
		}
		
		private XMLSettings XMLSettings { get; set; }
		
		/// <summary>
		/// Keeps the worksheet and replaces only the settings, then re-renders if the preview is
		/// on.
		/// </summary>
		public void ReInit(DataSettings dataSettings, XMLSettings xmlSettings)
		{
			DataSettings = dataSettings;
			XMLSettings = xmlSettings;
			
			UpdatePreview();
		}
		
		protected override void UpdatePreview()
		{
			// Each refresh builds a new XMLOutput; unticking clears the box instead of rendering.
			if (cbPreview.Checked)
			{
				var output = new XMLOutput(WS, DataSettings, XMLSettings);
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
			SaveToFile("XML files (*.xml)|*.xml|All files (*.*)|*.*", new XMLOutput(WS, DataSettings, XMLSettings));
		}
	}
}
