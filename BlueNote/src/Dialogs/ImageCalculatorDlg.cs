/*
 * Collects the inputs of an image calculation: a type saying which operands are images, RGB
 * triples or single values, an arithmetic operation, and the operands themselves. Load fills the
 * pickers, stacks each operand's alternative controls into one slot and restores the last inputs
 * from BlueNoteSettings. Choosing a type then shows the matching control in each slot. OK parses
 * every box into fields read through the getters, and closing by either button writes the boxes
 * back to settings.
 */
using System;
using System.Windows.Forms;

using BnFilter;
using Filter = BnFilter.Filter;

namespace BlueNote.Dialogs
{
	public partial class ImageCalculatorDlg : Form
	{
		/// <summary>
		/// Keep the values in the order of cbType's items, since OpType casts the selected index
		/// straight to this type.
		/// </summary>
		public enum OperationType
		{
			ImageOpImage, ImageOpRgb, ImageOpValue, RgbOpImage, ValueOpImage
		}

		#region Fields

		/// <summary>
		/// The eight operand fields are set only by cmdOK_Click and stay zero until OK is pressed.
		/// </summary>
		private float _r1;
		private float _g1;
		private float _b1;
		private float _v1;
		private float _r2;
		private float _g2;
		private float _b2;
		private float _v2;

		#endregion

		#region Initialization | Destruction

		public ImageCalculatorDlg()
		{
			InitializeComponent();
		}

		#endregion

		#region Accessors

		internal OperationType OpType
		{
			get { return (OperationType) cbType.SelectedIndex; }
		}

		/// <summary>
		/// The cast holds only while cbOperation's items, filled from ArithmeticType.Names, follow
		/// the order of the type's values.
		/// </summary>
		internal Filter.ArithmeticType ArType
		{
			get { return (Filter.ArithmeticType) cbOperation.SelectedIndex; }
		}

		internal ImageForm ImageForm1
		{
			get { return ctrlImage1.ImageForm; }
		}

		internal ImageForm ImageForm2
		{
			get { return ctrlImage2.ImageForm; }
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

		#endregion

		#region Event Handlers

		private void ImageCalculatorDlg_Load(object sender, EventArgs e)
		{
			// Items must be added before the stored index is set below, since a SelectedIndex past
			// the item count throws.
			cbOperation.Items.AddRange(Filter.ArithmeticType.Names);

			ctrlImage1.Init();
			ctrlImage1.Title = "Image 1:";
			ctrlImage2.Init();
			ctrlImage2.SelectNext();
			ctrlImage2.Title = "Image 2:";

			// Each type shows only one of the three controls in each operand slot, so the later
			// controls are moved up onto the first. With the designer layout, diff is 168 - 116 =
			// 52. grpRgb1 and grpValue1 move to 116, ctrlImage2, grpRgb2 and grpValue2 to 168, and
			// the buttons to 220, while the form shrinks by 208.
			int diff = grpRgb1.Top - ctrlImage1.Top;
			grpRgb1.Top -= diff;
			grpValue1.Top -= 2 * diff;
			ctrlImage2.Top -= 2 * diff;
			grpRgb2.Top -= 3 * diff;
			grpValue2.Top -= 4 * diff;
			panOkCancel.Top -= 4 * diff;
			Height -= 4 * diff;

			BlueNoteSettings settings = new BlueNoteSettings();
			// A change of type raises cbType_SelectedIndexChanged, which sets the visibility and
			// titles of the operand controls.
			cbType.SelectedIndex = settings.ImageCalculatorDlg_Type;
			cbOperation.SelectedIndex = settings.ImageCalculatorDlg_Op;
			txtR1.Text = settings.ImageCalculatorDlg_R1.ToString();
			txtG1.Text = settings.ImageCalculatorDlg_G1.ToString();
			txtB1.Text = settings.ImageCalculatorDlg_B1.ToString();
			txtR2.Text = settings.ImageCalculatorDlg_R2.ToString();
			txtG2.Text = settings.ImageCalculatorDlg_G2.ToString();
			txtB2.Text = settings.ImageCalculatorDlg_B2.ToString();
			txtValue1.Text = settings.ImageCalculatorDlg_V1.ToString();
			txtValue2.Text = settings.ImageCalculatorDlg_V2.ToString();
		}

		private void ImageCalculatorDlg_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Runs on OK and Cancel alike, so the inputs are kept for next time even when the
			// dialog is cancelled.
			BlueNoteSettings settings = new BlueNoteSettings();
			settings.ImageCalculatorDlg_Type = cbType.SelectedIndex;
			settings.ImageCalculatorDlg_Op = cbOperation.SelectedIndex;
			settings.ImageCalculatorDlg_R1 = _Parse(txtR1, settings.ImageCalculatorDlg_R1);
			settings.ImageCalculatorDlg_G1 = _Parse(txtG1, settings.ImageCalculatorDlg_G1);
			settings.ImageCalculatorDlg_B1 = _Parse(txtB1, settings.ImageCalculatorDlg_B1);
			settings.ImageCalculatorDlg_R2 = _Parse(txtR2, settings.ImageCalculatorDlg_R2);
			settings.ImageCalculatorDlg_G2 = _Parse(txtG2, settings.ImageCalculatorDlg_G2);
			settings.ImageCalculatorDlg_B2 = _Parse(txtB2, settings.ImageCalculatorDlg_B2);
			settings.ImageCalculatorDlg_V1 = _Parse(txtValue1, settings.ImageCalculatorDlg_V1);
			settings.ImageCalculatorDlg_V2 = _Parse(txtValue2, settings.ImageCalculatorDlg_V2);
			settings.Save();
		}

		/// <summary>
		/// The number in a box; a box that holds none, as when the dialog closes while its
		/// validation fails, gives the stored value, which is kept. ArithmeticDlg's closing uses it too.
		/// </summary>
		internal static float _Parse(TextBox txt, float stored)
		{
			float f;
			return float.TryParse(txt.Text, out f) ? f : stored;
		}

		private void cmdOK_Click(object sender, EventArgs e)
		{
			// Hidden boxes are parsed too, so every getter holds a number whatever the type. The
			// button's DialogResult then closes the form.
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
			// Slot one is ctrlImage1, grpRgb1 or grpValue1, and slot two is ctrlImage2, grpRgb2 or
			// grpValue2. Each type shows exactly one control per slot and numbers the image titles
			// only when both operands are images. An index of -1 matches no case and changes
			// nothing.
			switch ((OperationType) cbType.SelectedIndex)
			{
				case OperationType.ImageOpImage:
					ctrlImage1.Title = "Image 1:";
					ctrlImage1.Visible = true;
					grpRgb1.Visible = false;
					grpValue1.Visible = false;
					ctrlImage2.Title = "Image 2:";
					ctrlImage2.Visible = true;
					grpRgb2.Visible = false;
					grpValue2.Visible = false;
					break;
				case OperationType.ImageOpRgb:
					ctrlImage1.Title = "Image:";
					ctrlImage1.Visible = true;
					grpRgb1.Visible = false;
					grpValue1.Visible = false;
					ctrlImage2.Title = "Image:";
					ctrlImage2.Visible = false;
					grpRgb2.Visible = true;
					grpValue2.Visible = false;
					break;
				case OperationType.ImageOpValue:
					ctrlImage1.Title = "Image:";
					ctrlImage1.Visible = true;
					grpRgb1.Visible = false;
					grpValue1.Visible = false;
					ctrlImage2.Title = "Image:";
					ctrlImage2.Visible = false;
					grpRgb2.Visible = false;
					grpValue2.Visible = true;
					break;
				case OperationType.RgbOpImage:
					ctrlImage1.Title = "Image:";
					ctrlImage1.Visible = false;
					grpRgb1.Visible = true;
					grpValue1.Visible = false;
					ctrlImage2.Title = "Image:";
					ctrlImage2.Visible = true;
					grpRgb2.Visible = false;
					grpValue2.Visible = false;
					break;
				case OperationType.ValueOpImage:
					ctrlImage1.Title = "Image:";
					ctrlImage1.Visible = false;
					grpRgb1.Visible = false;
					grpValue1.Visible = true;
					ctrlImage2.Title = "Image:";
					ctrlImage2.Visible = true;
					grpRgb2.Visible = false;
					grpValue2.Visible = false;
					break;
			}
		}

		private void txt_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			TextBox txt = (TextBox) sender;
			try
			{
				// Accepts any number from 0 to 255 inclusive, so 12.5 passes. A value of 300 or
				// -1, or text that does not parse, cancels validation and selects the whole text
				// for retyping.
				float f = float.Parse(txt.Text);
				if (f < 0 || f > 255)
					throw new ArgumentException();
			}
			catch (Exception)
			{
				e.Cancel = true;
				txt.Select(0, txt.Text.Length);
			}
		}

		#endregion
	}
}
