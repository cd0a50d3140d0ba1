namespace ExcelDataDigger
{
	partial class MainForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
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

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.menuStrip = new System.Windows.Forms.MenuStrip();
			this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuOpenExcelFile = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuOpenSchema = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuSaveSchema = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.mnuExit = new System.Windows.Forms.ToolStripMenuItem();
			this.pnlWorksheets = new System.Windows.Forms.Panel();
			this.lblWorksheets = new System.Windows.Forms.Label();
			this.cbWorksheets = new System.Windows.Forms.ComboBox();
			this.splitContainer = new System.Windows.Forms.SplitContainer();
			this.tabOutputs = new System.Windows.Forms.TabControl();
			this.tabCSV = new System.Windows.Forms.TabPage();
			this.tabJSON = new System.Windows.Forms.TabPage();
			this.tabXML = new System.Windows.Forms.TabPage();
			this.tabDatabase = new System.Windows.Forms.TabPage();
			this.menuStrip.SuspendLayout();
			this.pnlWorksheets.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
			this.splitContainer.Panel2.SuspendLayout();
			this.splitContainer.SuspendLayout();
			this.tabOutputs.SuspendLayout();
			this.SuspendLayout();
			// 
			// menuStrip
			// 
			this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.mnuFile});
			this.menuStrip.Location = new System.Drawing.Point(0, 0);
			this.menuStrip.Name = "menuStrip";
			this.menuStrip.Size = new System.Drawing.Size(1000, 24);
			this.menuStrip.TabIndex = 0;
			// 
			// mnuFile
			// 
			this.mnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.mnuOpenExcelFile,
			this.mnuOpenSchema,
			this.mnuSaveSchema,
			this.mnuSeparator,
			this.mnuExit});
			this.mnuFile.Name = "mnuFile";
			this.mnuFile.Text = "&File";
			// 
			// mnuOpenExcelFile
			// 
			this.mnuOpenExcelFile.Name = "mnuOpenExcelFile";
			this.mnuOpenExcelFile.Text = "Open &Excel File...";
			this.mnuOpenExcelFile.Click += new System.EventHandler(this.mnuOpenExcelFile_Click);
			// 
			// mnuOpenSchema
			// 
			this.mnuOpenSchema.Name = "mnuOpenSchema";
			this.mnuOpenSchema.Text = "&Open Schema...";
			this.mnuOpenSchema.Click += new System.EventHandler(this.mnuOpenSchema_Click);
			// 
			// mnuSaveSchema
			// 
			this.mnuSaveSchema.Name = "mnuSaveSchema";
			this.mnuSaveSchema.Text = "&Save Schema...";
			this.mnuSaveSchema.Click += new System.EventHandler(this.mnuSaveSchema_Click);
			// 
			// mnuExit
			// 
			this.mnuExit.Name = "mnuExit";
			this.mnuExit.Text = "E&xit";
			this.mnuExit.Click += new System.EventHandler(this.mnuExit_Click);
			// 
			// pnlWorksheets
			// 
			this.pnlWorksheets.Controls.Add(this.cbWorksheets);
			this.pnlWorksheets.Controls.Add(this.lblWorksheets);
			this.pnlWorksheets.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlWorksheets.Location = new System.Drawing.Point(0, 24);
			this.pnlWorksheets.Name = "pnlWorksheets";
			this.pnlWorksheets.Size = new System.Drawing.Size(1000, 30);
			this.pnlWorksheets.TabIndex = 1;
			// 
			// lblWorksheets
			// 
			this.lblWorksheets.AutoSize = true;
			this.lblWorksheets.Location = new System.Drawing.Point(7, 8);
			this.lblWorksheets.Name = "lblWorksheets";
			this.lblWorksheets.Size = new System.Drawing.Size(59, 13);
			this.lblWorksheets.TabIndex = 0;
			this.lblWorksheets.Text = "Worksheet";
			// 
			// cbWorksheets
			// 
			this.cbWorksheets.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbWorksheets.Location = new System.Drawing.Point(80, 4);
			this.cbWorksheets.Name = "cbWorksheets";
			this.cbWorksheets.Size = new System.Drawing.Size(250, 21);
			this.cbWorksheets.TabIndex = 1;
			this.cbWorksheets.SelectedIndexChanged += new System.EventHandler(this.cbWorksheets_SelectedIndexChanged);
			// 
			// splitContainer
			// 
			this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer.Location = new System.Drawing.Point(0, 54);
			this.splitContainer.Name = "splitContainer";
			this.splitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitContainer.Panel2
			// 
			this.splitContainer.Panel2.Controls.Add(this.tabOutputs);
			this.splitContainer.Size = new System.Drawing.Size(1000, 666);
			this.splitContainer.SplitterDistance = 330;
			this.splitContainer.TabIndex = 2;
			// 
			// tabOutputs
			// 
			this.tabOutputs.Controls.Add(this.tabCSV);
			this.tabOutputs.Controls.Add(this.tabJSON);
			this.tabOutputs.Controls.Add(this.tabXML);
			this.tabOutputs.Controls.Add(this.tabDatabase);
			this.tabOutputs.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabOutputs.Location = new System.Drawing.Point(0, 0);
			this.tabOutputs.Name = "tabOutputs";
			this.tabOutputs.SelectedIndex = 0;
			this.tabOutputs.Size = new System.Drawing.Size(1000, 332);
			this.tabOutputs.TabIndex = 0;
			// 
			// tabCSV
			// 
			this.tabCSV.Name = "tabCSV";
			this.tabCSV.Text = "CSV";
			this.tabCSV.UseVisualStyleBackColor = true;
			// 
			// tabJSON
			// 
			this.tabJSON.Name = "tabJSON";
			this.tabJSON.Text = "JSON";
			this.tabJSON.UseVisualStyleBackColor = true;
			// 
			// tabXML
			// 
			this.tabXML.Name = "tabXML";
			this.tabXML.Text = "XML";
			this.tabXML.UseVisualStyleBackColor = true;
			// 
			// tabDatabase
			// 
			this.tabDatabase.Name = "tabDatabase";
			this.tabDatabase.Text = "Database";
			this.tabDatabase.UseVisualStyleBackColor = true;
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1000, 720);
			this.Controls.Add(this.splitContainer);
			this.Controls.Add(this.pnlWorksheets);
			this.Controls.Add(this.menuStrip);
			this.MainMenuStrip = this.menuStrip;
			this.Name = "MainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Load += new System.EventHandler(this.MainForm_Load);
			this.menuStrip.ResumeLayout(false);
			this.menuStrip.PerformLayout();
			this.pnlWorksheets.ResumeLayout(false);
			this.pnlWorksheets.PerformLayout();
			this.splitContainer.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
			this.splitContainer.ResumeLayout(false);
			this.tabOutputs.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.MenuStrip menuStrip;
		private System.Windows.Forms.ToolStripMenuItem mnuFile;
		private System.Windows.Forms.ToolStripMenuItem mnuOpenExcelFile;
		private System.Windows.Forms.ToolStripMenuItem mnuOpenSchema;
		private System.Windows.Forms.ToolStripMenuItem mnuSaveSchema;
		private System.Windows.Forms.ToolStripSeparator mnuSeparator;
		private System.Windows.Forms.ToolStripMenuItem mnuExit;
		private System.Windows.Forms.Panel pnlWorksheets;
		private System.Windows.Forms.Label lblWorksheets;
		private System.Windows.Forms.ComboBox cbWorksheets;
		private System.Windows.Forms.SplitContainer splitContainer;
		private System.Windows.Forms.TabControl tabOutputs;
		private System.Windows.Forms.TabPage tabCSV;
		private System.Windows.Forms.TabPage tabJSON;
		private System.Windows.Forms.TabPage tabXML;
		private System.Windows.Forms.TabPage tabDatabase;
	}
}
