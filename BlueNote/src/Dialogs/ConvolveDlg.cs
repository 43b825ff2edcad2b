/*
 * Lets the user pick an input image and edit a kernel; callers read ImageForm and Kernel back, and
 * both are passed straight through to the two child controls.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BnFilter;
using Filter = BnFilter.Filter;

namespace BlueNote.Dialogs {
	public partial class ConvolveDlg : Form {

		public ConvolveDlg() {
			InitializeComponent();
		}

		private void ConvolveDlg_Load(object sender, EventArgs e) {
			ctrlImageName.Init();
			ctrlImageName.Title="Input Image:";
		}

		internal ImageForm ImageForm { get { return ctrlImageName.ImageForm; } }

		public Filter.Kernel Kernel {
			set { ctrlUserKernel.Kernel=value; }
			get { return ctrlUserKernel.Kernel; }
		}

	}
}
