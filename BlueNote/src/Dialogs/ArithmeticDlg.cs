/*
 * Dialog for choosing an image arithmetic job: two operands, each an open image, an RGB triple or
 * a single value, plus an operation. On load it fills both image lists from the owner's open image
 * documents, moves the RGB and value groups onto the image rows, shrinks the form and restores the
 * last-used settings. Closing writes those settings back. OK parses every text box into the float
 * fields, so callers should read R1 through V2 only after the dialog closes with OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using BlueNote.Properties;
using BnFilter;
using Filter = BnFilter.Filter;

namespace BlueNote.Dialogs
{
	public partial class ArithmeticDlg : Form
	{
		/// <summary>
		/// Same order as the items in both image combos, so a combo's SelectedIndex indexes
		/// straight into this list.
		/// </summary>
		private List<ImageForm> _forms;
		float _r1 = 0;
		float _g1 = 0;
		float _b1 = 0;
		float _v1 = 0;
		float _r2 = 0;
		float _g2 = 0;
		float _b2 = 0;
		float _v2 = 0;
		
		/// <summary>
		/// Order must match the cbType items, because OpType casts the combo's SelectedIndex to
		/// this enum.
		/// </summary>
		public enum OperationType { ImageOpImage, ImageOpRgb, ImageOpValue, RgbOpImage, ValueOpImage }

		public ArithmeticDlg()
		{
			InitializeComponent();
		}

		internal OperationType OpType
		{
			get { return (OperationType)cbType.SelectedIndex; }
		}

		internal  Filter.ArithmeticType ArType
		{
			get { return (Filter.ArithmeticType)cbOperation.SelectedIndex; }
		}

		internal ImageForm ImageForm1
		{
			// If no images were listed, SelectedIndex stays -1 and the list indexer throws.
			get { return _forms[cbImage1.SelectedIndex]; }
		}

		internal ImageForm ImageForm2
		{
			get { return _forms[cbImage2.SelectedIndex]; }
		}

		internal float R1
		{
			get { return _r1; }
		}

		internal float G1
		{
			get { return _g1; }
		}

		internal float B1
		{
			get { return _b1; }
		}

		internal float V1
		{
			get { return _v1; }
		}

		internal float R2
		{
			get { return _r2; }
		}

		internal float G2
		{
			get { return _g2; }
		}

		internal float B2
		{
			get { return _b2; }
		}

		internal float V2
		{
			get { return _v2; }
		}
		
		private void ArithmeticDlg_Load(object sender, EventArgs e)
		{
			cbOperation.Items.AddRange(Filter.ArithmeticType.Names);

			// Owner must be a MainFrame, so the dialog has to be shown with an owner of that type
			// or this cast throws.
			MainFrame main = (MainFrame)Owner;
			var curForm = (ImageForm)main.ActiveMdiChild;
			_forms = main.GetImageDocList();
			int activeIndex = main.GetActiveIndex(_forms);
			int nextIndex = main.GetNextDocIndex(_forms.Count, activeIndex);
			
			if (_forms.Count > 0)
			{
				for (int i = 0; i < _forms.Count; i++)
				{
					cbImage1.Items.Add(_forms[i].DocName);
					cbImage2.Items.Add(_forms[i].DocName);
				}

				cbImage1.SelectedIndex = activeIndex;
				cbImage2.SelectedIndex = nextIndex;
			}
			
			// Only one group per side is visible at a time, so the RGB and value groups share the
			// image row instead of keeping their own rows.
			grpRgb1.Top = grpValue1.Top = grpImage1.Top;
			grpRgb2.Top = grpValue2.Top = grpImage2.Top;
			
			// The buttons move up to the old RGB row. From the designer's top of 220, buttonDiff
			// is 104, so the form loses 104 pixels of height.
			int buttonDiff = cmdOK.Top - 116;
			cmdOK.Top = 116;
			cmdCancel.Top = 116;

			this.Height -= buttonDiff;

			// Get Settings
			var settings = new BlueNoteSettings();
			// Setting this index raises cbType_SelectedIndexChanged, which shows the groups for
			// the restored type.
			cbType.SelectedIndex = settings.ArithmeticDlg_Type;
			cbOperation.SelectedIndex = settings.ArithmeticDlg_Op;
			txtR1.Text = settings.ArithmeticDlg_R1.ToString();
			txtG1.Text = settings.ArithmeticDlg_G1.ToString();
			txtB1.Text = settings.ArithmeticDlg_B1.ToString();
			txtR2.Text = settings.ArithmeticDlg_R2.ToString();
			txtG2.Text = settings.ArithmeticDlg_G2.ToString();
			txtB2.Text = settings.ArithmeticDlg_B2.ToString();
			txtValue1.Text = settings.ArithmeticDlg_V1.ToString();
			txtValue2.Text = settings.ArithmeticDlg_V2.ToString();
		}

		private void ArithmeticDlg_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Save Settings
			var settings = new BlueNoteSettings();
			settings.ArithmeticDlg_Type = cbType.SelectedIndex;
			settings.ArithmeticDlg_Op = cbOperation.SelectedIndex;
			// Each box is passed along with the value already stored for it.
			settings.ArithmeticDlg_R1 = ImageCalculatorDlg._Parse(txtR1, settings.ArithmeticDlg_R1);
			settings.ArithmeticDlg_G1 = ImageCalculatorDlg._Parse(txtG1, settings.ArithmeticDlg_G1);
			settings.ArithmeticDlg_B1 = ImageCalculatorDlg._Parse(txtB1, settings.ArithmeticDlg_B1);
			settings.ArithmeticDlg_R2 = ImageCalculatorDlg._Parse(txtR2, settings.ArithmeticDlg_R2);
			settings.ArithmeticDlg_G2 = ImageCalculatorDlg._Parse(txtG2, settings.ArithmeticDlg_G2);
			settings.ArithmeticDlg_B2 = ImageCalculatorDlg._Parse(txtB2, settings.ArithmeticDlg_B2);
			settings.ArithmeticDlg_V1 = ImageCalculatorDlg._Parse(txtValue1, settings.ArithmeticDlg_V1);
			settings.ArithmeticDlg_V2 = ImageCalculatorDlg._Parse(txtValue2, settings.ArithmeticDlg_V2);
			settings.Save();
		}

		private void cmdOK_Click(object sender, EventArgs e)
		{
			// All eight boxes are parsed whatever the type, so a hidden box with bad text makes
			// float.Parse throw here.
			_r1 = float.Parse(txtR1.Text);
			_g1 = float.Parse(txtG1.Text);
			_b1 = float.Parse(txtB1.Text);
			_v1 = float.Parse(txtValue1.Text);
			_r2 = float.Parse(txtR2.Text);
			_g2 = float.Parse(txtG2.Text);
			_b2 = float.Parse(txtB2.Text);
			_v2 = float.Parse(txtValue2.Text);
		}

		private void cbType_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Left-hand groups hold operand 1 and right-hand groups operand 2. Each case shows
			// exactly one group per side.
			switch ((OperationType)cbType.SelectedIndex)
			{
				case OperationType.ImageOpImage:
					grpImage1.Text = "Image 1:";
					grpImage1.Visible = true;
					grpRgb1.Visible = false;
					grpValue1.Visible = false;

					grpImage2.Text = "Image 2:";
					grpImage2.Visible = true ;
					grpRgb2.Visible = false;
					grpValue2.Visible = false;
					break;
				case OperationType.ImageOpRgb:
					grpImage1.Text = "Image:";
					grpImage1.Visible = true;
					grpRgb1.Visible = false;
					grpValue1.Visible = false;

					grpImage2.Text = "Image:";
					grpImage2.Visible = false;
					grpRgb2.Visible = true;
					grpValue2.Visible = false;
					break;
				case OperationType.ImageOpValue:
					grpImage1.Text = "Image:";
					grpImage1.Visible = true;
					grpRgb1.Visible = false;
					grpValue1.Visible = false;

					grpImage2.Text = "Image:";
					grpImage2.Visible = false;
					grpRgb2.Visible = false;
					grpValue2.Visible = true;
					break;
				case OperationType.RgbOpImage:
					grpImage1.Text = "Image:";
					grpImage1.Visible = false;
					grpRgb1.Visible = true;
					grpValue1.Visible = false;

					grpImage2.Text = "Image:";
					grpImage2.Visible = true;
					grpRgb2.Visible = false;
					grpValue2.Visible = false;
					break;
				case OperationType.ValueOpImage:
					grpImage1.Text = "Image:";
					grpImage1.Visible = false;
					grpRgb1.Visible = false;
					grpValue1.Visible = true;

					grpImage2.Text = "Image:";
					grpImage2.Visible = true;
					grpRgb2.Visible = false;
					grpValue2.Visible = false;
					break;
			}
		}

		/// <summary>
		/// Rejects text that float.Parse can't read, or a value outside 0 to 255. For example "300"
		/// fails and "12.5" passes. Cancelling keeps focus in the box and selects its text for
		/// retyping.
		/// </summary>
		private void txt_Validating(object sender, CancelEventArgs e)
		{
			var ctrl = (TextBox)sender;

			try
			{
				var val = float.Parse(ctrl.Text);

				if (val < 0 || val > 255)
					throw new ArgumentException();
			}
			catch (Exception)
			{
				e.Cancel = true;
				ctrl.Select(0, ctrl.Text.Length);
			}
		}
	}
}
