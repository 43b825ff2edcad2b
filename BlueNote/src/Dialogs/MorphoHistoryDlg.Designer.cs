namespace BlueNote.Dialogs
{
	partial class MorphoHistoryDlg
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.cmdCancel = new System.Windows.Forms.Button();
			this.cmdOK = new System.Windows.Forms.Button();
			this.grpMOL = new System.Windows.Forms.GroupBox();
			this.cbHistory = new System.Windows.Forms.ComboBox();
			this.panOkCancel = new System.Windows.Forms.Panel();
			this.ctrlImageName = new BlueNote.Controls.ImageName();
			this.grpMOL.SuspendLayout();
			this.panOkCancel.SuspendLayout();
			this.SuspendLayout();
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
			// grpMOL
			// 
			this.grpMOL.Controls.Add(this.cbHistory);
			this.grpMOL.Location = new System.Drawing.Point(12, 64);
			this.grpMOL.Name = "grpMOL";
			this.grpMOL.Size = new System.Drawing.Size(212, 46);
			this.grpMOL.TabIndex = 1;
			this.grpMOL.TabStop = false;
			this.grpMOL.Text = "MOL:";
			// 
			// cbHistory
			// 
			this.cbHistory.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
			this.cbHistory.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cbHistory.FormattingEnabled = true;
			this.cbHistory.Location = new System.Drawing.Point(6, 19);
			this.cbHistory.Name = "cbHistory";
			this.cbHistory.Size = new System.Drawing.Size(200, 21);
			this.cbHistory.TabIndex = 0;
			this.cbHistory.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cbHistory_PreviewKeyDown);
			// 
			// panOkCancel
			// 
			this.panOkCancel.Controls.Add(this.cmdOK);
			this.panOkCancel.Controls.Add(this.cmdCancel);
			this.panOkCancel.Location = new System.Drawing.Point(43, 116);
			this.panOkCancel.Name = "panOkCancel";
			this.panOkCancel.Size = new System.Drawing.Size(156, 23);
			this.panOkCancel.TabIndex = 2;
			// 
			// ctrlImageName
			// 
			this.ctrlImageName.Location = new System.Drawing.Point(12, 12);
			this.ctrlImageName.Name = "ctrlImageName";
			this.ctrlImageName.SelectedIndex = -1;
			this.ctrlImageName.Size = new System.Drawing.Size(212, 46);
			this.ctrlImageName.TabIndex = 0;
			this.ctrlImageName.Title = "Image:";
			// 
			// MorphoHistoryDlg
			// 
			this.AcceptButton = this.cmdOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.cmdCancel;
			this.ClientSize = new System.Drawing.Size(236, 151);
			this.Controls.Add(this.ctrlImageName);
			this.Controls.Add(this.panOkCancel);
			this.Controls.Add(this.grpMOL);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MorphoHistoryDlg";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "History...";
			this.Load += new System.EventHandler(this.MorphoHistoryDlg_Load);
			this.grpMOL.ResumeLayout(false);
			this.panOkCancel.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Button cmdCancel;
		private System.Windows.Forms.Button cmdOK;
		private System.Windows.Forms.GroupBox grpMOL;
		private System.Windows.Forms.ComboBox cbHistory;
		private System.Windows.Forms.Panel panOkCancel;
		private BlueNote.Controls.ImageName ctrlImageName;
	}
}
