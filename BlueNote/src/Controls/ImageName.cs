/*
 * Offers a drop-down of the open image documents and reports the user's choice. Init fills the box
 * from MainFrame.AppFrame's image document list and preselects the active document. It keeps that
 * list in _forms so that a combo index maps straight to a form, and ImageForm reads back through
 * that shared index.
 */
using System;
using System.Windows.Forms;

namespace BlueNote.Controls
{
    public partial class ImageName : UserControl
    {
        public event ImageNameEventHandler SelectionChanged;

        public ImageName()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fits the group box to the control's width, at least 32, and the combo to 12 less for its
        /// margins, at least 20.
        /// </summary>
        private void ImageName_Load(object sender, EventArgs e)
        {
            grpImage.Width = this.Width;
            if (grpImage.Width < 32) { grpImage.Width = 32; }
            cbImage.Width = this.Width - 12;
            if (cbImage.Width < 20) { cbImage.Width = 20; }
        }

        public void Init()
        {
            ImageForm mdiChild = (ImageForm)MainFrame.AppFrame.ActiveMdiChild;
             _forms = MainFrame.AppFrame.GetImageDocList();
            int index = MainFrame.AppFrame.GetActiveIndex(_forms);
            if (_forms.Count > 0)
            {
                for (int i = 0; i < _forms.Count; i++)
                {   
                    cbImage.Items.Add(_forms[i].DocName);
                }
                cbImage.SelectedIndex = index;
            }
        }

        /// <summary>
        /// Needs a selection, because index -1 is out of range for _forms.
        /// </summary>
        internal ImageForm ImageForm
        {
            get { return _forms[cbImage.SelectedIndex]; }
        }

        public String Title
        {
            get { return grpImage.Text; }
            set { grpImage.Text = value; }
        }

        public Int32 SelectedIndex
        {
            get { return cbImage.SelectedIndex; }
            set { cbImage.SelectedIndex = value; }
        }

        /// <summary>
        /// Steps the selection back by one and wraps from the first entry to the last, so 3 items
        /// at index 0 go to 2. With no selection, nothing changes.
        /// </summary>
        public void SelectNext()
        {
            if (SelectedIndex >= 0)
            {
                SelectedIndex -= 1;
                if (SelectedIndex < 0)
                {
                    SelectedIndex = cbImage.Items.Count - 1;
                }
            }
        }

        private void cbImage_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (SelectionChanged != null)
            {
                SelectionChanged(this, new EventArgs());
            }
        }
    }
}
