/*
 * Lets the user edit a structuring element in a grid, either as a 0/1 mask for an elementary
 * morphological operation picked in the combo box, or, in hit-and-miss mode, as a mask of 'H', 'M'
 * and '0' cells. On load a Strel is parsed from the saved settings, with a generated circle as the
 * fallback, and passed to _FillStrel. _FillStrel sets the size controls, whose ValueChanged
 * handlers rebuild the grid through _UpdateGrid, and then writes the cells. On closing, _GetStrel
 * reads the grid back into _outstrel, which is saved to settings and exposed through Mol. Grid
 * columns are x and rows are y.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

using BnFilter.Morpho;

namespace BlueNote.Dialogs
{
    public partial class MorphoUsersStrelDlg : Form
    {
        #region Consts

        /// <summary>
        /// Description|pattern pairs shared by the Read and Save file dialogs.
        /// </summary>
        private readonly string _filter =
            "Strel files (*.se)|*.se|"
            + "Text files (*.txt)|*.txt|"
            + "All files (*.*)|*.*";

        #endregion

        /// <summary>
        /// Zero-based column (X) and row (Y) of the highlighted centre cell; the up-down controls
        /// show the same position one-based.
        /// </summary>
        private Point _center = new Point();
        /// <summary>
        /// Shared template for every column added in _UpdateGrid; _MarkCenter restores its
        /// BackColor when it unmarks a cell.
        /// </summary>
        private DataGridViewTextBoxCell _tplcell = new DataGridViewTextBoxCell();
        /// <summary>
        /// Fixed at construction; it decides whether cells hold char values ('H', 'M', '0') or int
        /// values (0, 1).
        /// </summary>
        private bool _hitandmiss = false;

        public MorphoUsersStrelDlg(bool hitandmiss)
        {
            _hitandmiss = hitandmiss;
            InitializeComponent();
        }

        #region Public

        /// <summary>
        /// Relies on the combo items being filled in Load in the same order as
        /// OpType.GetNames(OpCategory.Elementary).
        /// </summary>
        public OpType Operation
        {
            get
            {
                // Hit-and-miss mode always reports HitAndMiss; otherwise the index chosen in the
                // combo box is mapped within the Elementary category.
                if (_hitandmiss)
                    return OpType.HitAndMiss;
                else return OpType.GetOpType(OpCategory.Elementary, cbOperation.SelectedIndex);
            }
        }

        /// <summary>
        /// Empty until the dialog has closed, because _outstrel is only assigned in FormClosing.
        /// </summary>
        public string Mol
        {
            get
            {
                if (_outstrel != null)
                    return Operation + " ud (" + _outstrel.ToString() + ")";
                else return "";
            }
        }

        #endregion

        #region Events

        private void MorphoUsersStrelDlg_Load(object sender, EventArgs e)
        {
            BlueNoteSettings settings = new BlueNoteSettings();
            if (_hitandmiss)
            {
                cmdSet.Visible = false;
                grpFilter.Visible = false;
                // Vertical gap between the filter group and the size group; with the designer
                // layout this is 64 - 12 = 52. Every control below moves up by it and the form
                // shrinks by it, closing the space left by the hidden filter group.
                int top = grpSize.Top - grpFilter.Top;
                grpSize.Top -= top;
                grpCenter.Top -= top;
                cmdRead.Top -= top;
                cmdSave.Top -= top;
                cmdHit.Top -= top;
                cmdMiss.Top -= top;
                cmdClear.Top -= top;
                gridStrel.Top -= top;
                panOkCancel.Top -= top;
                Height -= top;
                Text = "Hit-and-Miss...";
                // A failed parse, including a null result that makes _FillStrel throw, falls back
                // to Strel.GenerateCircle(1).
                try
                {
                    _FillStrel(Strel.Parse(settings.MorphoHitAndMissDlg_Strel));
                } catch (Exception)
                {
                    _FillStrel(Strel.GenerateCircle(1));
                }
            }
            else
            {
                cmdHit.Visible = false;
                cmdMiss.Visible = false;

                cbOperation.Items.AddRange(OpType.GetNames(OpCategory.Elementary));
                cbOperation.SelectedIndex = settings.MorphoStrelDlg_Op;

                try
                {
                    _FillStrel(Strel.Parse(settings.MorphoStrelDlg_Strel));
                } catch (Exception)
                {
                    _FillStrel(Strel.GenerateCircle(3));
                }
            }
        }

        /// <summary>
        /// Runs however the form closes, Cancel included, so the grid is always read back and
        /// saved.
        /// </summary>
        private void MorphoUsersStrelDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            _outstrel = _GetStrel();

            BlueNoteSettings settings = new BlueNoteSettings();
            if (_hitandmiss)
            {
                // In hit-and-miss mode the combo box has no items, so this stores its
                // SelectedIndex of -1.
                settings.MorphoHitAndMissDlg_Op = cbOperation.SelectedIndex;
                settings.MorphoHitAndMissDlg_Strel = _outstrel.ToString(true);
            }
            else
            {
                settings.MorphoStrelDlg_Op = cbOperation.SelectedIndex;
                settings.MorphoStrelDlg_Strel = _outstrel.ToString(true);
            }
            settings.Save();
        }

        /// <summary>
        /// In normal mode a hit-and-miss input keeps only its first output, srh; srm is discarded.
        /// </summary>
        private void _FillStrel(Strel strelinput)
        {
            Strel srh = null, srm;
            if (_hitandmiss)
                srh = strelinput;
            else if (strelinput.HitAndMiss)
                strelinput.GetHitAndMissStrels(out srh, out srm);
            else
                srh = strelinput;

            // The old centre is unmarked first, while its cell is still in the grid and _center
            // still points to it.
            _MarkCenter(false);
            // Width and height are set before the centre because their handlers raise the centre
            // controls' Maximum; setting the centre first could exceed the old maximum.
            udWidth.Value = srh.SizeX;
            udHeight.Value = srh.SizeY;
            // Strel centres are zero-based and the controls are one-based, so a centre at column 0
            // shows as 1.
            udCenterX.Value = srh.CenterX + 1;
            udCenterY.Value = srh.CenterY + 1;
            _center = new Point(srh.CenterX, srh.CenterY);
            _MarkCenter(true);
            
            for (int i = 0; i < srh.SizeX; i++)
            {
                for (int j = 0; j < srh.SizeY; j++)
                {
                    // i walks columns and j walks rows, so srh[i, j] goes into Rows[j].Cells[i].
                    int val = srh[i, j];
                    if (_hitandmiss)
                    {
                        // 1 becomes 'H', -1 becomes 'M', and any other value becomes '0'.
                        if (val == 1)
                            gridStrel.Rows[j].Cells[i].Value = 'H';
                        else if (val == -1)
                            gridStrel.Rows[j].Cells[i].Value = 'M';
                        else
                            gridStrel.Rows[j].Cells[i].Value = '0';
                    }
                    else
                    {
                        gridStrel.Rows[j].Cells[i].Value = val;
                    }
                }
            }
        }

        /// <summary>
        /// Reverses _FillStrel: with width 3, height 2 and a displayed centre of (2, 1), it builds
        /// Strel(3, 2, 1, 0, mode). gridStrel[i, j] is indexed by column, then row.
        /// </summary>
        private Strel _GetStrel()
        {
            int w = (int)udWidth.Value, h = (int)udHeight.Value, cx = (int)udCenterX.Value - 1, cy = (int)udCenterY.Value - 1;
            Strel result = new Strel(w, h, cx, cy, _hitandmiss);
            for (int i = 0; i < w; i++)
            {
                for (int j = 0; j < h; j++)
                {
                    if (_hitandmiss)
                    {
                        // The casts expect char cells in hit-and-miss mode and int cells
                        // otherwise; a cell of the other type throws InvalidCastException.
                        char c = (char)gridStrel[i, j].Value;
                        if (c == 'H')
                            result[i, j] = 1;
                        else if (c == 'M')
                            result[i, j] = -1;
                        else
                            result[i, j] = 0;
                    }
                    else
                    {
                        result[i, j] = (int)gridStrel[i, j].Value;
                    }
                }
            }

            return result;
        }

        private Strel _outstrel = null;

        #endregion

        #region Events_strel

        /// <summary>
        /// The checks test the saved val rather than the updated cell, so exactly one branch fires:
        /// '0' goes to 'H', 'H' to 'M', and 'M' back to '0'.
        /// </summary>
        private void gridStrel_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewCell cell = gridStrel[e.ColumnIndex, e.RowIndex];

            if (_hitandmiss)
            {
                char val = (char)cell.Value;
                if (val == 'M') cell.Value = '0';
                if (val == '0') cell.Value = 'H';
                if (val == 'H') cell.Value = 'M';
            }
            else
            {
                // In normal mode a click toggles 0 and 1; any other value is left unchanged.
                int val = (int)cell.Value;
                if (val == 0) cell.Value = 1;
                if (val == 1) cell.Value = 0;
            }
        }

        private void udWidth_ValueChanged(object sender, EventArgs e)
        {
            // Keeps the highest selectable one-based centre equal to the width, so the centre
            // stays inside the grid.
            udCenterX.Maximum = udWidth.Value;
            _UpdateGrid();
        }

        private void udHeight_ValueChanged(object sender, EventArgs e)
        {
            udCenterY.Maximum = udHeight.Value;
            _UpdateGrid();
        }

        private void udCenterX_ValueChanged(object sender, EventArgs e)
        {
            // Unmark, move and then re-mark, so only one cell carries the centre colours.
            _MarkCenter(false);
            _center.X = (int)udCenterX.Value - 1;
            _MarkCenter(true);
        }

        private void udCenterY_ValueChanged(object sender, EventArgs e)
        {
            _MarkCenter(false);
            _center.Y = (int)udCenterY.Value - 1;
            _MarkCenter(true);
        }

        /// <summary>
        /// Columns and rows are removed or added only at the end, so existing cells keep their
        /// position and value. Going from 3 to 5 columns adds columns 3 and 4 and fills them with
        /// '0' or 0. Rows are added after columns, so a new row gets all w cells.
        /// </summary>
        private void _UpdateGrid()
        {
            int w = (int)udWidth.Value, h = (int)udHeight.Value;

            _tplcell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

            while (gridStrel.Columns.Count > w)
                gridStrel.Columns.RemoveAt(gridStrel.Columns.Count - 1);
            for (int i = gridStrel.ColumnCount; i < w; i++)
            {
                DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
                    column.Width = 20;
                    column.Resizable = DataGridViewTriState.False;
                    column.CellTemplate = _tplcell;
                gridStrel.Columns.Add(column);
                for (int j = 0; j < gridStrel.RowCount; j++)
                {
                    if (_hitandmiss)
                        gridStrel.Rows[j].Cells[i].Value = '0';
                    else
                        gridStrel.Rows[j].Cells[i].Value = 0;
                }
            }
            while (gridStrel.Rows.Count > h)
                gridStrel.Rows.RemoveAt(gridStrel.Rows.Count - 1);
            for (int i = gridStrel.RowCount; i < h; i++)
            {
                gridStrel.Rows.Add(1);
                for (int j = 0; j < gridStrel.ColumnCount; j++)
                {
                    if (_hitandmiss)
                        gridStrel.Rows[i].Cells[j].Value = '0';
                    else
                        gridStrel.Rows[i].Cells[j].Value = 0;
                }
            }
        }

        private void _MarkCenter(bool mark)
        {
            // Skips marking when the centre lies outside the current grid, which can happen while
            // the grid is being resized.
            if (_center.X < gridStrel.ColumnCount && _center.Y < gridStrel.RowCount)
            {
                if (mark)
                {
                    gridStrel[_center.X, _center.Y].Style.BackColor = Color.DarkGreen;
                    gridStrel[_center.X, _center.Y].Style.SelectionBackColor = Color.Red;
                }
                else
                {
                    // Unmarking restores the template background and clears the per-cell selection
                    // colour.
                    gridStrel[_center.X, _center.Y].Style.BackColor = _tplcell.Style.BackColor;
                    gridStrel[_center.X, _center.Y].Style.SelectionBackColor = Color.Empty;
                }
            }
        }

        #endregion

        #region Buttons

        /// <summary>
        /// The Hit and Miss buttons are only visible in hit-and-miss mode; they overwrite each
        /// selected cell.
        /// </summary>
        private void cmdHit_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewCell cell in gridStrel.SelectedCells)
                cell.Value = 'H';
        }

        private void cmdMiss_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewCell cell in gridStrel.SelectedCells)
                cell.Value = 'M';
        }

        /// <summary>
        /// Clears to the empty value for the current mode: '0' in hit-and-miss mode and 0
        /// otherwise.
        /// </summary>
        private void cmdClear_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewCell cell in gridStrel.SelectedCells)
                if (_hitandmiss)
                    cell.Value = '0';
                else
                    cell.Value = 0;
        }

        /// <summary>
        /// Only visible in normal mode, where cells hold ints.
        /// </summary>
        private void cmdSet_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewCell cell in gridStrel.SelectedCells)
                cell.Value = 1;
        }

        /// <summary>
        /// The file gets ToString(false), while the settings in FormClosing use ToString(true).
        /// </summary>
        private void cmdSave_Click(object sender, EventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog();
                dlg.FileName = "strel.se";
                dlg.Filter = _filter;
                dlg.OverwritePrompt = true;
            if (dlg.ShowDialog() == DialogResult.OK)
                using (System.IO.StreamWriter file = new System.IO.StreamWriter(dlg.FileName))
                {
                    file.Write(_GetStrel().ToString(false));
                }
        }

        private void cmdRead_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.FileName = "strel.se";
            dlg.Filter = _filter;
            if (dlg.ShowDialog() == DialogResult.OK)
                using (System.IO.StreamReader file = new System.IO.StreamReader(dlg.FileName))
                {
                    // A null parse result shows an error and leaves the grid unchanged. Otherwise
                    // the element goes through _FillStrel, so in normal mode only the hit part of
                    // a hit-and-miss file is shown.
                    Strel loaded = Strel.Parse(file.ReadToEnd());
                    if (loaded == null)
                    {
                        MessageBox.Show("Error while reading structuring element", "Error...", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    } else
                    {
                        _FillStrel(loaded);
                    }
                }
        }

        #endregion
    }
}
