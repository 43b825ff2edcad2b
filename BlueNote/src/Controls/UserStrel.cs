/*
 * A Windows Forms control for editing a structuring element in a grid, either as a binary mask of
 * int 0/1 cells or, in hit-and-miss mode, as char cells 'H', 'M' and '0'. The caller sets
 * HitAndMiss and optionally Strel before the control loads; UserStrel_Load then hides the button
 * group of the other mode and fills the grid. The width and height spin boxes resize the grid
 * through _UpdateGrid, and the center spin boxes move the highlighted cell. Reading Strel rebuilds
 * a new Strel from the spin boxes and cells, and the casts there expect the cell type of the mode
 * that was used at load.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using BnFilter.Morpho;

namespace BlueNote.Controls
{
	public partial class UserStrel : System.Windows.Forms.UserControl
	{
		public Strel Strel
		{
            // Builds a fresh Strel from the current spin boxes and grid on every read, so later
            // edits are never reflected in an earlier result.
            get { return _GetStrel(); }
			// Only UserStrel_Load reads the stored value, and it shows it and then clears it.
			set { _strelinit = value; }
		}
		/// <summary>
		/// Picks the cell representation, the visible button group and the Strel flag passed to the
		/// constructor in _GetStrel.
		/// </summary>
		public bool HitAndMiss
		{
			get { return _hitandmiss; }
			set { _hitandmiss = value; }
		}
        /// <summary>
        /// Every edit handler sets this. Filling the grid at load also sets it whenever the new
        /// sizes or center differ from the current spin box values, since their ValueChanged
        /// handlers run.
        /// </summary>
        public bool IsModified { get { return _isModified; } }
		//
		private Strel	_strelinit;
		private bool	_hitandmiss;
        private bool    _isModified;
		/// <summary>
		/// Zero-based column and row of the center cell, while the center spin boxes are one-based.
		/// </summary>
		private Point	_center;
        /// <summary>
        /// Template for every new column; _MarkCenter also copies its style to reset the center
        /// cell.
        /// </summary>
        private DataGridViewTextBoxCell _tplcell = new DataGridViewTextBoxCell();
        private string _filter = "Strel files (*.se)|*.se|Text files (*.txt)|*.txt|All files (*.*)|*.*";

		public UserStrel ()
		{
			//
			// Requis pour la prise en charge du concepteur Windows Forms
			InitializeComponent ();
		}
//----------------------------------------------------------------------------
// Chargement initial du Gestionnaire
		private void UserStrel_Load (object sender, EventArgs e)
		{
			if (_hitandmiss)
			{
				grpEdit.Visible = false;
			}
			else
			{
				grpEditHaM.Visible = false;
			}
			if (_strelinit == null)
			{
				if (_hitandmiss)
				{
					// With nothing supplied, hit-and-miss mode starts from this element, parsed
					// from text in the format Strel.Parse reads.
					_strelinit = Strel.Parse ("3,3,2,2,000,000,000");
				}
				else
				{
					_strelinit = Strel.Default;
				}
			}
			_FillStrel (_strelinit);			
			// Cleared so that the grid alone holds the state from now on.
			_strelinit = null;
		}
//----------------------------------------------------------------------------
// Remplit l'élément structurant dans le Gestionnaire
		private void	_FillStrel (Strel strelinput)
		{
			Strel	se, semiss;
			//
			if (_hitandmiss)
			{	// si on veut editer des Hit ou des Miss.
				se = strelinput;
			}
			else
			{	// on veut juste un élément structurant simple
				if (strelinput.HitAndMiss)
				{	// specialisation for strel simple
					// In binary mode only the hit part of a hit-and-miss element is shown, and the
					// miss part is dropped.
					strelinput.GetHitAndMissStrels (out se, out semiss);
				}
				else
				{	// cest bon
					se = strelinput;
				}
			}
			// Unmarks the old center before the sizes change. The width must be set before the
			// center X value because udWidth_ValueChanged raises udCenterX.Maximum, and a center
			// above the old maximum would be out of range.
			_MarkCenter (false);
			udWidth.Value = se.SizeX;
			udHeight.Value = se.SizeY;
			// The spin boxes are one-based, so a CenterX of 1 shows as 2.
			udCenterX.Value = se.CenterX+1;
			udCenterY.Value = se.CenterY+1;
			_center = new Point (se.CenterX, se.CenterY);
			_MarkCenter (true);
			// The grid has already been resized by the size handlers. i is the column (x) and j
			// the row (y).
			for (int i=0; i<se.SizeX; i++)
			{
				for (int j=0; j<se.SizeY; j++)
				{
					int val = se [i,j];
					if (_hitandmiss)
					{
						if (val == 1)
						{
							gridStrel.Rows [j].Cells [i].Value = 'H';
						}
						else if (val == -1)
						{
							gridStrel.Rows [j].Cells [i].Value = 'M';
						}
						else
						{
							gridStrel.Rows [j].Cells [i].Value = '0';
						}
					}
					else
					{
						gridStrel.Rows [j].Cells [i].Value = val;
					}
				}
			}
		}
//----------------------------------------------------------------------------
// Creation de l'élément structurant à partir du Gestionnaire
		private Strel _GetStrel ()
		{
			int width = (int) udWidth.Value;
			int height = (int) udHeight.Value;
			// Converts back to zero-based, so a spin value of 2 gives center 1.
			int centerx = (int) udCenterX.Value - 1;
			int centery = (int) udCenterY.Value - 1;
			Strel strel = new Strel (width, height, centerx, centery, _hitandmiss);
			for (int i=0; i<width; i++)
			{
				for (int j=0; j<height; j++)
				{
					if (_hitandmiss)
					{	// c a dire dans le gestionnaire HaM
						// The grid indexer takes (column, row), which matches the Rows[j].Cells[i]
						// writes in _FillStrel.
						char val = (char) gridStrel [i,j].Value;
						if (val == 'H')
						{
							strel[i,j] = 1;
						}
						else if (val == 'M')
						{
							strel[i,j] = -1;
						}
						else
						{
							strel[i,j] = 0;
						}
					}
					else
					{
						strel[i, j] = (int) gridStrel [i,j].Value;
					}
				}
			}
			return strel;
		}
//----------------------------------------------------------------------------
// Action du changement du width
		private void udWidth_ValueChanged (object sender, EventArgs e)
		{
			// Lowering the width below the center makes the spin box clamp the center, which runs
			// udCenterX_ValueChanged while the old columns still exist. For example, width 5 to 3
			// with center 5 moves the center to index 2 before the columns are removed.
			udCenterX.Maximum = udWidth.Value;
			_UpdateGrid ();
            _isModified = true;
        }

		private void udHeight_ValueChanged (object sender, EventArgs e)
		{
			udCenterY.Maximum = udHeight.Value;
			_UpdateGrid ();
            _isModified = true;
        }
//----------------------------------------------------------------------------
// Action du changement du centre
		private void udCenterX_ValueChanged (object sender, EventArgs e)
		{
			// Unmarks first so that only one cell stays highlighted.
			_MarkCenter (false);
			_center.X = (int) udCenterX.Value - 1;
			_MarkCenter (true);
            _isModified = true;
        }

		private void udCenterY_ValueChanged (object sender, EventArgs e)
		{
			_MarkCenter (false);
			_center.Y = (int) udCenterY.Value - 1;
			_MarkCenter (true);
            _isModified = true;
        }
//----------------------------------------------------------------------------
// Cette fonction met à jour la grille du Gestionnaire
		private void _UpdateGrid ()
		{
			int newcolcount = (int) udWidth.Value;
			int newrowcount = (int) udHeight.Value;
			// Affects only the columns added after this point, which use the template.
			_tplcell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
			//
			// on enlève des colonnes en trop
			while (gridStrel.Columns.Count > newcolcount)
			{
				gridStrel.Columns.RemoveAt (gridStrel.Columns.Count - 1);
			}
			//
			// on rajoute des colonnes si besoin est
			for (int i = gridStrel.ColumnCount; i < newcolcount; i++)
			{
                DataGridViewTextBoxColumn txtBoxCol = new DataGridViewTextBoxColumn ();
				txtBoxCol.Width = 20;
				txtBoxCol.Resizable = DataGridViewTriState.False;
                txtBoxCol.CellTemplate = _tplcell;
				gridStrel.Columns.Add (txtBoxCol);
				//
				// completion des rows avec 0
				for (int j = 0; j < gridStrel.RowCount; j++)
				{
					if (_hitandmiss)
					{
						gridStrel.Rows [j].Cells [i].Value = '0';
					}
					else
					{
						gridStrel.Rows [j].Cells [i].Value = 0;
					}
				}
			}
			//
			// puis des lignes
			while (gridStrel.Rows.Count > newrowcount)
			{
				gridStrel.Rows.RemoveAt (gridStrel.Rows.Count - 1);
			}
			for (int i=gridStrel.RowCount; i<newrowcount; i++)
			{
				// Adds a single row, whose cells are then filled.
				gridStrel.Rows.Add (1);
				//
				// compléter la ligne
				for (int j=0; j<gridStrel.ColumnCount; j++)
				{
					if (_hitandmiss)
					{
						gridStrel.Rows [i].Cells [j].Value = '0';
					}
					else
					{
						gridStrel.Rows [i].Cells [j].Value = 0;
					}
				}
			}
			// Mono does not repaint what removed columns leave.
			gridStrel.Invalidate ();
		}
//----------------------------------------------------------------------------
// Cette fonction met maquer le centre dans le Gestionnaire.
		private void _MarkCenter (bool mark)
		{
			// The center can lie outside the grid while the sizes and center change out of step,
			// for example in _FillStrel before the grid has been resized.
			if (_center.X < gridStrel.ColumnCount && _center.Y < gridStrel.RowCount)
			{	// obligatoire pour la transition
				// A style of its own: under Mono the cells share their template's style object.
				gridStrel [_center.X, _center.Y].Style = new DataGridViewCellStyle (_tplcell.Style);
				if (mark)
				{
					gridStrel [_center.X, _center.Y].Style.BackColor = Color.DarkGreen;
					gridStrel [_center.X, _center.Y].Style.SelectionBackColor = Color.Red;
				}
				else
				{
					gridStrel [_center.X, _center.Y].Style.BackColor = _tplcell.Style.BackColor;
					gridStrel [_center.X, _center.Y].Style.SelectionBackColor = Color.Empty;
				}
			}
		}
//----------------------------------------------------------------------------
// Action du clic dans la grille
		private void gridStrel_CellClick (object sender, DataGridViewCellEventArgs e)
		{
			// Cycles 0, H, M, 0 in hit-and-miss mode and toggles 0/1 otherwise. Each test compares
			// the value read before the change, so only one branch fires per click.
			DataGridViewCell cell = gridStrel [e.ColumnIndex, e.RowIndex];
			if (_hitandmiss)
			{
				char val = (char) cell.Value;
				if (val == 'M')
				{	// pas de raison d'effacer les '0'
					cell.Value = '0';
				}
				if (val == '0')
				{
					cell.Value = 'H';
				}
				if (val == 'H')
				{
					cell.Value = 'M';
				}
			}
			else
			{
				int val = (int) cell.Value;
				if (val == 0)
				{
					cell.Value = 1;
				}
				if (val == 1)
				{
					cell.Value = 0;
				}
			}
            _isModified = true;
        }
//----------------------------------------------------------------------------
// Gestion des boutons

		private void cmdClear_Click (object sender, EventArgs e)
		{
			// Writes ints because this group is only visible in binary mode.
			foreach (DataGridViewCell cell in gridStrel.SelectedCells)
			{
				cell.Value = 0;
			}
            _isModified = true;
        }

		private void cmdSet_Click (object sender, EventArgs e)
		{
			foreach (DataGridViewCell cell in gridStrel.SelectedCells)
			{
				cell.Value = 1;
			}
            _isModified = true;
        }

		private void cmdClearAll_Click (object sender, EventArgs e)
		{
			// Goes over every cell, not only the selected ones.
			for (int i=0; i<gridStrel.Rows.Count; i++)
			{
				for (int j=0; j<gridStrel.Rows [i].Cells.Count; j++)
				{
					gridStrel.Rows [i].Cells [j].Value = 0;
				}
			}
            _isModified = true;
        }

		private void cmdSetAll_Click (object sender, EventArgs e)
		{
			for (int i=0; i<gridStrel.Rows.Count; i++)
			{
				for (int j=0; j<gridStrel.Rows [i].Cells.Count; j++)
				{
					gridStrel.Rows [i].Cells [j].Value = 1;
				}
			}
            _isModified = true;
        }

		private void cmdClearHaM_Click (object sender, EventArgs e)
		{
			// Writes chars because this group is only visible in hit-and-miss mode.
			foreach (DataGridViewCell cell in gridStrel.SelectedCells)
			{
				cell.Value = '0';
			}
            _isModified = true;
        }

		private void cmdHit_Click (object sender, EventArgs e)
		{
			foreach (DataGridViewCell cell in gridStrel.SelectedCells)
			{
				cell.Value = 'H';
			}
            _isModified = true;
        }

		private void cmdMiss_Click (object sender, EventArgs e)
		{
			foreach (DataGridViewCell cell in gridStrel.SelectedCells)
			{
				cell.Value = 'M';
			}
            _isModified = true;
        }

		private void cmdClearAllHaM_Click (object sender, EventArgs e)
		{
			for (int i=0; i<gridStrel.Rows.Count; i++)
			{
				for (int j=0; j<gridStrel.Rows [i].Cells.Count; j++)
				{
					gridStrel.Rows [i].Cells [j].Value = '0';
				}
			}
            _isModified = true;
        }
//----------------------------------------------------------------------------

		private void cmdSave_Click (object sender, EventArgs e)
		{
			// Saves the current grid through the Strel getter. IsModified is left as it is.
			SaveFileDialog dlg = new SaveFileDialog ();
			dlg.FileName = "strel.se";
			dlg.Filter = _filter;
			dlg.OverwritePrompt = true;
			if (dlg.ShowDialog () == DialogResult.OK)
			{
				using (StreamWriter writer = new StreamWriter (dlg.FileName))
				{
					writer.Write (Strel.ToString (false));
				}
			}
		}

		private void cmdRead_Click (object sender, EventArgs e)
		{
			OpenFileDialog dlg = new OpenFileDialog ();
			dlg.FileName = "strel.se";
			dlg.Filter = _filter;
			if (dlg.ShowDialog () == DialogResult.OK)
			{
				using (StreamReader reader = new StreamReader (dlg.FileName))
				{
					// A null result is treated as unreadable text.
					Strel strel = Strel.Parse (reader.ReadToEnd ());
					if (strel == null)
					{
						MessageBox.Show ("Error while reading structuring element", "Error...", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					else
					{
						// Replaces the sizes, center and cells. In binary mode a hit-and-miss file
						// loads only its hit part.
						_FillStrel (strel);
                        _isModified = true;
                    }
				}
			}
		}
	}
}
