/*
 * Asks for an input image and a MOL string, offering earlier strings from settings in an editable
 * list. Mol returns whatever text the combo holds.
 */
using System;
using System.Windows.Forms;

namespace BlueNote.Dialogs
{
	public partial class MorphoHistoryDlg : Form
	{
		#region Initialization | Destruction

		public MorphoHistoryDlg()
		{
			InitializeComponent();
		}

		#endregion

		#region Accessors

		internal string Mol
		{
			get { return cbHistory.Text; }
		}

		internal ImageForm InputImage
		{
			get { return ctrlImageName.ImageForm; }
		}

		#endregion

		#region Event Handlers

		private void MorphoHistoryDlg_Load(object sender, EventArgs e)
		{
			ctrlImageName.Init();
			ctrlImageName.Title = "Input Image:";

			BlueNoteSettings settings = new BlueNoteSettings();
			// A null or empty history leaves the list empty; otherwise the first entry is
			// preselected.
			if (settings.MorphoHistoryDlg_Seq != null && settings.MorphoHistoryDlg_Seq.Length != 0)
			{
				cbHistory.Items.AddRange(settings.MorphoHistoryDlg_Seq);
				cbHistory.SelectedIndex = 0;
			}
			cbHistory.Select();
		}

		private void cbHistory_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
		{
			// Only a bare Enter presses OK, which closes the dialog with DialogResult.OK.
			if (e.KeyValue == (int)Keys.Enter && !e.Alt && !e.Control && !e.Shift)
			{
				cmdOK.PerformClick();
			}
		}

		#endregion
	}
}
