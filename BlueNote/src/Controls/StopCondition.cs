/*
 * Edits the stop rule of an iterative process: an epsilon and an iteration cap typed as text, or a
 * checkbox that runs until there is no further effect and disables both boxes. The *Value
 * properties parse the text whatever the checkbox says. MaxIteration and Epsilon return
 * int.MaxValue and 0 when the checkbox is set or the text does not parse. The Validating handlers
 * clamp the input, and text that does not parse keeps the focus.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace BlueNote.Controls
{
	public partial class StopCondition : UserControl
	{
		#region Constructor
		public StopCondition()
		{
			InitializeComponent();
		}

		private void StopCondition_Load(object sender, EventArgs e)
		{
			// The defaults are formatted with the current culture, which is the same culture the
			// Parse calls use to read them back.
			txtEpsilon.Text = 0.001.ToString();
			txtMaxIteration.Text = 100.ToString();
		}

		#endregion

		#region Properties
		/// <summary>
		/// Until no further effect?
		/// </summary>
		public bool	 TillNoEffectValue
		{
			get
			{
				return  chkTillNoEffect.Checked;
			}
			set
			{
				chkTillNoEffect.Checked = value;
			}
		}


		/// <summary>
		/// Max iteration value
		/// </summary>
		public int MaxIterationValue
		{
			get
			{
				try
				{
					return  int.Parse(txtMaxIteration.Text);
				}
				catch {}

				// Text that does not parse means there is no iteration cap.
				return	int.MaxValue;
			}
			set
			{
				txtMaxIteration.Text =  value.ToString();
			}
		}

		/// <summary>
		/// Epsilon value
		/// </summary>
		public double EpsilonValue
		{
			get
			{
				try
				{
					return double.Parse(txtEpsilon.Text);
				}
				catch {}

				return  0.0;
			}
			set
			{
				txtEpsilon.Text  = value.ToString();
			}
		}

		/// <summary>
		/// Max iteration
		/// </summary>
		public  int  MaxIteration
		{
			get
			{
				try
				{
					if ( ! chkTillNoEffect.Checked )
						return  int.Parse(txtMaxIteration.Text);
				}
				catch {}

				return	int.MaxValue;
			}
		}

		/// <summary>
		/// Epsilon 
		/// </summary>
		public  double Epsilon
		{
			get
			{
				try
				{
					if ( ! chkTillNoEffect.Checked )
						return  double.Parse(txtEpsilon.Text);
				}
				catch {}

				return	0;
			}
		}
		#endregion

		#region public Methods
		public  void  AddCommentToTillNoEffect(string info)
		{
			// Each call appends another note in parentheses and keeps the earlier ones.
			chkTillNoEffect.Text =  chkTillNoEffect.Text + " (" + info + ")";
		}
		#endregion

		#region event handling
		private void txtEpsilon_Validating(object sender, CancelEventArgs e)
		{
			try
			{
				double  val = double.Parse(txtEpsilon.Text);
				
				// Epsilon is clamped to 0..1, so 1.5 becomes "1"; text that is not a number
				// cancels validation, which keeps the focus in the box.
				if ( val < 0.0 ) 
					txtEpsilon.Text = "0";
				if ( val > 1.0 ) 
					txtEpsilon.Text = "1";
			}
			catch
			{
				e.Cancel = true;
			}
		}

		private void txtMaxIteration_Validating(object sender, CancelEventArgs e)
		{
			try
			{
				int  val = int.Parse(txtMaxIteration.Text);
				
				// Values below one become 1; for example, 0 or -5 both turn into "1".
				if ( val < 1 ) 
					txtMaxIteration.Text = "1";
			}
			catch
			{
				e.Cancel = true;
			}
		}

		private void chkTillNoEffect_CheckedChanged(object sender, EventArgs e)
		{
			txtEpsilon.Enabled		= ! chkTillNoEffect.Checked;
			txtMaxIteration.Enabled	= ! chkTillNoEffect.Checked;
		}
		#endregion
	}
}
