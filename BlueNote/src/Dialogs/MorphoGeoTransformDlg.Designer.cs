namespace BlueNote.Dialogs
{
    partial class MorphoGeoTransformDlg
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpOperation = new System.Windows.Forms.GroupBox();
            this.cbOperation = new System.Windows.Forms.ComboBox();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.cmdRun = new System.Windows.Forms.Button();
            this.panOkCancel = new System.Windows.Forms.Panel();
            this.ctrlMask = new BlueNote.Controls.ImageName();
            this.ctrlMarker = new BlueNote.Controls.ImageName();
            this.ctrlStopCondition = new BlueNote.Controls.StopCondition();
            this.ctrlChartPanel = new BlueNote.Controls.ChartPanel();
            this.ctrlImagePreview = new BlueNote.Controls.ImagePreview();
            this.grpOperation.SuspendLayout();
            this.panOkCancel.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpOperation
            // 
            this.grpOperation.Controls.Add(this.cbOperation);
            this.grpOperation.Location = new System.Drawing.Point(12, 12);
            this.grpOperation.Name = "grpOperation";
            this.grpOperation.Size = new System.Drawing.Size(212, 46);
            this.grpOperation.TabIndex = 0;
            this.grpOperation.TabStop = false;
            this.grpOperation.Text = "Operation:";
            // 
            // cbOperation
            // 
            this.cbOperation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOperation.FormattingEnabled = true;
            this.cbOperation.Location = new System.Drawing.Point(6, 19);
            this.cbOperation.Name = "cbOperation";
            this.cbOperation.Size = new System.Drawing.Size(200, 21);
            this.cbOperation.TabIndex = 0;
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
            // panOkCancel
            // 
            this.panOkCancel.Controls.Add(this.cmdRun);
            this.panOkCancel.Controls.Add(this.cmdCancel);
            this.panOkCancel.Location = new System.Drawing.Point(550, 405);
            this.panOkCancel.Name = "panOkCancel";
            this.panOkCancel.Size = new System.Drawing.Size(156, 23);
            this.panOkCancel.TabIndex = 12;
            // 
            // ctrlMask
            // 
            this.ctrlMask.Location = new System.Drawing.Point(12, 116);
            this.ctrlMask.Name = "ctrlMask";
            this.ctrlMask.SelectedIndex = -1;
            this.ctrlMask.Size = new System.Drawing.Size(212, 46);
            this.ctrlMask.TabIndex = 2;
            this.ctrlMask.Title = "Image:";
            // 
            // ctrlMarker
            // 
            this.ctrlMarker.Location = new System.Drawing.Point(12, 64);
            this.ctrlMarker.Name = "ctrlMarker";
            this.ctrlMarker.SelectedIndex = -1;
            this.ctrlMarker.Size = new System.Drawing.Size(212, 46);
            this.ctrlMarker.TabIndex = 1;
            this.ctrlMarker.Title = "Image:";
            this.ctrlMarker.SelectionChanged += new BlueNote.Controls.ImageNameEventHandler(this.ctrlMarker_SelectionChanged);
            // 
            // ctrlStopCondition
            // 
            this.ctrlStopCondition.EpsilonValue = 0.001D;
            this.ctrlStopCondition.Location = new System.Drawing.Point(12, 168);
            this.ctrlStopCondition.MaxIterationValue = 100;
            this.ctrlStopCondition.Name = "ctrlStopCondition";
            this.ctrlStopCondition.Size = new System.Drawing.Size(212, 94);
            this.ctrlStopCondition.TabIndex = 3;
            this.ctrlStopCondition.TillNoEffectValue = false;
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
            this.ctrlImagePreview.TabIndex = 4;
            // 
            // MorphoGeoTransformDlg
            // 
            this.AcceptButton = this.cmdRun;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new System.Drawing.Size(770, 440);
            this.Controls.Add(this.ctrlMask);
            this.Controls.Add(this.ctrlMarker);
            this.Controls.Add(this.ctrlStopCondition);
            this.Controls.Add(this.ctrlChartPanel);
            this.Controls.Add(this.ctrlImagePreview);
            this.Controls.Add(this.panOkCancel);
            this.Controls.Add(this.grpOperation);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MorphoGeoTransformDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Geodetic Transformation...";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MorphoGeoTransformDlg_FormClosing);
            this.Load += new System.EventHandler(this.MorphoGeoTransformDlg_Load);
            this.grpOperation.ResumeLayout(false);
            this.panOkCancel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpOperation;
        private System.Windows.Forms.ComboBox cbOperation;
        private System.Windows.Forms.Button cmdCancel;
        private System.Windows.Forms.Button cmdRun;
        private System.Windows.Forms.Panel panOkCancel;
        private BlueNote.Controls.ImageName ctrlMask;
        private BlueNote.Controls.ImageName ctrlMarker;
        private BlueNote.Controls.StopCondition ctrlStopCondition;
        private BlueNote.Controls.ChartPanel ctrlChartPanel;
        private BlueNote.Controls.ImagePreview ctrlImagePreview;
    }
}
