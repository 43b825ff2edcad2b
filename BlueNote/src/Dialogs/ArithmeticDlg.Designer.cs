namespace BlueNote.Dialogs
{
	partial class ArithmeticDlg
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.ComboBox cbImage1;
		private System.Windows.Forms.ComboBox cbImage2;
		private System.Windows.Forms.ComboBox cbOperation;
		private System.Windows.Forms.Button cmdOK;
		private System.Windows.Forms.Button cmdCancel;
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
		private System.Windows.Forms.GroupBox grpImage2;
		private System.Windows.Forms.GroupBox grpImage1;
		private System.Windows.Forms.GroupBox grpRgb2;
		private System.Windows.Forms.GroupBox grpRgb1;
		private System.Windows.Forms.GroupBox grpValue2;
		private System.Windows.Forms.GroupBox grpValue1;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.cbImage1 = new System.Windows.Forms.ComboBox();
			this.cbImage2 = new System.Windows.Forms.ComboBox();
			this.cbOperation = new System.Windows.Forms.ComboBox();
			this.cmdOK = new System.Windows.Forms.Button();
			this.cmdCancel = new System.Windows.Forms.Button();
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
			this.grpImage2 = new System.Windows.Forms.GroupBox();
			this.grpImage1 = new System.Windows.Forms.GroupBox();
			this.grpRgb2 = new System.Windows.Forms.GroupBox();
			this.grpRgb1 = new System.Windows.Forms.GroupBox();
			this.grpValue2 = new System.Windows.Forms.GroupBox();
			this.grpValue1 = new System.Windows.Forms.GroupBox();
			this.grpType.SuspendLayout();
			this.grpOperation.SuspendLayout();
			this.grpImage2.SuspendLayout();
			this.grpImage1.SuspendLayout();
			this.grpRgb2.SuspendLayout();
			this.grpRgb1.SuspendLayout();
			this.grpValue2.SuspendLayout();
			this.grpValue1.SuspendLayout();
			this.SuspendLayout();
			// 
			// cbImage1
			// 
			this.cbImage1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbImage1.FormattingEnabled = true;
			this.cbImage1.Location = new System.Drawing.Point(6, 19);
			this.cbImage1.Name = "cbImage1";
			this.cbImage1.Size = new System.Drawing.Size(210, 21);
			this.cbImage1.TabIndex = 2;
			// 
			// cbImage2
			// 
			this.cbImage2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbImage2.FormattingEnabled = true;
			this.cbImage2.Location = new System.Drawing.Point(6, 19);
			this.cbImage2.Name = "cbImage2";
			this.cbImage2.Size = new System.Drawing.Size(210, 21);
			this.cbImage2.TabIndex = 3;
			// 
			// cbOperation
			// 
			this.cbOperation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbOperation.FormattingEnabled = true;
			this.cbOperation.Location = new System.Drawing.Point(6, 19);
			this.cbOperation.Name = "cbOperation";
			this.cbOperation.Size = new System.Drawing.Size(210, 21);
			this.cbOperation.TabIndex = 1;
			// 
			// cmdOK
			// 
			this.cmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.cmdOK.Location = new System.Drawing.Point(159, 220);
			this.cmdOK.Name = "cmdOK";
			this.cmdOK.Size = new System.Drawing.Size(75, 23);
			this.cmdOK.TabIndex = 12;
			this.cmdOK.Text = "&OK";
			this.cmdOK.UseVisualStyleBackColor = true;
			this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
			// 
			// cmdCancel
			// 
			this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cmdCancel.Location = new System.Drawing.Point(240, 220);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.Size = new System.Drawing.Size(75, 23);
			this.cmdCancel.TabIndex = 13;
			this.cmdCancel.Text = "&Cancel";
			this.cmdCancel.UseVisualStyleBackColor = true;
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
			this.cbType.Size = new System.Drawing.Size(210, 21);
			this.cbType.TabIndex = 0;
			this.cbType.SelectedIndexChanged += new System.EventHandler(this.cbType_SelectedIndexChanged);
			// 
			// txtR1
			// 
			this.txtR1.Location = new System.Drawing.Point(36, 19);
			this.txtR1.Name = "txtR1";
			this.txtR1.Size = new System.Drawing.Size(40, 20);
			this.txtR1.TabIndex = 4;
			this.txtR1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtR1.Validating += new System.ComponentModel.CancelEventHandler(this.txt_Validating);
			// 
			// txtG1
			// 
			this.txtG1.Location = new System.Drawing.Point(106, 19);
			this.txtG1.Name = "txtG1";
			this.txtG1.Size = new System.Drawing.Size(40, 20);
			this.txtG1.TabIndex = 5;
			this.txtG1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtG1.Validating += new System.ComponentModel.CancelEventHandler(this.txt_Validating);
			// 
			// txtB1
			// 
			this.txtB1.Location = new System.Drawing.Point(176, 19);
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
			this.lblG1.Location = new System.Drawing.Point(85, 22);
			this.lblG1.Name = "lblG1";
			this.lblG1.Size = new System.Drawing.Size(15, 13);
			this.lblG1.TabIndex = 12;
			this.lblG1.Text = "G";
			// 
			// lblB1
			// 
			this.lblB1.AutoSize = true;
			this.lblB1.Location = new System.Drawing.Point(156, 22);
			this.lblB1.Name = "lblB1";
			this.lblB1.Size = new System.Drawing.Size(14, 13);
			this.lblB1.TabIndex = 12;
			this.lblB1.Text = "B";
			// 
			// txtR2
			// 
			this.txtR2.Location = new System.Drawing.Point(36, 19);
			this.txtR2.Name = "txtR2";
			this.txtR2.Size = new System.Drawing.Size(40, 20);
			this.txtR2.TabIndex = 7;
			this.txtR2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtR2.Validating += new System.ComponentModel.CancelEventHandler(this.txt_Validating);
			// 
			// txtG2
			// 
			this.txtG2.Location = new System.Drawing.Point(106, 19);
			this.txtG2.Name = "txtG2";
			this.txtG2.Size = new System.Drawing.Size(40, 20);
			this.txtG2.TabIndex = 8;
			this.txtG2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtG2.Validating += new System.ComponentModel.CancelEventHandler(this.txt_Validating);
			// 
			// txtB2
			// 
			this.txtB2.Location = new System.Drawing.Point(176, 19);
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
			this.lblG2.Location = new System.Drawing.Point(85, 22);
			this.lblG2.Name = "lblG2";
			this.lblG2.Size = new System.Drawing.Size(15, 13);
			this.lblG2.TabIndex = 12;
			this.lblG2.Text = "G";
			// 
			// lblB2
			// 
			this.lblB2.AutoSize = true;
			this.lblB2.Location = new System.Drawing.Point(156, 22);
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
			this.grpType.Size = new System.Drawing.Size(222, 46);
			this.grpType.TabIndex = 0;
			this.grpType.TabStop = false;
			this.grpType.Text = "Type:";
			// 
			// grpOperation
			// 
			this.grpOperation.Controls.Add(this.cbOperation);
			this.grpOperation.Location = new System.Drawing.Point(240, 12);
			this.grpOperation.Name = "grpOperation";
			this.grpOperation.Size = new System.Drawing.Size(222, 46);
			this.grpOperation.TabIndex = 1;
			this.grpOperation.TabStop = false;
			this.grpOperation.Text = "Operation:";
			// 
			// grpImage2
			// 
			this.grpImage2.Controls.Add(this.cbImage2);
			this.grpImage2.Location = new System.Drawing.Point(240, 64);
			this.grpImage2.Name = "grpImage2";
			this.grpImage2.Size = new System.Drawing.Size(222, 46);
			this.grpImage2.TabIndex = 3;
			this.grpImage2.TabStop = false;
			this.grpImage2.Text = "Image 2:";
			// 
			// grpImage1
			// 
			this.grpImage1.Controls.Add(this.cbImage1);
			this.grpImage1.Location = new System.Drawing.Point(12, 64);
			this.grpImage1.Name = "grpImage1";
			this.grpImage1.Size = new System.Drawing.Size(222, 46);
			this.grpImage1.TabIndex = 2;
			this.grpImage1.TabStop = false;
			this.grpImage1.Text = "Image 1:";
			// 
			// grpRgb2
			// 
			this.grpRgb2.Controls.Add(this.txtB2);
			this.grpRgb2.Controls.Add(this.txtR2);
			this.grpRgb2.Controls.Add(this.txtG2);
			this.grpRgb2.Controls.Add(this.lblR2);
			this.grpRgb2.Controls.Add(this.lblG2);
			this.grpRgb2.Controls.Add(this.lblB2);
			this.grpRgb2.Location = new System.Drawing.Point(240, 116);
			this.grpRgb2.Name = "grpRgb2";
			this.grpRgb2.Size = new System.Drawing.Size(222, 46);
			this.grpRgb2.TabIndex = 5;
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
			this.grpRgb1.Location = new System.Drawing.Point(12, 116);
			this.grpRgb1.Name = "grpRgb1";
			this.grpRgb1.Size = new System.Drawing.Size(222, 46);
			this.grpRgb1.TabIndex = 4;
			this.grpRgb1.TabStop = false;
			this.grpRgb1.Text = "RGB:";
			// 
			// grpValue2
			// 
			this.grpValue2.Controls.Add(this.txtValue2);
			this.grpValue2.Location = new System.Drawing.Point(240, 168);
			this.grpValue2.Name = "grpValue2";
			this.grpValue2.Size = new System.Drawing.Size(222, 46);
			this.grpValue2.TabIndex = 7;
			this.grpValue2.TabStop = false;
			this.grpValue2.Text = "Value";
			// 
			// grpValue1
			// 
			this.grpValue1.Controls.Add(this.txtValue1);
			this.grpValue1.Location = new System.Drawing.Point(12, 168);
			this.grpValue1.Name = "grpValue1";
			this.grpValue1.Size = new System.Drawing.Size(222, 46);
			this.grpValue1.TabIndex = 6;
			this.grpValue1.TabStop = false;
			this.grpValue1.Text = "Value:";
			// 
			// ArithmeticDlg
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.cmdCancel;
			this.ClientSize = new System.Drawing.Size(474, 255);
			this.Controls.Add(this.cmdCancel);
			this.Controls.Add(this.grpValue1);
			this.Controls.Add(this.grpRgb1);
			this.Controls.Add(this.grpValue2);
			this.Controls.Add(this.grpRgb2);
			this.Controls.Add(this.grpImage1);
			this.Controls.Add(this.grpImage2);
			this.Controls.Add(this.grpOperation);
			this.Controls.Add(this.grpType);
			this.Controls.Add(this.cmdOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ArithmeticDlg";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Image Arithmetic ...";
			this.Load += new System.EventHandler(this.ArithmeticDlg_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ArithmeticDlg_FormClosing);
			this.grpType.ResumeLayout(false);
			this.grpOperation.ResumeLayout(false);
			this.grpImage2.ResumeLayout(false);
			this.grpImage1.ResumeLayout(false);
			this.grpRgb2.ResumeLayout(false);
			this.grpRgb2.PerformLayout();
			this.grpRgb1.ResumeLayout(false);
			this.grpRgb1.PerformLayout();
			this.grpValue2.ResumeLayout(false);
			this.grpValue2.PerformLayout();
			this.grpValue1.ResumeLayout(false);
			this.grpValue1.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
