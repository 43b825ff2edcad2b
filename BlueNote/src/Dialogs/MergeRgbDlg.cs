/*
 * Dialog for picking three images as the red, green and blue sources of a merge; the caller reads
 * the picks through Red, Green and Blue after it closes. On Load each picker is initialised and
 * titled, and SelectNext is called twice on the red picker, once on the green one and not on the
 * blue one.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using BlueNote.Controls;

namespace BlueNote.Dialogs
{
	public class MergeRgbDlg : Form
	{
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.Button cmdCancel;
		private System.Windows.Forms.Button cmdOK;
		private System.Windows.Forms.Panel panOkCancel;
		private System.Windows.Forms.TextBox txtNote;
		private BlueNote.Controls.ImageName ctrlRed, ctrlGreen, ctrlBlue;

		/// <summary>
		/// Reads the picker's current ImageForm when the property is accessed, not a value stored
		/// at close.
		/// </summary>
		internal ImageForm Red
		{
			get { return ctrlRed.ImageForm; }
		}

		internal ImageForm Green
		{
			get { return ctrlGreen.ImageForm; }
		}

		internal ImageForm Blue
		{
			get { return ctrlBlue.ImageForm; }
		}

		public MergeRgbDlg()
		{
			InitializeComponent();
		}

		private void MergeRgbDlg_Load(object sender, System.EventArgs e)
		{
			ctrlRed.Init();
			ctrlRed.Title = "Red:";
			ctrlRed.SelectNext();
			ctrlRed.SelectNext();
			ctrlGreen.Init();
			ctrlGreen.Title = "Green:";
			ctrlGreen.SelectNext();
			ctrlBlue.Init();
			ctrlBlue.Title = "Blue:";
			// Replaces the note text set in InitializeComponent, so this string is the one the
			// user sees.
			txtNote.Text = "NOTE:\r\nSelected images will be converted to gray";
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.cmdCancel = new System.Windows.Forms.Button();
			this.cmdOK = new System.Windows.Forms.Button();
			this.panOkCancel = new System.Windows.Forms.Panel();
			this.txtNote = new System.Windows.Forms.TextBox();
			this.ctrlRed = new BlueNote.Controls.ImageName();
			this.ctrlGreen = new BlueNote.Controls.ImageName();
			this.ctrlBlue = new BlueNote.Controls.ImageName();
			this.panOkCancel.SuspendLayout();
			this.SuspendLayout();
			// 
			// cmdCancel
			// 
			this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cmdCancel.Location = new System.Drawing.Point(81, 0);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.Size = new System.Drawing.Size(75, 23);
			this.cmdCancel.TabIndex = 7;
			this.cmdCancel.Text = "&Cancel";
			this.cmdCancel.UseVisualStyleBackColor = true;
			// 
			// cmdOK
			// 
			this.cmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.cmdOK.Location = new System.Drawing.Point(0, 0);
			this.cmdOK.Name = "cmdOK";
			this.cmdOK.Size = new System.Drawing.Size(75, 23);
			this.cmdOK.TabIndex = 6;
			this.cmdOK.Text = "&OK";
			this.cmdOK.UseVisualStyleBackColor = true;
			// 
			// panOkCancel
			// 
			this.panOkCancel.Controls.Add(this.cmdOK);
			this.panOkCancel.Controls.Add(this.cmdCancel);
			this.panOkCancel.Location = new System.Drawing.Point(43, 168);
			this.panOkCancel.Name = "panOkCancel";
			this.panOkCancel.Size = new System.Drawing.Size(156, 23);
			this.panOkCancel.TabIndex = 3;
			// 
			// txtNote
			// 
			this.txtNote.Location = new System.Drawing.Point(12, 197);
			this.txtNote.Multiline = true;
			this.txtNote.Name = "txtNote";
			this.txtNote.ReadOnly = true;
			this.txtNote.Size = new System.Drawing.Size(212, 36);
			this.txtNote.TabIndex = 10;
			this.txtNote.Text = "NOTE: Marked images will be converted to gray";
			// 
			// ctrlRed
			// 
			this.ctrlRed.Location = new System.Drawing.Point(12, 12);
			this.ctrlRed.Name = "ctrlRed";
			this.ctrlRed.SelectedIndex = -1;
			this.ctrlRed.Size = new System.Drawing.Size(212, 46);
			this.ctrlRed.TabIndex = 0;
			this.ctrlRed.Title = "Image:";
			// 
			// ctrlGreen
			// 
			this.ctrlGreen.Location = new System.Drawing.Point(12, 64);
			this.ctrlGreen.Name = "ctrlGreen";
			this.ctrlGreen.SelectedIndex = -1;
			this.ctrlGreen.Size = new System.Drawing.Size(212, 46);
			this.ctrlGreen.TabIndex = 1;
			this.ctrlGreen.Title = "Image:";
			// 
			// ctrlBlue
			// 
			this.ctrlBlue.Location = new System.Drawing.Point(12, 116);
			this.ctrlBlue.Name = "ctrlBlue";
			this.ctrlBlue.SelectedIndex = -1;
			this.ctrlBlue.Size = new System.Drawing.Size(212, 46);
			this.ctrlBlue.TabIndex = 2;
			this.ctrlBlue.Title = "Image:";
			// 
			// MergeRgbDlg
			// 
			this.AcceptButton = this.cmdOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.cmdCancel;
			this.ClientSize = new System.Drawing.Size(236, 245);
			this.Controls.Add(this.ctrlBlue);
			this.Controls.Add(this.ctrlGreen);
			this.Controls.Add(this.ctrlRed);
			this.Controls.Add(this.txtNote);
			this.Controls.Add(this.panOkCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MergeRgbDlg";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Merge RGB...";
			this.Load += new System.EventHandler(this.MergeRgbDlg_Load);
			this.panOkCancel.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}

}
