/*
 * Edits a StrelColl: a name, a type from Thickening, Thinning or HitAndMiss, and an ordered list
 * of Strel items that are added and edited through MorphoStrelEditDlg. A caller may set StrelColl
 * before showing the dialog. On load that collection is copied into the controls and the field is
 * cleared, and on close it is rebuilt from the controls, or null if the list is empty. _isModified
 * records every change and makes a close without OK ask for confirmation. The collection can also
 * be read from and written to files through the Read and Save buttons.
 */
using System;
using System.IO;
using System.Windows.Forms;

using BnFilter;
using BnFilter.Morpho;

using Pelrobex;

using BlueNote.Properties;
using BlueNote.Controls;

namespace BlueNote.Dialogs
{
    // =================================================================================
    public partial class MorphoHitAndMissEditDlg : Form
    {
        // ---------------------------------------------------------------------------
        public MorphoHitAndMissEditDlg()
        {
            InitializeComponent();
        }
        // ---------------------------------------------------------------------------
        private const string _defname = "Hit-and-Miss";

        /// <summary>
        /// Filter shared by the Read and Save file dialogs; *.ses is listed first, so it is the
        /// default choice.
        /// </summary>
        private string _filter = 
            "Strel Series files (*.ses)|*.ses|Text files (*.txt)|*.txt|All files (*.*)|*.*";
        // ---------------------------------------------------------------------------
        private bool _isModified;
        /// <summary>
        /// Set by any change to the name, type or list and by reading a file; cleared only at the
        /// end of loading.
        /// </summary>
        public bool IsModified
        {
            get { return _isModified; }
        }
        // ---------------------------------------------------------------------------
        private StrelColl _sc;

        /// <summary>
        /// Input before ShowDialog and output after it closes. The load handler consumes and clears
        /// it, and FormClosing replaces it with the edited collection, or with null when the list
        /// is empty.
        /// </summary>
        public StrelColl StrelColl
        {
            get { return _sc; }
            set { _sc = value; }
        }
        // ---------------------------------------------------------------------------
        private void _FillStrelColl(StrelColl sc)
        {
            // Setting Text fires the TextChanged handlers, which set _isModified; the load handler
            // clears the flag afterwards.
            txtName.Text = sc.Name;
            cbType.Text = sc.Type.ToString();
            ctrlStrels.Items.Clear();
            foreach (Strel strel in sc.Strels)
            {
                ctrlStrels.Items.Add(strel);
            }
            // Selects the last strel; an empty collection gives -1, meaning no selection.
            ctrlStrels.SelectedIndex = ctrlStrels.Items.Count - 1;
        }
        // ---------------------------------------------------------------------------
        private StrelColl _GetStrelColl()
        {
            // An empty list yields null, which FormClosing stores as the result; OK and Save are
            // disabled while the list is empty.
            if (ctrlStrels.Items.Count == 0)
                return null;

            // replace critical characters in name with ' ' and trim extra ' '
            string name = Txt.ReplaceAll(txtName.Text, @"\/:*?<>|""#@", ' ');
            // Example: "my/strels?" becomes "my strels " after the replacement and "my strels"
            // after Trim.
            name = name.Trim();
            name = Txt.ReplaceSpace(name, " ");
            // A name made only of replaced characters or spaces falls back to the default name.
            if (name.Length == 0)
                name = _defname;

            // create new StrelColl
            StrelColl newStrelColl = new StrelColl();
            newStrelColl.Name = name;
            // The combo box offers only the three type names added on load, so its text is one of
            // those names.
            newStrelColl.Type = StrelCollType.Parse(cbType.Text);
            foreach (Strel strel in ctrlStrels.Items)
            {
                newStrelColl.Strels.Add(strel);
            }
            return newStrelColl;
        }
        // ---------------------------------------------------------------------------
        private void MorphoHamSeriesEditDlg_Load(object sender, EventArgs e)
        {
            // fill with items:
            cbType.Items.Add(StrelCollType.Thickening.ToString());
            cbType.Items.Add(StrelCollType.Thinning.ToString());
            cbType.Items.Add(StrelCollType.HitAndMiss.ToString());
            // if strelcoll exist, fill, otherwise do a default:
            if (_sc != null)
            {
                // The type items were added just above, so cbType.Text can match one of them in
                // the drop-down list.
                _FillStrelColl(_sc);
                _sc = null;
            }
            else
            {
                txtName.Text = _defname;
                cbType.Text = StrelCollType.Thickening.ToString();
            }
            _UpdateButtonState();
            // Cleared after filling, because setting txtName.Text and cbType.Text above fires the
            // handlers that set the flag.
            _isModified = false;
        }
        // ---------------------------------------------------------------------------
        private void MorphoHamSeriesEditDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            // user clicked x to close dialog, if not ok then confirm cancel
            if (IsModified && DialogResult != DialogResult.OK)
            {
                // Closing by Cancel, Escape or the window's close box with changes asks for
                // confirmation; any answer but Yes keeps the dialog open.
                DialogResult dr = MessageBox.Show("The Hit-and-Miss series was modified.\r\n" 
                    + "Do you want to discard these changes?", 
                    "Discard edition...", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dr != DialogResult.Yes)
                {
                    e.Cancel = true;
                    return;
                }
            }
            // This runs on every completed close, Cancel included, so callers should check
            // DialogResult before using StrelColl.
            _sc = _GetStrelColl();
        }
        // ---------------------------------------------------------------------------
        private void _UpdateButtonState()
        {
            // OK and Save both need at least one strel.
            cmdSave.Enabled = (ctrlStrels.Items.Count > 0);
            cmdOK.Enabled = (ctrlStrels.Items.Count > 0);
        }
        // ---------------------------------------------------------------------------
        private void txtName_TextChanged(object sender, EventArgs e)
        {
            _isModified = true;
        }
        // ---------------------------------------------------------------------------
        private void cbType_TextChanged(object sender, EventArgs e)
        {
            _isModified = true;
        }
        // ---------------------------------------------------------------------------
        private void ctrlStrels_ItemAdd(object sender, EditableListEventArgs args)
        {
            MorphoStrelEditDlg dlg = new MorphoStrelEditDlg(true);
            // edit...
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // if ok, push to the list
                args.Item = dlg.Strel;
                args.Index = -1;
                _isModified = true;
            }
            else
            {
                // Cancel is set when the strel dialog is not confirmed, so the list receives no
                // new item.
                args.Cancel = true;
            }
        }
        // ---------------------------------------------------------------------------
        private void ctrlStrels_ItemEdit(object sender, EditableListEventArgs args)
        {
            MorphoStrelEditDlg dlg = new MorphoStrelEditDlg(true);
            dlg.Strel = (Strel)args.Item;
            // An edit is applied only when OK was pressed and the strel dialog reports a change;
            // otherwise the event is cancelled.
            if (dlg.ShowDialog() == DialogResult.OK && dlg.IsModified)
            {
                args.Item = dlg.Strel;
                _isModified = true;
            }
            else
            {
                args.Cancel = true;
            }
        }
        // ---------------------------------------------------------------------------
        private void ctrlStrels_ItemListModified(object sender, EditableListEventArgs args)
        {
            // Keeps OK and Save in step with the list size after each change the list reports.
            _UpdateButtonState();
            _isModified = true;
        }
        // ---------------------------------------------------------------------------
        private void cmdRead_Click(object sender, EventArgs e)
        {
            // place dialog for read file
            OpenFileDialog dlg = new OpenFileDialog();
            // Proposes the default collection name with the .ses extension.
            dlg.FileName = string.Format("{0}.ses", _defname);
            dlg.Filter = _filter;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                using (StreamReader sr = new StreamReader(dlg.FileName))
                {
                    StrelColl newC = StrelColl.Parse(sr.ReadToEnd());
                    // A null result from Parse is reported as an error, and the current contents
                    // are left as they are.
                    if (newC == null)
                    {
                        MessageBox.Show("Error while reading file",
                            "Error...", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        _FillStrelColl(newC);
                        // Set explicitly, since the loaded list may differ even when the name and
                        // type text do not change.
                        _isModified = true;
                    }
                }
            }

            // The button state is refreshed after every attempt, including a dialog closed without
            // choosing a file and a failed read.
            _UpdateButtonState();
        }
        // ---------------------------------------------------------------------------
        private void cmdSave_Click(object sender, EventArgs e)
        {
            // Save is enabled only while the list has items, so this is not null; the proposed
            // file name uses the cleaned name.
            StrelColl newC = _GetStrelColl();

            // place dialog for saving file
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.FileName = string.Format("{0}.ses", newC.Name);
            dlg.Filter = _filter;
            dlg.OverwritePrompt = true;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                using (StreamWriter sw = new StreamWriter(dlg.FileName))
                {
                    // Writes the text from ToString(false); cmdRead_Click reads files with
                    // StrelColl.Parse.
                    sw.Write(newC.ToString(false));
                }
            }
        }
    }
}
