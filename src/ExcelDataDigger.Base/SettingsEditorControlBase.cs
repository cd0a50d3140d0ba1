using ExcelDataDigger.Schemas;
using ExcelDataDigger.XLSDataReader;
using System;
using System.Windows.Forms;

namespace ExcelDataDigger.Base
{
    /// <summary>
    /// Base for an editor that can be added to the GUI. All implementations of this 
    /// must inherit this class.
    /// </summary>
    public class SettingsEditorControlBase : UserControl
    {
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

        public event EventHandler dataChanged;

        /// <summary>
        /// Outside subscribers run first, then the subclass hook, then the refresh. The preview
        /// therefore reflects any changes that DataChanged makes.
        /// </summary>
        protected void OnDataChanged()
        {
            if (dataChanged != null) dataChanged(this, EventArgs.Empty);
            DataChanged();
            UpdatePreview();
        }

        // override, to add more code.
        protected virtual void DataChanged()
        {

        }

        // override to add code and set tabPageXXX.Tag = outputObject
        protected virtual void UpdatePreview()
        {
        }

        /// <summary>
        /// This only refreshes the preview. Neither dataChanged nor DataChanged runs, so a settings
        /// change made elsewhere is not echoed back to listeners.
        /// </summary>
        public void OnDataSettingsChanged()
        {
            UpdatePreview();
        }

        protected void SaveToFile(string Filter, OutputBase output)
        {
            var saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = Filter;
            // FilterIndex is 1-based, so this selects the first entry of the filter.
            saveFileDialog.FilterIndex = 1;
            saveFileDialog.RestoreDirectory = true;
            // If the dialog is cancelled, nothing is exported.
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                if (!output.ExportToFile(saveFileDialog.FileName))
                    MessageBox.Show(this, string.Format("The output could not be saved to {0}.", saveFileDialog.FileName));
            }
        }
    }
}
