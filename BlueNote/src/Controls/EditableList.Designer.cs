namespace BlueNote.Controls
{
    partial class EditableList
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.GroupBox grpItems;
        private System.Windows.Forms.Button cmdDown;
        private System.Windows.Forms.Button cmdUp;
        private System.Windows.Forms.Button cmdRemove;
        private System.Windows.Forms.Button cmdAdd;
        private System.Windows.Forms.Button cmdEdit;
        private System.Windows.Forms.ListBox lstItems;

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
            this.grpItems = new System.Windows.Forms.GroupBox();
            this.cmdDown = new System.Windows.Forms.Button();
            this.cmdUp = new System.Windows.Forms.Button();
            this.cmdRemove = new System.Windows.Forms.Button();
            this.cmdAdd = new System.Windows.Forms.Button();
            this.cmdEdit = new System.Windows.Forms.Button();
            this.lstItems = new System.Windows.Forms.ListBox();
            this.grpItems.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpItems
            // 
            this.grpItems.Controls.Add(this.cmdDown);
            this.grpItems.Controls.Add(this.cmdUp);
            this.grpItems.Controls.Add(this.cmdRemove);
            this.grpItems.Controls.Add(this.cmdAdd);
            this.grpItems.Controls.Add(this.cmdEdit);
            this.grpItems.Controls.Add(this.lstItems);
            this.grpItems.Location = new System.Drawing.Point(0, 0);
            this.grpItems.Name = "grpItems";
            this.grpItems.Size = new System.Drawing.Size(212, 205);
            this.grpItems.TabIndex = 2;
            this.grpItems.TabStop = false;
            this.grpItems.Text = "Items:";
            // 
            // cmdDown
            // 
            this.cmdDown.Image = global::BlueNote.Properties.Resources.arrow_270;
            this.cmdDown.Location = new System.Drawing.Point(177, 163);
            this.cmdDown.Name = "cmdDown";
            this.cmdDown.Size = new System.Drawing.Size(29, 29);
            this.cmdDown.TabIndex = 5;
            this.cmdDown.UseVisualStyleBackColor = true;
            this.cmdDown.Click += new System.EventHandler(this.cmdDown_Click);
            // 
            // cmdUp
            // 
            this.cmdUp.Image = global::BlueNote.Properties.Resources.arrow_090;
            this.cmdUp.Location = new System.Drawing.Point(177, 19);
            this.cmdUp.Name = "cmdUp";
            this.cmdUp.Size = new System.Drawing.Size(29, 29);
            this.cmdUp.TabIndex = 1;
            this.cmdUp.UseVisualStyleBackColor = true;
            this.cmdUp.Click += new System.EventHandler(this.cmdUp_Click);
            // 
            // cmdRemove
            // 
            this.cmdRemove.Image = global::BlueNote.Properties.Resources.minus;
            this.cmdRemove.Location = new System.Drawing.Point(177, 127);
            this.cmdRemove.Name = "cmdRemove";
            this.cmdRemove.Size = new System.Drawing.Size(29, 29);
            this.cmdRemove.TabIndex = 4;
            this.cmdRemove.UseVisualStyleBackColor = true;
            this.cmdRemove.Click += new System.EventHandler(this.cmdRemove_Click);
            // 
            // cmdAdd
            // 
            this.cmdAdd.Image = global::BlueNote.Properties.Resources.plus;
            this.cmdAdd.Location = new System.Drawing.Point(177, 91);
            this.cmdAdd.Name = "cmdAdd";
            this.cmdAdd.Size = new System.Drawing.Size(29, 29);
            this.cmdAdd.TabIndex = 3;
            this.cmdAdd.UseVisualStyleBackColor = true;
            this.cmdAdd.Click += new System.EventHandler(this.cmdAdd_Click);
            // 
            // cmdEdit
            // 
            this.cmdEdit.Image = global::BlueNote.Properties.Resources.pencil;
            this.cmdEdit.Location = new System.Drawing.Point(177, 55);
            this.cmdEdit.Name = "cmdEdit";
            this.cmdEdit.Size = new System.Drawing.Size(29, 29);
            this.cmdEdit.TabIndex = 2;
            this.cmdEdit.UseVisualStyleBackColor = true;
            this.cmdEdit.Click += new System.EventHandler(this.cmdEdit_Click);
            // 
            // lstItems
            // 
            this.lstItems.FormattingEnabled = true;
            this.lstItems.Location = new System.Drawing.Point(6, 19);
            this.lstItems.Name = "lstItems";
            this.lstItems.Size = new System.Drawing.Size(165, 173);
            this.lstItems.TabIndex = 0;
            this.lstItems.SelectedIndexChanged += new System.EventHandler(this.lstItems_SelectedIndexChanged);
            this.lstItems.DoubleClick += new System.EventHandler(this.lstItems_DoubleClick);
            // 
            // EditableList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.grpItems);
            this.Name = "EditableList";
            this.Size = new System.Drawing.Size(212, 205);
            this.Load += new System.EventHandler(this.EditableList_Load);
            this.grpItems.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
