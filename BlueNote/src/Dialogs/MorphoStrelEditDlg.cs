/*
 * A thin dialog around a UserStrel control. The constructor sets hit-and-miss mode, and the caller
 * may set Strel before showing the dialog. After OK the caller reads Strel and IsModified straight
 * from the control.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using BnFilter.Morpho;

namespace BlueNote.Dialogs
{
	/// <summary>
	/// Edits one structuring element in a UserStrel control: a plain element, or a hit-and-miss
	/// element whose cells are hit, miss or ignored.
	/// </summary>
	public class MorphoStrelEditDlg : Form
	{
		private Controls.UserStrel ctrlStrel;
		private Panel panOkCancel;
		private Button cmdOK;
		private Button cmdCancel;

		public MorphoStrelEditDlg(bool hitAndMiss)
		{
			InitializeComponent();
			// This comes after InitializeComponent, because the control exists only from then on.
			ctrlStrel.HitAndMiss = hitAndMiss;
		}

		/// <summary>
		/// The element to start with (null for the default one) and, after OK, the edited one.
		/// </summary>
		public Strel Strel
		{
			get { return ctrlStrel.Strel; }
			set { ctrlStrel.Strel = value; }
		}

		public bool IsModified
		{
			get { return ctrlStrel.IsModified; }
		}

		private void InitializeComponent()
		{
			this.ctrlStrel = new Controls.UserStrel();
			this.panOkCancel = new Panel();
			this.cmdOK = new Button();
			this.cmdCancel = new Button();
			this.panOkCancel.SuspendLayout();
			this.SuspendLayout();
			//
			// ctrlStrel
			//
			this.ctrlStrel.Location = new Point(12, 12);
			this.ctrlStrel.Name = "ctrlStrel";
			this.ctrlStrel.Size = new Size(259, 312);
			this.ctrlStrel.TabIndex = 0;
			//
			// panOkCancel
			//
			this.panOkCancel.Controls.Add(this.cmdOK);
			this.panOkCancel.Controls.Add(this.cmdCancel);
			this.panOkCancel.Location = new Point(63, 330);
			this.panOkCancel.Name = "panOkCancel";
			this.panOkCancel.Size = new Size(156, 23);
			this.panOkCancel.TabIndex = 1;
			//
			// cmdOK
			//
			this.cmdOK.DialogResult = DialogResult.OK;
			this.cmdOK.Location = new Point(0, 0);
			this.cmdOK.Name = "cmdOK";
			this.cmdOK.Size = new Size(75, 23);
			this.cmdOK.TabIndex = 0;
			this.cmdOK.Text = "&OK";
			this.cmdOK.UseVisualStyleBackColor = true;
			//
			// cmdCancel
			//
			this.cmdCancel.DialogResult = DialogResult.Cancel;
			this.cmdCancel.Location = new Point(81, 0);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.Size = new Size(75, 23);
			this.cmdCancel.TabIndex = 1;
			this.cmdCancel.Text = "&Cancel";
			this.cmdCancel.UseVisualStyleBackColor = true;
			//
			// MorphoStrelEditDlg
			//
			this.AcceptButton = this.cmdOK;
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.cmdCancel;
			this.ClientSize = new Size(283, 365);
			this.Controls.Add(this.ctrlStrel);
			this.Controls.Add(this.panOkCancel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MorphoStrelEditDlg";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Structuring Element";
			this.panOkCancel.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
