/*
 * Turns one worksheet's extracted cells into delimited text, written either to a file or into a
 * row-limited preview. Both constructors store the worksheet, the data settings and the CSV
 * settings used by every later step. Each line is built by resetting lineStarted, then appending
 * fact and dimension values in the order FactIsFirst selects, with each value going through
 * AppendOneValue for separators and quoting. The header and the data rows use the same column
 * order.
 */
using System;
using System.Linq;
using System.Text;
using ExcelDataDigger.XLSDataReader;
using System.IO;
using ExcelDataDigger.Base;
using ExcelDataDigger.Schemas;
using ExcelDataDigger.Schemas.Output;

namespace ExcelDataDigger.CSV
{
    public class CSVOutput : OutputBase
    {
        private CSVSettings CSVSettings { get; set; }
        // Set once the current line holds a value, so that an empty first value still gets its
        // separator.
        private bool lineStarted;

        /// <summary>
        /// Takes the worksheet from the file by its index, after which it works the same as the
        /// constructor that receives the worksheet directly.
        /// </summary>
        public CSVOutput(XLSFile xlsFile, int worksheetIndex, DataSettings dataSettings, CSVSettings csvSettings)
        {
            WS = xlsFile.GetWorksheet(worksheetIndex);
            DataSettings = dataSettings;
            CSVSettings = csvSettings;
        }

        public CSVOutput(XLSWorksheet ws, DataSettings dataSettings, CSVSettings csvSettings)
        {
            WS = ws;
            DataSettings = dataSettings;
            CSVSettings = csvSettings;
        }

        private void AppendOneValue(StringBuilder line, string value)
        {
            // A separator goes before every value except the first of the line.
            if (lineStarted)
            { line.Append(CSVSettings.Separator); }
            lineStarted = true;

            // A value is quoted when all values must be quoted or when it contains the quote sign,
            // the separator or a line break; a quote sign inside it is doubled. Other values are
            // written as they are.
            string quote = CSVSettings.QuoteSign;
            // With separator "," and quote sign "\"", the value a"b is written as "a""b". If the
            // quote sign is empty, IndexOf returns 0, so every value takes the quoted branch, but
            // nothing is added around it. The length check skips Replace, which rejects an empty
            // search string.
            if (CSVSettings.NeedQuoteAll || value.IndexOf(quote) >= 0 || value.IndexOf(CSVSettings.Separator) >= 0 || value.IndexOfAny(new[] { '\r', '\n' }) >= 0)
            { line.Append(quote).Append(quote.Length > 0 ? value.Replace(quote, quote + quote) : value).Append(quote); }
            else
            { line.Append(value); }
        }

        private void AppendHeader(StringBuilder line, bool CRLF = false)
        {
            lineStarted = false;
            // Fact titles come before the dimension titles when FactIsFirst is set and after them
            // otherwise, matching the order used in AppendCellValue.
            if (CSVSettings.FactIsFirst)
            {
                Fact f = DataSettings.GetFact();
                foreach(Value value in f.Values)
                { AppendOneValue(line, f.GetValueTitle(value.Title)); }
            }

            foreach (DataArea d in DataSettings.GetDimensions())
            { AppendOneValue(line, d.Title); }

            if (!CSVSettings.FactIsFirst)
            {
                Fact facts = DataSettings.GetFact();
                foreach(Value value in facts.Values)
                { AppendOneValue(line, facts.GetValueTitle(value.Title)); }
            }

            if (CRLF)
            { line.AppendLine(); }
        }

        private void AppendCellValue(StringBuilder line, CellValue cellValue, bool CRLF = false)
        {
            lineStarted = false;
            // Uses the same order as AppendHeader, so each value lands under its own header title.
            if (CSVSettings.FactIsFirst)
            {
                foreach (AreaValue areaValue in cellValue.Fact)
                { AppendOneValue(line, areaValue.Value); }
            }

            foreach (AreaValue areaValue in cellValue.Dimensions)
            { AppendOneValue(line, areaValue.Value); }

            if (!CSVSettings.FactIsFirst)
            {
                foreach (AreaValue areaValue in cellValue.Fact)
                { AppendOneValue(line, areaValue.Value); }
            }

            if (CRLF)
            { line.AppendLine(); }
        }

        protected override void DoExportToFile(StreamWriter wr, XLSDataIterator valuesReader)
        {
            // CRLF stays false here because WriteLine already ends each line.
            if (CSVSettings.NeedHeader)
            {
                StringBuilder line = new StringBuilder();
                AppendHeader(line);
                wr.WriteLine(line);
            }

            foreach (CellValue cellValue in valuesReader.Values())
            {
                StringBuilder line = new StringBuilder();
                AppendCellValue(line, cellValue);
                wr.WriteLine(line);
            }
        }

        /// <summary>
        /// Passes CRLF as true because all lines are joined into a single builder.
        /// </summary>
        protected override void MakePreview(StringBuilder preview, XLSDataIterator valuesReader)
        {
            // The header is appended straight into the preview.
            if (CSVSettings.NeedHeader)
            { AppendHeader(preview, true); }

            int currentRow = 0;

            foreach (CellValue cellValue in valuesReader.Values())
            {
                StringBuilder line = new StringBuilder();
                AppendCellValue(line, cellValue, true);

                // The row that pushes the count past MaxPreviewRows is built but then dropped.
                // With MaxPreviewRows at 10, row 11 makes the count 11 and stops the loop, so at
                // most 10 rows are added.
                if (++currentRow > MaxPreviewRows)
                { break; }

                preview.Append(line);
            }
        }
    }
}
