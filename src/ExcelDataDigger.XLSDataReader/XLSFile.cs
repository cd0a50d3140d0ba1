/*
 * Opens a workbook file with EPPlus and hands out XLSWorksheet wrappers over its sheets. Open must
 * succeed before the worksheet methods are used, because they read the Workbook it sets; Close and
 * Dispose release the package.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

using OfficeOpenXml;


namespace ExcelDataDigger.XLSDataReader
{
    public class XLSFile : IDisposable
    {
        protected string FileName { get; set; }
        protected ExcelPackage ExcelPackage { get; set; }

        protected ExcelWorkbook Workbook { get; set; }

        protected bool IsOpened { get; set; }

        /// <summary>
        /// Counts the sheets before the first one with this name, which gives its position in the
        /// collection; if no sheet matches, the result equals the sheet count.
        /// </summary>
        public int GetWorksheetIndex(string worksheetName)
        {
            return Workbook.Worksheets.TakeWhile(f => f.Name != worksheetName).Count();
        }

        public XLSWorksheet GetWorksheet(int index)
        {
            return new XLSWorksheet(Workbook, index);
        }

        public XLSFile()
        {
            this.ExcelPackage = null;
            this.FileName = "";
            this.IsOpened = false;
        }

        public bool Open(string fileName)
        {
            // A missing file returns false and leaves any workbook that is already open untouched.
            if (!File.Exists(fileName)) return false;
            // The previous package is released before the new one replaces it.
            Close();
            this.FileName = fileName;
            // Opened read-only with shared read so the workbook can be read while another program
            // has it open. The package copies the stream, which is closed once it is loaded.
            using (Stream inputStream = File.Open(fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
                ExcelPackage = new ExcelPackage(inputStream);
            Workbook = ExcelPackage.Workbook;	
            this.IsOpened = true;
            return true;
        }


        public void Close()
        {
            if ( ExcelPackage != null) ExcelPackage.Dispose();
            ExcelPackage = null;
        }

        public IList<XLSWorksheet> GetWorksheets()
        {
            List<XLSWorksheet> wsList = new List<XLSWorksheet>();
            // Returns null when no workbook is open.
            if ( ExcelPackage == null) return null;
            foreach (var item in Workbook.Worksheets)
            {
                XLSWorksheet ws = new XLSWorksheet(Workbook, item.Name);
                wsList.Add(ws);
            }

            return wsList;
        }

        public void Dispose()
        {
            Close();
        }
    }
}
