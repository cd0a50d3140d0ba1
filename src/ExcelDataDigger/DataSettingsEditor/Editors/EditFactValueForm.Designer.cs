namespace ExcelDataDigger.DataSettingsEditor.Editors {
	partial class EditFactValueForm {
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditFactValueForm));
			this.gbMain = new System.Windows.Forms.GroupBox();
			this.tbValueName = new System.Windows.Forms.TextBox();
			this.lblValueName = new System.Windows.Forms.Label();
			this.btnSave = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.gbMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbMain
			// 
			this.gbMain.Controls.Add(this.tbValueName);
			this.gbMain.Controls.Add(this.lblValueName);
			this.gbMain.Location = new System.Drawing.Point(6, 3);
			this.gbMain.Name = "gbMain";
			this.gbMain.Size = new System.Drawing.Size(422, 57);
			this.gbMain.TabIndex = 0;
			this.gbMain.TabStop = false;
			// 
			// tbValueName
			// 
			this.tbValueName.Location = new System.Drawing.Point(94, 20);
			this.tbValueName.Name = "tbValueName";
			this.tbValueName.Size = new System.Drawing.Size(322, 20);
			this.tbValueName.TabIndex = 1;
			this.tbValueName.Text = "value";
			// 
			// lblValueName
			// 
			this.lblValueName.AutoSize = true;
			this.lblValueName.Location = new System.Drawing.Point(7, 24);
			this.lblValueName.Name = "lblValueName";
			this.lblValueName.Size = new System.Drawing.Size(65, 13);
			this.lblValueName.TabIndex = 0;
			this.lblValueName.Text = "Value Name";
			// 
			// btnSave
			// 
			this.btnSave.Location = new System.Drawing.Point(262, 69);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(75, 23);
			this.btnSave.TabIndex = 1;
			this.btnSave.Text = "Save";
			this.btnSave.UseVisualStyleBackColor = true;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(353, 69);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// EditFactValueForm
			// 
			this.AcceptButton = this.btnSave;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(440, 102);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.gbMain);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "EditFactValueForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Value Name Editor";
			this.gbMain.ResumeLayout(false);
			this.gbMain.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.GroupBox gbMain;
		private System.Windows.Forms.TextBox tbValueName;
		private System.Windows.Forms.Label lblValueName;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.Button btnCancel;
	}
}
