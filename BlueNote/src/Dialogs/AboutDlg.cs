/*
 * On load, replaces the designer's placeholder label texts with MainFrame's name, version and
 * build time, and fills both read-only tabs from resources.
 */
using System;
using System.Windows.Forms;

namespace BlueNote.Dialogs {
	public partial class AboutDlg:Form {

		public AboutDlg() {
			InitializeComponent();
		}

		private void AboutDlg_Load(object sender, EventArgs e) {
			lblProgramName.Text=String.Format("{0}, ver {1}", MainFrame.ApplicationName, MainFrame.Version);
			lblReleaseDate.Text="Compilation date: "+MainFrame.CompilationTime.ToString("yyyy-MM-dd, HH:mm");
			rtbLicence.Text=Properties.Resources.Licence;
            rtbCredits.Text = Properties.Resources.Credits;
        }
	}

}
