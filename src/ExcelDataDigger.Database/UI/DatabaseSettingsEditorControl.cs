/*
 * Edits the database export settings for one worksheet. It shows the connection string, lists the
 * fact values and dimension titles from DataSettings, and lists tables and their columns from the
 * connection, so the user can pair an area with a column as a MappingItem. The constructor and
 * ReInit store the settings and call InitControlsBySettings to fill the controls. The handlers
 * change DatabaseSettings and then call OnDataChanged. DatabaseOutput is built anew from WS,
 * DataSettings and DatabaseSettings for the preview, the saved SQL script and the export.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Collections.Generic;
using System.Data;
using ExcelDataDigger.XLSDataReader;
using ExcelDataDigger.Base;
using ExcelDataDigger.Schemas;
using ExcelDataDigger.Schemas.Output;

namespace ExcelDataDigger.Database.UI
{
    public partial class DatabaseSettingsEditorControl : SettingsEditorControlBase
    {
        /// <summary>
        /// Set while the table list is rebound, so that cbTableName_SelectedIndexChanged ignores
        /// the selection changes the binding raises.
        /// </summary>
        private bool Initializing;

        DatabaseSettings DatabaseSettings 
        {
            get;
            set;
        }

        public DatabaseSettingsEditorControl(XLSWorksheet ws, DataSettings dataSettings, DatabaseSettings databaseSettings)
        {
            WS = ws;
            DataSettings = dataSettings;
            DatabaseSettings = databaseSettings;

            // Must run before InitControlsBySettings, which writes into the controls created here.
            InitializeComponent();

            InitControlsBySettings(DatabaseSettings);
            cbPreview.Checked = true;
        }

        public void ReInit(DataSettings dataSettings, DatabaseSettings databaseSettings)
        {
            DataSettings = dataSettings;
            DatabaseSettings = databaseSettings;

            InitControlsBySettings(DatabaseSettings);
        }

        /// <summary>
        /// A null settings object leaves every control untouched. With a blank connection string no
        /// table list is bound.
        /// </summary>
        private void InitControlsBySettings(DatabaseSettings databaseSettings)
        {
            if (databaseSettings != null)
            {
                Initializing = true;
                if (String.IsNullOrWhiteSpace(databaseSettings.ConnectionString))
                {
                    tbConnection.Text = "Not connected yet";
                }
                else
                {
                    tbConnection.Text = databaseSettings.ConnectionString;

                    cbTableName.DataSource = DatabaseHelper.TableList(databaseSettings.ConnectionString);
                    // Binding selects the first table; clearing that lets the saved table below
                    // count as a change even when it is the first.
                    cbTableName.SelectedIndex = -1;
                }
                // Cleared before the saved table name is assigned, so the selection handler does
                // run for it: it loads that table's columns and drops mappings to columns the
                // table lacks.
                Initializing = false;

                cbTableName.Text = DatabaseSettings.FlatTableName;
                // The enum value is used as a list index, so its numbers must follow the item
                // order APPEND, REPLACE.
                cbExportMode.SelectedIndex = (int)DatabaseSettings.ExportMode;

                if (DataSettings.GetFact() != null)
                {
                    List<string> items = new List<string>();
                    // A fact with fewer than two values is listed by its own title; otherwise each
                    // value gets its own entry. For example, a fact with 3 values and 2 dimensions
                    // gives 5 entries: 3 value titles, then 2 dimension titles.
                    if (DataSettings.GetFact().ValuesCount < 2)
                    {
                        items.Add(DataSettings.GetFact().Title);
                    }
                    else
                    {
                        foreach (Value value in DataSettings.GetFact().Values)
                        {
                            items.Add(DataSettings.GetFact().GetValueTitle(value.Title));
                        }
                    }

                    foreach (DataArea item in DataSettings.GetDimensions())
                    {
                        items.Add(item.Title);
                    }

                    // These strings become the area names stored by btnMapClick.
                    lbFactAndDimensions.DataSource = items;

                    UpdatePreview();
                }
            }
        }

        protected override void DataChanged()
        {
            // Rebuilds the list in MappingItems order, so a list index is also an index into
            // MappingItems, which btnUnmapClick relies on.
            lbMapping.Items.Clear();
          
            foreach (MappingItem item in DatabaseSettings.MappingItems)
            {
                lbMapping.Items.Add(item);
            }
        }

        protected override void UpdatePreview()
        {
            DatabaseOutput databaseOutput = new DatabaseOutput(WS, DataSettings, DatabaseSettings);
            tbPreview.Text = databaseOutput.Preview();
        }

        private void cbPreviewClick(object sender, EventArgs e)
        {
            if (cbPreview.Checked)
            {
                UpdatePreview();
            }
            else
            {
                tbPreview.Text = "";
            }
        }

        private void btnConnectClick(object sender, EventArgs e)
        {
            string newVal = DatabaseSettings.ConnectionString;
            string errorMessage;

            // On failure the stored connection string is kept, even though the text box then reads
            // "Not connected yet".
            if (!DatabaseHelper.AskForConnectString(out newVal, out errorMessage))
            {
                MessageBox.Show(errorMessage, "Connection Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                tbConnection.Text = "Not connected yet";
                return;
            }

            tbConnection.Text = newVal;

            // Only a changed string reloads the tables and lists and reports a change.
            if (DatabaseSettings.ConnectionString != newVal)
            {
                DatabaseSettings.ConnectionString = newVal;
                InitControlsBySettings(DatabaseSettings);

                OnDataChanged();
            }
        }

        private void cbTableName_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Initializing)
                return;

            // An empty selection keeps the previous FlatTableName, but the columns are still
            // queried with the empty text.
            if (cbTableName.Text.Length > 0)
            {
                DatabaseSettings.FlatTableName = cbTableName.Text;
            }

            lbColumns.DataSource = null;
            List<ColumnInformation> columns = DatabaseHelper.ColumnList(DatabaseSettings.ConnectionString, cbTableName.Text);
            lbColumns.DataSource = columns;

            // Walks backwards so that RemoveAt does not shift entries not yet checked. For
            // example, with mappings to A and B and table columns A and C, the B mapping is
            // removed.
            for (int i = DatabaseSettings.MappingItems.Count - 1; i >= 0; i--)
            {
                int j = 0;
                for (; j < columns.Count; j++)
                {
                    if (columns[j].Name == DatabaseSettings.MappingItems[i].Column)
                    {
                        break;
                    }
                }

                if (j >= columns.Count)
                {
                    DatabaseSettings.MappingItems.RemoveAt(i);
                }
            }

            OnDataChanged();
        }

        private void btnMapClick(object sender, EventArgs e)
        {
            // Does nothing unless both an area and a column are selected.
            if (lbFactAndDimensions.SelectedIndex >= 0 
                && lbColumns.SelectedIndex >= 0)
            {
                ColumnInformation ci = lbColumns.SelectedItem as ColumnInformation;
                // Stores the area title, the column name and the column's data type as text.
                DatabaseSettings.MappingItems.Add(new MappingItem(lbFactAndDimensions.SelectedItem.ToString(), ci.Name, ci.DataType.ToString()));
                OnDataChanged();
            }
        }

        private void btnUnmapClick(object sender, EventArgs e)
        {
            if (lbMapping.SelectedIndex >= 0)
            {
                // Valid only because DataChanged fills lbMapping in the same order as
                // MappingItems.
                DatabaseSettings.MappingItems.RemoveAt(lbMapping.SelectedIndex);
                OnDataChanged();
            }
        }
        
        private void bnSaveClick(object sender, EventArgs e)
        {
            SaveToFile("SQL scripts (*.sql)|*.sql|All files (*.*)|*.*", new DatabaseOutput(WS, DataSettings, DatabaseSettings));
        }

        private void cbExportMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skips values that equal the stored mode, so the assignment made during
            // initialization reports no change unless the mode differs.
            if (cbExportMode.SelectedIndex != (int)DatabaseSettings.ExportMode)
            {
                DatabaseSettings.ExportMode = (DatabaseSettings.DatabaseExportMode)cbExportMode.SelectedIndex;
                OnDataChanged();
            }
        }

        private void btnExportClick(object sender, EventArgs e)
        {
            DatabaseOutput databaseOutput = new DatabaseOutput(WS, DataSettings, DatabaseSettings);
            // Shows whatever text Export returns.
            MessageBox.Show(databaseOutput.Export());
        }

        private void btnNewTableClick(object sender, EventArgs e)
        {
            // The using block disposes the dialog once it closes, whichever button was pressed.
            using (NewTableForm newTableForm = new NewTableForm(WS, DataSettings))
            {
                if (newTableForm.ShowDialog() == DialogResult.OK)
                {
                    string error;

                    OleDbConnection cn = new OleDbConnection();
                    cn.ConnectionString = DatabaseSettings.ConnectionString;

                    // Connect reports failure through error, which is shown before giving up.
                    if (!DatabaseHelper.Connect(cn, out error))
                    {
                        MessageBox.Show(error);
                        return;
                    }

                    OleDbCommand cm = new OleDbCommand();
                    cm.Connection = cn;
                    cm.CommandType = CommandType.Text;
                    cm.CommandText = newTableForm.SQL;

                    try
                    {
                        cm.ExecuteNonQuery();
                    }
                    catch (OleDbException exc)
                    {
                        MessageBox.Show(String.Format("Create table error: {0} for\r\n{1}\r\n", exc.Message, newTableForm.SQL));
                        return;
                    }
                    finally
                    {
                        // Runs on success and also after the catch's return, so the connection is
                        // closed either way.
                        cn.Close();
                    }

                    // Rebinding refreshes the table list so that the newly created table appears
                    // in it.
                    cbTableName.DataSource = null;
                    cbTableName.DataSource = DatabaseHelper.TableList(DatabaseSettings.ConnectionString);

                }
            }
        }
    }
}
