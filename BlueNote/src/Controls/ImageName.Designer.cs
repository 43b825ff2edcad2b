namespace BlueNote.Controls
{
    partial class ImageName
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.GroupBox grpImage;
        private System.Windows.Forms.ComboBox cbImage;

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
            this.grpImage = new System.Windows.Forms.GroupBox();
            this.cbImage = new System.Windows.Forms.ComboBox();
            this.grpImage.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpImage
            // 
            this.grpImage.Controls.Add(this.cbImage);
            this.grpImage.Location = new System.Drawing.Point(0, 0);
            this.grpImage.Name = "grpImage";
            this.grpImage.Size = new System.Drawing.Size(212, 46);
            this.grpImage.TabIndex = 2;
            this.grpImage.TabStop = false;
            this.grpImage.Text = "Image:";
            // 
            // cbImage
            // 
            this.cbImage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbImage.FormattingEnabled = true;
            this.cbImage.Location = new System.Drawing.Point(6, 19);
            this.cbImage.Name = "cbImage";
            this.cbImage.Size = new System.Drawing.Size(200, 21);
            this.cbImage.TabIndex = 4;
            this.cbImage.SelectedIndexChanged += new System.EventHandler(this.cbImage_SelectedIndexChanged);
            // 
            // ImageName
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.grpImage);
            this.Name = "ImageName";
            this.Size = new System.Drawing.Size(212, 46);
            this.Load += new System.EventHandler(this.ImageName_Load);
            this.grpImage.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Collections.Generic.List<ImageForm> _forms = new System.Collections.Generic.List<ImageForm>();
    }
}
