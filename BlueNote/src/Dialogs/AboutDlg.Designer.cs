namespace BlueNote.Dialogs {
	partial class AboutDlg {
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
			this.lblProgramName = new System.Windows.Forms.Label();
			this.lblReleaseDate = new System.Windows.Forms.Label();
			this.cmdOK = new System.Windows.Forms.Button();
			this.pctImage = new System.Windows.Forms.PictureBox();
            this.rtbLicence = new System.Windows.Forms.RichTextBox();
            this.tabInfo = new System.Windows.Forms.TabControl();
            this.pageLicence = new System.Windows.Forms.TabPage();
            this.pageCredits = new System.Windows.Forms.TabPage();
            this.rtbCredits = new System.Windows.Forms.RichTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.pctImage)).BeginInit();
            this.tabInfo.SuspendLayout();
            this.pageLicence.SuspendLayout();
            this.pageCredits.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblProgramName
            // 
            this.lblProgramName.AutoSize = true;
            this.lblProgramName.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblProgramName.Location = new System.Drawing.Point(8, 79);
            this.lblProgramName.Name = "lblProgramName";
            this.lblProgramName.Size = new System.Drawing.Size(169, 24);
            this.lblProgramName.TabIndex = 1;
            this.lblProgramName.Text = "BlueNote, ver 1.0.0";
            // 
            // lblReleaseDate
            // 
            this.lblReleaseDate.AutoSize = true;
            this.lblReleaseDate.Location = new System.Drawing.Point(260, 87);
            this.lblReleaseDate.Name = "lblReleaseDate";
            this.lblReleaseDate.Size = new System.Drawing.Size(178, 13);
            this.lblReleaseDate.TabIndex = 1;
            this.lblReleaseDate.Text = "Compilation date: 0000-00-00, 00:00";
            // 
            // cmdOK
            // 
            this.cmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.cmdOK.Location = new System.Drawing.Point(363, 345);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(75, 23);
            this.cmdOK.TabIndex = 0;
            this.cmdOK.Text = "&OK";
            this.cmdOK.UseVisualStyleBackColor = true;
            // 
            // pctImage
            // 
            this.pctImage.BackgroundImage = global::BlueNote.Properties.Resources.polonina;
            this.pctImage.Dock = System.Windows.Forms.DockStyle.Top;
            this.pctImage.Image = global::BlueNote.Properties.Resources.music_note_SH_48x48_76x76;
            this.pctImage.Location = new System.Drawing.Point(0, 0);
            this.pctImage.Name = "pctImage";
            this.pctImage.Size = new System.Drawing.Size(450, 76);
            this.pctImage.TabIndex = 3;
            this.pctImage.TabStop = false;
            // 
            // rtbLicence
            // 
            this.rtbLicence.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtbLicence.Location = new System.Drawing.Point(3, 3);
            this.rtbLicence.Name = "rtbLicence";
            this.rtbLicence.ReadOnly = true;
            this.rtbLicence.Size = new System.Drawing.Size(412, 180);
            this.rtbLicence.TabIndex = 4;
            this.rtbLicence.Text = "";
            // 
            // tabInfo
            // 
            this.tabInfo.Controls.Add(this.pageLicence);
            this.tabInfo.Controls.Add(this.pageCredits);
            this.tabInfo.Location = new System.Drawing.Point(12, 127);
            this.tabInfo.Name = "tabInfo";
            this.tabInfo.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tabInfo.SelectedIndex = 0;
            this.tabInfo.Size = new System.Drawing.Size(426, 212);
            this.tabInfo.TabIndex = 1;
            // 
            // pageLicence
            // 
            this.pageLicence.Controls.Add(this.rtbLicence);
            this.pageLicence.Location = new System.Drawing.Point(4, 22);
            this.pageLicence.Name = "pageLicence";
            this.pageLicence.Padding = new System.Windows.Forms.Padding(3);
            this.pageLicence.Size = new System.Drawing.Size(418, 186);
            this.pageLicence.TabIndex = 0;
            this.pageLicence.Text = "Licence";
            this.pageLicence.UseVisualStyleBackColor = true;
            // 
            // pageCredits
            // 
            this.pageCredits.Controls.Add(this.rtbCredits);
            this.pageCredits.Location = new System.Drawing.Point(4, 22);
            this.pageCredits.Name = "pageCredits";
            this.pageCredits.Padding = new System.Windows.Forms.Padding(3);
            this.pageCredits.Size = new System.Drawing.Size(418, 186);
            this.pageCredits.TabIndex = 1;
            this.pageCredits.Text = "Credits";
            this.pageCredits.UseVisualStyleBackColor = true;
            // 
            // rtbCredits
            // 
            this.rtbCredits.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtbCredits.Location = new System.Drawing.Point(3, 3);
            this.rtbCredits.Name = "rtbCredits";
            this.rtbCredits.ReadOnly = true;
            this.rtbCredits.Size = new System.Drawing.Size(412, 180);
            this.rtbCredits.TabIndex = 5;
            this.rtbCredits.Text = "";
            // 
            // AboutDlg
            // 
            this.AcceptButton = this.cmdOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cmdOK;
            this.ClientSize = new System.Drawing.Size(450, 380);
            this.Controls.Add(this.tabInfo);
            this.Controls.Add(this.lblProgramName);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.lblReleaseDate);
            this.Controls.Add(this.pctImage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "About BlueNote ...";
            this.Load += new System.EventHandler(this.AboutDlg_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pctImage)).EndInit();
            this.tabInfo.ResumeLayout(false);
            this.pageLicence.ResumeLayout(false);
            this.pageCredits.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Label lblProgramName;
		private System.Windows.Forms.Label lblReleaseDate;
		private System.Windows.Forms.Button cmdOK;
		private System.Windows.Forms.PictureBox pctImage;
		private System.Windows.Forms.RichTextBox rtbLicence;
        private System.Windows.Forms.TabControl tabInfo;
        private System.Windows.Forms.TabPage pageLicence;
        private System.Windows.Forms.TabPage pageCredits;
        private System.Windows.Forms.RichTextBox rtbCredits;
    }
}
