/*
 * A modal picker built entirely in the constructor: a resizable tool window holding a list and two
 * buttons whose DialogResult values close it. Callers fill Items, may preselect an entry with
 * SetSelected, show the dialog, and then read IndexToSelect. Enter, the OK button and a
 * double-click on a selected entry all end it as OK.
 */
using System;
using System.Windows.Forms;

namespace Pelrobex.Gui
{
    /// <summary>
    /// A dialog with a list to pick one entry from. The text names the action and is shown on the
    /// OK button and in the caption; IndexToSelect is the picked entry, -1 for none.
    /// </summary>
    public class ListDialog : Form
    {
        ListBox lstItems;
        Button cmdOK;
        Button cmdCancel;

        public ListBox.ObjectCollection Items
        {
            get { return lstItems.Items; }
        }

        /// <summary>
        /// Reads the list's current selection. The dialog result, not this value, tells whether the
        /// user confirmed.
        /// </summary>
        public int IndexToSelect
        {
            get { return lstItems.SelectedIndex; }
        }

        public ListDialog(string action)
        {
            lstItems = new ListBox();
            cmdOK = new Button();
            cmdCancel = new Button();
            // Layout is suspended while bounds and anchors are set, so the form lays out once. The
            // sizes fit ClientSize 292x259 with 8 pixel margins: the list and the Cancel button
            // both end at x 284, and the buttons end at y 251.
            SuspendLayout();

            lstItems.SetBounds(8, 8, 276, 212);
            // The list grows with the form on every side, while both buttons stay pinned to the
            // bottom right corner.
            lstItems.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lstItems.DoubleClick += new EventHandler(lstItems_DoubleClick);

            cmdOK.SetBounds(128, 228, 75, 23);
            cmdOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            cmdOK.Text = action;
            cmdOK.DialogResult = DialogResult.OK;

            cmdCancel.SetBounds(209, 228, 75, 23);
            cmdCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            cmdCancel.Text = "Cancel";
            cmdCancel.DialogResult = DialogResult.Cancel;

            ClientSize = new System.Drawing.Size(292, 259);
            Controls.AddRange(new Control[] { lstItems, cmdOK, cmdCancel });
            AcceptButton = cmdOK;
            CancelButton = cmdCancel;
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            Text = action;
            ResumeLayout(false);
        }

        /// <summary>
        /// Lets a caller preselect an entry before showing the dialog. The index must lie within
        /// Items, or ListBox throws.
        /// </summary>
        public void SetSelected(int index, bool value)
        {
            lstItems.SetSelected(index, value);
        }

        void lstItems_DoubleClick(object sender, EventArgs e)
        {
            // While nothing is selected, SelectedIndex is -1. The guard then keeps the dialog open
            // instead of returning OK with no entry.
            if (lstItems.SelectedIndex > -1) DialogResult = DialogResult.OK;
        }
    }
}
