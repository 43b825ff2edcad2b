namespace BlueNote.Dialogs
{
    partial class MorphoUsersStrelDlg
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.gridStrel = new System.Windows.Forms.DataGridView();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.cmdOK = new System.Windows.Forms.Button();
            this.cmdClear = new System.Windows.Forms.Button();
            this.cmdSet = new System.Windows.Forms.Button();
            this.cmdRead = new System.Windows.Forms.Button();
            this.cmdSave = new System.Windows.Forms.Button();
            this.grpSize = new System.Windows.Forms.GroupBox();
            this.udWidth = new System.Windows.Forms.NumericUpDown();
            this.udHeight = new System.Windows.Forms.NumericUpDown();
            this.lblHeight = new System.Windows.Forms.Label();
            this.lblWidth = new System.Windows.Forms.Label();
            this.udCenterX = new System.Windows.Forms.NumericUpDown();
            this.lblCenterY = new System.Windows.Forms.Label();
            this.udCenterY = new System.Windows.Forms.NumericUpDown();
            this.lblCenterX = new System.Windows.Forms.Label();
            this.grpCenter = new System.Windows.Forms.GroupBox();
            this.grpFilter = new System.Windows.Forms.GroupBox();
            this.cbOperation = new System.Windows.Forms.ComboBox();
            this.panOkCancel = new System.Windows.Forms.Panel();
            this.cmdHit = new System.Windows.Forms.Button();
            this.cmdMiss = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.gridStrel)).BeginInit();
            this.grpSize.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udCenterX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udCenterY)).BeginInit();
            this.grpCenter.SuspendLayout();
            this.grpFilter.SuspendLayout();
            this.panOkCancel.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridStrel
            // 
            this.gridStrel.AllowUserToAddRows = false;
            this.gridStrel.AllowUserToDeleteRows = false;
            this.gridStrel.AllowUserToResizeColumns = false;
            this.gridStrel.AllowUserToResizeRows = false;
            this.gridStrel.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridStrel.ColumnHeadersVisible = false;
            this.gridStrel.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.gridStrel.Location = new System.Drawing.Point(12, 141);
            this.gridStrel.Name = "gridStrel";
            this.gridStrel.RowHeadersVisible = false;
            this.gridStrel.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.gridStrel.Size = new System.Drawing.Size(258, 222);
            this.gridStrel.TabIndex = 0;
            this.gridStrel.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridStrel_CellClick);
            // 
            // cmdCancel
            // 
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.Location = new System.Drawing.Point(81, 0);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(75, 23);
            this.cmdCancel.TabIndex = 14;
            this.cmdCancel.Text = "&Cancel";
            this.cmdCancel.UseVisualStyleBackColor = true;
            // 
            // cmdOK
            // 
            this.cmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.cmdOK.Location = new System.Drawing.Point(0, 0);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(75, 23);
            this.cmdOK.TabIndex = 13;
            this.cmdOK.Text = "&OK";
            this.cmdOK.UseVisualStyleBackColor = true;
            // 
            // cmdClear
            // 
            this.cmdClear.Location = new System.Drawing.Point(276, 311);
            this.cmdClear.Name = "cmdClear";
            this.cmdClear.Size = new System.Drawing.Size(75, 23);
            this.cmdClear.TabIndex = 10;
            this.cmdClear.Text = "C&lear";
            this.cmdClear.UseVisualStyleBackColor = true;
            this.cmdClear.Click += new System.EventHandler(this.cmdClear_Click);
            // 
            // cmdSet
            // 
            this.cmdSet.Location = new System.Drawing.Point(276, 340);
            this.cmdSet.Name = "cmdSet";
            this.cmdSet.Size = new System.Drawing.Size(75, 23);
            this.cmdSet.TabIndex = 12;
            this.cmdSet.Text = "&Set";
            this.cmdSet.UseVisualStyleBackColor = true;
            this.cmdSet.Click += new System.EventHandler(this.cmdSet_Click);
            // 
            // cmdRead
            // 
            this.cmdRead.Location = new System.Drawing.Point(276, 141);
            this.cmdRead.Name = "cmdRead";
            this.cmdRead.Size = new System.Drawing.Size(75, 23);
            this.cmdRead.TabIndex = 7;
            this.cmdRead.Text = "&Read...";
            this.cmdRead.UseVisualStyleBackColor = true;
            this.cmdRead.Click += new System.EventHandler(this.cmdRead_Click);
            // 
            // cmdSave
            // 
            this.cmdSave.Location = new System.Drawing.Point(276, 170);
            this.cmdSave.Name = "cmdSave";
            this.cmdSave.Size = new System.Drawing.Size(75, 23);
            this.cmdSave.TabIndex = 8;
            this.cmdSave.Text = "&Save...";
            this.cmdSave.UseVisualStyleBackColor = true;
            this.cmdSave.Click += new System.EventHandler(this.cmdSave_Click);
            // 
            // grpSize
            // 
            this.grpSize.Controls.Add(this.udWidth);
            this.grpSize.Controls.Add(this.udHeight);
            this.grpSize.Controls.Add(this.lblHeight);
            this.grpSize.Controls.Add(this.lblWidth);
            this.grpSize.Location = new System.Drawing.Point(12, 64);
            this.grpSize.Name = "grpSize";
            this.grpSize.Size = new System.Drawing.Size(126, 71);
            this.grpSize.TabIndex = 11;
            this.grpSize.TabStop = false;
            this.grpSize.Text = "Size:";
            // 
            // udWidth
            // 
            this.udWidth.Location = new System.Drawing.Point(60, 19);
            this.udWidth.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.udWidth.Name = "udWidth";
            this.udWidth.Size = new System.Drawing.Size(60, 20);
            this.udWidth.TabIndex = 3;
            this.udWidth.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.udWidth.ValueChanged += new System.EventHandler(this.udWidth_ValueChanged);
            // 
            // udHeight
            // 
            this.udHeight.Location = new System.Drawing.Point(60, 45);
            this.udHeight.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.udHeight.Name = "udHeight";
            this.udHeight.Size = new System.Drawing.Size(60, 20);
            this.udHeight.TabIndex = 4;
            this.udHeight.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.udHeight.ValueChanged += new System.EventHandler(this.udHeight_ValueChanged);
            // 
            // lblHeight
            // 
            this.lblHeight.AutoSize = true;
            this.lblHeight.Location = new System.Drawing.Point(6, 47);
            this.lblHeight.Name = "lblHeight";
            this.lblHeight.Size = new System.Drawing.Size(41, 13);
            this.lblHeight.TabIndex = 9;
            this.lblHeight.Text = "Height:";
            // 
            // lblWidth
            // 
            this.lblWidth.AutoSize = true;
            this.lblWidth.Location = new System.Drawing.Point(6, 21);
            this.lblWidth.Name = "lblWidth";
            this.lblWidth.Size = new System.Drawing.Size(38, 13);
            this.lblWidth.TabIndex = 8;
            this.lblWidth.Text = "Width:";
            // 
            // udCenterX
            // 
            this.udCenterX.Location = new System.Drawing.Point(60, 19);
            this.udCenterX.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.udCenterX.Name = "udCenterX";
            this.udCenterX.Size = new System.Drawing.Size(60, 20);
            this.udCenterX.TabIndex = 5;
            this.udCenterX.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.udCenterX.ValueChanged += new System.EventHandler(this.udCenterX_ValueChanged);
            // 
            // lblCenterY
            // 
            this.lblCenterY.AutoSize = true;
            this.lblCenterY.Location = new System.Drawing.Point(6, 47);
            this.lblCenterY.Name = "lblCenterY";
            this.lblCenterY.Size = new System.Drawing.Size(51, 13);
            this.lblCenterY.TabIndex = 9;
            this.lblCenterY.Text = "Center Y:";
            // 
            // udCenterY
            // 
            this.udCenterY.Location = new System.Drawing.Point(60, 45);
            this.udCenterY.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.udCenterY.Name = "udCenterY";
            this.udCenterY.Size = new System.Drawing.Size(60, 20);
            this.udCenterY.TabIndex = 6;
            this.udCenterY.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.udCenterY.ValueChanged += new System.EventHandler(this.udCenterY_ValueChanged);
            // 
            // lblCenterX
            // 
            this.lblCenterX.AutoSize = true;
            this.lblCenterX.Location = new System.Drawing.Point(6, 21);
            this.lblCenterX.Name = "lblCenterX";
            this.lblCenterX.Size = new System.Drawing.Size(51, 13);
            this.lblCenterX.TabIndex = 8;
            this.lblCenterX.Text = "Center X:";
            // 
            // grpCenter
            // 
            this.grpCenter.Controls.Add(this.lblCenterX);
            this.grpCenter.Controls.Add(this.udCenterY);
            this.grpCenter.Controls.Add(this.udCenterX);
            this.grpCenter.Controls.Add(this.lblCenterY);
            this.grpCenter.Location = new System.Drawing.Point(144, 64);
            this.grpCenter.Name = "grpCenter";
            this.grpCenter.Size = new System.Drawing.Size(126, 71);
            this.grpCenter.TabIndex = 11;
            this.grpCenter.TabStop = false;
            this.grpCenter.Text = "Center:";
            // 
            // grpFilter
            // 
            this.grpFilter.Controls.Add(this.cbOperation);
            this.grpFilter.Location = new System.Drawing.Point(12, 12);
            this.grpFilter.Name = "grpFilter";
            this.grpFilter.Size = new System.Drawing.Size(126, 46);
            this.grpFilter.TabIndex = 12;
            this.grpFilter.TabStop = false;
            this.grpFilter.Text = "Filter:";
            // 
            // cbOperation
            // 
            this.cbOperation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOperation.FormattingEnabled = true;
            this.cbOperation.Location = new System.Drawing.Point(6, 19);
            this.cbOperation.Name = "cbOperation";
            this.cbOperation.Size = new System.Drawing.Size(114, 21);
            this.cbOperation.TabIndex = 1;
            // 
            // panOkCancel
            // 
            this.panOkCancel.Controls.Add(this.cmdOK);
            this.panOkCancel.Controls.Add(this.cmdCancel);
            this.panOkCancel.Location = new System.Drawing.Point(103, 369);
            this.panOkCancel.Name = "panOkCancel";
            this.panOkCancel.Size = new System.Drawing.Size(156, 23);
            this.panOkCancel.TabIndex = 14;
            // 
            // cmdHit
            // 
            this.cmdHit.Location = new System.Drawing.Point(276, 340);
            this.cmdHit.Name = "cmdHit";
            this.cmdHit.Size = new System.Drawing.Size(75, 23);
            this.cmdHit.TabIndex = 11;
            this.cmdHit.Text = "&Hit";
            this.cmdHit.UseVisualStyleBackColor = true;
            this.cmdHit.Click += new System.EventHandler(this.cmdHit_Click);
            // 
            // cmdMiss
            // 
            this.cmdMiss.Location = new System.Drawing.Point(276, 282);
            this.cmdMiss.Name = "cmdMiss";
            this.cmdMiss.Size = new System.Drawing.Size(75, 23);
            this.cmdMiss.TabIndex = 9;
            this.cmdMiss.Text = "&Miss";
            this.cmdMiss.UseVisualStyleBackColor = true;
            this.cmdMiss.Click += new System.EventHandler(this.cmdMiss_Click);
            // 
            // MorphoUsersStrelDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new System.Drawing.Size(363, 404);
            this.Controls.Add(this.panOkCancel);
            this.Controls.Add(this.grpFilter);
            this.Controls.Add(this.cmdSave);
            this.Controls.Add(this.cmdRead);
            this.Controls.Add(this.cmdSet);
            this.Controls.Add(this.cmdMiss);
            this.Controls.Add(this.cmdHit);
            this.Controls.Add(this.cmdClear);
            this.Controls.Add(this.grpCenter);
            this.Controls.Add(this.grpSize);
            this.Controls.Add(this.gridStrel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MorphoUsersStrelDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "User-defined Structuring Element...";
            this.Load += new System.EventHandler(this.MorphoUsersStrelDlg_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MorphoUsersStrelDlg_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.gridStrel)).EndInit();
            this.grpSize.ResumeLayout(false);
            this.grpSize.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udCenterX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udCenterY)).EndInit();
            this.grpCenter.ResumeLayout(false);
            this.grpCenter.PerformLayout();
            this.grpFilter.ResumeLayout(false);
            this.panOkCancel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView gridStrel;
        private System.Windows.Forms.Button cmdCancel;
        private System.Windows.Forms.Button cmdOK;
        private System.Windows.Forms.Button cmdClear;
        private System.Windows.Forms.Button cmdSet;
        private System.Windows.Forms.Button cmdRead;
        private System.Windows.Forms.Button cmdSave;
        private System.Windows.Forms.GroupBox grpSize;
        private System.Windows.Forms.NumericUpDown udCenterX;
        private System.Windows.Forms.Label lblCenterY;
        private System.Windows.Forms.NumericUpDown udHeight;
        private System.Windows.Forms.Label lblHeight;
        private System.Windows.Forms.NumericUpDown udCenterY;
        private System.Windows.Forms.Label lblCenterX;
        private System.Windows.Forms.Label lblWidth;
        private System.Windows.Forms.GroupBox grpCenter;
        private System.Windows.Forms.GroupBox grpFilter;
        private System.Windows.Forms.NumericUpDown udWidth;
        private System.Windows.Forms.ComboBox cbOperation;
        private System.Windows.Forms.Panel panOkCancel;
        private System.Windows.Forms.Button cmdHit;
        private System.Windows.Forms.Button cmdMiss;
    }
}
