/*
 * Hosts a list box with up, down, edit, add and remove buttons, and lets the owner take part in
 * each change through events. Each button handler first checks the selection, then raises its
 * Item* event with the selected item and index; a handler that sets Cancel stops the change. After
 * a change, the list is rewritten in place and ItemListModified is raised. A selection change
 * refreshes which buttons are enabled and raises ItemSelectionChanged.
 */
using System;
using System.Windows.Forms;

namespace BlueNote.Controls
{
    public delegate void EditableListEventHandler(object sender, EditableListEventArgs args);

    /// <summary>
    /// Carries the selected item and index to a handler. Cancel starts false, and a handler sets it
    /// to true to stop the pending change. After the handler returns, Add and Edit read Item back,
    /// and Add also reads Index.
    /// </summary>
    public class EditableListEventArgs : EventArgs
    {
        public Object Item;
        public int Index;
        public Boolean Cancel;

        internal EditableListEventArgs(Object item, Int32 index)
        {
            Item = item;
            Index = index;
            Cancel = false;
        }
    }

    public partial class EditableList : UserControl
    {

        public event EditableListEventHandler ItemMoveUp;
        public event EditableListEventHandler ItemMoveDown;
        public event EditableListEventHandler ItemRemove;
        public event EditableListEventHandler ItemAdd;
        public event EditableListEventHandler ItemEdit;
        public event EditableListEventHandler ItemSelectionChanged;
        public event EditableListEventHandler ItemListModified;

        public EditableList()
        {
            InitializeComponent();
        }

        public String Title
        {
            get { return grpItems.Text; }
            set { grpItems.Text = value; }
        }

        public ListBox.ObjectCollection Items
        {
            get { return lstItems.Items; }
        }
        
        public Int32 SelectedIndex
        {
            get { return lstItems.SelectedIndex; }
            set { lstItems.SelectedIndex = value; }
        }
        public Object SelectedItem
        {
            get { return lstItems.SelectedItem; }
            set { lstItems.SelectedItem = value; }
        }


        /// <summary>
        /// With 3 items and index 0, Up is disabled while Down, Edit and Remove are enabled. With
        /// index -1, only Add stays enabled.
        /// </summary>
        private void _UpdateButtonState()
        {
            Boolean selected = (lstItems.SelectedIndex >= 0);
            Boolean notFirstItem = (lstItems.SelectedIndex > 0);
            Boolean notLastItem = (selected
                                   && (lstItems.SelectedIndex < lstItems.Items.Count - 1));

            cmdUp.Enabled = notFirstItem;
            cmdDown.Enabled = notLastItem;
            cmdEdit.Enabled = selected;
            cmdAdd.Enabled = true;
            cmdRemove.Enabled = selected;
        }

        private EditableListEventArgs _GetArgs()
        {
            return new EditableListEventArgs(
                lstItems.SelectedItem,
                lstItems.SelectedIndex);
        }

        /// <summary>
        /// Returns false when nobody subscribed, so the calling operation goes ahead with its
        /// default behaviour.
        /// </summary>
        private Boolean _PerformEvent(EditableListEventHandler handler)
        {
            if (handler == null) { return false; }
            return _PerformEvent(handler, _GetArgs());
        }

        private Boolean _PerformEvent(EditableListEventHandler handler,
                                      EditableListEventArgs args)
        {
            if (handler == null) { return false; }
            handler(this, args);
            // The return value is the Cancel flag as the handlers left it, so true means stop.
            return args.Cancel;
        }

        private void lstItems_SelectedIndexChanged(object sender, EventArgs e)
        {
            _UpdateButtonState();
            _PerformEvent(this.ItemSelectionChanged);
        }

        private void lstItems_DoubleClick(object sender, EventArgs e)
        {
            if (lstItems.SelectedIndex >= 0)
            {
                cmdEdit_Click(sender, e);
            }
        }

        private void EditableList_Load(object sender, EventArgs e)
        {
            _UpdateButtonState();
        }

        private void cmdUp_Click(object sender, EventArgs e)
        {
            // Index 0 has nothing above it, and -1 means no selection.
            if (lstItems.SelectedIndex < 1) { return; }

            if (_PerformEvent(this.ItemMoveUp)) { return; }

            Object selectedObj = lstItems.SelectedItem;
            Int32 selectedIndex = lstItems.SelectedIndex;


            // The move is a remove followed by an insert one slot earlier. The moved item is then
            // reselected, so repeated clicks keep moving it.
            lstItems.Items.RemoveAt(selectedIndex);
            lstItems.Items.Insert(selectedIndex - 1, selectedObj);
            lstItems.SelectedIndex = selectedIndex - 1;
            _PerformEvent(this.ItemListModified);
        }

        private void cmdDown_Click(object sender, EventArgs e)
        {
            if (lstItems.SelectedIndex < 0) { return; }
            // Rejects the last item: with 4 items, index 3 is greater than 2.
            if (lstItems.SelectedIndex > lstItems.Items.Count - 2) { return; }

            if (_PerformEvent(this.ItemMoveDown)) { return; }

            Object selectedObj = lstItems.SelectedItem;
            Int32 selectedIndex = lstItems.SelectedIndex;

            lstItems.Items.RemoveAt(selectedIndex);
            lstItems.Items.Insert(selectedIndex + 1, selectedObj);
            lstItems.SelectedIndex = selectedIndex + 1;
            _PerformEvent(this.ItemListModified);
        }

        private void cmdEdit_Click(object sender, EventArgs e)
        {
            if (lstItems.SelectedIndex < 0) { return; }

            EditableListEventArgs args = _GetArgs();
            
            if (_PerformEvent(this.ItemEdit, args)) { return; }

            // A null Item leaves the list as is. With no ItemEdit handler, Item is still the
            // selected object, so it is put back at the same index.
            if (args.Cancel || (args.Item == null)) { return; }

            Int32 selectedIndex = lstItems.SelectedIndex;

            // The edited object replaces the old one at the same index by removing and then
            // inserting.
            lstItems.Items.RemoveAt(selectedIndex);
            lstItems.Items.Insert(selectedIndex, args.Item);
            lstItems.SelectedIndex = selectedIndex;

            _UpdateButtonState();
            _PerformEvent(this.ItemListModified);
        }

        private void cmdAdd_Click(object sender, EventArgs e)
        {
            // Without an ItemAdd handler, the args hold the current selection. Add then inserts
            // that same object again just before it, or does nothing when nothing is selected.
            EditableListEventArgs args = _GetArgs();

            if (_PerformEvent(this.ItemAdd, args)) { return; }

            if (args.Cancel || (args.Item == null)) { return; }

            // Clamps the insert position: -1 (nothing selected) or any index past the end appends,
            // so with 3 items an Index of 7 becomes 3.
            if (args.Index < 0)
            {
                args.Index = lstItems.Items.Count;
            }
            if (args.Index > lstItems.Items.Count)
            {
                args.Index = lstItems.Items.Count;
            }

            lstItems.Items.Insert(args.Index, args.Item);
            lstItems.SelectedIndex = args.Index;

            _UpdateButtonState();
            _PerformEvent(this.ItemListModified);
        }
        
        private void cmdRemove_Click(object sender, EventArgs e)
        {
            if (lstItems.SelectedIndex < 0) { return; }

            DialogResult result =  MessageBox.Show(
                        String.Format("Do you want to remove: {0}?", 
                                      lstItems.SelectedItem),
                        "Remove item...",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            // ItemRemove is raised only after the user confirms with Yes.
            if (result == DialogResult.Yes)
            {
                if (_PerformEvent(this.ItemRemove)) { return; }

                Int32 selectedIndex = lstItems.SelectedIndex;

                lstItems.Items.RemoveAt(selectedIndex);
                // Keeps a selection near the removed item: removing index 2 of 3 leaves 2 items,
                // so the selection moves to 1. Removing the only item gives -1, which clears the
                // selection.
                if (selectedIndex == lstItems.Items.Count) { selectedIndex--; }
                lstItems.SelectedIndex = selectedIndex;

                _UpdateButtonState();
                _PerformEvent(this.ItemListModified);
            }
        }
    }
}
