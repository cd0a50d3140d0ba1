#region

using ExcelDataDigger.Base;

using System.Windows.Forms;
using System.Drawing;
#endregion

namespace ExcelDataDigger.JSON.UI
{
	partial class JSONSettingsEditorControl
	{
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Button bnSave;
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
			this.bnSave = new System.Windows.Forms.Button();
			this.cbPreview = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// tbPreview
			// 
			this.tbPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.tbPreview.Location = new System.Drawing.Point(7, 36);
			this.tbPreview.Name = "tbPreview";
			this.tbPreview.ReadOnly = true;
			this.tbPreview.Size = new System.Drawing.Size(842, 246);
			this.tbPreview.TabIndex = 2;
			this.tbPreview.TabStop = false;
			this.tbPreview.Text = "";
			// 
			// bnSave
			// 
			this.bnSave.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.bnSave.Location = new System.Drawing.Point(774, 8);
			this.bnSave.Name = "bnSave";
			this.bnSave.Size = new System.Drawing.Size(75, 23);
			this.bnSave.TabIndex = 6;
			this.bnSave.Text = "&Save";
			this.bnSave.UseVisualStyleBackColor = true;
			this.bnSave.Click += new System.EventHandler(this.bnSaveClick);
			// 
			// cbPreview
			// 
			this.cbPreview.AutoSize = true;
			this.cbPreview.Location = new System.Drawing.Point(10, 13);
			this.cbPreview.Name = "cbPreview";
			this.cbPreview.Size = new System.Drawing.Size(94, 17);
			this.cbPreview.TabIndex = 11;
			this.cbPreview.Text = "Show Preview";
			this.cbPreview.UseVisualStyleBackColor = true;
			this.cbPreview.CheckedChanged += new System.EventHandler(this.cbPreviewCheckedChanged);
			// 
			// JSONSettingsEditorControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.cbPreview);
			this.Controls.Add(this.bnSave);
			this.Controls.Add(this.tbPreview);
			this.Name = "JSONSettingsEditorControl";
			this.Size = new System.Drawing.Size(852, 285);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		
	}
}
