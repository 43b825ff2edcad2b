/*
 * Asks for a sequence string through an editable combo that remembers recent entries; the caller
 * reads Sequence after the dialog closes. Load fills the combo from settings and selects the first
 * entry. Enter without modifiers presses OK. FormClosing stores up to ten entries with the current
 * text first, on OK and Cancel alike.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace BlueNote.Dialogs
{
	public class MorphoSequenceDlg : System.Windows.Forms.Form 
	{
		private System.ComponentModel.IContainer components;
		private Button cmdCancel;
		private Button cmdOK;
		private GroupBox grpSequence;
		private ComboBox cbSequence;
        private Panel panOkCancel;


		#region Constructor
		public MorphoSequenceDlg()
		{
			InitializeComponent();
		}
		#endregion

		#region Implementation
		public string Sequence
		{
			get { return cbSequence.Text; }
		}

		#endregion


        #region Event handler

        private void MorphoSequenceDlg_Load(object sender, EventArgs e)
        {
            // Gives the combo focus so the user can type straight away.
            cbSequence.Select();

            BlueNoteSettings settings = new BlueNoteSettings();
            if (settings.MorphoSeqDlg_Seq != null && settings.MorphoSeqDlg_Seq.Length > 0)
            {
                cbSequence.Items.AddRange(settings.MorphoSeqDlg_Seq);
                cbSequence.SelectedIndex = 0;
            }
        }

        private void cbSequence_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Only a bare Enter presses OK; PerformClick sets the button's DialogResult, which
            // closes the modal dialog.
            if (e.KeyValue == (int)Keys.Enter && !e.Alt && !e.Control && !e.Shift)
            {
                cmdOK.PerformClick();
            }
        }

        private void MorphoSequenceDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            List<string> lst = new List<string>();
            if (cbSequence.Text.Length > 0)
            {
                lst.Add(cbSequence.Text);
            }
            // Skips the selected entry so a picked history item is not stored twice. For example,
            // with items [A, B, C] and B selected, the list becomes [B, A, C].
            for (int i = 0; i < cbSequence.Items.Count; i++)
            {
                // Checked before each add, so the list never grows past ten entries.
                if (lst.Count == 10)
                {
                    break;
                }
                if (i != cbSequence.SelectedIndex)
                {
                    lst.Add(cbSequence.Items[i].ToString());
                }
            }
            BlueNoteSettings settings = new BlueNoteSettings();
            settings.MorphoSeqDlg_SetItems(lst, lst.Count);
            settings.Save(); 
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
            this.cmdCancel = new System.Windows.Forms.Button();
            this.cmdOK = new System.Windows.Forms.Button();
            this.grpSequence = new System.Windows.Forms.GroupBox();
            this.cbSequence = new System.Windows.Forms.ComboBox();
            this.panOkCancel = new System.Windows.Forms.Panel();
            this.grpSequence.SuspendLayout();
            this.panOkCancel.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmdCancel
            // 
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.Location = new System.Drawing.Point(81, 0);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(75, 23);
            this.cmdCancel.TabIndex = 2;
            this.cmdCancel.Text = "&Cancel";
            this.cmdCancel.UseVisualStyleBackColor = true;
            // 
            // cmdOK
            // 
            this.cmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.cmdOK.Location = new System.Drawing.Point(0, 0);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(75, 23);
            this.cmdOK.TabIndex = 1;
            this.cmdOK.Text = "&OK";
            this.cmdOK.UseVisualStyleBackColor = true;
            // 
            // grpSequence
            // 
            this.grpSequence.Controls.Add(this.cbSequence);
            this.grpSequence.Location = new System.Drawing.Point(12, 12);
            this.grpSequence.Name = "grpSequence";
            this.grpSequence.Size = new System.Drawing.Size(268, 50);
            this.grpSequence.TabIndex = 8;
            this.grpSequence.TabStop = false;
            this.grpSequence.Text = "Define Sequence:";
            // 
            // cbSequence
            // 
            this.cbSequence.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cbSequence.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbSequence.FormattingEnabled = true;
            this.cbSequence.Location = new System.Drawing.Point(6, 19);
            this.cbSequence.Name = "cbSequence";
            this.cbSequence.Size = new System.Drawing.Size(256, 21);
            this.cbSequence.TabIndex = 0;
            this.cbSequence.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cbSequence_PreviewKeyDown);
            // 
            // panOkCancel
            // 
            this.panOkCancel.Controls.Add(this.cmdOK);
            this.panOkCancel.Controls.Add(this.cmdCancel);
            this.panOkCancel.Location = new System.Drawing.Point(68, 68);
            this.panOkCancel.Name = "panOkCancel";
            this.panOkCancel.Size = new System.Drawing.Size(156, 23);
            this.panOkCancel.TabIndex = 10;
            // 
            // MorphoSequenceDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new System.Drawing.Size(292, 103);
            this.Controls.Add(this.panOkCancel);
            this.Controls.Add(this.grpSequence);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MorphoSequenceDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Sequence...";
            this.Load += new System.EventHandler(this.MorphoSequenceDlg_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MorphoSequenceDlg_FormClosing);
            this.grpSequence.ResumeLayout(false);
            this.panOkCancel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion       
        
		#endregion 
    }
}
