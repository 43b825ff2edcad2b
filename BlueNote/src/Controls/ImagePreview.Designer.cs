namespace BlueNote.Controls
{
    partial class ImagePreview
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.GroupBox grpCurrentImage;
        private System.Windows.Forms.PictureBox pictCurrentImage;
        private System.Windows.Forms.GroupBox grpSourceImage;
        private System.Windows.Forms.PictureBox pictSourceImage;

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
            this.grpCurrentImage = new System.Windows.Forms.GroupBox();
            this.pictCurrentImage = new System.Windows.Forms.PictureBox();
            this.grpSourceImage = new System.Windows.Forms.GroupBox();
            this.pictSourceImage = new System.Windows.Forms.PictureBox();
            this.grpCurrentImage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictCurrentImage)).BeginInit();
            this.grpSourceImage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictSourceImage)).BeginInit();
            this.SuspendLayout();
            // 
            // grpCurrentImage
            // 
            this.grpCurrentImage.Controls.Add(this.pictCurrentImage);
            this.grpCurrentImage.Location = new System.Drawing.Point(0, 211);
            this.grpCurrentImage.Name = "grpCurrentImage";
            this.grpCurrentImage.Size = new System.Drawing.Size(261, 205);
            this.grpCurrentImage.TabIndex = 7;
            this.grpCurrentImage.TabStop = false;
            this.grpCurrentImage.Text = "Current image:";
            // 
            // pictCurrentImage
            // 
            this.pictCurrentImage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictCurrentImage.Location = new System.Drawing.Point(6, 19);
            this.pictCurrentImage.Name = "pictCurrentImage";
            this.pictCurrentImage.Size = new System.Drawing.Size(249, 180);
            this.pictCurrentImage.TabIndex = 12;
            this.pictCurrentImage.TabStop = false;
            // 
            // grpSourceImage
            // 
            this.grpSourceImage.Controls.Add(this.pictSourceImage);
            this.grpSourceImage.Location = new System.Drawing.Point(0, 0);
            this.grpSourceImage.Name = "grpSourceImage";
            this.grpSourceImage.Size = new System.Drawing.Size(261, 205);
            this.grpSourceImage.TabIndex = 6;
            this.grpSourceImage.TabStop = false;
            this.grpSourceImage.Text = "Source image:";
            // 
            // pictSourceImage
            // 
            this.pictSourceImage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictSourceImage.Location = new System.Drawing.Point(6, 19);
            this.pictSourceImage.Name = "pictSourceImage";
            this.pictSourceImage.Size = new System.Drawing.Size(249, 180);
            this.pictSourceImage.TabIndex = 12;
            this.pictSourceImage.TabStop = false;
            // 
            // ImagePreview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.grpCurrentImage);
            this.Controls.Add(this.grpSourceImage);
            this.Name = "ImagePreview";
            this.Size = new System.Drawing.Size(261, 416);
            this.grpCurrentImage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictCurrentImage)).EndInit();
            this.grpSourceImage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictSourceImage)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
