namespace BlueNote.Controls
{
	partial class MorphoOperation
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.grpOperation = new System.Windows.Forms.GroupBox();
			this.chkMultiStrel = new System.Windows.Forms.CheckBox();
			this.chkByReconstr = new System.Windows.Forms.CheckBox();
			this.cbOperation = new System.Windows.Forms.ComboBox();
			this.numSize = new System.Windows.Forms.NumericUpDown();
			this.lblOperation = new System.Windows.Forms.Label();
			this.lblElement = new System.Windows.Forms.Label();
			this.cbElement = new System.Windows.Forms.ComboBox();
			this.lblSize = new System.Windows.Forms.Label();
			this.cmdStrelEdit = new System.Windows.Forms.Button();
			this.grpOperation.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numSize)).BeginInit();
			this.SuspendLayout();
			// 
			// grpOperation
			// 
			this.grpOperation.Controls.Add(this.chkMultiStrel);
			this.grpOperation.Controls.Add(this.chkByReconstr);
			this.grpOperation.Controls.Add(this.cbOperation);
			this.grpOperation.Controls.Add(this.numSize);
			this.grpOperation.Controls.Add(this.lblOperation);
			this.grpOperation.Controls.Add(this.lblElement);
			this.grpOperation.Controls.Add(this.cbElement);
			this.grpOperation.Controls.Add(this.lblSize);
			this.grpOperation.Controls.Add(this.cmdStrelEdit);
			this.grpOperation.Location = new System.Drawing.Point(0, 0);
			this.grpOperation.Name = "grpOperation";
			this.grpOperation.Size = new System.Drawing.Size(212, 122);
			this.grpOperation.TabIndex = 1;
			this.grpOperation.TabStop = false;
			this.grpOperation.Text = "Operation:";
			// 
			// chkMultiStrel
			// 
			this.chkMultiStrel.AutoSize = true;
			this.chkMultiStrel.Location = new System.Drawing.Point(9, 99);
			this.chkMultiStrel.Name = "chkMultiStrel";
			this.chkMultiStrel.Size = new System.Drawing.Size(65, 17);
			this.chkMultiStrel.TabIndex = 16;
			this.chkMultiStrel.Text = "Multi SE";
			this.chkMultiStrel.UseVisualStyleBackColor = true;
			this.chkMultiStrel.CheckedChanged += new System.EventHandler(this.chkMultiStrel_CheckedChanged);
			// 
			// chkByReconstr
			// 
			this.chkByReconstr.AutoSize = true;
			this.chkByReconstr.Location = new System.Drawing.Point(93, 99);
			this.chkByReconstr.Name = "chkByReconstr";
			this.chkByReconstr.Size = new System.Drawing.Size(113, 17);
			this.chkByReconstr.TabIndex = 17;
			this.chkByReconstr.Text = "By Reconstruction";
			this.chkByReconstr.UseVisualStyleBackColor = true;
			this.chkByReconstr.CheckedChanged += new System.EventHandler(this.chkByReconstr_CheckedChanged);
			// 
			// cbOperation
			// 
			this.cbOperation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbOperation.FormattingEnabled = true;
			this.cbOperation.Location = new System.Drawing.Point(68, 19);
			this.cbOperation.Name = "cbOperation";
			this.cbOperation.Size = new System.Drawing.Size(138, 21);
			this.cbOperation.TabIndex = 0;
			this.cbOperation.SelectedIndexChanged += new System.EventHandler(this.cbOperation_SelectedIndexChanged);
			// 
			// numSize
			// 
			this.numSize.Location = new System.Drawing.Point(68, 73);
			this.numSize.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numSize.Name = "numSize";
			this.numSize.Size = new System.Drawing.Size(138, 20);
			this.numSize.TabIndex = 2;
			this.numSize.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numSize.ValueChanged += new System.EventHandler(this.numSize_ValueChanged);
			// 
			// lblOperation
			// 
			this.lblOperation.AutoSize = true;
			this.lblOperation.Location = new System.Drawing.Point(6, 22);
			this.lblOperation.Name = "lblOperation";
			this.lblOperation.Size = new System.Drawing.Size(34, 13);
			this.lblOperation.TabIndex = 12;
			this.lblOperation.Text = "Type:";
			// 
			// lblElement
			// 
			this.lblElement.AutoSize = true;
			this.lblElement.Location = new System.Drawing.Point(6, 49);
			this.lblElement.Name = "lblElement";
			this.lblElement.Size = new System.Drawing.Size(48, 13);
			this.lblElement.TabIndex = 13;
			this.lblElement.Text = "Element:";
			// 
			// cbElement
			// 
			this.cbElement.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbElement.FormattingEnabled = true;
			this.cbElement.Location = new System.Drawing.Point(68, 46);
			this.cbElement.Name = "cbElement";
			this.cbElement.Size = new System.Drawing.Size(138, 21);
			this.cbElement.TabIndex = 1;
			this.cbElement.SelectedIndexChanged += new System.EventHandler(this.cbElement_SelectedIndexChanged);
			// 
			// lblSize
			// 
			this.lblSize.AutoSize = true;
			this.lblSize.Location = new System.Drawing.Point(6, 75);
			this.lblSize.Name = "lblSize";
			this.lblSize.Size = new System.Drawing.Size(30, 13);
			this.lblSize.TabIndex = 15;
			this.lblSize.Text = "Size:";
			// 
			// cmdStrelEdit
			// 
			this.cmdStrelEdit.Image = global::BlueNote.Properties.Resources.grid;
			this.cmdStrelEdit.Location = new System.Drawing.Point(68, 72);
			this.cmdStrelEdit.Name = "cmdStrelEdit";
			this.cmdStrelEdit.Size = new System.Drawing.Size(138, 23);
			this.cmdStrelEdit.TabIndex = 3;
			this.cmdStrelEdit.UseVisualStyleBackColor = true;
			this.cmdStrelEdit.Click += new System.EventHandler(this.cmdStrelEdit_Click);
			// 
			// MorphoOperation
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Controls.Add(this.grpOperation);
			this.Name = "MorphoOperation";
			this.Size = new System.Drawing.Size(212, 122);
			this.Load += new System.EventHandler(this.MorphoOperation_Load);
			this.grpOperation.ResumeLayout(false);
			this.grpOperation.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numSize)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion
	}
}
