/*
 * Lets the user pick an input image and a morphological operation for one of three modes, and
 * hands back the operation as a MOL string. The mode indexes three parallel arrays for the
 * category, the settings key part and the title. Load restores the operation control from keys
 * built by _Key. Closing with OK writes them back and saves, so InputImage and Mol are read once
 * the dialog is done.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using BnFilter.Morpho;

namespace BlueNote.Dialogs
{
	/// <summary>
	/// Picks the input image and one morphological operation of the mode's category, and gives it
	/// as a MOL string. Each mode keeps its choices in its own MorphoDlg_{El,Ft,HP}_* settings;
	/// the user-defined element is shared (MorphoDlg_Strel).
	/// </summary>
	public class MorphoDlg : Form
	{
		/// <summary>
		/// Its integer value indexes the three arrays below, so their order must follow this enum.
		/// </summary>
		public enum Mode { Elementary, Filters, HighPass }

		private static readonly OpCategory[] _Categories = { OpCategory.Elementary, OpCategory.Filters, OpCategory.HighPass };
		private static readonly string[] _SettingsKeys = { "El", "Ft", "HP" };
		private static readonly string[] _Titles = { "Elementary Operations", "Morphological Filters", "High-Pass Filters" };

		private Mode _mode;
		private Controls.ImageName ctrlImageName;
		private Controls.MorphoOperation ctrlOperation;
		private Panel panOkCancel;
		private Button cmdOK;
		private Button cmdCancel;

		public MorphoDlg(Mode mode)
		{
			_mode = mode;
			InitializeComponent();
			this.Text = _Titles[(int)mode];
		}

		internal ImageForm InputImage
		{
			get { return ctrlImageName.ImageForm; }
		}

		public string Mol
		{
			get { return ctrlOperation.Mol; }
		}

		/// <summary>
		/// In HighPass mode, for example, _Key("Op") gives "MorphoDlg_HP_Op".
		/// </summary>
		private string _Key(string name)
		{
			return String.Format("MorphoDlg_{0}_{1}", _SettingsKeys[(int)_mode], name);
		}

		private void MorphoDlg_Load(object sender, EventArgs e)
		{
			ctrlImageName.Init();
			ctrlImageName.Title = "Input Image:";

			BlueNoteSettings settings = new BlueNoteSettings();
			ctrlOperation.Category = _Categories[(int)_mode];
			// These casts unbox the stored values, so MultiStrel and ByRec must hold bools and the
			// other keys must hold ints. A missing or mistyped value throws here.
			ctrlOperation.MultiStrel = (bool)settings[_Key("MultiStrel")];
			ctrlOperation.ByReconstruction = (bool)settings[_Key("ByRec")];
			ctrlOperation.Operation = (OpType)(int)settings[_Key("Op")];
			ctrlOperation.Element = (StrelType)(int)settings[_Key("El")];
			ctrlOperation.ElSize = (int)settings[_Key("Size")];
			// The user element is shared by every mode, so it has its own setting and does not go
			// through _Key.
			ctrlOperation.Strel = Strel.Parse(settings.MorphoDlg_Strel);
		}

		private void MorphoDlg_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Only OK saves. Cancel leaves the stored choices as they were.
			if (DialogResult != DialogResult.OK)
				return;

			BlueNoteSettings settings = new BlueNoteSettings();
			settings[_Key("MultiStrel")] = ctrlOperation.MultiStrel;
			settings[_Key("ByRec")] = ctrlOperation.ByReconstruction;
			settings[_Key("Op")] = (int)ctrlOperation.Operation;
			settings[_Key("El")] = (int)ctrlOperation.Element;
			settings[_Key("Size")] = ctrlOperation.ElSize;
			// A null element is not written, so the previously stored one is kept.
			if (ctrlOperation.Strel != null)
				settings.MorphoDlg_Strel = ctrlOperation.Strel.ToString(true);
			settings.Save();
		}

		private void InitializeComponent()
		{
			this.ctrlImageName = new Controls.ImageName();
			this.ctrlOperation = new Controls.MorphoOperation();
			this.panOkCancel = new Panel();
			this.cmdOK = new Button();
			this.cmdCancel = new Button();
			this.panOkCancel.SuspendLayout();
			this.SuspendLayout();
			//
			// ctrlImageName
			//
			this.ctrlImageName.Location = new Point(12, 12);
			this.ctrlImageName.Name = "ctrlImageName";
			this.ctrlImageName.Size = new Size(212, 46);
			this.ctrlImageName.TabIndex = 0;
			//
			// ctrlOperation
			//
			this.ctrlOperation.Location = new Point(12, 64);
			this.ctrlOperation.Name = "ctrlOperation";
			this.ctrlOperation.Size = new Size(212, 122);
			this.ctrlOperation.TabIndex = 1;
			//
			// panOkCancel
			//
			this.panOkCancel.Controls.Add(this.cmdOK);
			this.panOkCancel.Controls.Add(this.cmdCancel);
			this.panOkCancel.Location = new Point(40, 192);
			this.panOkCancel.Name = "panOkCancel";
			this.panOkCancel.Size = new Size(156, 23);
			this.panOkCancel.TabIndex = 2;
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
			// MorphoDlg
			//
			this.AcceptButton = this.cmdOK;
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.cmdCancel;
			this.ClientSize = new Size(236, 227);
			this.Controls.Add(this.ctrlImageName);
			this.Controls.Add(this.ctrlOperation);
			this.Controls.Add(this.panOkCancel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MorphoDlg";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Load += new EventHandler(this.MorphoDlg_Load);
			this.FormClosing += new FormClosingEventHandler(this.MorphoDlg_FormClosing);
			this.panOkCancel.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
