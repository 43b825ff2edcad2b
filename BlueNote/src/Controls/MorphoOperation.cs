/*
 * Presents a picker for a morphology operation, its structuring element, the element size,
 * multi-element mode and reconstruction. These choices are turned into a Mol string by
 * BnFilter.Filter.Morphology.GetMolString. The category held in _cat decides which names fill both
 * combo boxes. When AllowUD is set and the chosen operation supports it, the user-defined element
 * names are appended at the end of the element list. Every user edit raises MolChanged so the
 * owner can re-read Mol. Re-selecting an index after refilling the operation list can fire its
 * SelectedIndexChanged handler, which also refills the element list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BnFilter.Morpho;

namespace BlueNote.Controls
{
	public partial class MorphoOperation : UserControl
	{
		/// <summary>
		/// When false, the user-defined element names are left out of the element list, whatever
		/// the operation supports.
		/// </summary>
		private  bool  _allowud = true;
		private  OpCategory _cat = OpCategory.Invalid;
		private  Strel _strel = null;
		/// <summary>
		/// These are the element indexes remembered for single mode and multi mode, saved when the
		/// multi checkbox toggles and restored by _FillElementComboBox(true); -1 means nothing is
		/// saved yet, which falls back to the default element.
		/// </summary>
		private  int _elindsingle = -1;
		private  int _elindmulti = -1;
		private GroupBox grpOperation;
		private ComboBox cbOperation;
		private Label lblOperation;
		private Label lblElement;
		private ComboBox cbElement;
		private NumericUpDown numSize;
		private Label lblSize;
		private Button cmdStrelEdit;
		private CheckBox chkMultiStrel;
		private CheckBox chkByReconstr;


		#region ChangeArgs
		/// <summary>
		/// Raised with plain EventArgs after any change that can alter Mol.
		/// </summary>
		public  event MorphoOperationEventHandler  MolChanged;
		#endregion

		#region Constructor
		public MorphoOperation()
		{
			InitializeComponent();
		}

		private void MorphoOperation_Load(object sender, EventArgs e)
		{
			_FillOperationComboBox();
			_FillElementComboBox(false);
		}

		#endregion

		#region Properties
		/// <summary>
		/// UD-S.E. allowed?
		/// </summary>
		public bool AllowUD
		{
			get
			{
				return _allowud;
			}
			set
			{
				_allowud = value;
			}
		}


		/// <summary>
		/// UD-S.E. allowed and supported by the current operation?
		/// </summary>
		private bool  _IsUserDefinedAllowed
		{
			get
			{
				if ( AllowUD )
				{
					return Operation.IsUserDefinedAllowed();
				}

				return  false;
			}
		}


		/// <summary>
		/// Multi S.E operation?
		/// </summary>
		public bool  MultiStrel
		{
			get
			{
				return  chkMultiStrel.Checked;
			}
			set
			{
				chkMultiStrel.Checked = value;
				_cat = _cat.SetMulti(value);
			}
		}


		/// <summary>
		/// By reconstruction?
		/// </summary>
		public bool  ByReconstruction
		{
			get
			{
				return  this.chkByReconstr.Checked;
			}
			set
			{
				chkByReconstr.Checked = value;
			}
		}


		/// <summary>
		/// Category
		/// </summary>
		public OpCategory Category
		{
			get
			{
				return  _cat;
			}
			set
			{
				// The multi flag is taken from the checkbox rather than from the incoming value,
				// and then both lists are rebuilt for the new category.
				_cat = value.SetMulti(this.MultiStrel);

				_FillOperationComboBox();
				_FillElementComboBox(false);
			}
		}

		/// <summary>
		/// Operation
		/// </summary>
		public OpType Operation
		{
			get
			{
				return OpType.GetOpType(this.Category, cbOperation.SelectedIndex);
			}
			set
			{
				int		op = OpType.GetOpIndex(this.Category, value);

				// An index outside the list falls back to the first operation, and an empty list
				// clears the selection.
				if ( op < 0 || op >= cbOperation.Items.Count )
					op = 0;
				
				if ( cbOperation.Items.Count == 0 )
					op = -1;

				cbOperation.SelectedIndex = op;
			}
		}


		/// <summary>
		/// Strel-Element
		/// </summary>
		public StrelType Element
		{
			get
			{
				// The user-defined entry is taken to be the last list item, which is where
				// _FillElementComboBox appends it.
				if ( _IsUserDefinedAllowed && (cbElement.SelectedIndex == cbElement.Items.Count-1) )
				{
					return  StrelType.UserDefined;
				}

				return  StrelType.GetStrelType(this.Category, cbElement.SelectedIndex);
			}
			set
			{
				int  el = -1;

				if ( value == StrelType.UserDefined && _IsUserDefinedAllowed )
				{
					el = cbElement.Items.Count - 1;
				}
				else
				{
					el = StrelType.GetStrelIndex(this.Category, value);
				}

				// An element that is unknown or not listed falls back to Circle in single mode or
				// LinesOnCircle in multi mode.
				if ( el < 0 || el >= cbElement.Items.Count )
				{
					if ( _cat.IsSingle )
					{
						el = StrelType.GetStrelIndex(_cat, StrelType.Circle);
					}
					else
					{
						el = StrelType.GetStrelIndex(_cat, StrelType.LinesOnCircle);
					}
				}
				
				if ( cbElement.Items.Count == 0 )
					el = -1;

				cbElement.SelectedIndex = el;
			}
		}


		/// <summary>
		///  Strel-Size
		/// </summary>
		public int ElSize
		{
			get
			{
				return (int)(numSize.Value);
			}
			set
			{
				numSize.Value = value;
			}
		}


		/// <summary>
		/// User defined structuring element
		/// </summary>
		public Strel Strel
		{
			get
			{
				return  _strel;
			}
			set
			{
				_strel = value;
			}
		}


		/// <summary>
		/// Mol string
		/// </summary>
		public  string  Mol
		{
			get
			{
				// Reconstruction counts only when the checkbox is set and the operation allows it,
				// because the checkbox can stay checked while disabled.
				bool  br = ByReconstruction && Operation.IsByReconstructionAllowed();

				if ( Element == StrelType.UserDefined )
				{
					// A user-defined element that has not been edited yet uses Strel.Default.
					Strel	strel = Strel ?? Strel.Default;

					return  BnFilter.Filter.Morphology.GetMolString(Operation, strel, br);
				}
				else
				{
					return  BnFilter.Filter.Morphology.GetMolString(Operation, Element, ElSize, br);
				}
			}
		}

		#endregion

		#region gui logic

		private void _FillOperationComboBox()
		{
			// The old position is re-selected after the refill, and doing so may fire
			// cbOperation_SelectedIndexChanged.
			int		sel = cbOperation.SelectedIndex;

			cbOperation.Items.Clear();
			cbOperation.Items.AddRange(OpType.GetNames(Category));

			cbOperation.SelectedIndex = sel;
		}

		private void _FillElementComboBox(bool  multichange)
		{
			int		sel = cbElement.SelectedIndex;

			if ( multichange )
			{
				// On a multi toggle, the index remembered for the mode that matches the current
				// operation replaces the position carried over from the other mode's list.
				if ( OpType.IsCategory(OpCategory.Single, Operation) )
					sel = _elindsingle;
				else
					sel = _elindmulti;
			}

			cbElement.Items.Clear();
			cbElement.Items.AddRange(StrelType.GetNames(Category));

			if ( _IsUserDefinedAllowed )
			{
				cbElement.Items.AddRange(StrelType.GetNames(OpCategory.UserDefined));
			}


			// A stale index falls back to the mode's default element; for example, a saved index
			// of 7 in a five-item list becomes the Circle or LinesOnCircle index.
			if ( sel < 0 || sel >= cbElement.Items.Count )
			{
				if ( _cat.IsSingle )
				{
					sel = StrelType.GetStrelIndex(_cat, StrelType.Circle);
				}
				else
				{
					sel = StrelType.GetStrelIndex(_cat, StrelType.LinesOnCircle);
				}
			}
				
			if ( cbElement.Items.Count == 0 )
				sel = -1;

			cbElement.SelectedIndex = sel;
		}


		private void _SetVisibility()
		{
			// The size box and the edit button sit in the same spot, so only one of them shows at
			// a time.
			bool	ud = ( Element == StrelType.UserDefined );

			lblSize.Visible = !ud;
			numSize.Visible = !ud;
			cmdStrelEdit.Visible = ud;
		}


		private void _NotifyMolChanged()
		{
			if ( MolChanged != null )
			{
				MolChanged(this, new EventArgs());
			}
		}
		#endregion

		#region event handling
		private void cbOperation_SelectedIndexChanged(object sender, EventArgs e)
		{
			chkByReconstr.Enabled = Operation.IsByReconstructionAllowed();

			// The element list is rebuilt because whether the user-defined entries belong in it
			// depends on the operation.
			_FillElementComboBox(false);
			_NotifyMolChanged();
		}

		private void cbElement_SelectedIndexChanged(object sender, EventArgs e)
		{
			_SetVisibility();
			_NotifyMolChanged();
		}

		private void numSize_ValueChanged(object sender, EventArgs e)
		{
			_NotifyMolChanged();
		}


		private void cmdStrelEdit_Click(object sender, EventArgs e)
		{
			// Cancelling leaves _strel and Mol unchanged; only OK stores the edited element and
			// notifies.
			using (Dialogs.MorphoStrelEditDlg  dlg = new BlueNote.Dialogs.MorphoStrelEditDlg(false))
			{
				dlg.Strel = _strel;
				if ( dlg.ShowDialog() == DialogResult.OK )
				{
					_strel = dlg.Strel;
					_NotifyMolChanged();
				}
			}
		}
		#endregion

		private void chkMultiStrel_CheckedChanged(object sender, EventArgs e)
		{
			// IMPORTANT: _FillElementComboBox() has to be called as last

			if ( chkMultiStrel.Checked )
			{
				// The index is saved for the mode being left, before the category flips: becoming
				// checked means leaving single mode.
				_elindsingle = cbElement.SelectedIndex;
			}
			else
			{
				_elindmulti = cbElement.SelectedIndex;
			}

			_cat = _cat.SetMulti(chkMultiStrel.Checked);

			_FillOperationComboBox();
			// The operation refill above can already refill the elements with multichange false,
			// so this final call is the one that restores the remembered index.
			_FillElementComboBox(true);
			_NotifyMolChanged();
		}

		private void chkByReconstr_CheckedChanged(object sender, EventArgs e)
		{
			_NotifyMolChanged();
		}
	}
}
