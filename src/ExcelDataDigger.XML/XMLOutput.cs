namespace ExcelDataDigger.XML
{
	#region Using directives

	using System;
	using System.Text;

	using ExcelDataDigger.Base;
	using ExcelDataDigger.Schemas;
	using ExcelDataDigger.Schemas.Output;

	using ExcelDataDigger.XLSDataReader;
	using System.IO;
	using System.Xml;
	#endregion

	/// <summary>
	/// Writes the cell values of a worksheet as XML.
	/// </summary>
	public class XMLOutput : OutputBase
	{
		/// <summary>
		/// The first line of the output file.
		/// </summary>
		private const string XmlPrefix = "<?xml version=\"1.0\" ?>";

		/// <summary>
		/// The settings in the form.
		/// These settings describe how the output file is structured.
		/// </summary>
		private XMLSettings XMLSettings {get; set;}

		#region Constructors
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="xlsFile">
		/// The (opened) Excel workbook.
		/// </param>
		/// <param name="worksheetIndex">
		/// Index of the worksheet to process.
		/// </param>
		/// <param name="dataSettings">
		/// The settings from the form about reading the data.
		/// </param>
		/// <param name="xmlSettings">
		/// The settings from the form about the xml output.
		/// </param>
		public XMLOutput(XLSFile xlsFile, int worksheetIndex, DataSettings dataSettings, XMLSettings xmlSettings)
		{
			WS = xlsFile.GetWorksheet(worksheetIndex);
			DataSettings = dataSettings;
			XMLSettings = xmlSettings;
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="ws">
		/// A (opened) Excel worksheet.
		/// </param>
		/// <param name="dataSettings">
		/// The settings from the form about reading the data.
		/// </param>
		/// <param name="xmlSettings">
		/// The settings from the form about the xml output.
		/// </param>
		public XMLOutput(XLSWorksheet ws, DataSettings dataSettings, XMLSettings xmlSettings)
		{
			WS = ws;
			DataSettings = dataSettings;
			XMLSettings = xmlSettings;
		}
		#endregion
		/// <summary>
		/// Outputs one fact: an XML 'fact' element.
		/// </summary>
		/// <param name="cell">
		/// A cell with values.
		/// </param>
		/// <returns>An XML <c>fact</c> element.</returns>
		private string OneFact(CellValue cell)
		{
			StringBuilder oneFact = new StringBuilder();
			// Both loops write into one builder, so a fact is returned as a single finished
			// string.
			oneFact.Append("<fact>");
			foreach (AreaValue value in cell.Fact) {
				AppendOneValue(oneFact, value.Title, value.Value);
			}

			// Dimension labels always come after the fact's own fields inside each fact element.
			foreach (AreaValue dimValue in cell.Dimensions) {
				AppendOneValue(oneFact, dimValue.Title, dimValue.Value);
			}
			oneFact.AppendLine("</fact>");
			return oneFact.ToString();
		}

		/// <summary>
		/// Output the cell values to <paramref name="wr"/>.
		/// </summary>
		/// <param name="wr">
		/// Output destination stream.
		/// </param>
		/// <param name="valuesReader">
		/// Source of cell values.
		/// </param>
		protected override void DoExportToFile(StreamWriter wr, XLSDataIterator valuesReader)
		{
			wr.WriteLine(XmlPrefix);
			wr.WriteLine("<facts>");
			foreach (CellValue cell in valuesReader.Values()) {
				// OneFact already ends with a line break, so WriteLine leaves an empty line after
				// each fact.
				wr.WriteLine(OneFact(cell));
			}

			// The closing tag is written after the loop, so the single <facts> root is closed even
			// when there are no values at all.
			wr.WriteLine("</facts>");
		}
		
		/// <summary>
		/// Output one value wrapped in an element
		/// </summary>
		/// <param name="sb">
		/// The output StringBuilder
		/// </param>
		/// <param name="title">
		/// The element (tag) name
		/// </param>
		/// <param name="value">
		/// The element's value
		/// </param>
		private void AppendOneValue(StringBuilder sb, string title, string value)
		{
			// Spaces are replaced, so the title "Unit Price" becomes the element <Unit_Price>.
			// Any other character that a name may not hold there is encoded, so "2024" becomes
			// <_x0032_024>; an empty title becomes <_>.
			string elementName = XmlConvert.EncodeLocalName(title.Replace(" ", "_"));
			if (elementName.Length == 0)
				elementName = "_";
			sb.AppendFormat("<{0}>{1}</{0}>\r\n",
			                elementName,
			                System.Net.WebUtility.HtmlEncode(value));
		}

		/// <summary>
		/// Create the preview for the first few rows.
		/// </summary>
		/// <param name="preview">
		/// The preview text is inserted in this <see cref="StringBuilder"/> object.
		/// </param>
		/// <param name="valuesReader">
		/// The reader that reads the cell values.
		/// </param>
		protected override void MakePreview(StringBuilder preview, XLSDataIterator valuesReader)
		{
			int nrRow = 0;
			preview.AppendLine(XmlPrefix);
			preview.AppendLine("<facts>");
			foreach (CellValue cell in valuesReader.Values()) {
				// Append, not AppendLine, because OneFact already ends each fact with a line
				// break.
				preview.Append(OneFact(cell));
				// The row is counted before the limit is checked, so the preview holds
				// MaxPreviewRows facts.
				if (++nrRow >= MaxPreviewRows)
					break;
			}

			preview.AppendLine("</facts>");
		}
	}
}
