namespace BlueNote.Dialogs {
	partial class FilterDlg {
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
            this.grpValue = new System.Windows.Forms.GroupBox();
            this.udValue = new System.Windows.Forms.NumericUpDown();
            this.panOkCancel = new System.Windows.Forms.Panel();
            this.cmdOK = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.ctrlImageName = new BlueNote.Controls.ImageName();
            this.grpValue.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udValue)).BeginInit();
            this.panOkCancel.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpValue
            // 
            this.grpValue.Controls.Add(this.udValue);
            this.grpValue.Location = new System.Drawing.Point(12, 64);
            this.grpValue.Name = "grpValue";
            this.grpValue.Size = new System.Drawing.Size(212, 46);
            this.grpValue.TabIndex = 0;
            this.grpValue.TabStop = false;
            this.grpValue.Text = "Size:";
            // 
            // udValue
            // 
            this.udValue.Location = new System.Drawing.Point(6, 19);
            this.udValue.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.udValue.Name = "udValue";
            this.udValue.Size = new System.Drawing.Size(200, 20);
            this.udValue.TabIndex = 0;
            this.udValue.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.udValue.Leave += new System.EventHandler(this.udValue_Leave);
            // 
            // panOkCancel
            // 
            this.panOkCancel.Controls.Add(this.cmdOK);
            this.panOkCancel.Controls.Add(this.cmdCancel);
            this.panOkCancel.Location = new System.Drawing.Point(43, 116);
            this.panOkCancel.Name = "panOkCancel";
            this.panOkCancel.Size = new System.Drawing.Size(156, 23);
            this.panOkCancel.TabIndex = 3;
            // 
            // cmdOK
            // 
            this.cmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.cmdOK.Location = new System.Drawing.Point(0, 0);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(75, 23);
            this.cmdOK.TabIndex = 1;
            this.cmdOK.Text = "&OK";
            this.cmdOK.UseVisualStyleBackColor = true;
            // 
            // cmdCancel
            // 
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.Location = new System.Drawing.Point(81, 0);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(75, 23);
            this.cmdCancel.TabIndex = 2;
            this.cmdCancel.Text = "&Cancel";
            this.cmdCancel.UseVisualStyleBackColor = true;
            // 
            // ctrlImageName
            // 
            this.ctrlImageName.Location = new System.Drawing.Point(12, 12);
            this.ctrlImageName.Name = "ctrlImageName";
            this.ctrlImageName.SelectedIndex = -1;
            this.ctrlImageName.Size = new System.Drawing.Size(212, 46);
            this.ctrlImageName.TabIndex = 4;
            this.ctrlImageName.Title = "Image:";
            // 
            // FilterDlg
            // 
            this.AcceptButton = this.cmdOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new System.Drawing.Size(236, 151);
            this.Controls.Add(this.ctrlImageName);
            this.Controls.Add(this.panOkCancel);
            this.Controls.Add(this.grpValue);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FilterDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Title...";
            this.Load += new System.EventHandler(this.FilterDlg_Load);
            this.grpValue.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.udValue)).EndInit();
            this.panOkCancel.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.GroupBox grpValue;
		private System.Windows.Forms.NumericUpDown udValue;
		private System.Windows.Forms.Panel panOkCancel;
		private System.Windows.Forms.Button cmdOK;
		private System.Windows.Forms.Button cmdCancel;
		private Controls.ImageName ctrlImageName;
	}
}
