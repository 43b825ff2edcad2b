/*
 * Runs a modal message dialog with Yes, No and Cancel, plus Yes for All and No for All. Show
 * builds the form, shows it and turns the outcome into an ExtMsgBoxDialogResult. The two extra
 * buttons carry no DialogResult. Their click handlers therefore record the choice in
 * _clickedExtraButton and _result before closing, and Show checks that flag first. On Load the
 * form fills in the icon, caption and text, widens itself to fit the label, and centers both
 * button panels.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Pelrobex.WinAPI;
using Pelrobex;

namespace Pelrobex.Gui
{
    /// <summary>
    /// Extended message box dialog.
    /// </summary>
    public partial class ExtMsgBox : Form
    {
        private System.ComponentModel.IContainer components;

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
            // The icon bitmap is made for each box; the picture box does not dispose its image.
            if (disposing && (picIcon.Image != null))
            {
                picIcon.Image.Dispose();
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
            this.cmdYes = new System.Windows.Forms.Button();
            this.cmdNo = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.cmdYesForAll = new System.Windows.Forms.Button();
            this.cmdNoForAll = new System.Windows.Forms.Button();
            this.pnlButtons1 = new System.Windows.Forms.Panel();
            this.picIcon = new System.Windows.Forms.PictureBox();
            this.lblText = new System.Windows.Forms.Label();
            this.pnlButtons2 = new System.Windows.Forms.Panel();
            this.pnlButtons1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).BeginInit();
            this.pnlButtons2.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmdYes
            // 
            this.cmdYes.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.cmdYes.Location = new System.Drawing.Point(0, 0);
            this.cmdYes.Name = "cmdYes";
            this.cmdYes.Size = new System.Drawing.Size(75, 23);
            this.cmdYes.TabIndex = 0;
            this.cmdYes.Text = "&Yes";
            this.cmdYes.UseVisualStyleBackColor = true;
            // 
            // cmdNo
            // 
            this.cmdNo.DialogResult = System.Windows.Forms.DialogResult.No;
            this.cmdNo.Location = new System.Drawing.Point(81, 0);
            this.cmdNo.Name = "cmdNo";
            this.cmdNo.Size = new System.Drawing.Size(75, 23);
            this.cmdNo.TabIndex = 1;
            this.cmdNo.Text = "&No";
            this.cmdNo.UseVisualStyleBackColor = true;
            // 
            // cmdCancel
            // 
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.Location = new System.Drawing.Point(162, 0);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(75, 23);
            this.cmdCancel.TabIndex = 2;
            this.cmdCancel.Text = "Cancel";
            this.cmdCancel.UseVisualStyleBackColor = true;
            // 
            // cmdYesForAll
            // 
            this.cmdYesForAll.Location = new System.Drawing.Point(0, 0);
            this.cmdYesForAll.Name = "cmdYesForAll";
            this.cmdYesForAll.Size = new System.Drawing.Size(75, 23);
            this.cmdYesForAll.TabIndex = 3;
            this.cmdYesForAll.Text = "Yes for All";
            this.cmdYesForAll.UseVisualStyleBackColor = true;
            this.cmdYesForAll.Click += new System.EventHandler(this.cmdYesForAll_Click);
            // 
            // cmdNoForAll
            // 
            this.cmdNoForAll.Location = new System.Drawing.Point(81, 0);
            this.cmdNoForAll.Name = "cmdNoForAll";
            this.cmdNoForAll.Size = new System.Drawing.Size(75, 23);
            this.cmdNoForAll.TabIndex = 4;
            this.cmdNoForAll.Text = "No for All";
            this.cmdNoForAll.UseVisualStyleBackColor = true;
            this.cmdNoForAll.Click += new System.EventHandler(this.cmdNoForAll_Click);
            // 
            // pnlButtons1
            // 
            this.pnlButtons1.Controls.Add(this.cmdYes);
            this.pnlButtons1.Controls.Add(this.cmdNo);
            this.pnlButtons1.Controls.Add(this.cmdCancel);
            this.pnlButtons1.Location = new System.Drawing.Point(34, 56);
            this.pnlButtons1.Name = "pnlButtons1";
            this.pnlButtons1.Size = new System.Drawing.Size(237, 23);
            this.pnlButtons1.TabIndex = 5;
            // 
            // picIcon
            // 
            this.picIcon.Location = new System.Drawing.Point(12, 12);
            this.picIcon.Name = "picIcon";
            this.picIcon.Size = new System.Drawing.Size(36, 36);
            this.picIcon.TabIndex = 6;
            this.picIcon.TabStop = false;
            // 
            // lblText
            // 
            this.lblText.AutoSize = true;
            this.lblText.Location = new System.Drawing.Point(54, 24);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(24, 13);
            this.lblText.TabIndex = 7;
            this.lblText.Text = "text";
            // 
            // pnlButtons2
            // 
            this.pnlButtons2.Controls.Add(this.cmdYesForAll);
            this.pnlButtons2.Controls.Add(this.cmdNoForAll);
            this.pnlButtons2.Location = new System.Drawing.Point(57, 85);
            this.pnlButtons2.Name = "pnlButtons2";
            this.pnlButtons2.Size = new System.Drawing.Size(156, 23);
            this.pnlButtons2.TabIndex = 8;
            // 
            // ExtMsgBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new System.Drawing.Size(314, 120);
            this.Controls.Add(this.pnlButtons2);
            this.Controls.Add(this.lblText);
            this.Controls.Add(this.picIcon);
            this.Controls.Add(this.pnlButtons1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExtMsgBox";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Caption";
            this.Load += new System.EventHandler(this.ExtMsgBox_Load);
            this.pnlButtons1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).EndInit();
            this.pnlButtons2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button cmdYes;
        private System.Windows.Forms.Button cmdNo;
        private System.Windows.Forms.Button cmdCancel;
        private System.Windows.Forms.Button cmdYesForAll;
        private System.Windows.Forms.Button cmdNoForAll;
        private System.Windows.Forms.Panel pnlButtons1;
        private System.Windows.Forms.PictureBox picIcon;
        private System.Windows.Forms.Label lblText;
        private System.Windows.Forms.Panel pnlButtons2;
        private string _text;
        private string _caption;
        private MessageBoxIcon _icon;
        private bool _clickedExtraButton;
        private ExtMsgBoxDialogResult _result;

        private ExtMsgBox(string text, string caption, MessageBoxIcon icon)
        {
            _text = text;
            _caption = caption;
            _icon = icon;
            _clickedExtraButton = false;
            // Cancel is the fallback result until an extra button sets something else.
            _result = ExtMsgBoxDialogResult.Cancel;

            InitializeComponent();
        }

        private void ExtMsgBox_Load(object sender, EventArgs e)
        {
            // Common returns the exclamation icon for any icon other than Asterisk, Exclamation,
            // Hand or Question.
            Bitmap bmpIcon = Common.GetSystemIcon(_icon);

            if (bmpIcon != null)
            {
                picIcon.Image = bmpIcon;
            }

            this.Text = _caption;
            lblText.Text = _text;

            // Adds an 18-pixel margin after the label's right edge. The form grows to fit the text
            // but never shrinks and never exceeds 640. For example, a label ending at 400 asks for
            // 418, and one ending at 700 is held to 640.
            int width = lblText.Right + 18;
            this.Width = JMath.Clamp(width, this.Width, 640);
            // Centers each panel in the client area after the resize. A client width of 330 and a
            // panel of 237 give left = 46.
            pnlButtons1.Left = (this.ClientRectangle.Width - pnlButtons1.Width) / 2;
            pnlButtons2.Left = (this.ClientRectangle.Width - pnlButtons2.Width) / 2;
        }

        /// <summary>
        /// Shows the message box dialog.
        /// </summary>
        /// <param name="text">Text.</param>
        /// <param name="caption">Caption.</param>
        /// <param name="icon">Icon.</param>
        /// <returns>Dialog result.</returns>
        public static ExtMsgBoxDialogResult Show(string text, string caption, MessageBoxIcon icon)
        {
            // Disposing the form here also disposes the icon bitmap, through the Dispose override.
            using (ExtMsgBox mbox = new ExtMsgBox(text, caption, icon))
            {
                // When an extra button calls Close, ShowDialog returns Cancel, so only the flag
                // can tell those buttons apart from Cancel.
                DialogResult dlgResult = mbox.ShowDialog();

                if (mbox._clickedExtraButton)
                {
                    return mbox._result;
                }
                else if (dlgResult == DialogResult.Yes)
                {
                    return ExtMsgBoxDialogResult.Yes;
                }
                else if (dlgResult == DialogResult.No)
                {
                    return ExtMsgBoxDialogResult.No;
                }
                // Reached through Cancel, Escape (the form's CancelButton) or closing the window.
                return ExtMsgBoxDialogResult.Cancel;
            }
        }

        private void cmdYesForAll_Click(object sender, EventArgs e)
        {
            _clickedExtraButton = true;
            _result = ExtMsgBoxDialogResult.YesForAll;
            Close();
        }

        private void cmdNoForAll_Click(object sender, EventArgs e)
        {
            _clickedExtraButton = true;
            _result = ExtMsgBoxDialogResult.NoForAll;
            Close();
        }
    }
}
