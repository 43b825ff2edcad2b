namespace BlueNote.Dialogs
{
	partial class ImageCalculatorDlg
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
			this.cbOperation = new System.Windows.Forms.ComboBox();
			this.cbType = new System.Windows.Forms.ComboBox();
			this.txtR1 = new System.Windows.Forms.TextBox();
			this.txtG1 = new System.Windows.Forms.TextBox();
			this.txtB1 = new System.Windows.Forms.TextBox();
			this.lblR1 = new System.Windows.Forms.Label();
			this.lblG1 = new System.Windows.Forms.Label();
			this.lblB1 = new System.Windows.Forms.Label();
			this.txtR2 = new System.Windows.Forms.TextBox();
			this.txtG2 = new System.Windows.Forms.TextBox();
			this.txtB2 = new System.Windows.Forms.TextBox();
			this.lblR2 = new System.Windows.Forms.Label();
			this.lblG2 = new System.Windows.Forms.Label();
			this.lblB2 = new System.Windows.Forms.Label();
			this.txtValue1 = new System.Windows.Forms.TextBox();
			this.txtValue2 = new System.Windows.Forms.TextBox();
			this.grpType = new System.Windows.Forms.GroupBox();
			this.grpOperation = new System.Windows.Forms.GroupBox();
			this.grpRgb2 = new System.Windows.Forms.GroupBox();
			this.grpRgb1 = new System.Windows.Forms.GroupBox();
			this.grpValue2 = new System.Windows.Forms.GroupBox();
			this.grpValue1 = new System.Windows.Forms.GroupBox();
			this.ctrlImage2 = new BlueNote.Controls.ImageName();
			this.ctrlImage1 = new BlueNote.Controls.ImageName();
			this.panOkCancel = new System.Windows.Forms.Panel();
			this.cmdOK = new System.Windows.Forms.Button();
			this.cmdCancel = new System.Windows.Forms.Button();
			this.grpType.SuspendLayout();
			this.grpOperation.SuspendLayout();
			this.grpRgb2.SuspendLayout();
			this.grpRgb1.SuspendLayout();
			this.grpValue2.SuspendLayout();
			this.grpValue1.SuspendLayout();
			this.panOkCancel.SuspendLayout();
			this.SuspendLayout();
			// 
			// cbOperation
			// 
			this.cbOperation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbOperation.FormattingEnabled = true;
			this.cbOperation.Location = new System.Drawing.Point(6, 19);
			this.cbOperation.Name = "cbOperation";
			this.cbOperation.Size = new System.Drawing.Size(200, 21);
			this.cbOperation.TabIndex = 1;
			// 
			// cbType
			// 
			this.cbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbType.FormattingEnabled = true;
			this.cbType.Items.AddRange(new object[] {
			"Image x Image",
			"Image x RGB",
			"Image x Value ",
			"RGB x Image",
			"Value x Image"});
			this.cbType.Location = new System.Drawing.Point(6, 19);
			this.cbType.Name = "cbType";
			this.cbType.Size = new System.Drawing.Size(200, 21);
			this.cbType.TabIndex = 0;
			this.cbType.SelectedIndexChanged += new System.EventHandler(this.cbType_SelectedIndexChanged);
			// 
			// txtR1
			// 
			this.txtR1.Location = new System.Drawing.Point(34, 19);
			this.txtR1.Name = "txtR1";
			this.txtR1.Size = new System.Drawing.Size(40, 20);
			this.txtR1.TabIndex = 4;
			this.txtR1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtR1.Validating += new System.ComponentModel.CancelEventHandler(this.txt_Validating);
			// 
			// txtG1
			// 
			this.txtG1.Location = new System.Drawing.Point(100, 19);
			this.txtG1.Name = "txtG1";
			this.txtG1.Size = new System.Drawing.Size(40, 20);
			this.txtG1.TabIndex = 5;
			this.txtG1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtG1.Validating += new System.ComponentModel.CancelEventHandler(this.txt_Validating);
			// 
			// txtB1
			// 
			this.txtB1.Location = new System.Drawing.Point(166, 19);
			this.txtB1.Name = "txtB1";
			this.txtB1.Size = new System.Drawing.Size(40, 20);
			this.txtB1.TabIndex = 6;
			this.txtB1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtB1.Validating += new System.ComponentModel.CancelEventHandler(this.txt_Validating);
			// 
			// lblR1
			// 
			this.lblR1.AutoSize = true;
			this.lblR1.Location = new System.Drawing.Point(15, 22);
			this.lblR1.Name = "lblR1";
			this.lblR1.Size = new System.Drawing.Size(15, 13);
			this.lblR1.TabIndex = 12;
			this.lblR1.Text = "R";
			// 
			// lblG1
			// 
			this.lblG1.AutoSize = true;
			this.lblG1.Location = new System.Drawing.Point(81, 22);
			this.lblG1.Name = "lblG1";
			this.lblG1.Size = new System.Drawing.Size(15, 13);
			this.lblG1.TabIndex = 12;
			this.lblG1.Text = "G";
			// 
			// lblB1
			// 
			this.lblB1.AutoSize = true;
			this.lblB1.Location = new System.Drawing.Point(148, 22);
			this.lblB1.Name = "lblB1";
			this.lblB1.Size = new System.Drawing.Size(14, 13);
			this.lblB1.TabIndex = 12;
			this.lblB1.Text = "B";
			// 
			// txtR2
			// 
			this.txtR2.Location = new System.Drawing.Point(34, 19);
			this.txtR2.Name = "txtR2";
			this.txtR2.Size = new System.Drawing.Size(40, 20);
			this.txtR2.TabIndex = 7;
			this.txtR2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtR2.Validating += new System.ComponentModel.CancelEventHandler(this.txt_Validating);
			// 
			// txtG2
			// 
			this.txtG2.Location = new System.Drawing.Point(100, 19);
			this.txtG2.Name = "txtG2";
			this.txtG2.Size = new System.Drawing.Size(40, 20);
			this.txtG2.TabIndex = 8;
			this.txtG2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtG2.Validating += new System.ComponentModel.CancelEventHandler(this.txt_Validating);
			// 
			// txtB2
			// 
			this.txtB2.Location = new System.Drawing.Point(166, 19);
			this.txtB2.Name = "txtB2";
			this.txtB2.Size = new System.Drawing.Size(40, 20);
			this.txtB2.TabIndex = 9;
			this.txtB2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtB2.Validating += new System.ComponentModel.CancelEventHandler(this.txt_Validating);
			// 
			// lblR2
			// 
			this.lblR2.AutoSize = true;
			this.lblR2.Location = new System.Drawing.Point(15, 22);
			this.lblR2.Name = "lblR2";
			this.lblR2.Size = new System.Drawing.Size(15, 13);
			this.lblR2.TabIndex = 12;
			this.lblR2.Text = "R";
			// 
			// lblG2
			// 
			this.lblG2.AutoSize = true;
			this.lblG2.Location = new System.Drawing.Point(81, 22);
			this.lblG2.Name = "lblG2";
			this.lblG2.Size = new System.Drawing.Size(15, 13);
			this.lblG2.TabIndex = 12;
			this.lblG2.Text = "G";
			// 
			// lblB2
			// 
			this.lblB2.AutoSize = true;
			this.lblB2.Location = new System.Drawing.Point(148, 22);
			this.lblB2.Name = "lblB2";
			this.lblB2.Size = new System.Drawing.Size(14, 13);
			this.lblB2.TabIndex = 12;
			this.lblB2.Text = "B";
			// 
			// txtValue1
			// 
			this.txtValue1.Location = new System.Drawing.Point(6, 19);
			this.txtValue1.Name = "txtValue1";
			this.txtValue1.Size = new System.Drawing.Size(40, 20);
			this.txtValue1.TabIndex = 10;
			this.txtValue1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtValue1.Validating += new System.ComponentModel.CancelEventHandler(this.txt_Validating);
			// 
			// txtValue2
			// 
			this.txtValue2.Location = new System.Drawing.Point(6, 19);
			this.txtValue2.Name = "txtValue2";
			this.txtValue2.Size = new System.Drawing.Size(40, 20);
			this.txtValue2.TabIndex = 11;
			this.txtValue2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtValue2.Validating += new System.ComponentModel.CancelEventHandler(this.txt_Validating);
			// 
			// grpType
			// 
			this.grpType.Controls.Add(this.cbType);
			this.grpType.Location = new System.Drawing.Point(12, 12);
			this.grpType.Name = "grpType";
			this.grpType.Size = new System.Drawing.Size(212, 46);
			this.grpType.TabIndex = 0;
			this.grpType.TabStop = false;
			this.grpType.Text = "Type:";
			// 
			// grpOperation
			// 
			this.grpOperation.Controls.Add(this.cbOperation);
			this.grpOperation.Location = new System.Drawing.Point(12, 64);
			this.grpOperation.Name = "grpOperation";
			this.grpOperation.Size = new System.Drawing.Size(212, 46);
			this.grpOperation.TabIndex = 1;
			this.grpOperation.TabStop = false;
			this.grpOperation.Text = "Operation:";
			// 
			// grpRgb2
			// 
			this.grpRgb2.Controls.Add(this.txtB2);
			this.grpRgb2.Controls.Add(this.txtR2);
			this.grpRgb2.Controls.Add(this.txtG2);
			this.grpRgb2.Controls.Add(this.lblR2);
			this.grpRgb2.Controls.Add(this.lblG2);
			this.grpRgb2.Controls.Add(this.lblB2);
			this.grpRgb2.Location = new System.Drawing.Point(12, 324);
			this.grpRgb2.Name = "grpRgb2";
			this.grpRgb2.Size = new System.Drawing.Size(212, 46);
			this.grpRgb2.TabIndex = 6;
			this.grpRgb2.TabStop = false;
			this.grpRgb2.Text = "RGB:";
			// 
			// grpRgb1
			// 
			this.grpRgb1.Controls.Add(this.txtB1);
			this.grpRgb1.Controls.Add(this.txtR1);
			this.grpRgb1.Controls.Add(this.txtG1);
			this.grpRgb1.Controls.Add(this.lblR1);
			this.grpRgb1.Controls.Add(this.lblG1);
			this.grpRgb1.Controls.Add(this.lblB1);
			this.grpRgb1.Location = new System.Drawing.Point(12, 168);
			this.grpRgb1.Name = "grpRgb1";
			this.grpRgb1.Size = new System.Drawing.Size(212, 46);
			this.grpRgb1.TabIndex = 3;
			this.grpRgb1.TabStop = false;
			this.grpRgb1.Text = "RGB:";
			// 
			// grpValue2
			// 
			this.grpValue2.Controls.Add(this.txtValue2);
			this.grpValue2.Location = new System.Drawing.Point(12, 376);
			this.grpValue2.Name = "grpValue2";
			this.grpValue2.Size = new System.Drawing.Size(212, 46);
			this.grpValue2.TabIndex = 7;
			this.grpValue2.TabStop = false;
			this.grpValue2.Text = "Value";
			// 
			// grpValue1
			// 
			this.grpValue1.Controls.Add(this.txtValue1);
			this.grpValue1.Location = new System.Drawing.Point(12, 220);
			this.grpValue1.Name = "grpValue1";
			this.grpValue1.Size = new System.Drawing.Size(212, 46);
			this.grpValue1.TabIndex = 4;
			this.grpValue1.TabStop = false;
			this.grpValue1.Text = "Value:";
			// 
			// ctrlImage2
			// 
			this.ctrlImage2.Location = new System.Drawing.Point(12, 272);
			this.ctrlImage2.Name = "ctrlImage2";
			this.ctrlImage2.SelectedIndex = -1;
			this.ctrlImage2.Size = new System.Drawing.Size(212, 46);
			this.ctrlImage2.TabIndex = 5;
			this.ctrlImage2.Title = "Image:";
			// 
			// ctrlImage1
			// 
			this.ctrlImage1.Location = new System.Drawing.Point(12, 116);
			this.ctrlImage1.Name = "ctrlImage1";
			this.ctrlImage1.SelectedIndex = -1;
			this.ctrlImage1.Size = new System.Drawing.Size(212, 46);
			this.ctrlImage1.TabIndex = 2;
			this.ctrlImage1.Title = "Image:";
			// 
			// panOkCancel
			// 
			this.panOkCancel.Controls.Add(this.cmdOK);
			this.panOkCancel.Controls.Add(this.cmdCancel);
			this.panOkCancel.Location = new System.Drawing.Point(43, 428);
			this.panOkCancel.Name = "panOkCancel";
			this.panOkCancel.Size = new System.Drawing.Size(156, 23);
			this.panOkCancel.TabIndex = 8;
			// 
			// cmdOK
			// 
			this.cmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.cmdOK.Location = new System.Drawing.Point(0, 0);
			this.cmdOK.Name = "cmdOK";
			this.cmdOK.Size = new System.Drawing.Size(75, 23);
			this.cmdOK.TabIndex = 3;
			this.cmdOK.Text = "&OK";
			this.cmdOK.UseVisualStyleBackColor = true;
			this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
			// 
			// cmdCancel
			// 
			this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cmdCancel.Location = new System.Drawing.Point(81, 0);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.Size = new System.Drawing.Size(75, 23);
			this.cmdCancel.TabIndex = 4;
			this.cmdCancel.Text = "&Cancel";
			this.cmdCancel.UseVisualStyleBackColor = true;
			// 
			// ImageCalculatorDlg
			// 
			this.AcceptButton = this.cmdOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.cmdCancel;
			this.ClientSize = new System.Drawing.Size(236, 463);
			this.Controls.Add(this.panOkCancel);
			this.Controls.Add(this.ctrlImage2);
			this.Controls.Add(this.ctrlImage1);
			this.Controls.Add(this.grpValue1);
			this.Controls.Add(this.grpRgb1);
			this.Controls.Add(this.grpValue2);
			this.Controls.Add(this.grpRgb2);
			this.Controls.Add(this.grpOperation);
			this.Controls.Add(this.grpType);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ImageCalculatorDlg";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Image Calculator...";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ImageCalculatorDlg_FormClosing);
			this.Load += new System.EventHandler(this.ImageCalculatorDlg_Load);
			this.grpType.ResumeLayout(false);
			this.grpOperation.ResumeLayout(false);
			this.grpRgb2.ResumeLayout(false);
			this.grpRgb2.PerformLayout();
			this.grpRgb1.ResumeLayout(false);
			this.grpRgb1.PerformLayout();
			this.grpValue2.ResumeLayout(false);
			this.grpValue2.PerformLayout();
			this.grpValue1.ResumeLayout(false);
			this.grpValue1.PerformLayout();
			this.panOkCancel.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.ComboBox cbOperation;
		private System.Windows.Forms.ComboBox cbType;
		private System.Windows.Forms.TextBox txtR1;
		private System.Windows.Forms.TextBox txtG1;
		private System.Windows.Forms.TextBox txtB1;
		private System.Windows.Forms.Label lblR1;
		private System.Windows.Forms.Label lblG1;
		private System.Windows.Forms.Label lblB1;
		private System.Windows.Forms.TextBox txtR2;
		private System.Windows.Forms.TextBox txtG2;
		private System.Windows.Forms.TextBox txtB2;
		private System.Windows.Forms.Label lblR2;
		private System.Windows.Forms.Label lblG2;
		private System.Windows.Forms.Label lblB2;
		private System.Windows.Forms.TextBox txtValue1;
		private System.Windows.Forms.TextBox txtValue2;
		private System.Windows.Forms.GroupBox grpType;
		private System.Windows.Forms.GroupBox grpOperation;
		private System.Windows.Forms.GroupBox grpRgb2;
		private System.Windows.Forms.GroupBox grpRgb1;
		private System.Windows.Forms.GroupBox grpValue2;
		private System.Windows.Forms.GroupBox grpValue1;
		private BlueNote.Controls.ImageName ctrlImage1;
		private BlueNote.Controls.ImageName ctrlImage2;
		private System.Windows.Forms.Panel panOkCancel;
		private System.Windows.Forms.Button cmdOK;
		private System.Windows.Forms.Button cmdCancel;
	}
}
