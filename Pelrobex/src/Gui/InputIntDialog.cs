using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Pelrobex.Gui
{
    /// <summary>
    /// Native Textbox only supports Strings as input
    /// This class can be used for numeric input
    /// </summary>
    public partial class InputIntDialog : Form
    {
        /// <summary>
        /// The caller's range and step; the constructor, and Load again, put them in place of the
        /// designer range of 0..255.
        /// </summary>
        int _min;
        int _max;
        int _step;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox grpValue;
        private System.Windows.Forms.NumericUpDown udValue;
        private System.Windows.Forms.Button cmdOK;
        private System.Windows.Forms.Button cmdCancel;

        /// <summary>
        /// Sets input description
        /// </summary>
        public string Desc
        {
            set
            {
                grpValue.Text = value;
            }
        }

        /// <summary>
        /// Gets and sets input value
        /// </summary>
        public int Value
        {
            get
            {
                return (int)udValue.Value;
            }
            set 
            {
                // NumericUpDown throws ArgumentOutOfRangeException for a value outside its
                // Minimum and Maximum, which hold the caller's range from the constructor on.
                udValue.Value = value;
            }
        }

        /// <summary>
        /// Private, so that callers always supply the limits and step.
        /// </summary>
        private InputIntDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="min">minimum input</param>
        /// <param name="max">maximum input</param>
        /// <param name="step">step</param>
        public InputIntDialog(int min, int max, int step)
            : this()
        {
            _min = min;
            _max = max;
            _step = step;
            InputIntDialog_Load(this, EventArgs.Empty);
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="min">minimum input</param>
        /// <param name="max">maximum input</param>
        /// <param name="step">step</param>
        /// <param name="desc">input description</param>
        public InputIntDialog(int min, int max, int step, string desc)
            : this(min, max, step)
        {
            // Written straight to the group box caption.
            Desc = desc;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="min">minimum input</param>
        /// <param name="max">maximum input</param>
        /// <param name="step">step</param>
        /// <param name="desc">input description</param>
        /// <param name="title">dialog title</param>
        public InputIntDialog(int min, int max, int step, string desc, string title)
            : this(min, max, step, desc)
        {
            this.Text = title;
        }

        /// <summary>
        /// OnLoad event.
        /// </summary>
        /// <param name="e"></param>
        private void InputIntDialog_Load(object sender, EventArgs e)
        {
            // Also called by the constructor, so the caller's limits hold before the form is shown.
            udValue.Minimum = _min;
            udValue.Maximum = _max;
            udValue.Increment = _step;
        }

        private void udValue_Leave(object sender, EventArgs e)
        {
            // Snaps the value down onto the step grid counted from _min. With min 0 and step 5, 13
            // becomes 10; with min 1 and step 5, 13 becomes 11.
            int mod = ((int)udValue.Value - _min) % _step;
            if (mod != 0)
                udValue.Value -= mod;
        }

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
            this.grpValue = new System.Windows.Forms.GroupBox();
            this.udValue = new System.Windows.Forms.NumericUpDown();
            this.cmdOK = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.grpValue.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udValue)).BeginInit();
            this.SuspendLayout();
            // 
            // grpValue
            // 
            this.grpValue.Controls.Add(this.udValue);
            this.grpValue.Location = new System.Drawing.Point(12, 12);
            this.grpValue.Name = "grpValue";
            this.grpValue.Size = new System.Drawing.Size(156, 46);
            this.grpValue.TabIndex = 0;
            this.grpValue.TabStop = false;
            this.grpValue.Text = "Information:";
            // 
            // udValue
            // 
            this.udValue.Location = new System.Drawing.Point(6, 19);
            this.udValue.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.udValue.Name = "udValue";
            this.udValue.Size = new System.Drawing.Size(144, 20);
            this.udValue.TabIndex = 0;
            this.udValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.udValue.Leave += new System.EventHandler(this.udValue_Leave);
            // 
            // cmdOK
            // 
            this.cmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.cmdOK.Location = new System.Drawing.Point(12, 64);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(75, 23);
            this.cmdOK.TabIndex = 1;
            this.cmdOK.Text = "OK";
            this.cmdOK.UseVisualStyleBackColor = true;
            // 
            // cmdCancel
            // 
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.Location = new System.Drawing.Point(93, 64);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(75, 23);
            this.cmdCancel.TabIndex = 2;
            this.cmdCancel.Text = "Cancel";
            this.cmdCancel.UseVisualStyleBackColor = true;
            // 
            // InputIntDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new System.Drawing.Size(175, 98);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.grpValue);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InputIntDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Title...";
            this.Load += new System.EventHandler(this.InputIntDialog_Load);
            this.grpValue.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.udValue)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
