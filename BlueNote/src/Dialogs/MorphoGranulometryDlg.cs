/*
 * Runs a morphological granulometry on one source image, one step at a time, and charts the
 * resulting function as it goes. It can also emit an image after each step. On load the dialog
 * restores the operation, image-output, naming, neighbourhood and normalization choices from user
 * settings, and on closing it writes them back. The Run button builds a Granulometry, adds it to
 * the chart, and calls Step until NotFinished turns false. After each step it refreshes the
 * preview, the progress bar and the charted range. The radio and numeric handlers keep _mapImages
 * and _mapType matched to the controls and keep the two normalization percentages ordered.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using System.Threading;
using System.IO;

using Pelrobex;
using BnFilter;
using BnFilter.Sequence;
using BnFilter.Morpho;

using BlueNote;

namespace BlueNote.Dialogs
{
    public class MorphoGranulometryDlg : Form
    {
        #region Class data
        //
        // Class data
        //
        private Granulometry _gran;

        /// <summary>
        /// Created once in the load handler and handed to the chart panel; each Run adds its new
        /// Granulometry to it with AddFunction.
        /// </summary>
        private SequenceChart _chart;

        /// <summary>
        /// Source image the granulometry runs on; _name is the base for the function name and for
        /// output image names, and its extension is reused by prefix-generated names.
        /// </summary>
        private BnImage _src;
        private string _name;
        #endregion


        /// <summary>
        /// Selects which image, if any, Run places after each step; the value is saved to settings
        /// as an int, so changing the numbers changes what stored preferences mean.
        /// </summary>
        private enum MapImages
        {
            None    = 0,
            Steps   = 1,
            Gran    = 2,
            Deriv   = 3
        }
        private MapImages _mapImages;

        /// <summary>
        /// Neighbourhood shape for CalcGrayMap, passed as a flag that is true for Square and false
        /// for Circle; it is also saved as an int.
        /// </summary>
        private enum MapType
        {
            Circle  = 0,
            Square  = 1
        }
        private MapType _mapType;

        #region User interface
        //
        // User interface
        //
        private IContainer components;
        private Button cmdCancel;
        private GroupBox grpImages;
        private RadioButton rdImageDeriv;
        private RadioButton rdImageGran;
        private RadioButton rdImageSteps;
        private RadioButton rdImageNone;
        private GroupBox grpNormalization;
        private GroupBox grpNeighbourhood;
        private Label lblRadius;
        private NumericUpDown numMapRadius;
        private RadioButton rdMapSquare;
        private RadioButton rdMapCircle;
        private Label lblP2;
        private Label lblNorm255;
        private Label lblNorm0;
        private Label lblP1;
        private NumericUpDown numNorm255;
        private NumericUpDown numNorm0;
        private Button cmdRun;
        private ProgressBar pbProgress;
        private Controls.ImagePreview ctrlImagePreview;
        private Controls.ChartPanel ctrlChartPanel;
        private Controls.MorphoOperation ctrlOperation;
        private GroupBox grpFileNames;
        private Label lblNamePrefix;
        private CheckBox chkGenNames;
        private TextBox txtNamePrefix;
        #endregion


        #region Costruttori
        //
        // Costruttori
        //
        public MorphoGranulometryDlg(BnImage src, string name)
        {
            // Only stored here; the load handler that reads _src and _name runs later, when the
            // form is shown.
            this._src  = src;
            this._name = name;
            
            InitializeComponent();
        }
        #endregion

        #region Initialize and Finalize
        //
        // Initialize and Finalize
        //
        private void MorphoGranDlg_Load(object sender, EventArgs e)
        {
            BlueNoteSettings Settings = new BlueNoteSettings();

            // Overrides the designer's AllowUD = true and fixes the operation control to single
            // operations before the saved choices are restored.
            ctrlOperation.AllowUD = false;
            ctrlOperation.Category = OpCategory.Single;
            
            ctrlOperation.MultiStrel = Settings.MorphoGranDlg_MultiStrel;
            ctrlOperation.ByReconstruction = Settings.MorphoGranDlg_ByRec;
            ctrlOperation.Operation = (OpType)Settings.MorphoGranDlg_Op;
            ctrlOperation.Element = (StrelType)Settings.MorphoGranDlg_El;
            ctrlOperation.ElSize = Settings.MorphoGranDlg_Size;

            // Checking a radio raises rdImages_CheckedChanged, which also enables or disables the
            // file-name, neighbourhood and normalization groups; a stored int outside 0..3 checks
            // no radio and leaves those groups as the designer set them.
            _mapImages = (MapImages)Settings.MorphoGranDlg_Images;
            rdImageNone.Checked = _mapImages == MapImages.None;
            rdImageSteps.Checked = _mapImages == MapImages.Steps;
            rdImageGran.Checked = _mapImages == MapImages.Gran;
            rdImageDeriv.Checked = _mapImages == MapImages.Deriv;
            // Set explicitly because chkGenNames_CheckedChanged only fires when the checked state
            // actually changes.
            chkGenNames.Checked = Settings.MorphoGranDlg_GenNames;
            txtNamePrefix.Enabled = chkGenNames.Checked;
            txtNamePrefix.Text = Settings.MorphoGranDlg_NamePrefix;

            // Only rdMapSquare is wired to rdMap_CheckedChanged; it fires on both checking and
            // unchecking, so that one hook covers a switch in either direction.
            _mapType = (MapType)Settings.MorphoGranDlg_MapType;
            rdMapCircle.Checked = _mapType == MapType.Circle;
            rdMapSquare.Checked = _mapType == MapType.Square;
            numMapRadius.Value = Settings.MorphoGranDlg_MapRadius;
            // Order matters: setting numNorm0 first may push numNorm255 through its handler. For
            // example, stored 40/30 sets numNorm0 to 40 against 100, then numNorm255 to 30, whose
            // handler pulls numNorm0 down to 29. A stored value outside a control's
            // Minimum..Maximum makes the assignment throw.
            numNorm0.Value = Settings.MorphoGranDlg_Norm0;
            numNorm255.Value = Settings.MorphoGranDlg_Norm255;

            // The preview starts with the unprocessed source; Run later replaces only the current
            // image.
            ctrlImagePreview.SetBoth(_src);

            _chart = new SequenceChart();
            ctrlChartPanel.Init("granulometry", _name, _chart);
            ctrlChartPanel.UpdateControl();
        }
        /// <summary>
        /// Releases the last Granulometry and saves the dialog state, including the enum fields as
        /// ints for the load handler to cast back.
        /// </summary>
        private void MorphoGranDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            #region s
            //
            // Se ha creato un oggetto Granulometry lo cancella
            //
            if (_gran != null) _gran.Dispose();

            //
            // Salva le impostazioni per l'utente
            //
            {
                BlueNoteSettings s = new BlueNoteSettings();
                s.MorphoGranDlg_MultiStrel = ctrlOperation.MultiStrel;
                s.MorphoGranDlg_ByRec = ctrlOperation.ByReconstruction;
                s.MorphoGranDlg_Op = (int)ctrlOperation.Operation;
                s.MorphoGranDlg_El = (int)ctrlOperation.Element;
                s.MorphoGranDlg_Size = ctrlOperation.ElSize;

                s.MorphoGranDlg_Images = (int)_mapImages;
                s.MorphoGranDlg_GenNames = chkGenNames.Checked;
                s.MorphoGranDlg_NamePrefix = txtNamePrefix.Text;


                s.MorphoGranDlg_MapType = (int)_mapType;
                s.MorphoGranDlg_MapRadius = (int)numMapRadius.Value;
                s.MorphoGranDlg_Norm0 = (int)numNorm0.Value;
                s.MorphoGranDlg_Norm255 = (int)numNorm255.Value;
                
                s.Save();
            }
            #endregion
        }
        #endregion

        #region cmdRun
        //
        // Buttons
        //
        private void cmdRun_Click(object sender, EventArgs e)
        {
            // The finally block restores the cursor even if a step throws.
            Cursor.Current = Cursors.WaitCursor;
            
            try
            {
            #region cmdRun Internals
            //
            // Se ha creato un oggetto Granulometry lo cancella
            //
            if (_gran != null) _gran.Dispose();
            
            // The previous Granulometry is disposed before it is replaced, and the new one takes
            // the control values as they are at click time.
            _gran = new Granulometry(_src, ctrlOperation.Operation, 
                ctrlOperation.Element, ctrlOperation.ElSize,
                ctrlOperation.ByReconstruction);
            _gran.Function.Name = _name + BnFilter.Filter.Morphology.MolStringToName("gran",
                ctrlOperation.Mol);
            _chart.AddFunction(_gran);
            
            // Each Step adds 1 to the bar, so it reaches Maximum after Max - Min steps; Increment
            // clamps at Maximum if more steps occur.
            pbProgress.Minimum = _gran.Min;
            pbProgress.Maximum = _gran.Max;
            pbProgress.Value = _gran.Min;

            
            // The loop runs on the UI thread; Refresh repaints synchronously and Thread.Sleep(0)
            // only yields the time slice, so input is not processed until the loop ends.
            while(_gran.NotFinished)
            {
                // Current, Previous and Index are read only after Step, so they describe the step
                // just completed.
                _gran.Step();
                
                if (_mapImages != MapImages.None)
                {
                    BnImage img; string imgName;
                    if (_mapImages == MapImages.Steps)
                    {
                        //
                        // Produce una di immagini che rappresentano i passi
                        // della trasformazione granulometrica
                        //
                        img = _gran.Current.Clone();
                        // Steps mode places a clone of Current, so later steps do not change the
                        // placed image.
                        imgName = BnFilter.Filter.Morphology.MolStringToName(
                            ctrlOperation.Operation,
                            ctrlOperation.Element,
                            _gran.Index);
                    }
                    else if (_mapImages == MapImages.Gran)
                    {
                        //
                        // Produce le immagini della granulometria
                        // mediante la mappa dei grigi
                        //
                        img = _gran.Current.CalcGrayMap(
                            (int)numMapRadius.Value,
                            (int)numNorm0.Value,
                            (int)numNorm255.Value,
                            _mapType == MapType.Square);
                        imgName = BnFilter.Filter.Morphology.MolStringToName(
                            "gran",
                            ctrlOperation.Operation,
                            ctrlOperation.Element,
                            _gran.Index);
                    }
                    else if (_mapImages == MapImages.Deriv)
                    {
                        // Derivative mode builds the gray map from the difference between Current
                        // and Previous rather than from Current alone.
                        img = BnImage.CalcGrayMap(_gran.Current, _gran.Previous,
                            (int)numMapRadius.Value, (int)numNorm0.Value,
                            (int)numNorm255.Value, 
                            _mapType == MapType.Square);
                        imgName = BnFilter.Filter.Morphology.MolStringToName(
                            "map",
                            ctrlOperation.Operation,
                            ctrlOperation.Element,
                            _gran.Index);
                    }
                    else
                    {
                        img = null;
                        imgName = null;
                    }

                    string name;
                    // With a prefix, names are sequential and zero-padded; otherwise the per-mode
                    // imgName is appended to _name.
                    if (chkGenNames.Checked)
                    {
                        //
                        // GENERA I NOMI SEQUENZIALI DELLE IMMAGINI
                        //
                        int dig = JMath.Digits(_gran.Max, 10);
                        // Doubled braces survive the first Format. With dig = 2, prefix "img" and
                        // _name "a.bmp", frmt becomes "img{0:d2}.bmp", and Index 7 then gives
                        // "img07.bmp".
                        string frmt = String.Format("{0}{{0:d{1}}}{2}",
                            txtNamePrefix.Text, dig, Path.GetExtension(_name));
                        name = string.Format(frmt, _gran.Index);
                    }
                    else
                    {
                        //
                        // GENERA I VARI NOMI AL BISOGNO
                        //
                        name = NameGenerator.AddPostfixToName(_name, imgName);
                    }

                    // Hands each generated image and its name to ImageForm, once per step.
                    ImageForm.PlaceImage(img, name);                    
                }

                ctrlImagePreview.SetCurrent(_gran.Current);

                // Limits both curves to Min..Index so the chart shows only the part computed so
                // far.
                _gran.Function.SetDrawingRange(_gran.Min, _gran.Index);
                _gran.Derivative.SetDrawingRange(_gran.Min, _gran.Index);
                pbProgress.Increment(1);

                Refresh();
                // The chart panel is updated after Refresh so the new drawing range appears within
                // the same step.
                ctrlChartPanel.UpdateControl();

                Thread.Sleep(0);
            }
            #endregion
            }

            finally { Cursor.Current = Cursors.Default; }
        }
        #endregion

        #region Events and Radio
        //
        // Events and Radio
        //
        private void rdImages_CheckedChanged(object sender, EventArgs e)
        {
            // Start from everything disabled; if no radio is checked, the groups end up disabled
            // and _mapImages keeps its old value.
            bool fileNames = false;
            bool neig = false;

            //
            // Immagine dei passi
            //
            if (rdImageNone.Checked)
            {
                _mapImages = MapImages.None;
                fileNames = false;
                neig = false;
            }
            else if (rdImageSteps.Checked)
            {
                _mapImages = MapImages.Steps;
                fileNames = true;
                neig = false;
            }
            else if (rdImageGran.Checked)
            {
                _mapImages = MapImages.Gran;
                fileNames = true;
                neig = true;
            }
            else if (rdImageDeriv.Checked)
            {
                _mapImages = MapImages.Deriv;
                fileNames = true;
                neig = true;
            }

            // File names apply to any image output, while neighbourhood and normalization apply
            // only to the two gray-map modes.
            grpFileNames.Enabled = fileNames;
            grpNeighbourhood.Enabled = neig;
            grpNormalization.Enabled = neig;            
        }

        private void chkGenNames_CheckedChanged(object sender, EventArgs e)
        {
           txtNamePrefix.Enabled = chkGenNames.Checked;
        }
        #endregion

        #region Events and Radio
        //
        // Events and Radio
        //
        private void rdMap_CheckedChanged(object sender, EventArgs e)
        {
            // Both tests are checked in turn; with grouped radios only one is true when this runs.
            if (rdMapCircle.Checked)  _mapType = MapType.Circle;
            if (rdMapSquare.Checked)  _mapType = MapType.Square;
        }
        private void numNorm0_ValueChanged(object sender, EventArgs e)
        {
            // Keeps numNorm0 < numNorm255. Raising numNorm0 to 60 while numNorm255 is 50 sets
            // numNorm255 to 61; that handler then finds 60 < 61 and stops. numNorm0's maximum of
            // 99 keeps the +1 within numNorm255's 100 limit.
            if (numNorm0.Value >= numNorm255.Value) 
                numNorm255.Value = numNorm0.Value + 1;
        }
        private void numNorm255_ValueChanged(object sender, EventArgs e)
        {
            // Mirror rule: numNorm255's minimum of 1 keeps the -1 at or above numNorm0's lower
            // bound of 0.
            if (numNorm0.Value >= numNorm255.Value) 
                numNorm0.Value = numNorm255.Value - 1;
        }
        #endregion


        #region Windows Form Designer generated code
        /// <summary>
        /// Releases designer components; _gran is disposed in the closing handler, not here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.cmdCancel = new System.Windows.Forms.Button();
            this.grpImages = new System.Windows.Forms.GroupBox();
            this.rdImageDeriv = new System.Windows.Forms.RadioButton();
            this.rdImageGran = new System.Windows.Forms.RadioButton();
            this.rdImageSteps = new System.Windows.Forms.RadioButton();
            this.rdImageNone = new System.Windows.Forms.RadioButton();
            this.grpNormalization = new System.Windows.Forms.GroupBox();
            this.lblP2 = new System.Windows.Forms.Label();
            this.lblNorm255 = new System.Windows.Forms.Label();
            this.lblNorm0 = new System.Windows.Forms.Label();
            this.numNorm255 = new System.Windows.Forms.NumericUpDown();
            this.numNorm0 = new System.Windows.Forms.NumericUpDown();
            this.lblP1 = new System.Windows.Forms.Label();
            this.grpNeighbourhood = new System.Windows.Forms.GroupBox();
            this.lblRadius = new System.Windows.Forms.Label();
            this.numMapRadius = new System.Windows.Forms.NumericUpDown();
            this.rdMapSquare = new System.Windows.Forms.RadioButton();
            this.rdMapCircle = new System.Windows.Forms.RadioButton();
            this.cmdRun = new System.Windows.Forms.Button();
            this.pbProgress = new System.Windows.Forms.ProgressBar();
            this.grpFileNames = new System.Windows.Forms.GroupBox();
            this.chkGenNames = new System.Windows.Forms.CheckBox();
            this.txtNamePrefix = new System.Windows.Forms.TextBox();
            this.lblNamePrefix = new System.Windows.Forms.Label();
            this.ctrlOperation = new BlueNote.Controls.MorphoOperation();
            this.ctrlChartPanel = new BlueNote.Controls.ChartPanel();
            this.ctrlImagePreview = new BlueNote.Controls.ImagePreview();
            this.grpImages.SuspendLayout();
            this.grpNormalization.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numNorm255)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numNorm0)).BeginInit();
            this.grpNeighbourhood.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numMapRadius)).BeginInit();
            this.grpFileNames.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmdCancel
            // 
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.Location = new System.Drawing.Point(550, 404);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(75, 23);
            this.cmdCancel.TabIndex = 6;
            this.cmdCancel.Text = "&Close";
            this.cmdCancel.UseVisualStyleBackColor = true;
            // 
            // grpImages
            // 
            this.grpImages.Controls.Add(this.rdImageDeriv);
            this.grpImages.Controls.Add(this.rdImageGran);
            this.grpImages.Controls.Add(this.rdImageSteps);
            this.grpImages.Controls.Add(this.rdImageNone);
            this.grpImages.Location = new System.Drawing.Point(12, 140);
            this.grpImages.Name = "grpImages";
            this.grpImages.Size = new System.Drawing.Size(212, 65);
            this.grpImages.TabIndex = 1;
            this.grpImages.TabStop = false;
            this.grpImages.Text = "Images:";
            // 
            // rdImageDeriv
            // 
            this.rdImageDeriv.AutoSize = true;
            this.rdImageDeriv.Location = new System.Drawing.Point(93, 42);
            this.rdImageDeriv.Name = "rdImageDeriv";
            this.rdImageDeriv.Size = new System.Drawing.Size(73, 17);
            this.rdImageDeriv.TabIndex = 3;
            this.rdImageDeriv.Text = "Derivative";
            this.rdImageDeriv.UseVisualStyleBackColor = true;
            this.rdImageDeriv.CheckedChanged += new System.EventHandler(this.rdImages_CheckedChanged);
            // 
            // rdImageGran
            // 
            this.rdImageGran.AutoSize = true;
            this.rdImageGran.Location = new System.Drawing.Point(93, 19);
            this.rdImageGran.Name = "rdImageGran";
            this.rdImageGran.Size = new System.Drawing.Size(87, 17);
            this.rdImageGran.TabIndex = 2;
            this.rdImageGran.Text = "Granulometry";
            this.rdImageGran.UseVisualStyleBackColor = true;
            this.rdImageGran.CheckedChanged += new System.EventHandler(this.rdImages_CheckedChanged);
            // 
            // rdImageSteps
            // 
            this.rdImageSteps.AutoSize = true;
            this.rdImageSteps.Location = new System.Drawing.Point(9, 42);
            this.rdImageSteps.Name = "rdImageSteps";
            this.rdImageSteps.Size = new System.Drawing.Size(52, 17);
            this.rdImageSteps.TabIndex = 1;
            this.rdImageSteps.Text = "Steps";
            this.rdImageSteps.UseVisualStyleBackColor = true;
            this.rdImageSteps.CheckedChanged += new System.EventHandler(this.rdImages_CheckedChanged);
            // 
            // rdImageNone
            // 
            this.rdImageNone.AutoSize = true;
            this.rdImageNone.Location = new System.Drawing.Point(9, 19);
            this.rdImageNone.Name = "rdImageNone";
            this.rdImageNone.Size = new System.Drawing.Size(51, 17);
            this.rdImageNone.TabIndex = 0;
            this.rdImageNone.TabStop = true;
            this.rdImageNone.Text = "None";
            this.rdImageNone.UseVisualStyleBackColor = true;
            this.rdImageNone.CheckedChanged += new System.EventHandler(this.rdImages_CheckedChanged);
            // 
            // grpNormalization
            // 
            this.grpNormalization.Controls.Add(this.lblP2);
            this.grpNormalization.Controls.Add(this.lblNorm255);
            this.grpNormalization.Controls.Add(this.lblNorm0);
            this.grpNormalization.Controls.Add(this.numNorm255);
            this.grpNormalization.Controls.Add(this.numNorm0);
            this.grpNormalization.Controls.Add(this.lblP1);
            this.grpNormalization.Location = new System.Drawing.Point(12, 356);
            this.grpNormalization.Name = "grpNormalization";
            this.grpNormalization.Size = new System.Drawing.Size(212, 71);
            this.grpNormalization.TabIndex = 4;
            this.grpNormalization.TabStop = false;
            this.grpNormalization.Text = "Normalization:";
            // 
            // lblP2
            // 
            this.lblP2.AutoSize = true;
            this.lblP2.Location = new System.Drawing.Point(191, 47);
            this.lblP2.Name = "lblP2";
            this.lblP2.Size = new System.Drawing.Size(15, 13);
            this.lblP2.TabIndex = 3;
            this.lblP2.Text = "%";
            // 
            // lblNorm255
            // 
            this.lblNorm255.AutoSize = true;
            this.lblNorm255.Location = new System.Drawing.Point(6, 47);
            this.lblNorm255.Name = "lblNorm255";
            this.lblNorm255.Size = new System.Drawing.Size(101, 13);
            this.lblNorm255.TabIndex = 3;
            this.lblNorm255.Text = "255 corresponds to:";
            // 
            // lblNorm0
            // 
            this.lblNorm0.AutoSize = true;
            this.lblNorm0.Location = new System.Drawing.Point(6, 21);
            this.lblNorm0.Name = "lblNorm0";
            this.lblNorm0.Size = new System.Drawing.Size(89, 13);
            this.lblNorm0.TabIndex = 3;
            this.lblNorm0.Text = "0 corresponds to:";
            // 
            // numNorm255
            // 
            this.numNorm255.Location = new System.Drawing.Point(129, 45);
            this.numNorm255.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numNorm255.Name = "numNorm255";
            this.numNorm255.Size = new System.Drawing.Size(56, 20);
            this.numNorm255.TabIndex = 1;
            this.numNorm255.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numNorm255.ValueChanged += new System.EventHandler(this.numNorm255_ValueChanged);
            // 
            // numNorm0
            // 
            this.numNorm0.Location = new System.Drawing.Point(129, 19);
            this.numNorm0.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.numNorm0.Name = "numNorm0";
            this.numNorm0.Size = new System.Drawing.Size(56, 20);
            this.numNorm0.TabIndex = 0;
            this.numNorm0.ValueChanged += new System.EventHandler(this.numNorm0_ValueChanged);
            // 
            // lblP1
            // 
            this.lblP1.AutoSize = true;
            this.lblP1.Location = new System.Drawing.Point(191, 21);
            this.lblP1.Name = "lblP1";
            this.lblP1.Size = new System.Drawing.Size(15, 13);
            this.lblP1.TabIndex = 3;
            this.lblP1.Text = "%";
            // 
            // grpNeighbourhood
            // 
            this.grpNeighbourhood.Controls.Add(this.lblRadius);
            this.grpNeighbourhood.Controls.Add(this.numMapRadius);
            this.grpNeighbourhood.Controls.Add(this.rdMapSquare);
            this.grpNeighbourhood.Controls.Add(this.rdMapCircle);
            this.grpNeighbourhood.Location = new System.Drawing.Point(12, 285);
            this.grpNeighbourhood.Name = "grpNeighbourhood";
            this.grpNeighbourhood.Size = new System.Drawing.Size(212, 65);
            this.grpNeighbourhood.TabIndex = 3;
            this.grpNeighbourhood.TabStop = false;
            this.grpNeighbourhood.Text = "Neighbourhood:";
            // 
            // lblRadius
            // 
            this.lblRadius.AutoSize = true;
            this.lblRadius.Location = new System.Drawing.Point(126, 23);
            this.lblRadius.Name = "lblRadius";
            this.lblRadius.Size = new System.Drawing.Size(43, 13);
            this.lblRadius.TabIndex = 3;
            this.lblRadius.Text = "Radius:";
            // 
            // numMapRadius
            // 
            this.numMapRadius.Location = new System.Drawing.Point(129, 39);
            this.numMapRadius.Name = "numMapRadius";
            this.numMapRadius.Size = new System.Drawing.Size(56, 20);
            this.numMapRadius.TabIndex = 2;
            this.numMapRadius.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // rdMapSquare
            // 
            this.rdMapSquare.AutoSize = true;
            this.rdMapSquare.Location = new System.Drawing.Point(6, 42);
            this.rdMapSquare.Name = "rdMapSquare";
            this.rdMapSquare.Size = new System.Drawing.Size(59, 17);
            this.rdMapSquare.TabIndex = 1;
            this.rdMapSquare.Text = "Square";
            this.rdMapSquare.UseVisualStyleBackColor = true;
            this.rdMapSquare.CheckedChanged += new System.EventHandler(this.rdMap_CheckedChanged);
            // 
            // rdMapCircle
            // 
            this.rdMapCircle.AutoSize = true;
            this.rdMapCircle.Location = new System.Drawing.Point(6, 19);
            this.rdMapCircle.Name = "rdMapCircle";
            this.rdMapCircle.Size = new System.Drawing.Size(51, 17);
            this.rdMapCircle.TabIndex = 0;
            this.rdMapCircle.TabStop = true;
            this.rdMapCircle.Text = "Circle";
            this.rdMapCircle.UseVisualStyleBackColor = true;
            // 
            // cmdRun
            // 
            this.cmdRun.Location = new System.Drawing.Point(631, 404);
            this.cmdRun.Name = "cmdRun";
            this.cmdRun.Size = new System.Drawing.Size(75, 23);
            this.cmdRun.TabIndex = 7;
            this.cmdRun.Text = "&Run";
            this.cmdRun.UseVisualStyleBackColor = true;
            this.cmdRun.Click += new System.EventHandler(this.cmdRun_Click);
            // 
            // pbProgress
            // 
            this.pbProgress.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pbProgress.Location = new System.Drawing.Point(0, 433);
            this.pbProgress.Name = "pbProgress";
            this.pbProgress.Size = new System.Drawing.Size(770, 23);
            this.pbProgress.TabIndex = 16;
            // 
            // grpFileNames
            // 
            this.grpFileNames.Controls.Add(this.chkGenNames);
            this.grpFileNames.Controls.Add(this.txtNamePrefix);
            this.grpFileNames.Controls.Add(this.lblNamePrefix);
            this.grpFileNames.Location = new System.Drawing.Point(12, 211);
            this.grpFileNames.Name = "grpFileNames";
            this.grpFileNames.Size = new System.Drawing.Size(212, 68);
            this.grpFileNames.TabIndex = 2;
            this.grpFileNames.TabStop = false;
            this.grpFileNames.Text = "File Names:";
            // 
            // chkGenNames
            // 
            this.chkGenNames.AutoSize = true;
            this.chkGenNames.Location = new System.Drawing.Point(6, 19);
            this.chkGenNames.Name = "chkGenNames";
            this.chkGenNames.Size = new System.Drawing.Size(192, 17);
            this.chkGenNames.TabIndex = 0;
            this.chkGenNames.Text = "Generate names with defined prefix";
            this.chkGenNames.UseVisualStyleBackColor = true;
            this.chkGenNames.CheckedChanged += new System.EventHandler(this.chkGenNames_CheckedChanged);
            // 
            // txtNamePrefix
            // 
            this.txtNamePrefix.Location = new System.Drawing.Point(68, 42);
            this.txtNamePrefix.Name = "txtNamePrefix";
            this.txtNamePrefix.Size = new System.Drawing.Size(138, 20);
            this.txtNamePrefix.TabIndex = 1;
            // 
            // lblNamePrefix
            // 
            this.lblNamePrefix.AutoSize = true;
            this.lblNamePrefix.Location = new System.Drawing.Point(6, 45);
            this.lblNamePrefix.Name = "lblNamePrefix";
            this.lblNamePrefix.Size = new System.Drawing.Size(36, 13);
            this.lblNamePrefix.TabIndex = 0;
            this.lblNamePrefix.Text = "Prefix:";
            // 
            // ctrlOperation
            // 
            this.ctrlOperation.AllowUD = true;
            this.ctrlOperation.ByReconstruction = false;
            this.ctrlOperation.ElSize = 1;
            this.ctrlOperation.Location = new System.Drawing.Point(12, 12);
            this.ctrlOperation.MultiStrel = false;
            this.ctrlOperation.Name = "ctrlOperation";
            this.ctrlOperation.Size = new System.Drawing.Size(212, 122);
            this.ctrlOperation.Strel = null;
            this.ctrlOperation.TabIndex = 0;
            // 
            // ctrlChartPanel
            // 
            this.ctrlChartPanel.FileName = "";
            this.ctrlChartPanel.Location = new System.Drawing.Point(497, 12);
            this.ctrlChartPanel.Name = "ctrlChartPanel";
            this.ctrlChartPanel.ShowStep = false;
            this.ctrlChartPanel.Size = new System.Drawing.Size(261, 343);
            this.ctrlChartPanel.Step = 0;
            this.ctrlChartPanel.StepCount = 1;
            this.ctrlChartPanel.TabIndex = 5;
            // 
            // ctrlImagePreview
            // 
            this.ctrlImagePreview.Location = new System.Drawing.Point(230, 12);
            this.ctrlImagePreview.Name = "ctrlImagePreview";
            this.ctrlImagePreview.Size = new System.Drawing.Size(261, 416);
            this.ctrlImagePreview.TabIndex = 0;
            this.ctrlImagePreview.TabStop = false;
            // 
            // MorphoGranulometryDlg
            // 
            this.AcceptButton = this.cmdRun;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new System.Drawing.Size(770, 456);
            this.Controls.Add(this.grpFileNames);
            this.Controls.Add(this.ctrlOperation);
            this.Controls.Add(this.ctrlChartPanel);
            this.Controls.Add(this.ctrlImagePreview);
            this.Controls.Add(this.pbProgress);
            this.Controls.Add(this.cmdRun);
            this.Controls.Add(this.grpNeighbourhood);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.grpNormalization);
            this.Controls.Add(this.grpImages);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MorphoGranulometryDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Granulometry...";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MorphoGranDlg_FormClosing);
            this.Load += new System.EventHandler(this.MorphoGranDlg_Load);
            this.grpImages.ResumeLayout(false);
            this.grpImages.PerformLayout();
            this.grpNormalization.ResumeLayout(false);
            this.grpNormalization.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numNorm255)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numNorm0)).EndInit();
            this.grpNeighbourhood.ResumeLayout(false);
            this.grpNeighbourhood.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numMapRadius)).EndInit();
            this.grpFileNames.ResumeLayout(false);
            this.grpFileNames.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
    
}
