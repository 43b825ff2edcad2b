/*
 * Lets the user view and edit a Kernel as a grid of numbers, together with its width, height, a
 * 1-based center, a denominator and a delta, and load or save it as text. A kernel given to the
 * Kernel setter is held until Load, copied into the controls by _FillKernel, then dropped. After
 * that the controls hold the state, and each read of Kernel builds a new object from them in
 * _GetKernel. Size changes flow through the up-down handlers into _UpdateGrid, while _center
 * tracks the cell that _MarkCenter paints or clears. Edits are normalized with the same fallbacks
 * _GetKernel uses: 0, or 1 for the denominator.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using BnFilter.Filter;
using Pelrobex;

namespace BlueNote.Controls
{
    public class UserKernel : UserControl
    {
        /// <summary>
        /// Kernel handed in before Load; read once there and then set back to null.
        /// </summary>
        private Kernel _kernelinit;
        /// <summary>
        /// Zero-based column (X) and row (Y) of the cell painted as the center; the up-downs show
        /// these values plus one.
        /// </summary>
        private Point _center = new System.Drawing.Point();

        /// <summary>
        /// Reading returns a new Kernel assembled from the current control values on every call;
        /// writing only stores the value, which is displayed when Load runs.
        /// </summary>
        public Kernel Kernel
        {
            get { return _GetKernel(); }
            set { _kernelinit = value; }
        }

        /// <summary>
        /// Cell template for each column _UpdateGrid adds; its style supplies the centered
        /// alignment and the background that _MarkCenter restores.
        /// </summary>
        private DataGridViewTextBoxCell _tplcell = new DataGridViewTextBoxCell();
        /// <summary>
        /// Filter string shared by the save and read dialogs.
        /// </summary>
        private string _filter = "Kernel files (*.ker)|*.ker|Text files (*.txt)|*.txt|All files (*.*)|*.*";

        public UserKernel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Falls back to Kernel.Default so the grid gets filled even when no kernel was assigned.
        /// </summary>
        private void UserKernel_Load(object sender, EventArgs e)
        {
            // Если ничего не инициализировано, то инициализируем kerner по-умолчанию
            if (_kernelinit == null) { _kernelinit = Kernel.Default; }
            // Заполнение данных контроллов в соответствии со значениями Kernel
            _FillKernel(_kernelinit);
            _kernelinit = null;
        }

        /// <summary>
        /// Заполняет все контролы данными kernel
        /// </summary>
        private void _FillKernel(Kernel kernel)
        {
            // Unpaint the old center first, while _center still points at it, so no stale
            // highlight remains after the move.
            _MarkCenter(false);
            // Setting width and height raises their ValueChanged handlers, which resize the grid
            // and raise the center maxima. That has to happen before the center values, which
            // could exceed the old maxima, and before the cell loop, which needs the new rows and
            // columns.
            udWidth.Value = kernel.SizeX;
            udHeight.Value = kernel.SizeY;
            // The up-downs are 1-based: a kernel CenterX of 2 shows as 3.
            udCenterX.Value = kernel.CenterX + 1;
            udCenterY.Value = kernel.CenterY + 1;
            // Set directly so both coordinates are right even when a center value did not change
            // and raised no event.
            _center = new System.Drawing.Point(kernel.CenterX, kernel.CenterY);
            _MarkCenter(true);
            // y walks columns up to SizeX and x walks rows up to SizeY, so kernel[col, row] lands
            // in Rows[row].Cells[col].
            for (int y = 0; y < kernel.SizeX; y++)
            {
                for (int x = 0; x < kernel.SizeY; x++)
                {
                    gridKernel.Rows[x].Cells[y].Value = JMath.Flt2Str(kernel[y, x]);
                }
            }
            txtDenominator.Text = JMath.Flt2Str(kernel.Denominator);
            txtDelta.Text = JMath.Flt2Str(kernel.Delta);
        }

        /// <summary>
        /// Считывает данные из контролла и собирает из них kernel
        /// </summary>
        private Kernel _GetKernel()
        {
            int width;
            int height;
            int shiftX;
            int shiftY;
            Kernel kernel;
            float denominator;
            float delta;

            width = (int)udWidth.Value;
            height = (int)udHeight.Value;
            // Back to 0-based: an up-down showing 3 gives a shift of 2.
            shiftX = (int)udCenterX.Value - 1;
            shiftY = (int)udCenterY.Value - 1;
            kernel = new Kernel(width, height, shiftX, shiftY);

            // gridKernel[y, x] is indexed as [column, row], matching _FillKernel; a cell that does
            // not parse reads as 0.
            for (int y = 0; y < width; y++)
            {
                for (int x = 0; x < height; x++)
                {
                    kernel[y, x] = JMath.Str2Flt(gridKernel[y, x].Value.ToString(), 0f);
                }
            }
            
            // An empty or unparsable denominator falls back to 1 and delta to 0, the same defaults
            // the Validating handlers apply.
            denominator = JMath.Str2Flt(txtDenominator.Text, 1f);
            kernel.Denominator = denominator;
            delta = JMath.Str2Flt(txtDelta.Text, 0f);
            kernel.Delta = delta;

            return kernel;
        }

        /// <summary>
        /// Когда меняется ширина, обновляется гридвиев
        /// </summary>
        private void udWidth_ValueChanged(object sender, EventArgs e)
        {
            // Lowering Maximum below the current center makes the up-down clamp its value. That
            // raises udCenterX_ValueChanged while the old columns still exist, so the old
            // highlight is cleared before _UpdateGrid trims them.
            udCenterX.Maximum = udWidth.Value;
            _UpdateGrid();
        }

        /// <summary>
        /// Когда меняется высота, обновляется гридвиев
        /// </summary>
        private void udHeight_ValueChanged(object sender, EventArgs e)
        {
            udCenterY.Maximum = udHeight.Value;
            _UpdateGrid();
        }

        /// <summary>
        /// Обновляет центр
        /// </summary>
        private void udCenterX_ValueChanged(object sender, EventArgs e)
        {
            // Unmark at the old coordinate, update it, then mark the new one; _MarkCenter skips a
            // coordinate outside the grid.
            _MarkCenter(false);
            _center.X = (int)udCenterX.Value - 1;
            _MarkCenter(true);
        }

        /// <summary>
        /// Обновляет центр
        /// </summary>
        private void udCenterY_ValueChanged(object sender, EventArgs e)
        {
            _MarkCenter(false);
            _center.Y = (int)udCenterY.Value - 1;
            _MarkCenter(true);
        }

        #region Вспомогательные процедуры
        /// <summary>
        /// Обновление интерфейса в соответствии со значениями
        /// </summary>
        private void _UpdateGrid()
        {
            int width = (int)udWidth.Value;
            int height = (int)udHeight.Value;

            // Set on the template before any column is added, so new cells get centered text.
            _tplcell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

            // Столбцы
            while (gridKernel.Columns.Count > width)
            {
                // Trimming from the right end keeps the values of the surviving columns.
                gridKernel.Columns.RemoveAt(gridKernel.Columns.Count - 1);
            }
            // Columns are handled before rows, so rows added below already get a cell in every new
            // column.
            for (int x = gridKernel.ColumnCount; x < width; x++)
            {
                DataGridViewColumn column = new DataGridViewTextBoxColumn();
                column.Width = 39;
                column.Resizable = DataGridViewTriState.False; 
                column.CellTemplate = _tplcell;
                gridKernel.Columns.Add(column);
                for (int y = 0; y < gridKernel.RowCount; y++)
                {
                    // New cells get 0 so that every Value is non-null for the ToString calls in
                    // _GetKernel and the button handlers. Text, as from the settings: Mono parses
                    // what is typed into a cell by the type of the cell's value.
                    gridKernel.Rows[y].Cells[x].Value = "0";
                }
            }

            // Строки
            while (gridKernel.Rows.Count > height)
            {
                // Rows are trimmed from the bottom; each added row gets "0" in every column, since
                // the grid already has its new width.
                gridKernel.Rows.RemoveAt(gridKernel.Rows.Count - 1);
            }
            for (int y = gridKernel.RowCount; y < height; y++)
            {
                gridKernel.Rows.Add(1);
                for (int x = 0; x < gridKernel.ColumnCount; x++)
                {
                    gridKernel.Rows[y].Cells[x].Value = "0";
                }
            }
            // Mono does not repaint what removed columns leave.
            gridKernel.Invalidate();
        }

        /// <summary>
        /// Маркировка центра для mark=true
        /// стирание центра для mark=false
        /// </summary>
        private void _MarkCenter(bool mark)
        {
            // Guards calls made while the grid is smaller than the center, such as before the
            // first _UpdateGrid or after a shrink.
            if (_center.X < gridKernel.ColumnCount && _center.Y < gridKernel.RowCount)
            {
                // A style of its own: under Mono the cells share their template's style object.
                gridKernel[_center.X, _center.Y].Style = new DataGridViewCellStyle(_tplcell.Style);
                if (mark)
                {
                    gridKernel[_center.X, _center.Y].Style.BackColor = Color.DarkGreen;
                    gridKernel[_center.X, _center.Y].Style.SelectionBackColor = Color.Red;
                }
                else
                {
                    // Restores the template background; an empty selection color lets the cell use
                    // the grid's default selection color again.
                    gridKernel[_center.X, _center.Y].Style.BackColor = _tplcell.Style.BackColor;
                    gridKernel[_center.X, _center.Y].Style.SelectionBackColor = Color.Empty;
                }
            } 
        }
        #endregion

        #region Отслеживание изменений в ячейках и нормализация введенных чисел
        private void gridKernel_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Rewrites the edited cell's text with NormalizeStrForFlt, using 0 as the fallback, as
            // _GetKernel does when parsing cells.
            string str = gridKernel.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
            str = Pelrobex.JMath.NormalizeStrForFlt(str, 0f);
            gridKernel.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = str;
        }

        private void txtDenominator_Validating(object sender, CancelEventArgs e)
        {
            string str = txtDenominator.Text;
            // A fallback of 1 here, not 0, matches the default denominator in _GetKernel.
            str = Pelrobex.JMath.NormalizeStrForFlt(str, 1f);
            txtDenominator.Text = str;
        } 

        private void txtDelta_Validating(object sender, CancelEventArgs e)
        {
            string str = txtDelta.Text;
            str = Pelrobex.JMath.NormalizeStrForFlt(str, 0f);
            txtDelta.Text = str;
        }
        #endregion

        #region Обработка кнопок (автоматический знаменатель, очистить все, установить все в 1)
        /// <summary>
        /// Sums every cell as parsed by Str2Flt. A 3x3 grid of ones gives 9, so the kernel
        /// averages; a sum such as -1 + 0 + 1 = 0 is replaced by 1.
        /// </summary>
        private void cmdAutoDenom_Click(object sender, EventArgs e)
        {
            float denom = 0f;
            for (int j = 0; j < gridKernel.Rows.Count; j++)
            {
                for (int i = 0; i < gridKernel.Rows[j].Cells.Count; i++)
                {
                    denom += JMath.Str2Flt(gridKernel.Rows[j].Cells[i].Value.ToString(), 0f);
                }
            }
            if (denom == 0f) { denom = 1f; }  // чтобы избежать деления на ноль
            txtDenominator.Text = JMath.Flt2Str(denom);
        }

        private void cmdClearAll_Click(object sender, EventArgs e)
        {
            for (int j = 0; j < gridKernel.Rows.Count; j++)
            {
                for (int i = 0; i < gridKernel.Rows[j].Cells.Count; i++)
                {
                    // Writes the text "0" rather than a number, so cell values stay strings like
                    // the ones _UpdateGrid creates.
                    gridKernel.Rows[j].Cells[i].Value = "0";
                }
            }
        }

        private void cmdSetAll_Click(object sender, EventArgs e)
        {
            for (int j = 0; j < gridKernel.Rows.Count; j++)
            {
                for (int i = 0; i < gridKernel.Rows[j].Cells.Count; i++)
                {
                    gridKernel.Rows[j].Cells[i].Value = "1";
                }
            }
        }
        #endregion

        #region Считывание и загрузка кердела из файла
        private void cmdSave_Click(object sender, EventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.FileName = "kernel.ker";
            dlg.Filter = _filter;
            dlg.OverwritePrompt = true;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                using (StreamWriter stream = new StreamWriter(dlg.FileName))
                {
                    // Kernel here is this control's property, so the file receives a kernel
                    // freshly assembled by _GetKernel from the values on screen.
                    stream.Write(Kernel.ToString(false));
                }
            }
        }

        private void cmdRead_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.FileName = "kernel.ker";
            dlg.Filter = _filter;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                using (StreamReader stream = new StreamReader(dlg.FileName))
                {
                    // Kernel.Parse is the static method on the Kernel type; a null result leaves
                    // the controls untouched.
                    Kernel kernel = Kernel.Parse(stream.ReadToEnd());
                    if (kernel == null)
                    {
                        MessageBox.Show("Error while reading kernel", "Error...", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                    else
                    {
                        // Goes through the same path as Load, resizing the grid and moving the
                        // center.
                        _FillKernel(kernel);
                    }
                }
            }
        }
        #endregion

        #region Component Designer generated code
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox grpStrel;
        private System.Windows.Forms.GroupBox grpCenter;
        private System.Windows.Forms.Label lblCenterX;
        private System.Windows.Forms.NumericUpDown udCenterY;
        private System.Windows.Forms.NumericUpDown udCenterX;
        private System.Windows.Forms.Label lblCenterY;
        private System.Windows.Forms.GroupBox grpSize;
        private System.Windows.Forms.NumericUpDown udWidth;
        private System.Windows.Forms.NumericUpDown udHeight;
        private System.Windows.Forms.Label lblHeight;
        private System.Windows.Forms.Label lblWidth;
        private System.Windows.Forms.DataGridView gridKernel;
        private System.Windows.Forms.GroupBox grpReadSave;
        private System.Windows.Forms.Button cmdRead;
        private System.Windows.Forms.Button cmdSave;
        private System.Windows.Forms.Button cmdClearAll;
        private System.Windows.Forms.Button cmdSetAll;
        private System.Windows.Forms.GroupBox grpEdit;
        private System.Windows.Forms.GroupBox grpDenominator;
        private System.Windows.Forms.Button cmdAutoDenom;
        private System.Windows.Forms.GroupBox grpDelta;
        private System.Windows.Forms.TextBox txtDenominator;
        private System.Windows.Forms.TextBox txtDelta;

        /// <summary>
        /// Disposes the designer's components container, then the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and wires the child controls. Width, height and both center up-downs start at
        /// minimum 1 with value 1. The grid forbids adding, deleting and resizing rows, so its
        /// shape changes only through _UpdateGrid.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpStrel = new System.Windows.Forms.GroupBox();
            this.grpReadSave = new System.Windows.Forms.GroupBox();
            this.cmdRead = new System.Windows.Forms.Button();
            this.cmdSave = new System.Windows.Forms.Button();
            this.grpCenter = new System.Windows.Forms.GroupBox();
            this.lblCenterX = new System.Windows.Forms.Label();
            this.udCenterY = new System.Windows.Forms.NumericUpDown();
            this.udCenterX = new System.Windows.Forms.NumericUpDown();
            this.lblCenterY = new System.Windows.Forms.Label();
            this.grpSize = new System.Windows.Forms.GroupBox();
            this.udWidth = new System.Windows.Forms.NumericUpDown();
            this.udHeight = new System.Windows.Forms.NumericUpDown();
            this.lblHeight = new System.Windows.Forms.Label();
            this.lblWidth = new System.Windows.Forms.Label();
            this.gridKernel = new System.Windows.Forms.DataGridView();
            this.grpEdit = new System.Windows.Forms.GroupBox();
            this.cmdClearAll = new System.Windows.Forms.Button();
            this.cmdSetAll = new System.Windows.Forms.Button();
            this.grpDenominator = new System.Windows.Forms.GroupBox();
            this.txtDenominator = new System.Windows.Forms.TextBox();
            this.cmdAutoDenom = new System.Windows.Forms.Button();
            this.grpDelta = new System.Windows.Forms.GroupBox();
            this.txtDelta = new System.Windows.Forms.TextBox();
            this.grpStrel.SuspendLayout();
            this.grpReadSave.SuspendLayout();
            this.grpCenter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udCenterY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udCenterX)).BeginInit();
            this.grpSize.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridKernel)).BeginInit();
            this.grpEdit.SuspendLayout();
            this.grpDenominator.SuspendLayout();
            this.grpDelta.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpStrel
            // 
            this.grpStrel.Controls.Add(this.grpReadSave);
            this.grpStrel.Controls.Add(this.grpCenter);
            this.grpStrel.Controls.Add(this.grpSize);
            this.grpStrel.Controls.Add(this.grpEdit);
            this.grpStrel.Controls.Add(this.gridKernel);
            this.grpStrel.Location = new System.Drawing.Point(0, 0);
            this.grpStrel.Name = "grpStrel";
            this.grpStrel.Size = new System.Drawing.Size(259, 312);
            this.grpStrel.TabIndex = 0;
            this.grpStrel.TabStop = false;
            // 
            // grpReadSave
            // 
            this.grpReadSave.Controls.Add(this.cmdRead);
            this.grpReadSave.Controls.Add(this.cmdSave);
            this.grpReadSave.Location = new System.Drawing.Point(212, 19);
            this.grpReadSave.Name = "grpReadSave";
            this.grpReadSave.Size = new System.Drawing.Size(41, 82);
            this.grpReadSave.TabIndex = 2;
            this.grpReadSave.TabStop = false;
            // 
            // cmdRead
            // 
            this.cmdRead.Image = global::BlueNote.Properties.Resources.folder_open_table;
            this.cmdRead.Location = new System.Drawing.Point(6, 12);
            this.cmdRead.Name = "cmdRead";
            this.cmdRead.Size = new System.Drawing.Size(29, 29);
            this.cmdRead.TabIndex = 0;
            this.cmdRead.UseVisualStyleBackColor = true;
            this.cmdRead.Click += new System.EventHandler(this.cmdRead_Click);
            // 
            // cmdSave
            // 
            this.cmdSave.Image = global::BlueNote.Properties.Resources.disk;
            this.cmdSave.Location = new System.Drawing.Point(6, 47);
            this.cmdSave.Name = "cmdSave";
            this.cmdSave.Size = new System.Drawing.Size(29, 29);
            this.cmdSave.TabIndex = 1;
            this.cmdSave.UseVisualStyleBackColor = true;
            this.cmdSave.Click += new System.EventHandler(this.cmdSave_Click);
            // 
            // grpCenter
            // 
            this.grpCenter.Controls.Add(this.lblCenterX);
            this.grpCenter.Controls.Add(this.udCenterY);
            this.grpCenter.Controls.Add(this.udCenterX);
            this.grpCenter.Controls.Add(this.lblCenterY);
            this.grpCenter.Location = new System.Drawing.Point(109, 19);
            this.grpCenter.Name = "grpCenter";
            this.grpCenter.Size = new System.Drawing.Size(97, 81);
            this.grpCenter.TabIndex = 1;
            this.grpCenter.TabStop = false;
            this.grpCenter.Text = "Center:";
            // 
            // lblCenterX
            // 
            this.lblCenterX.AutoSize = true;
            this.lblCenterX.Location = new System.Drawing.Point(6, 21);
            this.lblCenterX.Name = "lblCenterX";
            this.lblCenterX.Size = new System.Drawing.Size(17, 13);
            this.lblCenterX.TabIndex = 8;
            this.lblCenterX.Text = "X:";
            // 
            // udCenterY
            // 
            this.udCenterY.Location = new System.Drawing.Point(49, 45);
            this.udCenterY.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.udCenterY.Name = "udCenterY";
            this.udCenterY.Size = new System.Drawing.Size(42, 20);
            this.udCenterY.TabIndex = 1;
            this.udCenterY.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.udCenterY.ValueChanged += new System.EventHandler(this.udCenterY_ValueChanged);
            // 
            // udCenterX
            // 
            this.udCenterX.Location = new System.Drawing.Point(49, 19);
            this.udCenterX.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.udCenterX.Name = "udCenterX";
            this.udCenterX.Size = new System.Drawing.Size(42, 20);
            this.udCenterX.TabIndex = 0;
            this.udCenterX.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.udCenterX.ValueChanged += new System.EventHandler(this.udCenterX_ValueChanged);
            // 
            // lblCenterY
            // 
            this.lblCenterY.AutoSize = true;
            this.lblCenterY.Location = new System.Drawing.Point(6, 47);
            this.lblCenterY.Name = "lblCenterY";
            this.lblCenterY.Size = new System.Drawing.Size(17, 13);
            this.lblCenterY.TabIndex = 9;
            this.lblCenterY.Text = "Y:";
            // 
            // grpSize
            // 
            this.grpSize.Controls.Add(this.udWidth);
            this.grpSize.Controls.Add(this.udHeight);
            this.grpSize.Controls.Add(this.lblHeight);
            this.grpSize.Controls.Add(this.lblWidth);
            this.grpSize.Location = new System.Drawing.Point(6, 19);
            this.grpSize.Name = "grpSize";
            this.grpSize.Size = new System.Drawing.Size(97, 81);
            this.grpSize.TabIndex = 0;
            this.grpSize.TabStop = false;
            this.grpSize.Text = "Size:";
            // 
            // udWidth
            // 
            this.udWidth.Location = new System.Drawing.Point(49, 19);
            this.udWidth.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.udWidth.Name = "udWidth";
            this.udWidth.Size = new System.Drawing.Size(42, 20);
            this.udWidth.TabIndex = 0;
            this.udWidth.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.udWidth.ValueChanged += new System.EventHandler(this.udWidth_ValueChanged);
            // 
            // udHeight
            // 
            this.udHeight.Location = new System.Drawing.Point(49, 45);
            this.udHeight.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.udHeight.Name = "udHeight";
            this.udHeight.Size = new System.Drawing.Size(42, 20);
            this.udHeight.TabIndex = 1;
            this.udHeight.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.udHeight.ValueChanged += new System.EventHandler(this.udHeight_ValueChanged);
            // 
            // lblHeight
            // 
            this.lblHeight.AutoSize = true;
            this.lblHeight.Location = new System.Drawing.Point(6, 47);
            this.lblHeight.Name = "lblHeight";
            this.lblHeight.Size = new System.Drawing.Size(41, 13);
            this.lblHeight.TabIndex = 9;
            this.lblHeight.Text = "Height:";
            // 
            // lblWidth
            // 
            this.lblWidth.AutoSize = true;
            this.lblWidth.Location = new System.Drawing.Point(6, 21);
            this.lblWidth.Name = "lblWidth";
            this.lblWidth.Size = new System.Drawing.Size(38, 13);
            this.lblWidth.TabIndex = 8;
            this.lblWidth.Text = "Width:";
            // 
            // gridKernel
            // 
            this.gridKernel.AllowUserToAddRows = false;
            this.gridKernel.AllowUserToDeleteRows = false;
            this.gridKernel.AllowUserToResizeColumns = false;
            this.gridKernel.AllowUserToResizeRows = false;
            this.gridKernel.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridKernel.ColumnHeadersVisible = false;
            this.gridKernel.Location = new System.Drawing.Point(6, 106);
            this.gridKernel.Name = "gridKernel";
            this.gridKernel.RowHeadersVisible = false;
            this.gridKernel.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.gridKernel.Size = new System.Drawing.Size(200, 200);
            this.gridKernel.TabIndex = 3;
            this.gridKernel.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridKernel_CellEndEdit);
            // 
            // grpEdit
            // 
            this.grpEdit.Controls.Add(this.cmdClearAll);
            this.grpEdit.Controls.Add(this.cmdSetAll);
            this.grpEdit.Location = new System.Drawing.Point(212, 101);
            this.grpEdit.Name = "grpEdit";
            this.grpEdit.Size = new System.Drawing.Size(41, 206);
            this.grpEdit.TabIndex = 4;
            this.grpEdit.TabStop = false;
            // 
            // cmdClearAll
            // 
            this.cmdClearAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cmdClearAll.Location = new System.Drawing.Point(6, 136);
            this.cmdClearAll.Name = "cmdClearAll";
            this.cmdClearAll.Size = new System.Drawing.Size(29, 29);
            this.cmdClearAll.TabIndex = 0;
            this.cmdClearAll.Text = "000 000";
            this.cmdClearAll.UseVisualStyleBackColor = true;
            this.cmdClearAll.Click += new System.EventHandler(this.cmdClearAll_Click);
            // 
            // cmdSetAll
            // 
            this.cmdSetAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cmdSetAll.Location = new System.Drawing.Point(6, 171);
            this.cmdSetAll.Name = "cmdSetAll";
            this.cmdSetAll.Size = new System.Drawing.Size(29, 29);
            this.cmdSetAll.TabIndex = 1;
            this.cmdSetAll.Text = "111 111";
            this.cmdSetAll.UseVisualStyleBackColor = true;
            this.cmdSetAll.Click += new System.EventHandler(this.cmdSetAll_Click);
            // 
            // grpDenominator
            // 
            this.grpDenominator.Controls.Add(this.txtDenominator);
            this.grpDenominator.Controls.Add(this.cmdAutoDenom);
            this.grpDenominator.Location = new System.Drawing.Point(0, 318);
            this.grpDenominator.Name = "grpDenominator";
            this.grpDenominator.Size = new System.Drawing.Size(161, 45);
            this.grpDenominator.TabIndex = 5;
            this.grpDenominator.TabStop = false;
            this.grpDenominator.Text = "Denominator:";
            // 
            // txtDenominator
            // 
            this.txtDenominator.Location = new System.Drawing.Point(6, 19);
            this.txtDenominator.Name = "txtDenominator";
            this.txtDenominator.Size = new System.Drawing.Size(80, 20);
            this.txtDenominator.TabIndex = 0;
            this.txtDenominator.Validating += new System.ComponentModel.CancelEventHandler(this.txtDenominator_Validating);
            // 
            // cmdAutoDenom
            // 
            this.cmdAutoDenom.Location = new System.Drawing.Point(92, 17);
            this.cmdAutoDenom.Name = "cmdAutoDenom";
            this.cmdAutoDenom.Size = new System.Drawing.Size(63, 23);
            this.cmdAutoDenom.TabIndex = 1;
            this.cmdAutoDenom.Text = "&Auto";
            this.cmdAutoDenom.UseVisualStyleBackColor = true;
            this.cmdAutoDenom.Click += new System.EventHandler(this.cmdAutoDenom_Click);
            // 
            // grpDelta
            // 
            this.grpDelta.Controls.Add(this.txtDelta);
            this.grpDelta.Location = new System.Drawing.Point(167, 318);
            this.grpDelta.Name = "grpDelta";
            this.grpDelta.Size = new System.Drawing.Size(92, 45);
            this.grpDelta.TabIndex = 6;
            this.grpDelta.TabStop = false;
            this.grpDelta.Text = "Delta:";
            // 
            // txtDelta
            // 
            this.txtDelta.Location = new System.Drawing.Point(6, 19);
            this.txtDelta.Name = "txtDelta";
            this.txtDelta.Size = new System.Drawing.Size(80, 20);
            this.txtDelta.TabIndex = 0;
            this.txtDelta.Validating += new System.ComponentModel.CancelEventHandler(this.txtDelta_Validating);
            // 
            // UserKernel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.grpDelta);
            this.Controls.Add(this.grpDenominator);
            this.Controls.Add(this.grpStrel);
            this.Name = "UserKernel";
            this.Size = new System.Drawing.Size(259, 363);
            this.Load += new System.EventHandler(this.UserKernel_Load);
            this.grpStrel.ResumeLayout(false);
            this.grpReadSave.ResumeLayout(false);
            this.grpCenter.ResumeLayout(false);
            this.grpCenter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udCenterY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udCenterX)).EndInit();
            this.grpSize.ResumeLayout(false);
            this.grpSize.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridKernel)).EndInit();
            this.grpEdit.ResumeLayout(false);
            this.grpDenominator.ResumeLayout(false);
            this.grpDenominator.PerformLayout();
            this.grpDelta.ResumeLayout(false);
            this.grpDelta.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
