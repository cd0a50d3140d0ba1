namespace ExcelDataDigger.DataSettingsEditor.Editors {
	partial class EditFactForm {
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditFactForm));
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.lblTitle = new System.Windows.Forms.Label();
			this.tbTitle = new System.Windows.Forms.TextBox();
			this.lblLeftTopCell = new System.Windows.Forms.Label();
			this.tbLeftTopCell = new System.Windows.Forms.TextBox();
			this.lblRightBottom = new System.Windows.Forms.Label();
			this.tbRightBottomCell = new System.Windows.Forms.TextBox();
			this.gbMain = new System.Windows.Forms.GroupBox();
			this.gbValues = new System.Windows.Forms.GroupBox();
			this.btnValueDelete = new System.Windows.Forms.Button();
			this.btnValueAdd = new System.Windows.Forms.Button();
			this.lblValuesDirection = new System.Windows.Forms.Label();
			this.rbValuesDirectionVertical = new System.Windows.Forms.RadioButton();
			this.rbValuesDirectionHorizontal = new System.Windows.Forms.RadioButton();
			this.lstValuesNames = new System.Windows.Forms.ListView();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.gbMain.SuspendLayout();
			this.gbValues.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnOk
			// 
			this.btnOk.Location = new System.Drawing.Point(247, 281);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(75, 23);
			this.btnOk.TabIndex = 2;
			this.btnOk.Text = "Ok";
			this.btnOk.UseVisualStyleBackColor = true;
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(335, 281);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 3;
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
			// gbMain
			// 
			this.gbMain.Controls.Add(this.lblTitle);
			this.gbMain.Controls.Add(this.tbRightBottomCell);
			this.gbMain.Controls.Add(this.tbTitle);
			this.gbMain.Controls.Add(this.lblRightBottom);
			this.gbMain.Controls.Add(this.tbLeftTopCell);
			this.gbMain.Controls.Add(this.lblLeftTopCell);
			this.gbMain.Location = new System.Drawing.Point(12, 7);
			this.gbMain.Name = "gbMain";
			this.gbMain.Size = new System.Drawing.Size(406, 87);
			this.gbMain.TabIndex = 0;
			this.gbMain.TabStop = false;
			// 
			// gbValues
			// 
			this.gbValues.Controls.Add(this.btnValueDelete);
			this.gbValues.Controls.Add(this.btnValueAdd);
			this.gbValues.Controls.Add(this.lblValuesDirection);
			this.gbValues.Controls.Add(this.rbValuesDirectionVertical);
			this.gbValues.Controls.Add(this.rbValuesDirectionHorizontal);
			this.gbValues.Controls.Add(this.lstValuesNames);
			this.gbValues.Location = new System.Drawing.Point(12, 100);
			this.gbValues.Name = "gbValues";
			this.gbValues.Size = new System.Drawing.Size(406, 175);
			this.gbValues.TabIndex = 1;
			this.gbValues.TabStop = false;
			this.gbValues.Text = "Values";
			// 
			// btnValueDelete
			// 
			this.btnValueDelete.Location = new System.Drawing.Point(343, 38);
			this.btnValueDelete.Name = "btnValueDelete";
			this.btnValueDelete.Size = new System.Drawing.Size(57, 23);
			this.btnValueDelete.TabIndex = 9;
			this.btnValueDelete.Text = "Delete";
			this.btnValueDelete.UseVisualStyleBackColor = true;
			this.btnValueDelete.Click += new System.EventHandler(this.btnValueDelete_Click);
			// 
			// btnValueAdd
			// 
			this.btnValueAdd.Location = new System.Drawing.Point(295, 38);
			this.btnValueAdd.Name = "btnValueAdd";
			this.btnValueAdd.Size = new System.Drawing.Size(42, 23);
			this.btnValueAdd.TabIndex = 8;
			this.btnValueAdd.Text = "Add";
			this.btnValueAdd.UseVisualStyleBackColor = true;
			this.btnValueAdd.Click += new System.EventHandler(this.btnValueAdd_Click);
			// 
			// lblValuesDirection
			// 
			this.lblValuesDirection.AutoSize = true;
			this.lblValuesDirection.Location = new System.Drawing.Point(14, 21);
			this.lblValuesDirection.Name = "lblValuesDirection";
			this.lblValuesDirection.Size = new System.Drawing.Size(84, 13);
			this.lblValuesDirection.TabIndex = 4;
			this.lblValuesDirection.Text = "Values Direction";
			// 
			// rbValuesDirectionVertical
			// 
			this.rbValuesDirectionVertical.AutoSize = true;
			this.rbValuesDirectionVertical.Location = new System.Drawing.Point(119, 38);
			this.rbValuesDirectionVertical.Name = "rbValuesDirectionVertical";
			this.rbValuesDirectionVertical.Size = new System.Drawing.Size(60, 17);
			this.rbValuesDirectionVertical.TabIndex = 6;
			this.rbValuesDirectionVertical.Text = "Vertical";
			this.rbValuesDirectionVertical.UseVisualStyleBackColor = true;
			// 
			// rbValuesDirectionHorizontal
			// 
			this.rbValuesDirectionHorizontal.AutoSize = true;
			this.rbValuesDirectionHorizontal.Checked = true;
			this.rbValuesDirectionHorizontal.Location = new System.Drawing.Point(119, 18);
			this.rbValuesDirectionHorizontal.Name = "rbValuesDirectionHorizontal";
			this.rbValuesDirectionHorizontal.Size = new System.Drawing.Size(72, 17);
			this.rbValuesDirectionHorizontal.TabIndex = 5;
			this.rbValuesDirectionHorizontal.TabStop = true;
			this.rbValuesDirectionHorizontal.Text = "Horizontal";
			this.rbValuesDirectionHorizontal.UseVisualStyleBackColor = true;
			// 
			// lstValuesNames
			// 
			this.lstValuesNames.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader2});
			this.lstValuesNames.FullRowSelect = true;
			this.lstValuesNames.GridLines = true;
			this.lstValuesNames.Location = new System.Drawing.Point(16, 66);
			this.lstValuesNames.MultiSelect = false;
			this.lstValuesNames.Name = "lstValuesNames";
			this.lstValuesNames.Size = new System.Drawing.Size(383, 95);
			this.lstValuesNames.TabIndex = 7;
			this.lstValuesNames.UseCompatibleStateImageBehavior = false;
			this.lstValuesNames.View = System.Windows.Forms.View.Details;
			this.lstValuesNames.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lstValuesNames_MouseDoubleClick);
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "Name";
			this.columnHeader2.Width = 376;
			// 
			// EditFactForm
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(430, 313);
			this.Controls.Add(this.gbValues);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.gbMain);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimumSize = new System.Drawing.Size(440, 343);
			this.Name = "EditFactForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Fact Editor";
			this.Load += new System.EventHandler(this.EditFactForm_Load);
			this.gbMain.ResumeLayout(false);
			this.gbMain.PerformLayout();
			this.gbValues.ResumeLayout(false);
			this.gbValues.PerformLayout();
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
		private System.Windows.Forms.GroupBox gbValues;
		private System.Windows.Forms.Button btnValueDelete;
		private System.Windows.Forms.Button btnValueAdd;
		private System.Windows.Forms.Label lblValuesDirection;
		private System.Windows.Forms.RadioButton rbValuesDirectionVertical;
		private System.Windows.Forms.RadioButton rbValuesDirectionHorizontal;
		private System.Windows.Forms.ListView lstValuesNames;
		private System.Windows.Forms.ColumnHeader columnHeader2;
	}
}
