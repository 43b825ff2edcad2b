/*
 * Decides whether a document window may close, asking about unsaved changes and turning the answer
 * into the form's closing cancel flag. Close is called once per document as its window closes.
 * frame.CloseAllStatus is shared between those calls: a choice made for one document (save all,
 * discard all, cancel) carries over to the documents that close after it. The method returns the
 * same value it writes to e.Cancel.
 */
using System.Windows.Forms;

namespace BlueNote
{
    public static class DocumentHelper
    {
        public static bool Close(MainFrame frame, IDocumentForm doc, FormClosingEventArgs e)
        {

            // When the parent window is closing and more than one document is modified, switch to
            // the CloseAll mode so the prompt can offer answers that cover every remaining
            // document. This only happens while the status is still Standard, so a choice already
            // made is not overwritten.
            if (e.CloseReason == CloseReason.MdiFormClosing && frame.ModifiedMoreThanOne && frame.CloseAllStatus == MainFrame.CloseStatus.Standard)
            {
                frame.CloseAllStatus = MainFrame.CloseStatus.CloseAll;
            }

            bool cancel = false;
            switch (frame.CloseAllStatus)
            {
                // Single-document prompt: Cancel, or a failed save, keeps the window open, while
                // No closes it without saving.
                case MainFrame.CloseStatus.Standard:
                    if (doc.IsModified)
                    {
                        var result = MessageBox.Show(string.Format("Do you want to save the changes to {0}?", doc.DocName),
                                        "BlueNote", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation);
                        if (result == DialogResult.Cancel)
                        {
                            cancel = true;
                        }
                        else if (result == DialogResult.Yes)
                        {
                            if (!doc.Save())
                            {
                                cancel = true;
                            }
                        }
                    }
                    break;
                case MainFrame.CloseStatus.CloseAll:
                    if (doc.IsModified)
                    {
                        // This prompt also offers YesForAll and NoForAll, and those answers change
                        // the shared status for the documents still to close.
                        var result = Pelrobex.Gui.ExtMsgBox.Show(string.Format("Do you want to save the changes to {0}?", doc.DocName),
                                        "BlueNote", MessageBoxIcon.Exclamation);
                        if (result == Pelrobex.Gui.ExtMsgBoxDialogResult.Cancel)
                        {
                            cancel = true;
                        }
                        else if (result == Pelrobex.Gui.ExtMsgBoxDialogResult.Yes)
                        {
                            if (!doc.Save())
                            {
                                cancel = true;
                            }
                        }
                        else if (result == Pelrobex.Gui.ExtMsgBoxDialogResult.YesForAll)
                        {
                            frame.CloseAllStatus = MainFrame.CloseStatus.YesForAll;
                            if (!doc.Save())
                            {
                                cancel = true;
                            }
                        }
                        else if (result == Pelrobex.Gui.ExtMsgBoxDialogResult.NoForAll)
                        {
                            frame.CloseAllStatus = MainFrame.CloseStatus.NoForAll;
                        }
                    }
                    break;
                // After YesForAll, each later modified document is saved with no prompt, and a
                // failed save stops the close.
                case MainFrame.CloseStatus.YesForAll:
                    if (doc.IsModified && !doc.Save())
                    {
                        cancel = true;
                    }
                    break;
                // Once any document has cancelled in a multi-document close, every later document
                // also refuses to close.
                case MainFrame.CloseStatus.Cancel:
                    cancel = true;
                    break;
                case MainFrame.CloseStatus.NoForAll:
                    break;
            }

            if (cancel)
            {
                e.Cancel = true;

                // In the Standard mode a cancel affects only this document. In the other modes it
                // changes the status to Cancel, so the documents still queued stay open too.
                if (frame.CloseAllStatus != MainFrame.CloseStatus.Standard)
                {
                    frame.CloseAllStatus = MainFrame.CloseStatus.Cancel;
                }
            }
            return cancel;
        }
    }
}
