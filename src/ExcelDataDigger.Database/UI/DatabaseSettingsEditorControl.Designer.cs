namespace ExcelDataDigger.Database.UI
{
    partial class DatabaseSettingsEditorControl
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.cbPreview = new System.Windows.Forms.CheckBox();
            this.bnSave = new System.Windows.Forms.Button();
            this.tbPreview = new ExcelDataDigger.Base.PreviewControlBase();
            this.btnExport = new System.Windows.Forms.Button();
            this.lbConnectionProperties = new System.Windows.Forms.Label();
            this.btnConnect = new System.Windows.Forms.Button();
            this.tbConnection = new System.Windows.Forms.TextBox();
            this.lbFactAndDimensions = new System.Windows.Forms.ListBox();
            this.cbTableName = new System.Windows.Forms.ComboBox();
            this.lbColumns = new System.Windows.Forms.ListBox();
            this.lbMapping = new System.Windows.Forms.ListBox();
            this.btnMap = new System.Windows.Forms.Button();
            this.btnUnmap = new System.Windows.Forms.Button();
            this.lblFactAndDimensions = new System.Windows.Forms.Label();
            this.lblMapping = new System.Windows.Forms.Label();
            this.lblTableAndColumns = new System.Windows.Forms.Label();
            this.cbExportMode = new System.Windows.Forms.ComboBox();
            this.lblExportMode = new System.Windows.Forms.Label();
            this.btnNewTable = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // cbPreview
            // 
            this.cbPreview.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbPreview.AutoSize = true;
            this.cbPreview.Location = new System.Drawing.Point(5, 154);
            this.cbPreview.Name = "cbPreview";
            this.cbPreview.Size = new System.Drawing.Size(94, 17);
            this.cbPreview.TabIndex = 17;
            this.cbPreview.Text = "Show Preview";
            this.cbPreview.UseVisualStyleBackColor = true;
            this.cbPreview.Click += new System.EventHandler(this.cbPreviewClick);
            // 
            // bnSave
            // 
            this.bnSave.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bnSave.Location = new System.Drawing.Point(774, 145);
            this.bnSave.Name = "bnSave";
            this.bnSave.Size = new System.Drawing.Size(75, 26);
            this.bnSave.TabIndex = 16;
            this.bnSave.Text = "&Save";
            this.bnSave.UseVisualStyleBackColor = true;
            this.bnSave.Click += new System.EventHandler(this.bnSaveClick);
            // 
            // tbPreview
            // 
            this.tbPreview.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbPreview.Location = new System.Drawing.Point(5, 177);
            this.tbPreview.Name = "tbPreview";
            this.tbPreview.ReadOnly = true;
            this.tbPreview.Size = new System.Drawing.Size(842, 53);
            this.tbPreview.TabIndex = 15;
            this.tbPreview.TabStop = false;
            this.tbPreview.Text = "";
            // 
            // btnExport
            // 
            this.btnExport.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExport.Location = new System.Drawing.Point(693, 145);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(75, 26);
            this.btnExport.TabIndex = 16;
            this.btnExport.Text = "&Export";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExportClick);
            // 
            // lbConnectionProperties
            // 
            this.lbConnectionProperties.AutoSize = true;
            this.lbConnectionProperties.Location = new System.Drawing.Point(4, 4);
            this.lbConnectionProperties.Name = "lbConnectionProperties";
            this.lbConnectionProperties.Size = new System.Drawing.Size(111, 13);
            this.lbConnectionProperties.TabIndex = 18;
            this.lbConnectionProperties.Text = "Connection Properties";
            // 
            // btnConnect
            // 
            this.btnConnect.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnConnect.Location = new System.Drawing.Point(774, 3);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(75, 23);
            this.btnConnect.TabIndex = 19;
            this.btnConnect.Text = "Connect";
            this.btnConnect.UseVisualStyleBackColor = true;
            this.btnConnect.Click += new System.EventHandler(this.btnConnectClick);
            // 
            // tbConnection
            // 
            this.tbConnection.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbConnection.Location = new System.Drawing.Point(122, 4);
            this.tbConnection.Name = "tbConnection";
            this.tbConnection.ReadOnly = true;
            this.tbConnection.Size = new System.Drawing.Size(643, 20);
            this.tbConnection.TabIndex = 20;
            // 
            // lbFactAndDimensions
            // 
            this.lbFactAndDimensions.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lbFactAndDimensions.FormattingEnabled = true;
            this.lbFactAndDimensions.Location = new System.Drawing.Point(7, 52);
            this.lbFactAndDimensions.Name = "lbFactAndDimensions";
            this.lbFactAndDimensions.Size = new System.Drawing.Size(246, 95);
            this.lbFactAndDimensions.TabIndex = 21;
            // 
            // cbTableName
            // 
            this.cbTableName.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbTableName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTableName.FormattingEnabled = true;
            this.cbTableName.Location = new System.Drawing.Point(666, 52);
            this.cbTableName.Name = "cbTableName";
            this.cbTableName.Size = new System.Drawing.Size(182, 21);
            this.cbTableName.TabIndex = 22;
            this.cbTableName.SelectedIndexChanged += new System.EventHandler(this.cbTableName_SelectedIndexChanged);
            // 
            // lbColumns
            // 
            this.lbColumns.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbColumns.FormattingEnabled = true;
            this.lbColumns.Location = new System.Drawing.Point(666, 80);
            this.lbColumns.Name = "lbColumns";
            this.lbColumns.Size = new System.Drawing.Size(182, 56);
            this.lbColumns.TabIndex = 23;
            // 
            // lbMapping
            // 
            this.lbMapping.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
            this.lbMapping.FormattingEnabled = true;
            this.lbMapping.Location = new System.Drawing.Point(259, 52);
            this.lbMapping.Name = "lbMapping";
            this.lbMapping.Size = new System.Drawing.Size(404, 69);
            this.lbMapping.TabIndex = 24;
            // 
            // btnMap
            // 
            this.btnMap.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnMap.Location = new System.Drawing.Point(259, 122);
            this.btnMap.Name = "btnMap";
            this.btnMap.Size = new System.Drawing.Size(75, 25);
            this.btnMap.TabIndex = 25;
            this.btnMap.Text = "Map";
            this.btnMap.UseVisualStyleBackColor = true;
            this.btnMap.Click += new System.EventHandler(this.btnMapClick);
            // 
            // btnUnmap
            // 
            this.btnUnmap.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnUnmap.Location = new System.Drawing.Point(341, 122);
            this.btnUnmap.Name = "btnUnmap";
            this.btnUnmap.Size = new System.Drawing.Size(92, 25);
            this.btnUnmap.TabIndex = 26;
            this.btnUnmap.Text = "Remove Map";
            this.btnUnmap.UseVisualStyleBackColor = true;
            this.btnUnmap.Click += new System.EventHandler(this.btnUnmapClick);
            // 
            // lblFactAndDimensions
            // 
            this.lblFactAndDimensions.AutoSize = true;
            this.lblFactAndDimensions.Location = new System.Drawing.Point(7, 33);
            this.lblFactAndDimensions.Name = "lblFactAndDimensions";
            this.lblFactAndDimensions.Size = new System.Drawing.Size(106, 13);
            this.lblFactAndDimensions.TabIndex = 27;
            this.lblFactAndDimensions.Text = "Fact and Dimensions";
            // 
            // lblMapping
            // 
            this.lblMapping.AutoSize = true;
            this.lblMapping.Location = new System.Drawing.Point(259, 32);
            this.lblMapping.Name = "lblMapping";
            this.lblMapping.Size = new System.Drawing.Size(123, 13);
            this.lblMapping.TabIndex = 28;
            this.lblMapping.Text = "Area to Column Mapping";
            // 
            // lblTableAndColumns
            // 
            this.lblTableAndColumns.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTableAndColumns.AutoSize = true;
            this.lblTableAndColumns.Location = new System.Drawing.Point(666, 33);
            this.lblTableAndColumns.Name = "lblTableAndColumns";
            this.lblTableAndColumns.Size = new System.Drawing.Size(98, 13);
            this.lblTableAndColumns.TabIndex = 29;
            this.lblTableAndColumns.Text = "Table and Columns";
            // 
            // cbExportMode
            // 
            this.cbExportMode.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cbExportMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbExportMode.FormattingEnabled = true;
            this.cbExportMode.Items.AddRange(new object[] {
            "APPEND",
            "REPLACE"});
            this.cbExportMode.Location = new System.Drawing.Point(541, 148);
            this.cbExportMode.Name = "cbExportMode";
            this.cbExportMode.Size = new System.Drawing.Size(121, 21);
            this.cbExportMode.TabIndex = 30;
            this.cbExportMode.SelectedIndexChanged += new System.EventHandler(this.cbExportMode_SelectedIndexChanged);
            // 
            // lblExportMode
            // 
            this.lblExportMode.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblExportMode.AutoSize = true;
            this.lblExportMode.Location = new System.Drawing.Point(469, 152);
            this.lblExportMode.Name = "lblExportMode";
            this.lblExportMode.Size = new System.Drawing.Size(67, 13);
            this.lblExportMode.TabIndex = 31;
            this.lblExportMode.Text = "Export Mode";
            // 
            // btnNewTable
            // 
            this.btnNewTable.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNewTable.Location = new System.Drawing.Point(773, 27);
            this.btnNewTable.Name = "btnNewTable";
            this.btnNewTable.Size = new System.Drawing.Size(75, 23);
            this.btnNewTable.TabIndex = 19;
            this.btnNewTable.Text = "New Table";
            this.btnNewTable.UseVisualStyleBackColor = true;
            this.btnNewTable.Click += new System.EventHandler(this.btnNewTableClick);
            // 
            // DatabaseSettingsEditorControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblExportMode);
            this.Controls.Add(this.cbExportMode);
            this.Controls.Add(this.lblTableAndColumns);
            this.Controls.Add(this.lblMapping);
            this.Controls.Add(this.lblFactAndDimensions);
            this.Controls.Add(this.btnUnmap);
            this.Controls.Add(this.btnMap);
            this.Controls.Add(this.lbMapping);
            this.Controls.Add(this.lbColumns);
            this.Controls.Add(this.cbTableName);
            this.Controls.Add(this.lbFactAndDimensions);
            this.Controls.Add(this.tbConnection);
            this.Controls.Add(this.btnNewTable);
            this.Controls.Add(this.btnConnect);
            this.Controls.Add(this.lbConnectionProperties);
            this.Controls.Add(this.cbPreview);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.bnSave);
            this.Controls.Add(this.tbPreview);
            this.Name = "DatabaseSettingsEditorControl";
            this.Size = new System.Drawing.Size(852, 237);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox cbPreview;
        private System.Windows.Forms.Button bnSave;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.Label lbConnectionProperties;
        private System.Windows.Forms.Button btnConnect;
        private System.Windows.Forms.TextBox tbConnection;
        private System.Windows.Forms.ListBox lbFactAndDimensions;
        private System.Windows.Forms.ComboBox cbTableName;
        private System.Windows.Forms.ListBox lbColumns;
        private System.Windows.Forms.ListBox lbMapping;
        private System.Windows.Forms.Button btnMap;
        private System.Windows.Forms.Button btnUnmap;
        private System.Windows.Forms.Label lblFactAndDimensions;
        private System.Windows.Forms.Label lblMapping;
        private System.Windows.Forms.Label lblTableAndColumns;
        private System.Windows.Forms.ComboBox cbExportMode;
        private System.Windows.Forms.Label lblExportMode;
        private ExcelDataDigger.Base.PreviewControlBase tbPreview;
        private System.Windows.Forms.Button btnNewTable;
    }
}
