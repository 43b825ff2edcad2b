/*
 * Runs an iterative morphological reconstruction of a marker image under a mask, both picked from
 * the open image documents. Each step is shown in a preview, and the run's function and derivative
 * are plotted in a chart. Load fills the combos and stop fields from BlueNoteSettings and
 * MainFrame's document list, then builds the chart. Run disposes any earlier Reconstruction and
 * steps a new one until it reports finished, then places the result as a new document. Closing
 * disposes the last run and saves the settings. The stop condition is either the typed epsilon and
 * iteration limit or, with no-effect checked, 0 and int.MaxValue.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

using Pelrobex;

using BnFilter;
using BnFilter.Morpho;
using BnFilter.Sequence;

using BlueNote.Controls;


#endregion



namespace BlueNote.Dialogs
{

	public class MorphoReconstructionDlg : System.Windows.Forms.Form 
	{
		#region Private data
		/// <summary>
		/// Both image combos are filled from this list in the same order, so their SelectedIndex
		/// values index it directly.
		/// </summary>
		private List<ImageForm> _forms;
		/// <summary>
		/// The latest run; it is disposed before the next Run and on closing.
		/// </summary>
		private Reconstruction _reconstr;
		/// <summary>
		/// Created once in Load; each Run adds its reconstruction's function to it.
		/// </summary>
		private SequenceChart _chart;

		private System.ComponentModel.IContainer components;

        private GroupBox grpOperation;
        private ComboBox cbOperation;
        private Label lblOperation;

		private Button cmdCancel;
		private Button cmdRun;
		private GroupBox grpMask;
		private ComboBox cbMask;
		private GroupBox grpMarker;
		private ComboBox cbMarker;
        private Panel panOkCancel;
        private ImagePreview ctrlImagePreview;
        private ChartPanel ctrlChartPanel;
        private GroupBox grpStop;
        private Label lblMaxIteration;
        private Label lblEpsilon;
        private TextBox txtMaxIteration;
        private TextBox txtEpsilon;
        private CheckBox chkNoEffect;
		#endregion

        #region Constructor
        public MorphoReconstructionDlg()
		{
			InitializeComponent();
		}
		#endregion

		#region Implementation
		/// <summary>
		/// Needs a selected marker, which means at least one open image document.
		/// </summary>
		private string _Name
		{
			get	{ return _forms[cbMarker.SelectedIndex].DocName; }
		}

        private BnImage _Marker
        {
            get { return _forms[cbMarker.SelectedIndex].Image; }
        }

        private BnImage _Mask
        {
            get { return _forms[cbMask.SelectedIndex].Image; }
        }

        /// <summary>
        /// Returns int.MaxValue when no-effect is checked or when the text fails to parse, so "abc"
        /// gives int.MaxValue and "50" gives 50.
        /// </summary>
        private int _Max
        {
            get
            {
                try
                {
                    if (!chkNoEffect.Checked)
                    {
                        return int.Parse(txtMaxIteration.Text);
                    }
                }
                catch { }
                return int.MaxValue;
            }
        }

        /// <summary>
        /// Falls back to 0 the same way as _Max, with no-effect checked or unparsable text.
        /// </summary>
        private double _Epsilon
        {
            get
            {
                try
                {
                    if (!chkNoEffect.Checked)
                    {
                        return double.Parse(txtEpsilon.Text);
                    }
                }
                catch {}
                return 0;
            }
        }

		/// <summary>
		/// Maps the combo index into the Elementary category, which relies on Load filling the
		/// combo from GetNames of that same category.
		/// </summary>
		internal OpType _Operation
		{
            get { return OpType.GetOpType(OpCategory.Elementary, cbOperation.SelectedIndex);}
        }

		#endregion

		#region Event handler


        private void MorphoReconstructionDlg_Load(object sender, EventArgs e)
        {
            BlueNoteSettings settings = new BlueNoteSettings();

            cbOperation.Items.AddRange(OpType.GetNames(OpCategory.Elementary));
            // The stored index must be below the number of elementary operation names, or the
            // assignment throws.
            cbOperation.SelectedIndex = settings.ReconstructionDlg_Op;

            ImageForm frm = (ImageForm)MainFrame.AppFrame.ActiveMdiChild;
            _forms = MainFrame.AppFrame.GetImageDocList();
            int index1 = MainFrame.AppFrame.GetActiveIndex(_forms);
            int index2 = MainFrame.AppFrame.GetNextDocIndex(_forms.Count, index1);
            if (_forms.Count > 0)
            {
                for (int i = 0; i < _forms.Count; i++)
                {
                    cbMarker.Items.Add(_forms[i].DocName);
                    cbMask.Items.Add(_forms[i].DocName);
                }
                // Setting the marker index raises cbMarker_SelectedIndexChanged, which updates the
                // preview and the chart file name.
                cbMarker.SelectedIndex = index1;
                cbMask.SelectedIndex = index2;
            }

            // CheckedChanged fires only if this changes the box from its unchecked default, which
            // is the only case where the text boxes need disabling.
            chkNoEffect.Checked = settings.ReconstructionDlg_NoEffect;
            txtEpsilon.Text = settings.ReconstructionDlg_Epsilon.ToString();
            txtMaxIteration.Text = settings.ReconstructionDlg_MaxIter.ToString();

            // Built after the combos, because _Name needs a marker selection.
            _chart = new SequenceChart();
            ctrlChartPanel.Init("Reconstruction", _Name, _chart);
            ctrlChartPanel.UpdateControl();
        }

        private void MorphoReconstructionDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_reconstr != null)
            {
                _reconstr.Dispose();
            }

            BlueNoteSettings settings = new BlueNoteSettings();
            settings.ReconstructionDlg_Op = cbOperation.SelectedIndex;
            settings.ReconstructionDlg_NoEffect = chkNoEffect.Checked;
            // The typed values are stored, also with no-effect checked; an unparsable entry stores
            // what _Epsilon and _Max give for it.
            double epsilon;
            int max;
            settings.ReconstructionDlg_Epsilon = double.TryParse(txtEpsilon.Text, out epsilon) ? epsilon : _Epsilon;
            settings.ReconstructionDlg_MaxIter = int.TryParse(txtMaxIteration.Text, out max) ? max : _Max;
            settings.Save();
        }

        private void cmdRun_Click(object sender, System.EventArgs e)
        {
            // The finally block restores the cursor even if a step throws.
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                if (_reconstr != null)
                {
                    _reconstr.Dispose();
                }
                _reconstr = new Reconstruction(_Marker, _Mask, _Operation, _Max, _Epsilon);
                _reconstr.Function.Name = _Name + "_rcnstr";
                _chart.AddFunction(_reconstr);

                // The loop runs on the UI thread. Refresh repaints at once, but input such as
                // Close is not processed until the run ends.
                while (_reconstr.NotFinished)
                {
                    _reconstr.Step();
                    
                    ctrlImagePreview.SetCurrent(_reconstr.Current);
                    // Limits both plotted curves to the range from Min to the current Index.
                    _reconstr.Function.SetDrawingRange(_reconstr.Min, _reconstr.Index);
                    _reconstr.Derivative.SetDrawingRange(_reconstr.Min, _reconstr.Index);

                    Refresh();
                    ctrlChartPanel.UpdateControl();
                    Thread.Sleep(0);
                }

                // Passes on a Clone of Current, because _reconstr is disposed on the next Run or
                // on closing.
                BnImage res = _reconstr.Current.Clone();
                string name = NameGenerator.AddPostfixToName(_Name, "_rcnstr");
                ImageForm.PlaceImage(res, name);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void cbMarker_SelectedIndexChanged(object sender, EventArgs e)
        {
            ctrlImagePreview.SetBoth(_Marker);
            ctrlChartPanel.FileName = _Name;
        }

        /// <summary>
        /// Clamps to 0..1, so "-0.2" becomes "0" and "3" becomes "1". Text that does not parse
        /// cancels validation, and focus stays in the box.
        /// </summary>
        private void txtEpsilon_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                double val = double.Parse(txtEpsilon.Text);
                if (val < 0)
                {
                    txtEpsilon.Text = "0";
                }
                if (val > 1)
                {
                    txtEpsilon.Text = "1";
                }

            }
            catch
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Raises values below 1 to "1", with no upper clamp. Text that does not fit an int, such
        /// as "99999999999", throws and cancels validation.
        /// </summary>
        private void txtMaxIteration_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                int val = int.Parse(txtMaxIteration.Text);
                if (val < 1)
                {
                    txtMaxIteration.Text = "1";
                }

            }
            catch
            {
                e.Cancel = true;
            }
        
        }

        private void chkNoEffect_CheckedChanged(object sender, EventArgs e)
        {
            txtEpsilon.Enabled = !chkNoEffect.Checked;
            txtMaxIteration.Enabled = !chkNoEffect.Checked;
        }


        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Initialization

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpOperation = new System.Windows.Forms.GroupBox();
            this.cbOperation = new System.Windows.Forms.ComboBox();
            this.lblOperation = new System.Windows.Forms.Label();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.cmdRun = new System.Windows.Forms.Button();
            this.grpMask = new System.Windows.Forms.GroupBox();
            this.cbMask = new System.Windows.Forms.ComboBox();
            this.grpMarker = new System.Windows.Forms.GroupBox();
            this.cbMarker = new System.Windows.Forms.ComboBox();
            this.panOkCancel = new System.Windows.Forms.Panel();
            this.grpStop = new System.Windows.Forms.GroupBox();
            this.chkNoEffect = new System.Windows.Forms.CheckBox();
            this.txtMaxIteration = new System.Windows.Forms.TextBox();
            this.txtEpsilon = new System.Windows.Forms.TextBox();
            this.lblMaxIteration = new System.Windows.Forms.Label();
            this.lblEpsilon = new System.Windows.Forms.Label();
            this.ctrlChartPanel = new BlueNote.Controls.ChartPanel();
            this.ctrlImagePreview = new BlueNote.Controls.ImagePreview();
            this.grpOperation.SuspendLayout();
            this.grpMask.SuspendLayout();
            this.grpMarker.SuspendLayout();
            this.panOkCancel.SuspendLayout();
            this.grpStop.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpOperation
            // 
            this.grpOperation.Controls.Add(this.cbOperation);
            this.grpOperation.Controls.Add(this.lblOperation);
            this.grpOperation.Location = new System.Drawing.Point(12, 12);
            this.grpOperation.Name = "grpOperation";
            this.grpOperation.Size = new System.Drawing.Size(194, 46);
            this.grpOperation.TabIndex = 0;
            this.grpOperation.TabStop = false;
            this.grpOperation.Text = "Operation:";
            // 
            // cbOperation
            // 
            this.cbOperation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOperation.FormattingEnabled = true;
            this.cbOperation.Location = new System.Drawing.Point(68, 19);
            this.cbOperation.Name = "cbOperation";
            this.cbOperation.Size = new System.Drawing.Size(120, 21);
            this.cbOperation.TabIndex = 0;
            // 
            // lblOperation
            // 
            this.lblOperation.AutoSize = true;
            this.lblOperation.Location = new System.Drawing.Point(6, 22);
            this.lblOperation.Name = "lblOperation";
            this.lblOperation.Size = new System.Drawing.Size(56, 13);
            this.lblOperation.TabIndex = 5;
            this.lblOperation.Text = "Operation:";
            // 
            // cmdCancel
            // 
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.Location = new System.Drawing.Point(0, 0);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(75, 23);
            this.cmdCancel.TabIndex = 6;
            this.cmdCancel.Text = "&Close";
            this.cmdCancel.UseVisualStyleBackColor = true;
            // 
            // cmdRun
            // 
            this.cmdRun.Location = new System.Drawing.Point(81, 0);
            this.cmdRun.Name = "cmdRun";
            this.cmdRun.Size = new System.Drawing.Size(75, 23);
            this.cmdRun.TabIndex = 7;
            this.cmdRun.Text = "&Run";
            this.cmdRun.UseVisualStyleBackColor = true;
            this.cmdRun.Click += new System.EventHandler(this.cmdRun_Click);
            // 
            // grpMask
            // 
            this.grpMask.Controls.Add(this.cbMask);
            this.grpMask.Location = new System.Drawing.Point(12, 116);
            this.grpMask.Name = "grpMask";
            this.grpMask.Size = new System.Drawing.Size(194, 46);
            this.grpMask.TabIndex = 2;
            this.grpMask.TabStop = false;
            this.grpMask.Text = "Mask:";
            // 
            // cbMask
            // 
            this.cbMask.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMask.FormattingEnabled = true;
            this.cbMask.Location = new System.Drawing.Point(9, 19);
            this.cbMask.Name = "cbMask";
            this.cbMask.Size = new System.Drawing.Size(179, 21);
            this.cbMask.TabIndex = 3;
            // 
            // grpMarker
            // 
            this.grpMarker.Controls.Add(this.cbMarker);
            this.grpMarker.Location = new System.Drawing.Point(12, 64);
            this.grpMarker.Name = "grpMarker";
            this.grpMarker.Size = new System.Drawing.Size(194, 46);
            this.grpMarker.TabIndex = 1;
            this.grpMarker.TabStop = false;
            this.grpMarker.Text = "Marker:";
            // 
            // cbMarker
            // 
            this.cbMarker.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMarker.FormattingEnabled = true;
            this.cbMarker.Location = new System.Drawing.Point(9, 19);
            this.cbMarker.Name = "cbMarker";
            this.cbMarker.Size = new System.Drawing.Size(179, 21);
            this.cbMarker.TabIndex = 4;
            this.cbMarker.SelectedIndexChanged += new System.EventHandler(this.cbMarker_SelectedIndexChanged);
            // 
            // panOkCancel
            // 
            this.panOkCancel.Controls.Add(this.cmdRun);
            this.panOkCancel.Controls.Add(this.cmdCancel);
            this.panOkCancel.Location = new System.Drawing.Point(32, 405);
            this.panOkCancel.Name = "panOkCancel";
            this.panOkCancel.Size = new System.Drawing.Size(156, 23);
            this.panOkCancel.TabIndex = 12;
            // 
            // grpStop
            // 
            this.grpStop.Controls.Add(this.chkNoEffect);
            this.grpStop.Controls.Add(this.txtMaxIteration);
            this.grpStop.Controls.Add(this.txtEpsilon);
            this.grpStop.Controls.Add(this.lblMaxIteration);
            this.grpStop.Controls.Add(this.lblEpsilon);
            this.grpStop.Location = new System.Drawing.Point(12, 168);
            this.grpStop.Name = "grpStop";
            this.grpStop.Size = new System.Drawing.Size(194, 94);
            this.grpStop.TabIndex = 3;
            this.grpStop.TabStop = false;
            this.grpStop.Text = "Stop condition:";
            // 
            // chkNoEffect
            // 
            this.chkNoEffect.AutoSize = true;
            this.chkNoEffect.Location = new System.Drawing.Point(9, 19);
            this.chkNoEffect.Name = "chkNoEffect";
            this.chkNoEffect.Size = new System.Drawing.Size(120, 17);
            this.chkNoEffect.TabIndex = 2;
            this.chkNoEffect.Text = "As long as no effect";
            this.chkNoEffect.UseVisualStyleBackColor = true;
            this.chkNoEffect.CheckedChanged += new System.EventHandler(this.chkNoEffect_CheckedChanged);
            // 
            // txtMaxIteration
            // 
            this.txtMaxIteration.Location = new System.Drawing.Point(88, 68);
            this.txtMaxIteration.Name = "txtMaxIteration";
            this.txtMaxIteration.Size = new System.Drawing.Size(100, 20);
            this.txtMaxIteration.TabIndex = 1;
            this.txtMaxIteration.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMaxIteration.Validating += new System.ComponentModel.CancelEventHandler(this.txtMaxIteration_Validating);
            // 
            // txtEpsilon
            // 
            this.txtEpsilon.Location = new System.Drawing.Point(88, 42);
            this.txtEpsilon.Name = "txtEpsilon";
            this.txtEpsilon.Size = new System.Drawing.Size(100, 20);
            this.txtEpsilon.TabIndex = 0;
            this.txtEpsilon.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtEpsilon.Validating += new System.ComponentModel.CancelEventHandler(this.txtEpsilon_Validating);
            // 
            // lblMaxIteration
            // 
            this.lblMaxIteration.AutoSize = true;
            this.lblMaxIteration.Location = new System.Drawing.Point(6, 71);
            this.lblMaxIteration.Name = "lblMaxIteration";
            this.lblMaxIteration.Size = new System.Drawing.Size(71, 13);
            this.lblMaxIteration.TabIndex = 1;
            this.lblMaxIteration.Text = "Max Iteration:";
            // 
            // lblEpsilon
            // 
            this.lblEpsilon.AutoSize = true;
            this.lblEpsilon.Location = new System.Drawing.Point(6, 45);
            this.lblEpsilon.Name = "lblEpsilon";
            this.lblEpsilon.Size = new System.Drawing.Size(44, 13);
            this.lblEpsilon.TabIndex = 0;
            this.lblEpsilon.Text = "Epsilon:";
            // 
            // ctrlChartPanel
            // 
            this.ctrlChartPanel.FileName = "";
            this.ctrlChartPanel.Location = new System.Drawing.Point(479, 12);
            this.ctrlChartPanel.Name = "ctrlChartPanel";
            this.ctrlChartPanel.Size = new System.Drawing.Size(261, 416);
            this.ctrlChartPanel.TabIndex = 5;
            // 
            // ctrlImagePreview
            // 
            this.ctrlImagePreview.Location = new System.Drawing.Point(212, 12);
            this.ctrlImagePreview.Name = "ctrlImagePreview";
            this.ctrlImagePreview.Size = new System.Drawing.Size(261, 416);
            this.ctrlImagePreview.TabIndex = 4;
            // 
            // MorphoReconstructionDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new System.Drawing.Size(752, 440);
            this.Controls.Add(this.ctrlChartPanel);
            this.Controls.Add(this.ctrlImagePreview);
            this.Controls.Add(this.panOkCancel);
            this.Controls.Add(this.grpMarker);
            this.Controls.Add(this.grpStop);
            this.Controls.Add(this.grpMask);
            this.Controls.Add(this.grpOperation);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MorphoReconstructionDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Reconstruction...";
            this.Load += new System.EventHandler(this.MorphoReconstructionDlg_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MorphoReconstructionDlg_FormClosing);
            this.grpOperation.ResumeLayout(false);
            this.grpOperation.PerformLayout();
            this.grpMask.ResumeLayout(false);
            this.grpMarker.ResumeLayout(false);
            this.panOkCancel.ResumeLayout(false);
            this.grpStop.ResumeLayout(false);
            this.grpStop.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
		
		#endregion
    }

}
