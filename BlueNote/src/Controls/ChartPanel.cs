/*
 * A WinForms user control that shows a SequenceChart as two plots, a function and its derivative,
 * with the values at the chart's most recent index below them. Init stores the chart, a base file
 * name and a postfix, then refreshes the view. Load creates the bitmaps the plots are drawn into.
 * UpdateControl rereads the chart each time it runs, and each remove button calls it afterwards,
 * so the plots, text boxes and button states follow the chart.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Pelrobex;
using BnFilter;
using BlueNote.Properties;
using BnFilter.Sequence;

namespace BlueNote.Controls
{
    public class ChartPanel : UserControl
    {
        /// <summary>
        /// Read by UpdateControl to show or hide the step label and box.
        /// </summary>
        private bool _showstep = false;
        /// <summary>
        /// The step box is filled only when this is above zero, as Step/StepCount; for example, 3
        /// and 10 give "3/10".
        /// </summary>
        private int _step = 0;
        private int _stepcount = 1;
        /// <summary>
        /// Stays null until Init. UpdateControl and every button handler use it without a null
        /// check, so Init must run before any of them.
        /// </summary>
        private SequenceChart _chart = null;
        /// <summary>
        /// Used only in the default name offered by the text save dialog.
        /// </summary>
        private string _chartfilepostfix = string.Empty;
        /// <summary>
        /// The base name for both exported images and for the text dialog's default name.
        /// </summary>
        private string _filename = string.Empty;

        #region Автоматически созданный код
        private IContainer components;
        private GroupBox grpFunction;
        private Button cmdGetImage;
        private Button cmdSaveAsText;
        private Button cmdRemoveFirst;
        private Button cmdRemoveAll;
        private PictureBox pictDerivative;
        private PictureBox pictFunction;
        private TextBox txtDerivative;
        private TextBox txtValue;
        private TextBox txtIteration;
        private Label lblDerivativeValue;
        private Label lblFunctionValue;
        private Label lblIteration;
        private GroupBox grpValue;
        private TextBox txtStep;
        private Label lblStep;
        #endregion

        #region Конструктор и деструктор

        public ChartPanel()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Обработчики событий

        private void ChartPanel_Load(object sender, System.EventArgs e)
        {
            // Each chart gets its own 24-bit bitmap sized to the picture box's client area at
            // load; UpdateControl draws into these, so the chart Init gave is drawn here.
            pictFunction.Image = new Bitmap(pictFunction.ClientRectangle.Width, pictFunction.ClientRectangle.Height, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            pictDerivative.Image = new Bitmap(pictDerivative.ClientRectangle.Width, pictDerivative.ClientRectangle.Height, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            if (_chart != null) UpdateControl();
        }

        private void cmdRemoveFirst_Click(object sender, System.EventArgs e)
        {
            // The refresh after removal redraws the plots and re-evaluates the button states, so
            // the buttons disable once the chart is empty.
            _chart.RemoveFirst();
            UpdateControl();
        }

        private void cmdRemoveAll_Click(object sender, System.EventArgs e)
        {
            _chart.RemoveAll();
            UpdateControl();
        }

        private void cmdSaveAsImage_Click(object sender, System.EventArgs e)
        {
            // Each plot's bitmap is exported as PNG and named from _filename with "_fun" or
            // "_deriv" added.
            BnImage image1 = BnImage.FromBitmap(pictFunction.Image as Bitmap, System.Drawing.Imaging.ImageFormat.Png, false);
            BnImage image2 = BnImage.FromBitmap(pictDerivative.Image as Bitmap, System.Drawing.Imaging.ImageFormat.Png, false);

            string s1 = NameGenerator.AddPostfixToName(_filename, "_fun", BnFormat.Png.Extension);
            string s2 = NameGenerator.AddPostfixToName(_filename, "_deriv", BnFormat.Png.Extension);
            ImageForm.PlaceImage(image1, s1);
            ImageForm.PlaceImage(image2, s2);
        }

        private void cmdSaveAsText_Click(object sender, System.EventArgs e)
        {
            SaveFileDialog dialog1 = new SaveFileDialog();
            // With _filename "run" and postfix "a", the dialog offers "run.a.csv".
            dialog1.FileName = string.Format("{0}.{1}.csv",_filename,_chartfilepostfix);
            dialog1.Filter = "Coma separated files (*.csv)|*.csv|Text files (*.txt)|*.txt";
            dialog1.OverwritePrompt = true;
            if (dialog1.ShowDialog() == DialogResult.OK)
            {
                using (StreamWriter sw = new StreamWriter(dialog1.FileName))
                {
                    // Only the function's text is written; the derivative is not saved.
                    sw.Write(_chart.Function.ToString(8));
                }
            }
        }

        #endregion

        #region Свойства
        public bool ShowStep
        {
            get { return _showstep; }
            set { _showstep = value; }
        }

        public int StepCount
        {
            get { return _stepcount; }
            set { _stepcount = value; }
        }

        public int Step
        {
            get { return _step; }
            set { _step = value; }
        }


        public string FileName
        {
            get { return _filename; }
            set { _filename = value; }
        }
        #endregion Свойства

        #region Методы
        /// <summary>
        /// Any of the three values can be replaced by calling this again, and each call refreshes
        /// the view at once. It works before Load as well, because drawing is skipped until the
        /// bitmaps exist.
        /// </summary>
        public void Init(string chartfilepostfix, string filename, SequenceChart chart)
        {
            _chartfilepostfix = chartfilepostfix;
            _filename = filename;
            _chart = chart;
            UpdateControl();
        }

        /// <summary>
        /// Can be called any number of times, but only after Init has set _chart.
        /// </summary>
        public void UpdateControl()
        {
            lblStep.Visible = ShowStep;
            txtStep.Visible = ShowStep;


            // These buttons are enabled only while the chart holds entries, so their handlers
            // never act on an empty chart.
            cmdRemoveFirst.Enabled = _chart.Count > 0;
            cmdRemoveAll.Enabled = _chart.Count > 0;
            cmdGetImage.Enabled = _chart.Count > 0;
            cmdSaveAsText.Enabled = _chart.Count > 0;

            // Both bitmaps are redrawn in place, then invalidated so the picture boxes repaint
            // them. Before Load there are no bitmaps yet; Load draws them.
            if (pictFunction.Image != null)
            {
                _chart.Function.Draw(pictFunction.Image as Bitmap);
                _chart.Derivative.Draw(pictDerivative.Image as Bitmap);
            }
            pictFunction.Invalidate();
            pictDerivative.Invalidate();

            // The index i comes from RecentFunction and is used for both the function and the
            // derivative, formatted to eight decimals; 0.5 shows as "0.50000000". An empty
            // function clears all four boxes.
            if (_chart.Function.Count > 0)
            {
                int i = _chart.RecentFunction.Recent;
                txtIteration.Text = i.ToString();
                txtValue.Text = _chart.RecentFunction[i].ToString("0.00000000");
                txtDerivative.Text = _chart.RecentDerivative[i].ToString("0.00000000");
                if (Step > 0)
                {
                    txtStep.Text = string.Format("{0}/{1}", Step, StepCount);
                }
                else
                {
                    txtStep.Text = string.Empty;
                }
            }
            else
            {
                txtIteration.Text = string.Empty;
                txtValue.Text = string.Empty;
                txtDerivative.Text = string.Empty;
                txtStep.Text = string.Empty;
            }
        }
        #endregion


        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpFunction = new System.Windows.Forms.GroupBox();
            this.cmdSaveAsText = new System.Windows.Forms.Button();
            this.cmdGetImage = new System.Windows.Forms.Button();
            this.cmdRemoveFirst = new System.Windows.Forms.Button();
            this.grpValue = new System.Windows.Forms.GroupBox();
            this.txtStep = new System.Windows.Forms.TextBox();
            this.txtIteration = new System.Windows.Forms.TextBox();
            this.txtDerivative = new System.Windows.Forms.TextBox();
            this.lblStep = new System.Windows.Forms.Label();
            this.lblIteration = new System.Windows.Forms.Label();
            this.txtValue = new System.Windows.Forms.TextBox();
            this.lblFunctionValue = new System.Windows.Forms.Label();
            this.lblDerivativeValue = new System.Windows.Forms.Label();
            this.cmdRemoveAll = new System.Windows.Forms.Button();
            this.pictDerivative = new System.Windows.Forms.PictureBox();
            this.pictFunction = new System.Windows.Forms.PictureBox();
            this.grpFunction.SuspendLayout();
            this.grpValue.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictDerivative)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictFunction)).BeginInit();
            this.SuspendLayout();
            // 
            // grpFunction
            // 
            this.grpFunction.Controls.Add(this.cmdSaveAsText);
            this.grpFunction.Controls.Add(this.cmdGetImage);
            this.grpFunction.Controls.Add(this.cmdRemoveFirst);
            this.grpFunction.Controls.Add(this.grpValue);
            this.grpFunction.Controls.Add(this.cmdRemoveAll);
            this.grpFunction.Controls.Add(this.pictDerivative);
            this.grpFunction.Controls.Add(this.pictFunction);
            this.grpFunction.Location = new System.Drawing.Point(0, 0);
            this.grpFunction.Name = "grpFunction";
            this.grpFunction.Size = new System.Drawing.Size(261, 343);
            this.grpFunction.TabIndex = 7;
            this.grpFunction.TabStop = false;
            this.grpFunction.Text = "Functions:";
            // 
            // cmdSaveAsText
            // 
            this.cmdSaveAsText.Image = Resources.table_save;
            this.cmdSaveAsText.Location = new System.Drawing.Point(70, 231);
            this.cmdSaveAsText.Name = "cmdSaveAsText";
            this.cmdSaveAsText.Size = new System.Drawing.Size(57, 29);
            this.cmdSaveAsText.TabIndex = 1;
            this.cmdSaveAsText.UseVisualStyleBackColor = true;
            this.cmdSaveAsText.Click += new System.EventHandler(this.cmdSaveAsText_Click);
            // 
            // cmdGetImage
            // 
            this.cmdGetImage.Image = Resources.image;
            this.cmdGetImage.Location = new System.Drawing.Point(6, 231);
            this.cmdGetImage.Name = "cmdGetImage";
            this.cmdGetImage.Size = new System.Drawing.Size(57, 29);
            this.cmdGetImage.TabIndex = 0;
            this.cmdGetImage.UseVisualStyleBackColor = true;
            this.cmdGetImage.Click += new System.EventHandler(this.cmdSaveAsImage_Click);
            // 
            // cmdRemoveFirst
            // 
            this.cmdRemoveFirst.Image = Resources.chart_line_delete;
            this.cmdRemoveFirst.Location = new System.Drawing.Point(134, 231);
            this.cmdRemoveFirst.Name = "cmdRemoveFirst";
            this.cmdRemoveFirst.Size = new System.Drawing.Size(57, 29);
            this.cmdRemoveFirst.TabIndex = 0;
            this.cmdRemoveFirst.UseVisualStyleBackColor = true;
            this.cmdRemoveFirst.Click += new System.EventHandler(this.cmdRemoveFirst_Click);
            // 
            // grpValue
            // 
            this.grpValue.Controls.Add(this.txtStep);
            this.grpValue.Controls.Add(this.txtIteration);
            this.grpValue.Controls.Add(this.txtDerivative);
            this.grpValue.Controls.Add(this.lblStep);
            this.grpValue.Controls.Add(this.lblIteration);
            this.grpValue.Controls.Add(this.txtValue);
            this.grpValue.Controls.Add(this.lblFunctionValue);
            this.grpValue.Controls.Add(this.lblDerivativeValue);
            this.grpValue.Location = new System.Drawing.Point(6, 266);
            this.grpValue.Name = "grpValue";
            this.grpValue.Size = new System.Drawing.Size(249, 71);
            this.grpValue.TabIndex = 17;
            this.grpValue.TabStop = false;
            this.grpValue.Text = "Value:";
            // 
            // txtStep
            // 
            this.txtStep.Location = new System.Drawing.Point(60, 45);
            this.txtStep.Name = "txtStep";
            this.txtStep.ReadOnly = true;
            this.txtStep.Size = new System.Drawing.Size(40, 20);
            this.txtStep.TabIndex = 0;
            this.txtStep.TabStop = false;
            this.txtStep.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtIteration
            // 
            this.txtIteration.Location = new System.Drawing.Point(60, 19);
            this.txtIteration.Name = "txtIteration";
            this.txtIteration.ReadOnly = true;
            this.txtIteration.Size = new System.Drawing.Size(40, 20);
            this.txtIteration.TabIndex = 0;
            this.txtIteration.TabStop = false;
            this.txtIteration.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtDerivative
            // 
            this.txtDerivative.Location = new System.Drawing.Point(173, 45);
            this.txtDerivative.Name = "txtDerivative";
            this.txtDerivative.ReadOnly = true;
            this.txtDerivative.Size = new System.Drawing.Size(70, 20);
            this.txtDerivative.TabIndex = 2;
            this.txtDerivative.TabStop = false;
            this.txtDerivative.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblStep
            // 
            this.lblStep.AutoSize = true;
            this.lblStep.Location = new System.Drawing.Point(6, 48);
            this.lblStep.Name = "lblStep";
            this.lblStep.Size = new System.Drawing.Size(32, 13);
            this.lblStep.TabIndex = 13;
            this.lblStep.Text = "Step:";
            // 
            // lblIteration
            // 
            this.lblIteration.AutoSize = true;
            this.lblIteration.Location = new System.Drawing.Point(6, 22);
            this.lblIteration.Name = "lblIteration";
            this.lblIteration.Size = new System.Drawing.Size(48, 13);
            this.lblIteration.TabIndex = 13;
            this.lblIteration.Text = "Iteration:";
            // 
            // txtValue
            // 
            this.txtValue.Location = new System.Drawing.Point(173, 19);
            this.txtValue.Name = "txtValue";
            this.txtValue.ReadOnly = true;
            this.txtValue.Size = new System.Drawing.Size(70, 20);
            this.txtValue.TabIndex = 1;
            this.txtValue.TabStop = false;
            this.txtValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblFunctionValue
            // 
            this.lblFunctionValue.AutoSize = true;
            this.lblFunctionValue.Location = new System.Drawing.Point(130, 22);
            this.lblFunctionValue.Name = "lblFunctionValue";
            this.lblFunctionValue.Size = new System.Drawing.Size(37, 13);
            this.lblFunctionValue.TabIndex = 14;
            this.lblFunctionValue.Text = "Value:";
            // 
            // lblDerivativeValue
            // 
            this.lblDerivativeValue.AutoSize = true;
            this.lblDerivativeValue.Location = new System.Drawing.Point(109, 48);
            this.lblDerivativeValue.Name = "lblDerivativeValue";
            this.lblDerivativeValue.Size = new System.Drawing.Size(58, 13);
            this.lblDerivativeValue.TabIndex = 15;
            this.lblDerivativeValue.Text = "Derivative:";
            // 
            // cmdRemoveAll
            // 
            this.cmdRemoveAll.Image = Resources.picture_empty;
            this.cmdRemoveAll.Location = new System.Drawing.Point(198, 231);
            this.cmdRemoveAll.Name = "cmdRemoveAll";
            this.cmdRemoveAll.Size = new System.Drawing.Size(57, 29);
            this.cmdRemoveAll.TabIndex = 2;
            this.cmdRemoveAll.UseVisualStyleBackColor = true;
            this.cmdRemoveAll.Click += new System.EventHandler(this.cmdRemoveAll_Click);
            // 
            // pictDerivative
            // 
            this.pictDerivative.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictDerivative.Location = new System.Drawing.Point(6, 125);
            this.pictDerivative.Name = "pictDerivative";
            this.pictDerivative.Size = new System.Drawing.Size(249, 100);
            this.pictDerivative.TabIndex = 12;
            this.pictDerivative.TabStop = false;
            // 
            // pictFunction
            // 
            this.pictFunction.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictFunction.Location = new System.Drawing.Point(6, 19);
            this.pictFunction.Name = "pictFunction";
            this.pictFunction.Size = new System.Drawing.Size(249, 100);
            this.pictFunction.TabIndex = 12;
            this.pictFunction.TabStop = false;
            // 
            // ChartPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.grpFunction);
            this.Name = "ChartPanel";
            this.Size = new System.Drawing.Size(261, 343);
            this.Load += new System.EventHandler(this.ChartPanel_Load);
            this.grpFunction.ResumeLayout(false);
            this.grpValue.ResumeLayout(false);
            this.grpValue.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictDerivative)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictFunction)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion Windows Form Designer generated code
    }
}
