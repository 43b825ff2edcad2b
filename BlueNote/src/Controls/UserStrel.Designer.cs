namespace BlueNote.Controls
{
    partial class UserStrel
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose (bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose ();
            }
            base.Dispose (disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent ()
        {
            this.grpStrel = new System.Windows.Forms.GroupBox();
            this.grpReadSave = new System.Windows.Forms.GroupBox();
            this.cmdRead = new System.Windows.Forms.Button();
            this.cmdSave = new System.Windows.Forms.Button();
            this.grpEdit = new System.Windows.Forms.GroupBox();
            this.cmdClear = new System.Windows.Forms.Button();
            this.cmdClearAll = new System.Windows.Forms.Button();
            this.cmdSetAll = new System.Windows.Forms.Button();
            this.cmdSet = new System.Windows.Forms.Button();
            this.grpEditHaM = new System.Windows.Forms.GroupBox();
            this.cmdClearHaM = new System.Windows.Forms.Button();
            this.cmdClearAllHaM = new System.Windows.Forms.Button();
            this.cmdHit = new System.Windows.Forms.Button();
            this.cmdMiss = new System.Windows.Forms.Button();
            this.grpCenter = new System.Windows.Forms.GroupBox();
            this.lblCenterX = new System.Windows.Forms.Label();
            this.udCenterY = new System.Windows.Forms.NumericUpDown();
            this.udCenterX = new System.Windows.Forms.NumericUpDown();
            this.lblCenterY = new System.Windows.Forms.Label();
            this.grpSize = new System.Windows.Forms.GroupBox();
            this.udWidth = new System.Windows.Forms.NumericUpDown();
            this.udHeight = new System.Windows.Forms.NumericUpDown();
            this.lblHeight = new System.Windows.Forms.Label();
            this.lblWidth = new System.Windows.Forms.Label();
            this.gridStrel = new System.Windows.Forms.DataGridView();
            this.grpStrel.SuspendLayout();
            this.grpReadSave.SuspendLayout();
            this.grpEdit.SuspendLayout();
            this.grpEditHaM.SuspendLayout();
            this.grpCenter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udCenterY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udCenterX)).BeginInit();
            this.grpSize.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridStrel)).BeginInit();
            this.SuspendLayout ();
            // 
            // grpStrel
            // 
            this.grpStrel.Controls.Add (this.grpReadSave);
            this.grpStrel.Controls.Add (this.grpEdit);
            this.grpStrel.Controls.Add (this.grpEditHaM);
            this.grpStrel.Controls.Add (this.grpCenter);
            this.grpStrel.Controls.Add (this.grpSize);
            this.grpStrel.Controls.Add (this.gridStrel);
            this.grpStrel.Location = new System.Drawing.Point (0, 0);
            this.grpStrel.Name = "grpStrel";
            this.grpStrel.Size = new System.Drawing.Size (259, 312);
            this.grpStrel.TabIndex = 0;
            this.grpStrel.TabStop = false;
            // 
            // grpReadSave
            // 
            this.grpReadSave.Controls.Add (this.cmdRead);
            this.grpReadSave.Controls.Add (this.cmdSave);
            this.grpReadSave.Location = new System.Drawing.Point (212, 19);
            this.grpReadSave.Name = "grpReadSave";
            this.grpReadSave.Size = new System.Drawing.Size (41, 82);
            this.grpReadSave.TabIndex = 2;
            this.grpReadSave.TabStop = false;
            // 
            // cmdRead
            // 
            this.cmdRead.Image = global::BlueNote.Properties.Resources.folder_open_table;
            this.cmdRead.Location = new System.Drawing.Point (6, 12);
            this.cmdRead.Name = "cmdRead";
            this.cmdRead.Size = new System.Drawing.Size (29, 29);
            this.cmdRead.TabIndex = 0;
            this.cmdRead.UseVisualStyleBackColor = true;
            this.cmdRead.Click += new System.EventHandler (this.cmdRead_Click);
            // 
            // cmdSave
            // 
            this.cmdSave.Image = global::BlueNote.Properties.Resources.disk;
            this.cmdSave.Location = new System.Drawing.Point (6, 47);
            this.cmdSave.Name = "cmdSave";
            this.cmdSave.Size = new System.Drawing.Size (29, 29);
            this.cmdSave.TabIndex = 1;
            this.cmdSave.UseVisualStyleBackColor = true;
            this.cmdSave.Click += new System.EventHandler (this.cmdSave_Click);
            // 
            // grpEdit
            // 
            this.grpEdit.Controls.Add (this.cmdClear);
            this.grpEdit.Controls.Add (this.cmdClearAll);
            this.grpEdit.Controls.Add (this.cmdSetAll);
            this.grpEdit.Controls.Add (this.cmdSet);
            this.grpEdit.Location = new System.Drawing.Point (212, 100);
            this.grpEdit.Name = "grpEdit";
            this.grpEdit.Size = new System.Drawing.Size (41, 206);
            this.grpEdit.TabIndex = 4;
            this.grpEdit.TabStop = false;
            // 
            // cmdClear
            // 
            this.cmdClear.Location = new System.Drawing.Point (6, 12);
            this.cmdClear.Name = "cmdClear";
            this.cmdClear.Size = new System.Drawing.Size (29, 29);
            this.cmdClear.TabIndex = 0;
            this.cmdClear.Text = "&0";
            this.cmdClear.UseVisualStyleBackColor = true;
            this.cmdClear.Click += new System.EventHandler (this.cmdClear_Click);
            // 
            // cmdClearAll
            // 
            this.cmdClearAll.Font = new System.Drawing.Font ("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cmdClearAll.Location = new System.Drawing.Point (6, 136);
            this.cmdClearAll.Name = "cmdClearAll";
            this.cmdClearAll.Size = new System.Drawing.Size (29, 29);
            this.cmdClearAll.TabIndex = 2;
            this.cmdClearAll.Text = "000 000";
            this.cmdClearAll.UseVisualStyleBackColor = true;
            this.cmdClearAll.Click += new System.EventHandler (this.cmdClearAll_Click);
            // 
            // cmdSetAll
            // 
            this.cmdSetAll.Font = new System.Drawing.Font ("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cmdSetAll.Location = new System.Drawing.Point (6, 171);
            this.cmdSetAll.Name = "cmdSetAll";
            this.cmdSetAll.Size = new System.Drawing.Size (29, 29);
            this.cmdSetAll.TabIndex = 3;
            this.cmdSetAll.Text = "111 111";
            this.cmdSetAll.UseVisualStyleBackColor = true;
            this.cmdSetAll.Click += new System.EventHandler (this.cmdSetAll_Click);
            // 
            // cmdSet
            // 
            this.cmdSet.Location = new System.Drawing.Point (6, 47);
            this.cmdSet.Name = "cmdSet";
            this.cmdSet.Size = new System.Drawing.Size (29, 29);
            this.cmdSet.TabIndex = 1;
            this.cmdSet.Text = "&1";
            this.cmdSet.UseVisualStyleBackColor = true;
            this.cmdSet.Click += new System.EventHandler (this.cmdSet_Click);
            // 
            // grpEditHaM
            // 
            this.grpEditHaM.Controls.Add (this.cmdClearHaM);
            this.grpEditHaM.Controls.Add (this.cmdClearAllHaM);
            this.grpEditHaM.Controls.Add (this.cmdHit);
            this.grpEditHaM.Controls.Add (this.cmdMiss);
            this.grpEditHaM.Location = new System.Drawing.Point (212, 100);
            this.grpEditHaM.Name = "grpEditHaM";
            this.grpEditHaM.Size = new System.Drawing.Size (41, 206);
            this.grpEditHaM.TabIndex = 5;
            this.grpEditHaM.TabStop = false;
            // 
            // cmdClearHaM
            // 
            this.cmdClearHaM.Location = new System.Drawing.Point (6, 12);
            this.cmdClearHaM.Name = "cmdClearHaM";
            this.cmdClearHaM.Size = new System.Drawing.Size (29, 29);
            this.cmdClearHaM.TabIndex = 0;
            this.cmdClearHaM.Text = "&0";
            this.cmdClearHaM.UseVisualStyleBackColor = true;
            this.cmdClearHaM.Click += new System.EventHandler (this.cmdClearHaM_Click);
            // 
            // cmdClearAllHaM
            // 
            this.cmdClearAllHaM.Font = new System.Drawing.Font ("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cmdClearAllHaM.Location = new System.Drawing.Point (6, 171);
            this.cmdClearAllHaM.Name = "cmdClearAllHaM";
            this.cmdClearAllHaM.Size = new System.Drawing.Size (29, 29);
            this.cmdClearAllHaM.TabIndex = 3;
            this.cmdClearAllHaM.Text = "000 000";
            this.cmdClearAllHaM.UseVisualStyleBackColor = true;
            this.cmdClearAllHaM.Click += new System.EventHandler (this.cmdClearAllHaM_Click);
            // 
            // cmdHit
            // 
            this.cmdHit.Location = new System.Drawing.Point (6, 47);
            this.cmdHit.Name = "cmdHit";
            this.cmdHit.Size = new System.Drawing.Size (29, 29);
            this.cmdHit.TabIndex = 1;
            this.cmdHit.Text = "&H";
            this.cmdHit.UseVisualStyleBackColor = true;
            this.cmdHit.Click += new System.EventHandler (this.cmdHit_Click);
            // 
            // cmdMiss
            // 
            this.cmdMiss.Location = new System.Drawing.Point (6, 82);
            this.cmdMiss.Name = "cmdMiss";
            this.cmdMiss.Size = new System.Drawing.Size (29, 29);
            this.cmdMiss.TabIndex = 2;
            this.cmdMiss.Text = "&M";
            this.cmdMiss.UseVisualStyleBackColor = true;
            this.cmdMiss.Click += new System.EventHandler (this.cmdMiss_Click);
            // 
            // grpCenter
            // 
            this.grpCenter.Controls.Add (this.lblCenterX);
            this.grpCenter.Controls.Add (this.udCenterY);
            this.grpCenter.Controls.Add (this.udCenterX);
            this.grpCenter.Controls.Add (this.lblCenterY);
            this.grpCenter.Location = new System.Drawing.Point (109, 19);
            this.grpCenter.Name = "grpCenter";
            this.grpCenter.Size = new System.Drawing.Size (97, 81);
            this.grpCenter.TabIndex = 1;
            this.grpCenter.TabStop = false;
            this.grpCenter.Text = "Center:";
            // 
            // lblCenterX
            // 
            this.lblCenterX.AutoSize = true;
            this.lblCenterX.Location = new System.Drawing.Point (6, 21);
            this.lblCenterX.Name = "lblCenterX";
            this.lblCenterX.Size = new System.Drawing.Size (17, 13);
            this.lblCenterX.TabIndex = 8;
            this.lblCenterX.Text = "X:";
            // 
            // udCenterY
            // 
            this.udCenterY.Location = new System.Drawing.Point (49, 45);
            this.udCenterY.Minimum = new decimal (new int[] {
            1,
            0,
            0,
            0});
            this.udCenterY.Name = "udCenterY";
            this.udCenterY.Size = new System.Drawing.Size (42, 20);
            this.udCenterY.TabIndex = 1;
            this.udCenterY.Value = new decimal (new int[] {
            1,
            0,
            0,
            0});
            this.udCenterY.ValueChanged += new System.EventHandler (this.udCenterY_ValueChanged);
            // 
            // udCenterX
            // 
            this.udCenterX.Location = new System.Drawing.Point (49, 19);
            this.udCenterX.Minimum = new decimal (new int[] {
            1,
            0,
            0,
            0});
            this.udCenterX.Name = "udCenterX";
            this.udCenterX.Size = new System.Drawing.Size (42, 20);
            this.udCenterX.TabIndex = 0;
            this.udCenterX.Value = new decimal (new int[] {
            1,
            0,
            0,
            0});
            this.udCenterX.ValueChanged += new System.EventHandler (this.udCenterX_ValueChanged);
            // 
            // lblCenterY
            // 
            this.lblCenterY.AutoSize = true;
            this.lblCenterY.Location = new System.Drawing.Point (6, 47);
            this.lblCenterY.Name = "lblCenterY";
            this.lblCenterY.Size = new System.Drawing.Size (17, 13);
            this.lblCenterY.TabIndex = 9;
            this.lblCenterY.Text = "Y:";
            // 
            // grpSize
            // 
            this.grpSize.Controls.Add (this.udWidth);
            this.grpSize.Controls.Add (this.udHeight);
            this.grpSize.Controls.Add (this.lblHeight);
            this.grpSize.Controls.Add (this.lblWidth);
            this.grpSize.Location = new System.Drawing.Point (6, 19);
            this.grpSize.Name = "grpSize";
            this.grpSize.Size = new System.Drawing.Size (97, 81);
            this.grpSize.TabIndex = 0;
            this.grpSize.TabStop = false;
            this.grpSize.Text = "Size:";
            // 
            // udWidth
            // 
            this.udWidth.Location = new System.Drawing.Point (49, 19);
            this.udWidth.Minimum = new decimal (new int[] {
            1,
            0,
            0,
            0});
            this.udWidth.Name = "udWidth";
            this.udWidth.Size = new System.Drawing.Size (42, 20);
            this.udWidth.TabIndex = 0;
            this.udWidth.Value = new decimal (new int[] {
            1,
            0,
            0,
            0});
            this.udWidth.ValueChanged += new System.EventHandler (this.udWidth_ValueChanged);
            // 
            // udHeight
            // 
            this.udHeight.Location = new System.Drawing.Point (49, 45);
            this.udHeight.Minimum = new decimal (new int[] {
            1,
            0,
            0,
            0});
            this.udHeight.Name = "udHeight";
            this.udHeight.Size = new System.Drawing.Size (42, 20);
            this.udHeight.TabIndex = 1;
            this.udHeight.Value = new decimal (new int[] {
            1,
            0,
            0,
            0});
            this.udHeight.ValueChanged += new System.EventHandler (this.udHeight_ValueChanged);
            // 
            // lblHeight
            // 
            this.lblHeight.AutoSize = true;
            this.lblHeight.Location = new System.Drawing.Point (6, 47);
            this.lblHeight.Name = "lblHeight";
            this.lblHeight.Size = new System.Drawing.Size (41, 13);
            this.lblHeight.TabIndex = 9;
            this.lblHeight.Text = "Height:";
            // 
            // lblWidth
            // 
            this.lblWidth.AutoSize = true;
            this.lblWidth.Location = new System.Drawing.Point (6, 21);
            this.lblWidth.Name = "lblWidth";
            this.lblWidth.Size = new System.Drawing.Size (38, 13);
            this.lblWidth.TabIndex = 8;
            this.lblWidth.Text = "Width:";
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
            // Mono opens an editor in the current cell despite EditProgrammatically; cells change by clicks only.
            this.gridStrel.ReadOnly = true;
            this.gridStrel.Location = new System.Drawing.Point (6, 106);
            this.gridStrel.Name = "gridStrel";
            this.gridStrel.RowHeadersVisible = false;
            this.gridStrel.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.gridStrel.Size = new System.Drawing.Size (200, 200);
            this.gridStrel.TabIndex = 3;
            this.gridStrel.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler (this.gridStrel_CellClick);
            // 
            // UserStrel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF (6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add (this.grpStrel);
            this.Name = "UserStrel";
            this.Size = new System.Drawing.Size (259, 312);
            this.Load += new System.EventHandler (this.UserStrel_Load);
            this.grpStrel.ResumeLayout (false);
            this.grpReadSave.ResumeLayout (false);
            this.grpEdit.ResumeLayout (false);
            this.grpEditHaM.ResumeLayout (false);
            this.grpCenter.ResumeLayout (false);
            this.grpCenter.PerformLayout ();
            ((System.ComponentModel.ISupportInitialize)(this.udCenterY)).EndInit ();
            ((System.ComponentModel.ISupportInitialize)(this.udCenterX)).EndInit ();
            this.grpSize.ResumeLayout (false);
            this.grpSize.PerformLayout ();
            ((System.ComponentModel.ISupportInitialize)(this.udWidth)).EndInit ();
            ((System.ComponentModel.ISupportInitialize)(this.udHeight)).EndInit ();
            ((System.ComponentModel.ISupportInitialize)(this.gridStrel)).EndInit ();
            this.ResumeLayout (false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpStrel;
        private System.Windows.Forms.Button cmdSet;
        private System.Windows.Forms.Button cmdMiss;
        private System.Windows.Forms.Button cmdHit;
        private System.Windows.Forms.Button cmdClear;
        private System.Windows.Forms.GroupBox grpCenter;
        private System.Windows.Forms.Label lblCenterX;
        private System.Windows.Forms.NumericUpDown udCenterY;
        private System.Windows.Forms.NumericUpDown udCenterX;
        private System.Windows.Forms.Label lblCenterY;
        private System.Windows.Forms.GroupBox grpSize;
        private System.Windows.Forms.NumericUpDown udWidth;
        private System.Windows.Forms.NumericUpDown udHeight;
        private System.Windows.Forms.Label lblHeight;
        private System.Windows.Forms.Label lblWidth;
        private System.Windows.Forms.DataGridView gridStrel;
        private System.Windows.Forms.GroupBox grpReadSave;
        private System.Windows.Forms.Button cmdRead;
        private System.Windows.Forms.Button cmdSave;
        private System.Windows.Forms.Button cmdClearAllHaM;
        private System.Windows.Forms.Button cmdClearHaM;
        private System.Windows.Forms.Button cmdClearAll;
        private System.Windows.Forms.Button cmdSetAll;
        private System.Windows.Forms.GroupBox grpEditHaM;
        private System.Windows.Forms.GroupBox grpEdit;
    }
}
