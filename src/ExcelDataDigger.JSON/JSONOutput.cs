using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using ExcelDataDigger.Schemas;
using ExcelDataDigger.Schemas.Output;
using ExcelDataDigger.XLSDataReader;
using ExcelDataDigger.Base;

namespace ExcelDataDigger.JSON
{
    /// <summary>
    /// Class that makes JSON output.
    /// </summary>
    public class JSONOutput : OutputBase
    {
        private JSONSettings JSONSettings { get; set; }


        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="xlsFile">The file we are reading.</param>
        /// <param name="worksheetIndex"></param>
        /// <param name="dataSettings"></param>
        /// <param name="jsonSettings"></param>
        public JSONOutput(XLSFile xlsFile, int worksheetIndex, DataSettings dataSettings, JSONSettings jsonSettings)
        {
            WS = xlsFile.GetWorksheet(worksheetIndex);
            DataSettings = dataSettings;
            JSONSettings = jsonSettings;
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="ws">The worksheet we are reading.</param>
        /// <param name="dataSettings"></param>
        /// <param name="jsonSettings"></param>
        public JSONOutput(XLSWorksheet ws, DataSettings dataSettings, JSONSettings jsonSettings)
        {
            WS = ws;
            DataSettings = dataSettings;
            JSONSettings = jsonSettings;
        }

        /// <summary>
        /// Names pass through here too, with isName set, so a key is always quoted.
        /// </summary>
        private string QuoteValue(string value, bool isName = false)
        {
            string quote="\"";
            
            // Only text in JSON's own number form is written bare, so a value such as "1,5", "007"
            // or "NaN" stays a string.
            if (!isName && (Regex.IsMatch(value, @"^-?(0|[1-9][0-9]*)(\.[0-9]+)?([eE][+-]?[0-9]+)?\z") || value=="null" || value=="true" || value=="false"))
                quote = "";

            // The backslash is escaped first; doing it later would double the backslashes added by
            // the other replacements.
            return quote + value.Replace(@"\", @"\\")
                        .Replace("\"", "\\\"")
                        .Replace("/", "\\/")
                        .Replace("\b", "\\b")
                        .Replace("\f", "\\f")
                        .Replace("\n", "\\n")
                        .Replace("\r", "\\r")
                        .Replace("\t", "\\t")
                        + quote;
        }

        private string OneValue(string name, string value)
        {
            return QuoteValue(name, true) + ":" + QuoteValue(value);
        }
        
        
        /// <summary>
        /// Builds one JSON object from a cell: fact fields first, then dimension fields.
        /// </summary>
        private string OneObject(CellValue cellValue)
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("{");
            int i = 0;
            foreach (AreaValue v in cellValue.Fact)
            {
                // Only the first fact goes without a leading comma, so the dimension loop can
                // always prefix one; with no facts the object would start with a comma.
                if (i++ > 0) sb.Append(",");
                sb.Append(OneValue(v.Title, v.Value));
            }
            foreach (AreaValue v in cellValue.Dimensions)
            {
                sb.Append(",");
                sb.Append(OneValue(v.Title, v.Value));
            }
            sb.Append("}");

            return sb.ToString();
        }
        
        /// <summary>
        /// Do the export to the file.
        /// </summary>
        /// <param name="wr"></param>
        /// <param name="valuesReader"></param>
        protected override void DoExportToFile(StreamWriter wr, XLSDataIterator valuesReader)
        {
            int position = 0;
            wr.WriteLine("[");
            foreach (CellValue cellValue in valuesReader.Values())
            {
                // The separating comma goes at the start of each following line, keeping the array
                // valid without knowing the row count in advance.
                if (position++ > 0)
                    wr.Write(",");
                wr.WriteLine(OneObject(cellValue));
            }
            wr.WriteLine("]");
        }

        /// <summary>
        /// Makes a 'preview'. This is literally an example of the top few lines of output.
        /// </summary>
        protected override void MakePreview(StringBuilder preview, XLSDataIterator valuesReader)
        {
            int position = 0;

            preview.AppendLine("[");
            foreach (CellValue cellValue in valuesReader.Values())
            {
                StringBuilder sb = new StringBuilder();
                if (position > 0)
                    sb.AppendLine(",");

                sb.Append(OneObject(cellValue));
                
                // The row is built before the limit check, so at most MaxPreviewRows objects are
                // appended; the one that trips the check is discarded.
                if (++position > MaxPreviewRows)
                    break;

                preview.Append(sb);
            }
            preview.AppendLine("]");
        }
    }
}
