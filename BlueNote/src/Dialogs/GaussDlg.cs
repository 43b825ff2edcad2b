/*
 * Shows a fixed modal dialog that collects a filter size, a sigma and a sharpen flag, which the
 * caller reads through SizeVal, SigmaVal and Sharpen after the dialog closes. Load fills the three
 * controls from BlueNoteSettings, and FormClosing writes them back and saves. FormClosing runs
 * whether the dialog ends with OK or Cancel, so the last values always come back the next time.
 * The size spinner is snapped to its step grid when it loses focus.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BlueNote.Dialogs
{
	public class GaussDlg : System.Windows.Forms.Form 
	{
		private System.ComponentModel.IContainer components;
		private GroupBox grpParameters;
        private NumericUpDown udSize;
		private Button cmdOK;
		private Button cmdCancel;
        private CheckBox chkSharpen;
        private Label lblSigma;
        private Label lblSize;
        private NumericUpDown udSigma;


        #region Constructor
        public GaussDlg()
		{
			InitializeComponent();
		}
        #endregion

        #region Implementation
        /// <summary>
        /// Read after the dialog closes; the spinner keeps this value within 1..10.
        /// </summary>
        public int SizeVal
        {
            get { return (int)udSize.Value; }
        }



        public double SigmaVal
		{
			get { return (double)udSigma.Value; }
        }

        public bool Sharpen
        {
            get { return chkSharpen.Checked; }
        }


		#endregion


        #region Event handler

        private void GaussianDlg_Load(object sender, EventArgs e)
        {
            BlueNoteSettings settings = new BlueNoteSettings();
            // Setting a NumericUpDown value outside Minimum..Maximum throws, so stored values must
            // stay within 1..10 for size and 0.5..5.0 for sigma.
            udSize.Value = settings.GaussDlg_Size;
            udSigma.Value = (decimal)settings.GaussDlg_Sigma;
            chkSharpen.Checked = settings.GaussDlg_Sharpen;
        }

        private void GaussianDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            BlueNoteSettings settings = new BlueNoteSettings();
            settings.GaussDlg_Size = (int)udSize.Value;
            settings.GaussDlg_Sigma = (double)udSigma.Value;
            settings.GaussDlg_Sharpen  = chkSharpen.Checked;
            settings.Save();
        }

        private void udValue_Leave(object sender, EventArgs e)
        {
            // Rounds the size down onto the grid that starts at Minimum. For example, with Minimum
            // 1 and an Increment of 2, a value of 6 gives (6 - 1) % 2 = 1 and becomes 5.
            int remainder = (int)(udSize.Value - udSize.Minimum) % (int)udSize.Increment;
            if (remainder != 0) 
            {
                 udSize.Value -= remainder;
            }

        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Initialization

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpParameters = new System.Windows.Forms.GroupBox();
            this.udSigma = new System.Windows.Forms.NumericUpDown();
            this.chkSharpen = new System.Windows.Forms.CheckBox();
            this.udSize = new System.Windows.Forms.NumericUpDown();
            this.lblSigma = new System.Windows.Forms.Label();
            this.lblSize = new System.Windows.Forms.Label();
            this.cmdOK = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.grpParameters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udSigma)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udSize)).BeginInit();
            this.SuspendLayout();
            // 
            // grpParameters
            // 
            this.grpParameters.Controls.Add(this.udSigma);
            this.grpParameters.Controls.Add(this.chkSharpen);
            this.grpParameters.Controls.Add(this.udSize);
            this.grpParameters.Controls.Add(this.lblSigma);
            this.grpParameters.Controls.Add(this.lblSize);
            this.grpParameters.Location = new System.Drawing.Point(12, 12);
            this.grpParameters.Name = "grpParameters";
            this.grpParameters.Size = new System.Drawing.Size(156, 99);
            this.grpParameters.TabIndex = 0;
            this.grpParameters.TabStop = false;
            this.grpParameters.Text = "Parameters:";
            // 
            // udSigma
            // 
            this.udSigma.DecimalPlaces = 1;
            this.udSigma.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.udSigma.Location = new System.Drawing.Point(60, 50);
            this.udSigma.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            65536});
            this.udSigma.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.udSigma.Name = "udSigma";
            this.udSigma.Size = new System.Drawing.Size(90, 20);
            this.udSigma.TabIndex = 1;
            this.udSigma.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.udSigma.Value = new decimal(new int[] {
            14,
            0,
            0,
            65536});
            // 
            // chkSharpen
            // 
            this.chkSharpen.AutoSize = true;
            this.chkSharpen.Location = new System.Drawing.Point(60, 76);
            this.chkSharpen.Name = "chkSharpen";
            this.chkSharpen.Size = new System.Drawing.Size(66, 17);
            this.chkSharpen.TabIndex = 6;
            this.chkSharpen.Text = "Sharpen";
            this.chkSharpen.UseVisualStyleBackColor = true;
            // 
            // udSize
            // 
            this.udSize.Location = new System.Drawing.Point(60, 19);
            this.udSize.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.udSize.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.udSize.Name = "udSize";
            this.udSize.Size = new System.Drawing.Size(90, 20);
            this.udSize.TabIndex = 0;
            this.udSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.udSize.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.udSize.Leave += new System.EventHandler(this.udValue_Leave);
            // 
            // lblSigma
            // 
            this.lblSigma.AutoSize = true;
            this.lblSigma.Location = new System.Drawing.Point(6, 53);
            this.lblSigma.Name = "lblSigma";
            this.lblSigma.Size = new System.Drawing.Size(39, 13);
            this.lblSigma.TabIndex = 5;
            this.lblSigma.Text = "Sigma:";
            // 
            // lblSize
            // 
            this.lblSize.AutoSize = true;
            this.lblSize.Location = new System.Drawing.Point(6, 21);
            this.lblSize.Name = "lblSize";
            this.lblSize.Size = new System.Drawing.Size(30, 13);
            this.lblSize.TabIndex = 4;
            this.lblSize.Text = "Size:";
            // 
            // cmdOK
            // 
            this.cmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.cmdOK.Location = new System.Drawing.Point(12, 117);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(75, 23);
            this.cmdOK.TabIndex = 1;
            this.cmdOK.Text = "&OK";
            this.cmdOK.UseVisualStyleBackColor = true;
            // 
            // cmdCancel
            // 
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.Location = new System.Drawing.Point(93, 117);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(75, 23);
            this.cmdCancel.TabIndex = 2;
            this.cmdCancel.Text = "&Cancel";
            this.cmdCancel.UseVisualStyleBackColor = true;
            // 
            // GaussDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new System.Drawing.Size(175, 150);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.grpParameters);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GaussDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Gaussian Filter...";
            this.Load += new System.EventHandler(this.GaussianDlg_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.GaussianDlg_FormClosing);
            this.grpParameters.ResumeLayout(false);
            this.grpParameters.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udSigma)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udSize)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion       
        
		#endregion 
    }


}
