/*
 * Runs a hit-and-miss series over a source image with a structuring-element collection the user
 * picks, showing each step in a preview and a chart. Load restores the stop condition, the saved
 * collections and the selection from BlueNoteSettings, and FormClosing writes them back. Run
 * disposes any earlier series, builds a new one, adds it to the chart and steps it on the UI
 * thread until NotFinished is false. It then clones the final image and places it under a new
 * name. _hamseries is shared between Run and FormClosing, and each of them disposes it.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
// BlueNote
using BlueNote.Controls;
using BnFilter;
using BnFilter.Morpho;
using BnFilter.Sequence;

namespace BlueNote.Dialogs
{
	public class MorphoHitAndMissDlg : Form
	{
		private BnImage _src;
		/// <summary>
		/// Base name for the chart function and for the output image.
		/// </summary>
		private string _name;
		/// <summary>
		/// Series from the latest run, kept until the next run or until the dialog closes.
		/// </summary>
		private HitAndMissSeries _hamseries;
		/// <summary>
		/// Created on Load; each run adds its series to it.
		/// </summary>
		private SequenceChart _chart;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button cmdCancel;
		private System.Windows.Forms.Button cmdRun;
		private System.Windows.Forms.Panel panOkCancel;
		private BlueNote.Controls.ImagePreview ctrlImagePreview;
		private BlueNote.Controls.ChartPanel ctrlChartPanel;
		private BlueNote.Controls.StopCondition ctrlStopCondition;
		private BlueNote.Controls.EditableList ctrlHamSeries;

		public MorphoHitAndMissDlg(BnImage src, string name)
		{
			_src = src;
			_name = name;
			InitializeComponent();
		}

		private void MorphoHamSeriesDlg_Load(object sender, System.EventArgs e)
		{
			BlueNoteSettings setting = new BlueNoteSettings();
			ctrlStopCondition.TillNoEffectValue = setting.HitAndMissDlg_TillNoEffect;
			ctrlStopCondition.EpsilonValue = setting.HitAndMissDlg_Epsilon;
			ctrlStopCondition.MaxIterationValue = setting.HitAndMissDlg_MaxIter;
			string[] items = setting.HitAndMissDlg_GetColls();
			ctrlHamSeries.Title = "Hit-and-Miss Sequence:";
			for (int i = 0; i < items.Length; i++) {
				// Entries where Parse returns null are skipped, not added.
				StrelColl item = StrelColl.Parse(items[i]);
				if (item != null) ctrlHamSeries.Items.Add(item);
			}
			ctrlHamSeries.SelectedIndex = setting.HitAndMissDlg_SelectedStrelColl;

			ctrlImagePreview.SetBoth(_src);

			// chart initialization
			_chart = new SequenceChart();
			ctrlChartPanel.Init("hitandmiss", _name, _chart);
			ctrlChartPanel.ShowStep = true;
			ctrlChartPanel.UpdateControl();

			_UpdateButtonState();
		}

		private void MorphoHamSeriesDlg_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			if (_hamseries != null)
				_hamseries.Dispose();
			BlueNoteSettings setting = new BlueNoteSettings();
			setting.HitAndMissDlg_TillNoEffect = ctrlStopCondition.TillNoEffectValue;
			setting.HitAndMissDlg_Epsilon = ctrlStopCondition.EpsilonValue;
			setting.HitAndMissDlg_MaxIter = ctrlStopCondition.MaxIterationValue;
			List<string> items = new List<string>();
			foreach (StrelColl item in ctrlHamSeries.Items) {
				items.Add(item.ToString(true));
			}
			// Writes the collections back with ToString(true), which is the form Parse reads on
			// the next Load.
			setting.HitAndMissDlg_SetColls(items, items.Count);
			setting.HitAndMissDlg_SelectedStrelColl = ctrlHamSeries.SelectedIndex;
			setting.Save();
		}

		#region Updator

		private void _UpdateButtonState()
		{
			// SelectedIndex -1 means nothing is selected, so Run is disabled.
			cmdRun.Enabled = (ctrlHamSeries.SelectedIndex > -1);
		}

		#endregion

		private void ctrlHamSeries_ItemAdd(object sender, EditableListEventArgs args)
		{
			MorphoHitAndMissEditDlg dlg = new MorphoHitAndMissEditDlg();
			// Only an OK result hands the new collection back through args; any other result sets
			// Cancel.
			if (dlg.ShowDialog() == DialogResult.OK) {
				args.Item = dlg.StrelColl;
				args.Index = -1;
			} else {
				args.Cancel = true;
			}
		}

		private void ctrlHamSeries_ItemEdit(object sender, EditableListEventArgs args)
		{
			MorphoHitAndMissEditDlg dlg = new MorphoHitAndMissEditDlg();
			dlg.StrelColl = (StrelColl)args.Item;
			// An OK that leaves the collection unmodified is treated the same as a cancel.
			if (dlg.ShowDialog() == DialogResult.OK && dlg.IsModified) {
				args.Item = dlg.StrelColl;
			} else {
				args.Cancel = true;
			}
		}

		private void ctrlHamSeries_ItemSelectionChanged(object sender, EditableListEventArgs args)
		{
			_UpdateButtonState();
		}

		private void cmdRun_Click(object sender, System.EventArgs e)
		{
			StrelColl coll = (StrelColl)ctrlHamSeries.SelectedItem;
			// Returning here leaves the cursor and the current series untouched.
			if (coll == null) return;

			Cursor.Current = Cursors.WaitCursor;
			try {
				if (_hamseries != null)
					_hamseries.Dispose();
				_hamseries = new HitAndMissSeries(_src, coll, ctrlStopCondition.MaxIteration, ctrlStopCondition.Epsilon);
				// For a name "img" and a collection named "Thin", nametail is "_thin" and the
				// function is named "img_thin".
				string nametail = String.Format("_{0}", Pelrobex.Txt.ReplaceSpace(coll.Name.ToLower(), "_"));
				_hamseries.Function.Name = _name + nametail;
				_chart.AddFunction(_hamseries);

				while (_hamseries.NotFinished) {
					_hamseries.Step();
					ctrlImagePreview.SetCurrent(_hamseries.Current);
					// Limits both curves to the steps computed so far, from Min up to the current
					// Index.
					_hamseries.Function.SetDrawingRange(_hamseries.Min, _hamseries.Index);
					_hamseries.Derivative.SetDrawingRange(_hamseries.Min, _hamseries.Index);
					Refresh();
					ctrlChartPanel.StepCount = _hamseries.SubIndexCount;
					ctrlChartPanel.Step = _hamseries.SubIndex;
					ctrlChartPanel.UpdateControl();

					// Gives up the rest of the time slice after each step; the loop still runs on
					// the UI thread.
					Thread.Sleep(0);
				}
				// A clone is placed because the series that owns Current is disposed on the next
				// run or on close.
				BnImage result = _hamseries.Current.Clone();
				string newname = Pelrobex.NameGenerator.AddPostfixToName(_name, nametail);
				ImageForm.PlaceImage(result, newname);
			} finally {
				// Restores the cursor even when a step throws.
				Cursor.Current = Cursors.Default;
			}
		} 

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.cmdCancel = new System.Windows.Forms.Button();
			this.cmdRun = new System.Windows.Forms.Button();
			this.panOkCancel = new System.Windows.Forms.Panel();
			this.ctrlHamSeries = new BlueNote.Controls.EditableList();
			this.ctrlStopCondition = new BlueNote.Controls.StopCondition();
			this.ctrlChartPanel = new BlueNote.Controls.ChartPanel();
			this.ctrlImagePreview = new BlueNote.Controls.ImagePreview();
			this.panOkCancel.SuspendLayout();
			this.SuspendLayout();
			// 
			// cmdCancel
			// 
			this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cmdCancel.Location = new System.Drawing.Point(0, 0);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.Size = new System.Drawing.Size(75, 23);
			this.cmdCancel.TabIndex = 4;
			this.cmdCancel.Text = "&Close";
			this.cmdCancel.UseVisualStyleBackColor = true;
			// 
			// cmdRun
			// 
			this.cmdRun.Location = new System.Drawing.Point(81, 0);
			this.cmdRun.Name = "cmdRun";
			this.cmdRun.Size = new System.Drawing.Size(75, 23);
			this.cmdRun.TabIndex = 5;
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
			// ctrlHamSeries
			// 
			this.ctrlHamSeries.Location = new System.Drawing.Point(12, 12);
			this.ctrlHamSeries.Name = "ctrlHamSeries";
			this.ctrlHamSeries.SelectedIndex = -1;
			this.ctrlHamSeries.SelectedItem = null;
			this.ctrlHamSeries.Size = new System.Drawing.Size(212, 205);
			this.ctrlHamSeries.TabIndex = 13;
			this.ctrlHamSeries.Title = "";
			this.ctrlHamSeries.ItemAdd += new BlueNote.Controls.EditableListEventHandler(this.ctrlHamSeries_ItemAdd);
			this.ctrlHamSeries.ItemEdit += new BlueNote.Controls.EditableListEventHandler(this.ctrlHamSeries_ItemEdit);
			this.ctrlHamSeries.ItemSelectionChanged += new BlueNote.Controls.EditableListEventHandler(this.ctrlHamSeries_ItemSelectionChanged);
			// 
			// ctrlStopCondition
			// 
			this.ctrlStopCondition.EpsilonValue = 0.001;
			this.ctrlStopCondition.Location = new System.Drawing.Point(12, 223);
			this.ctrlStopCondition.MaxIterationValue = 100;
			this.ctrlStopCondition.Name = "ctrlStopCondition";
			this.ctrlStopCondition.Size = new System.Drawing.Size(212, 94);
			this.ctrlStopCondition.TabIndex = 1;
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
			this.ctrlChartPanel.TabIndex = 3;
			// 
			// ctrlImagePreview
			// 
			this.ctrlImagePreview.Location = new System.Drawing.Point(230, 12);
			this.ctrlImagePreview.Name = "ctrlImagePreview";
			this.ctrlImagePreview.Size = new System.Drawing.Size(261, 416);
			this.ctrlImagePreview.TabIndex = 2;
			// 
			// MorphoHitAndMissDlg
			// 
			this.AcceptButton = this.cmdRun;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.cmdCancel;
			this.ClientSize = new System.Drawing.Size(770, 440);
			this.Controls.Add(this.ctrlHamSeries);
			this.Controls.Add(this.ctrlStopCondition);
			this.Controls.Add(this.ctrlChartPanel);
			this.Controls.Add(this.ctrlImagePreview);
			this.Controls.Add(this.panOkCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MorphoHitAndMissDlg";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Hit-and-Miss...";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MorphoHamSeriesDlg_FormClosing);
			this.Load += new System.EventHandler(this.MorphoHamSeriesDlg_Load);
			this.panOkCancel.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion
	}

}
