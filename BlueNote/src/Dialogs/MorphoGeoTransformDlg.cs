/*
 * Lets the user pick a marker image, a mask image and an elementary operation, then runs a
 * GeoTransform on them step by step. Each step shows the intermediate image in the preview and its
 * curves in the chart panel, and the final image is opened as a new document. The operation index
 * and stop-condition values are read from BlueNoteSettings on load and written back on close.
 * _reconstr holds the latest run and is disposed before each new run and on close, while _chart is
 * created once on load and receives every run's function.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

using BnFilter;
using BnFilter.Morpho;
using BnFilter.Sequence;

using Pelrobex;

using BlueNote.Controls;

namespace BlueNote.Dialogs
{
    public partial class MorphoGeoTransformDlg : Form
    {
        // ---------------------------------------------------------------------------
        private string _Name
        {
            // Name of the document chosen as marker; it names the chart file and is the base of
            // the result's name.
            get { return ctrlMarker.ImageForm.DocName; }
        }
        // ---------------------------------------------------------------------------
        private BnImage _Marker
        {
            get { return ctrlMarker.ImageForm.Image; }
        }
        // ---------------------------------------------------------------------------
        private BnImage _Mask
        {
            get { return ctrlMask.ImageForm.Image; }
        }
        // ---------------------------------------------------------------------------
        internal OpType _Operation
        {
            get 
            { 
                // The combo box index is passed straight to GetOpType, so the items must stay in
                // the order given by OpType.GetNames(OpCategory.Elementary) on load.
                return OpType.GetOpType(OpCategory.Elementary, 
                    cbOperation.SelectedIndex); 
            }
        }
        // ---------------------------------------------------------------------------
        private GeoTransform _reconstr;
        /// <summary>
        /// Created once in the load handler; each Run adds its transform's function to this same
        /// chart.
        /// </summary>
        private SequenceChart _chart;
        // ---------------------------------------------------------------------------
        public MorphoGeoTransformDlg()
        {
            InitializeComponent();
        }
        // ---------------------------------------------------------------------------
        private void MorphoGeoTransformDlg_Load(object sender, EventArgs e)
        {
            BlueNoteSettings settings = new BlueNoteSettings();
            cbOperation.Items.AddRange(OpType.GetNames(OpCategory.Elementary));
            // Items are added first, because setting SelectedIndex beyond the item count would be
            // out of range.
            cbOperation.SelectedIndex = settings.MorphoGeoTransformDlg_Op;
            ctrlMarker.Init();
            ctrlMarker.Title = "Marker:";
            ctrlMask.Init();
            ctrlMask.SelectNext();
            ctrlMask.Title = "Mask:";
            ctrlStopCondition.TillNoEffectValue = settings.MorphoGeoTransformDlg_TillNoEffect;
            ctrlStopCondition.EpsilonValue = settings.MorphoGeoTransformDlg_Epsilon;
            ctrlStopCondition.MaxIterationValue = settings.MorphoGeoTransformDlg_MaxIter;
            ctrlStopCondition.AddCommentToTillNoEffect("Reconstruction");
            // create dummy chart
            _chart = new SequenceChart();
            // _Name reads the marker selector's ImageForm, so it is used here only after
            // ctrlMarker.Init().
            ctrlChartPanel.Init("geotransform", _Name, _chart);
            ctrlChartPanel.UpdateControl();
        }
        // ---------------------------------------------------------------------------
        private void MorphoGeoTransformDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Releases the last run's transform, if Run was clicked at least once.
            if (_reconstr != null)
            {
                _reconstr.Dispose();
            }
            // store values
            BlueNoteSettings settings = new BlueNoteSettings();
            // Values are saved however the dialog closes, so the next opening restores them.
            settings.MorphoGeoTransformDlg_Op = cbOperation.SelectedIndex;
            settings.MorphoGeoTransformDlg_TillNoEffect = 
                ctrlStopCondition.TillNoEffectValue;
            settings.MorphoGeoTransformDlg_Epsilon =
                ctrlStopCondition.EpsilonValue;
            settings.MorphoGeoTransformDlg_MaxIter = 
                ctrlStopCondition.MaxIterationValue;
            settings.Save();
        }
        // ---------------------------------------------------------------------------
        private void cmdRun_Click(object sender, EventArgs e)
        {
            // The finally block restores the cursor even if creating or stepping the transform
            // throws.
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                // A previous run is disposed before it is replaced; its function was already added
                // to _chart.
                if (_reconstr != null)
                {
                    _reconstr.Dispose();
                }
                _reconstr = new GeoTransform(_Marker, _Mask, _Operation, 
                    ctrlStopCondition.MaxIteration, ctrlStopCondition.Epsilon);
                _reconstr.Function.Name = _Name + "_rcnstr";

                _chart.AddFunction(_reconstr);
                // The loop runs on the UI thread, so each step calls Refresh and UpdateControl to
                // repaint synchronously; otherwise nothing would be drawn until the loop ends.
                // Both curves are limited to the range from Min to the current Index.
                while (_reconstr.NotFinished)
                {
                    _reconstr.Step();
                    ctrlImagePreview.SetCurrent(_reconstr.Current);
                    _reconstr.Function.SetDrawingRange(_reconstr.Min, _reconstr.Index);
                    _reconstr.Derivative.SetDrawingRange(_reconstr.Min, _reconstr.Index);
                    Refresh();
                    ctrlChartPanel.UpdateControl();
                    // force to repaint controls
                    Thread.Sleep(0);
                }
                // The final image is cloned before being placed as a new document under the
                // marker's name with the _rcnstr postfix.
                BnImage bnImage = _reconstr.Current.Clone();
                string imageName = NameGenerator.AddPostfixToName(_Name, "_rcnstr");
                ImageForm.PlaceImage(bnImage, imageName);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
        // ---------------------------------------------------------------------------
        private void ctrlMarker_SelectionChanged(object sender, EventArgs args)
        {
            // Changing the marker shows it in both preview images and renames the chart file after
            // it.
            ctrlImagePreview.SetBoth(_Marker);
            ctrlChartPanel.FileName = _Name;
        }
    }
}
