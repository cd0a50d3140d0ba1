#region

using ExcelDataDigger.Base;

using System.Windows.Forms;
using System.Drawing;
#endregion

namespace ExcelDataDigger.CSV.UI
{
	partial class CSVSettingsEditorControl
	{
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label lbSeperator;
		private System.Windows.Forms.ComboBox cbSeparator;
		private System.Windows.Forms.Button bnSave;
		private System.Windows.Forms.CheckBox cbQuoteAll;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox tbQuoteSign;
		private System.Windows.Forms.CheckBox cbNeedHeader;
		private System.Windows.Forms.CheckBox cbFactIsFirst;
		private System.Windows.Forms.CheckBox cbPreview;
		private PreviewControlBase tbPreview;

		
		/// <summary>
		/// Disposes resources used by the control.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.tbPreview = new PreviewControlBase();
			this.lbSeperator = new System.Windows.Forms.Label();
			this.cbSeparator = new System.Windows.Forms.ComboBox();
			this.bnSave = new System.Windows.Forms.Button();
			this.cbQuoteAll = new System.Windows.Forms.CheckBox();
			this.label1 = new System.Windows.Forms.Label();
			this.tbQuoteSign = new System.Windows.Forms.TextBox();
			this.cbNeedHeader = new System.Windows.Forms.CheckBox();
			this.cbFactIsFirst = new System.Windows.Forms.CheckBox();
			this.cbPreview = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// tbPreview
			// 
			this.tbPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.tbPreview.Location = new System.Drawing.Point(7, 126);
			this.tbPreview.Name = "tbPreview";
			this.tbPreview.ReadOnly = true;
			this.tbPreview.Size = new System.Drawing.Size(842, 156);
			this.tbPreview.TabIndex = 2;
			this.tbPreview.TabStop = false;
			this.tbPreview.Text = "";
			// 
			// lbSeperator
			// 
			this.lbSeperator.AutoSize = true;
			this.lbSeperator.Location = new System.Drawing.Point(7, 6);
			this.lbSeperator.Name = "lbSeperator";
			this.lbSeperator.Size = new System.Drawing.Size(83, 13);
			this.lbSeperator.TabIndex = 4;
			this.lbSeperator.Text = "Value &Separator";
			// 
			// cbSeparator
			// 
			this.cbSeparator.FormattingEnabled = true;
			this.cbSeparator.Items.AddRange(new object[] {
									",",
									"<tab>",
									"|"});
			this.cbSeparator.Location = new System.Drawing.Point(10, 23);
			this.cbSeparator.Name = "cbSeparator";
			this.cbSeparator.Size = new System.Drawing.Size(77, 21);
			this.cbSeparator.TabIndex = 5;
			this.cbSeparator.SelectionChangeCommitted += new System.EventHandler(this.cbSeparatorTextChanged);
			this.cbSeparator.TextChanged += new System.EventHandler(this.cbSeparatorTextChanged);
			// 
			// bnSave
			// 
			this.bnSave.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.bnSave.Location = new System.Drawing.Point(774, 98);
			this.bnSave.Name = "bnSave";
			this.bnSave.Size = new System.Drawing.Size(75, 23);
			this.bnSave.TabIndex = 6;
			this.bnSave.Text = "&Save";
			this.bnSave.UseVisualStyleBackColor = true;
			this.bnSave.Click += new System.EventHandler(this.bnSaveClick);
			// 
			// cbQuoteAll
			// 
			this.cbQuoteAll.AutoSize = true;
			this.cbQuoteAll.Location = new System.Drawing.Point(10, 51);
			this.cbQuoteAll.Name = "cbQuoteAll";
			this.cbQuoteAll.Size = new System.Drawing.Size(104, 17);
			this.cbQuoteAll.TabIndex = 7;
			this.cbQuoteAll.Text = "Quote &All Values";
			this.cbQuoteAll.UseVisualStyleBackColor = true;
			this.cbQuoteAll.CheckedChanged += new System.EventHandler(this.cbQuoteAllCheckedChanged);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(135, 6);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(60, 13);
			this.label1.TabIndex = 4;
			this.label1.Text = "&Quote Sign";
			// 
			// tbQuoteSign
			// 
			this.tbQuoteSign.Location = new System.Drawing.Point(138, 23);
			this.tbQuoteSign.Name = "tbQuoteSign";
			this.tbQuoteSign.Size = new System.Drawing.Size(33, 20);
			this.tbQuoteSign.TabIndex = 8;
			this.tbQuoteSign.TextChanged += new System.EventHandler(this.tbQuoteSignTextChanged);
			// 
			// cbNeedHeader
			// 
			this.cbNeedHeader.AutoSize = true;
			this.cbNeedHeader.Location = new System.Drawing.Point(138, 51);
			this.cbNeedHeader.Name = "cbNeedHeader";
			this.cbNeedHeader.Size = new System.Drawing.Size(121, 17);
			this.cbNeedHeader.TabIndex = 9;
			this.cbNeedHeader.Text = "Add Column &Header";
			this.cbNeedHeader.UseVisualStyleBackColor = true;
			this.cbNeedHeader.CheckedChanged += new System.EventHandler(this.cbNeedHeaderCheckedChanged);
			// 
			// cbFactIsFirst
			// 
			this.cbFactIsFirst.AutoSize = true;
			this.cbFactIsFirst.Location = new System.Drawing.Point(277, 51);
			this.cbFactIsFirst.Name = "cbFactIsFirst";
			this.cbFactIsFirst.Size = new System.Drawing.Size(202, 17);
			this.cbFactIsFirst.TabIndex = 10;
			this.cbFactIsFirst.Text = "The fact is located in the &First column";
			this.cbFactIsFirst.UseVisualStyleBackColor = true;
			this.cbFactIsFirst.CheckedChanged += new System.EventHandler(this.cbFactIsFirstCheckedChanged);
			// 
			// cbPreview
			// 
			this.cbPreview.AutoSize = true;
			this.cbPreview.Location = new System.Drawing.Point(10, 103);
			this.cbPreview.Name = "cbPreview";
			this.cbPreview.Size = new System.Drawing.Size(94, 17);
			this.cbPreview.TabIndex = 11;
			this.cbPreview.Text = "Show Preview";
			this.cbPreview.UseVisualStyleBackColor = true;
			this.cbPreview.CheckedChanged += new System.EventHandler(this.cbPreviewCheckedChanged);
			// 
			// CSVSettingsEditorControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.cbPreview);
			this.Controls.Add(this.cbFactIsFirst);
			this.Controls.Add(this.cbNeedHeader);
			this.Controls.Add(this.tbQuoteSign);
			this.Controls.Add(this.cbQuoteAll);
			this.Controls.Add(this.bnSave);
			this.Controls.Add(this.cbSeparator);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.lbSeperator);
			this.Controls.Add(this.tbPreview);
			this.Name = "CSVSettingsEditorControl";
			this.Size = new System.Drawing.Size(852, 285);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		
	}
}
