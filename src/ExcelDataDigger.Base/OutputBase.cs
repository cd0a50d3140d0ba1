using ExcelDataDigger.Schemas;
using ExcelDataDigger.XLSDataReader;
using System;
using System.Text;
using System.IO;
using System.Windows.Forms;

namespace ExcelDataDigger.Base
{
    public abstract class OutputBase
    {
        protected readonly int MaxPreviewRows = 50; // might go bigger, but default should be not too high.

        protected XLSWorksheet WS
        {
            get;
            set;
        }

        protected DataSettings DataSettings
        {
            get;
            set;
        }

        /// <summary>
        /// Get preview. Either HTML or SQL or...
        /// </summary>
        /// <returns></returns>
        public string Preview()
        {
            // A preview needs a fact with a non-blank title. Without one, this message comes back
            // as the preview text, so callers get a string either way.
            if (DataSettings.GetFact() == null
                || string.IsNullOrWhiteSpace(DataSettings.GetFact().Title))
                return "No fact or dimension was defined properly.";

            var preview = new StringBuilder();

            var valuesReader = new XLSDataIterator(WS, DataSettings);
            MakePreview(preview, valuesReader);

            return preview.ToString();
        }

        /// <summary>
        /// Save the generated output to a file.
        /// </summary>
        /// <param name="fileName">
        /// File to save the generated output to.</param>
        /// <returns>
        /// True if the file was written.</returns>
        public bool ExportToFile(string fileName)
        {
            // This is the same check as in Preview, but on failure nothing is written and no file
            // is created.
            if (DataSettings.GetFact() == null
                || string.IsNullOrWhiteSpace(DataSettings.GetFact().Title))
                return false;

            bool cleanExit = false;
            StreamWriter streamWriter = null;
            try
            {
                // StreamWriter creates the file or overwrites an existing one.
                streamWriter = new StreamWriter(fileName);
                // The file receives the whole output, not the preview, which stops after
                // MaxPreviewRows.
                DoExportToFile(streamWriter, new XLSDataIterator(WS, DataSettings));
                cleanExit = true;
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
            {
                // The finally block still runs and closes the writer before this value is
                // returned.
                return false;
            }
            finally
            {
                if (streamWriter != null)
                    streamWriter.Close();
            }

            return cleanExit;
        }

        /// <summary>
        /// Implementations append their output to the builder. The iterator walks the worksheet
        /// values under the current settings.
        /// </summary>
        protected abstract void MakePreview(StringBuilder preview, XLSDataIterator valuesReader);

        protected abstract void DoExportToFile(StreamWriter wr, XLSDataIterator valuesReader);
    }
}
