namespace BlueNote.Dialogs
{
    partial class MorphoHitAndMissEditDlg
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
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblType = new System.Windows.Forms.Label();
            this.cbType = new System.Windows.Forms.ComboBox();
            this.panOkCancel = new System.Windows.Forms.Panel();
            this.cmdOK = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.grpHam = new System.Windows.Forms.GroupBox();
            this.cmdSave = new System.Windows.Forms.Button();
            this.cmdRead = new System.Windows.Forms.Button();
            this.ctrlStrels = new BlueNote.Controls.EditableList();
            this.grpReadSave = new System.Windows.Forms.GroupBox();
            this.panOkCancel.SuspendLayout();
            this.grpHam.SuspendLayout();
            this.grpReadSave.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(6, 22);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(38, 13);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "Name:";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(52, 19);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(107, 20);
            this.txtName.TabIndex = 0;
            this.txtName.TextChanged += new System.EventHandler(this.txtName_TextChanged);
            // 
            // lblType
            // 
            this.lblType.AutoSize = true;
            this.lblType.Location = new System.Drawing.Point(6, 48);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(34, 13);
            this.lblType.TabIndex = 2;
            this.lblType.Text = "Type:";
            // 
            // cbType
            // 
            this.cbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbType.FormattingEnabled = true;
            this.cbType.Location = new System.Drawing.Point(52, 45);
            this.cbType.Name = "cbType";
            this.cbType.Size = new System.Drawing.Size(107, 21);
            this.cbType.TabIndex = 1;
            this.cbType.TextChanged += new System.EventHandler(this.cbType_TextChanged);
            // 
            // panOkCancel
            // 
            this.panOkCancel.Controls.Add(this.cmdOK);
            this.panOkCancel.Controls.Add(this.cmdCancel);
            this.panOkCancel.Location = new System.Drawing.Point(42, 311);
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
            this.cmdOK.TabIndex = 3;
            this.cmdOK.Text = "&OK";
            this.cmdOK.UseVisualStyleBackColor = true;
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
            // grpHam
            // 
            this.grpHam.Controls.Add(this.lblName);
            this.grpHam.Controls.Add(this.txtName);
            this.grpHam.Controls.Add(this.lblType);
            this.grpHam.Controls.Add(this.cbType);
            this.grpHam.Location = new System.Drawing.Point(12, 12);
            this.grpHam.Name = "grpHam";
            this.grpHam.Size = new System.Drawing.Size(165, 82);
            this.grpHam.TabIndex = 0;
            this.grpHam.TabStop = false;
            // 
            // cmdSave
            // 
            this.cmdSave.Image = global::BlueNote.Properties.Resources.disk;
            this.cmdSave.Location = new System.Drawing.Point(6, 47);
            this.cmdSave.Name = "cmdSave";
            this.cmdSave.Size = new System.Drawing.Size(29, 29);
            this.cmdSave.TabIndex = 1;
            this.cmdSave.UseVisualStyleBackColor = true;
            this.cmdSave.Click += new System.EventHandler(this.cmdSave_Click);
            // 
            // cmdRead
            // 
            this.cmdRead.Image = global::BlueNote.Properties.Resources.folder_open_table;
            this.cmdRead.Location = new System.Drawing.Point(6, 12);
            this.cmdRead.Name = "cmdRead";
            this.cmdRead.Size = new System.Drawing.Size(29, 29);
            this.cmdRead.TabIndex = 0;
            this.cmdRead.UseVisualStyleBackColor = true;
            this.cmdRead.Click += new System.EventHandler(this.cmdRead_Click);
            // 
            // ctrlStrels
            // 
            this.ctrlStrels.Location = new System.Drawing.Point(12, 100);
            this.ctrlStrels.Name = "ctrlStrels";
            this.ctrlStrels.SelectedIndex = -1;
            this.ctrlStrels.SelectedItem = null;
            this.ctrlStrels.Size = new System.Drawing.Size(212, 205);
            this.ctrlStrels.TabIndex = 2;
            this.ctrlStrels.Title = "";
            this.ctrlStrels.ItemAdd += new BlueNote.Controls.EditableListEventHandler(this.ctrlStrels_ItemAdd);
            this.ctrlStrels.ItemEdit += new BlueNote.Controls.EditableListEventHandler(this.ctrlStrels_ItemEdit);
            this.ctrlStrels.ItemListModified += new BlueNote.Controls.EditableListEventHandler(this.ctrlStrels_ItemListModified);
            // 
            // grpReadSave
            // 
            this.grpReadSave.Controls.Add(this.cmdRead);
            this.grpReadSave.Controls.Add(this.cmdSave);
            this.grpReadSave.Location = new System.Drawing.Point(183, 12);
            this.grpReadSave.Name = "grpReadSave";
            this.grpReadSave.Size = new System.Drawing.Size(41, 82);
            this.grpReadSave.TabIndex = 1;
            this.grpReadSave.TabStop = false;
            // 
            // MorphoHitAndMissEditDlg
            // 
            this.AcceptButton = this.cmdOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new System.Drawing.Size(236, 346);
            this.Controls.Add(this.grpReadSave);
            this.Controls.Add(this.ctrlStrels);
            this.Controls.Add(this.grpHam);
            this.Controls.Add(this.panOkCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MorphoHitAndMissEditDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Hit-and-Miss Edit...";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MorphoHamSeriesEditDlg_FormClosing);
            this.Load += new System.EventHandler(this.MorphoHamSeriesEditDlg_Load);
            this.panOkCancel.ResumeLayout(false);
            this.grpHam.ResumeLayout(false);
            this.grpHam.PerformLayout();
            this.grpReadSave.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblType;
        private System.Windows.Forms.ComboBox cbType;
        private System.Windows.Forms.Panel panOkCancel;
        private System.Windows.Forms.Button cmdOK;
        private System.Windows.Forms.Button cmdCancel;
        private System.Windows.Forms.GroupBox grpHam;
        private System.Windows.Forms.Button cmdSave;
        private System.Windows.Forms.Button cmdRead;
        private BlueNote.Controls.EditableList ctrlStrels;
        private System.Windows.Forms.GroupBox grpReadSave;
    }
}
