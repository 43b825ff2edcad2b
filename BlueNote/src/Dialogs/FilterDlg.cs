/*
 * Asks for one integer parameter and an input image; callers set the title, description, range and
 * step before showing it, then read Value and ImageForm back.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BlueNote.Dialogs {
	public partial class FilterDlg:Form {
		public int Min { get { return (int)udValue.Minimum; } set { udValue.Minimum=value; } }
		public int Max { get { return (int)udValue.Maximum; } set { udValue.Maximum=value; } }
		public int Step { get { return (int)udValue.Increment; } set { udValue.Increment=value; } }

		public string Title { get { return Text; } set { this.Text=value; } }
		public string Desc { get { return grpValue.Text; } set { grpValue.Text=value; } }

		public int Value { set { udValue.Value=value; } get { return (int)udValue.Value; } }

		internal ImageForm ImageForm { get { return ctrlImageName.ImageForm; } }

		public FilterDlg() {
			InitializeComponent();
		}

		private void FilterDlg_Load(object sender, EventArgs e) {
			ctrlImageName.Init();
			ctrlImageName.Title="Input Image:";
		}

		private void udValue_Leave(object sender, EventArgs e) {
			// On leaving the box, snaps Value down onto the grid Min, Min+Step, and so on: with
			// Min 1, Step 2 and Value 6, r is 1 and Value becomes 5.
			int r=(Value-Min)%Step;
			if (r!=0)
				udValue.Value-=r;
		}
	}
}
