namespace ExcelDataDigger.DataSettingsEditor.Editors {
	partial class EditDimensionForm {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditDimensionForm));
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.lblTitle = new System.Windows.Forms.Label();
			this.tbTitle = new System.Windows.Forms.TextBox();
			this.lblLeftTopCell = new System.Windows.Forms.Label();
			this.tbLeftTopCell = new System.Windows.Forms.TextBox();
			this.lblRightBottom = new System.Windows.Forms.Label();
			this.tbRightBottomCell = new System.Windows.Forms.TextBox();
			this.gbMain = new System.Windows.Forms.GroupBox();
			this.lblDimensionType = new System.Windows.Forms.Label();
			this.cbDimensionType = new System.Windows.Forms.ComboBox();
			this.lblValue = new System.Windows.Forms.Label();
			this.tbValue = new System.Windows.Forms.TextBox();
			this.gbMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnOk
			// 
			this.btnOk.Location = new System.Drawing.Point(247, 141);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(75, 23);
			this.btnOk.TabIndex = 1;
			this.btnOk.Text = "Ok";
			this.btnOk.UseVisualStyleBackColor = true;
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(335, 141);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// lblTitle
			// 
			this.lblTitle.AutoSize = true;
			this.lblTitle.Location = new System.Drawing.Point(13, 16);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(27, 13);
			this.lblTitle.TabIndex = 0;
			this.lblTitle.Text = "Title";
			// 
			// tbTitle
			// 
			this.tbTitle.Location = new System.Drawing.Point(98, 13);
			this.tbTitle.Name = "tbTitle";
			this.tbTitle.Size = new System.Drawing.Size(301, 20);
			this.tbTitle.TabIndex = 1;
			// 
			// lblLeftTopCell
			// 
			this.lblLeftTopCell.AutoSize = true;
			this.lblLeftTopCell.Location = new System.Drawing.Point(13, 43);
			this.lblLeftTopCell.Name = "lblLeftTopCell";
			this.lblLeftTopCell.Size = new System.Drawing.Size(67, 13);
			this.lblLeftTopCell.TabIndex = 2;
			this.lblLeftTopCell.Text = "Left Top Cell";
			// 
			// tbLeftTopCell
			// 
			this.tbLeftTopCell.Location = new System.Drawing.Point(98, 43);
			this.tbLeftTopCell.Name = "tbLeftTopCell";
			this.tbLeftTopCell.Size = new System.Drawing.Size(83, 20);
			this.tbLeftTopCell.TabIndex = 3;
			// 
			// lblRightBottom
			// 
			this.lblRightBottom.AutoSize = true;
			this.lblRightBottom.Location = new System.Drawing.Point(187, 46);
			this.lblRightBottom.Name = "lblRightBottom";
			this.lblRightBottom.Size = new System.Drawing.Size(88, 13);
			this.lblRightBottom.TabIndex = 4;
			this.lblRightBottom.Text = "Right Bottom Cell";
			// 
			// tbRightBottomCell
			// 
			this.tbRightBottomCell.Location = new System.Drawing.Point(295, 46);
			this.tbRightBottomCell.Name = "tbRightBottomCell";
			this.tbRightBottomCell.Size = new System.Drawing.Size(104, 20);
			this.tbRightBottomCell.TabIndex = 5;
			// 
			// lblDimensionType
			// 
			this.lblDimensionType.AutoSize = true;
			this.lblDimensionType.Location = new System.Drawing.Point(13, 76);
			this.lblDimensionType.Name = "lblDimensionType";
			this.lblDimensionType.Size = new System.Drawing.Size(31, 13);
			this.lblDimensionType.TabIndex = 6;
			this.lblDimensionType.Text = "Type";
			// 
			// cbDimensionType
			// 
			this.cbDimensionType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbDimensionType.Location = new System.Drawing.Point(98, 73);
			this.cbDimensionType.Name = "cbDimensionType";
			this.cbDimensionType.Size = new System.Drawing.Size(177, 21);
			this.cbDimensionType.TabIndex = 7;
			// 
			// lblValue
			// 
			this.lblValue.AutoSize = true;
			this.lblValue.Location = new System.Drawing.Point(13, 103);
			this.lblValue.Name = "lblValue";
			this.lblValue.Size = new System.Drawing.Size(34, 13);
			this.lblValue.TabIndex = 8;
			this.lblValue.Text = "Value";
			// 
			// tbValue
			// 
			this.tbValue.Location = new System.Drawing.Point(98, 100);
			this.tbValue.Name = "tbValue";
			this.tbValue.Size = new System.Drawing.Size(301, 20);
			this.tbValue.TabIndex = 9;
			// 
			// gbMain
			// 
			this.gbMain.Controls.Add(this.lblTitle);
			this.gbMain.Controls.Add(this.tbRightBottomCell);
			this.gbMain.Controls.Add(this.tbTitle);
			this.gbMain.Controls.Add(this.lblRightBottom);
			this.gbMain.Controls.Add(this.tbLeftTopCell);
			this.gbMain.Controls.Add(this.lblLeftTopCell);
			this.gbMain.Controls.Add(this.lblDimensionType);
			this.gbMain.Controls.Add(this.cbDimensionType);
			this.gbMain.Controls.Add(this.lblValue);
			this.gbMain.Controls.Add(this.tbValue);
			this.gbMain.Location = new System.Drawing.Point(12, 7);
			this.gbMain.Name = "gbMain";
			this.gbMain.Size = new System.Drawing.Size(406, 128);
			this.gbMain.TabIndex = 0;
			this.gbMain.TabStop = false;
			// 
			// EditDimensionForm
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(430, 173);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.gbMain);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "EditDimensionForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Dimension Editor";
			this.gbMain.ResumeLayout(false);
			this.gbMain.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.TextBox tbTitle;
		private System.Windows.Forms.Label lblLeftTopCell;
		private System.Windows.Forms.TextBox tbLeftTopCell;
		private System.Windows.Forms.Label lblRightBottom;
		private System.Windows.Forms.TextBox tbRightBottomCell;
		private System.Windows.Forms.GroupBox gbMain;
		private System.Windows.Forms.Label lblDimensionType;
		private System.Windows.Forms.ComboBox cbDimensionType;
		private System.Windows.Forms.Label lblValue;
		private System.Windows.Forms.TextBox tbValue;
	}
}
