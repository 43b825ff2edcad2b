/*
 * Shows an image's histogram as a bitmap redrawn whenever a check box changes. The constructor
 * stores the histogram, builds the controls, sets the colour boxes and the min/max label, then
 * draws once. Every box from _NewCheckBox starts checked and calls the same redraw handler.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using BnFilter;

namespace BlueNote.Dialogs
{
	/// <summary>
	/// Shows the histogram of an image. The red, green and blue curves exist only for a colour
	/// image, so a gray image offers the gray curve alone.
	/// </summary>
	public class HistogramDlg : Form
	{
		private Histogram _hist;
		private PictureBox pictHistogram;
		private CheckBox chkRed;
		private CheckBox chkGreen;
		private CheckBox chkBlue;
		private CheckBox chkGray;
		private CheckBox chkFill;
		private Label lblMinMax;
		private Button cmdClose;

		public HistogramDlg(Histogram hist, string docPath, bool isGray)
		{
			// This must be set before InitializeComponent and before the check box changes below,
			// because each change of Checked redraws, and the redraw reads _hist.
			_hist = hist;
			InitializeComponent();
			this.Text = String.Format("Histogram - {0}", Path.GetFileName(docPath));
			chkRed.Enabled = chkGreen.Enabled = chkBlue.Enabled = !isGray;
			// For a gray image the three boxes change from checked to unchecked, so each one fires
			// a redraw. For a colour image they stay checked and nothing fires.
			chkRed.Checked = chkGreen.Checked = chkBlue.Checked = !isGray;
			lblMinMax.Text = String.Format("Min: {0}  Max: {1}", hist.Min, hist.Max);
			_DrawHistogram();
		}

		private void _DrawHistogram()
		{
			// Each redraw makes a new bitmap sized to the box's client area.
			Bitmap bmp = new Bitmap(pictHistogram.ClientSize.Width, pictHistogram.ClientSize.Height);
			_hist.Draw(bmp, chkRed.Checked, chkGreen.Checked, chkBlue.Checked, chkGray.Checked, chkFill.Checked);
			// The picture box does not dispose an image it replaces, so the old bitmap is released
			// here.
			if (pictHistogram.Image != null)
				pictHistogram.Image.Dispose();
			pictHistogram.Image = bmp;
		}

		private void chkCurve_CheckedChanged(object sender, EventArgs e)
		{
			_DrawHistogram();
		}

		private CheckBox _NewCheckBox(string name, string text, int left)
		{
			CheckBox chk = new CheckBox();
			chk.AutoSize = true;
			chk.Name = name;
			chk.Location = new Point(left, 222);
			chk.Text = text;
			chk.Checked = true;
			chk.CheckedChanged += new EventHandler(this.chkCurve_CheckedChanged);
			return chk;
		}

		private void InitializeComponent()
		{
			this.pictHistogram = new PictureBox();
			this.chkRed = _NewCheckBox("chkRed", "&Red", 12);
			this.chkGreen = _NewCheckBox("chkGreen", "&Green", 72);
			this.chkBlue = _NewCheckBox("chkBlue", "&Blue", 142);
			this.chkGray = _NewCheckBox("chkGray", "Gr&ay", 202);
			this.chkFill = _NewCheckBox("chkFill", "&Fill", 262);
			this.lblMinMax = new Label();
			this.cmdClose = new Button();
			((System.ComponentModel.ISupportInitialize)(this.pictHistogram)).BeginInit();
			this.SuspendLayout();
			//
			// pictHistogram
			//
			this.pictHistogram.BorderStyle = BorderStyle.Fixed3D;
			this.pictHistogram.Location = new Point(12, 12);
			this.pictHistogram.Name = "pictHistogram";
			this.pictHistogram.Size = new Size(400, 204);
			//
			// lblMinMax
			//
			this.lblMinMax.AutoSize = true;
			this.lblMinMax.Location = new Point(12, 252);
			this.lblMinMax.Name = "lblMinMax";
			//
			// cmdClose
			//
			this.cmdClose.DialogResult = DialogResult.Cancel;
			this.cmdClose.Location = new Point(337, 247);
			this.cmdClose.Name = "cmdClose";
			this.cmdClose.Size = new Size(75, 23);
			this.cmdClose.Text = "&Close";
			this.cmdClose.UseVisualStyleBackColor = true;
			//
			// HistogramDlg
			//
			this.AcceptButton = this.cmdClose;
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.cmdClose;
			this.ClientSize = new Size(424, 282);
			this.Controls.AddRange(new Control[] { this.pictHistogram, this.chkRed, this.chkGreen, this.chkBlue, this.chkGray, this.chkFill, this.lblMinMax, this.cmdClose });
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "HistogramDlg";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			((System.ComponentModel.ISupportInitialize)(this.pictHistogram)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
