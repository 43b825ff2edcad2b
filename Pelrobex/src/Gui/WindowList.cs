using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Pelrobex;

namespace Pelrobex.Gui
{
    /// <summary>
    /// Keeps a menu of the MDI children of a form, rebuilt each time the parent menu opens. At most
    /// max entries are shown; when there are more, the oldest children are reached through a "More
    /// Windows..." item.
    /// </summary>
    public class WindowList
    {
        bool _popUp;
        ToolStripMenuItem _miParent;
        ToolStripMenuItem _miOriginal; // A menu item to show the list
        ToolStripSeparator _miSeparator; // The trailing separator to encapsulate the menu list
        int _indexOriginal; // For insert
        /// Specifics
        int _max; // Maximum MDI children to show in the list
        Form _mainFrame;  // The container Form, not necessarily the main one
        ToolStripMenuItem[] _miItems; // The items displayed in the list
        int _offset; // The list starts from this MDI index
        /// <summary>
        /// Ctor
        /// </summary>
        /// <param name="miOriginal">The parent menu item for menus</param>
        /// <param name="form">The form that contain MDI children</param>
        /// <param name="max">The maximum MDI children shown</param>
		/// <param name="popUp">When true the list appear as pop-up menu</param>
        public WindowList(ToolStripMenuItem miOriginal, Form form, int max, bool popUp)
        {
			_popUp = popUp;
            // The Parent menu item, visible or not visible for pop-up menu
            _miParent = miOriginal.OwnerItem as ToolStripMenuItem;
            if (_miParent == null) throw new NullReferenceException("Recent Files cannot be created for menu item that has not parent");
            // Now we look for the original index and separator if any
            // The original menu item - the last but not alone one before the separator
            _miOriginal = miOriginal;
            if (_miOriginal == null) throw new NullReferenceException("miOriginal argument cannot be null");
            // The given item has to sit directly in the parent's drop-down; if it does not, it
            // cannot be found and the ctor throws.
            _indexOriginal = _miParent.DropDownItems.IndexOf(_miOriginal);
            if (_indexOriginal < 0) throw new NullReferenceException();
            // Trying to find separator for the window list usage
            int i = _miParent.DropDownItems.IndexOf(_miOriginal);
            // A separator is kept only when the item is bracketed by separators (the one after it
            // is kept), or when it is last and a separator comes before it. That separator is
            // hidden when the list is empty.
            if ((i - 1) >= 0)
            {
                if ((i + 1) < _miParent.DropDownItems.Count)
                {
                    ToolStripSeparator m1 = _miParent.DropDownItems[i - 1] as ToolStripSeparator;
                    ToolStripSeparator m2 = _miParent.DropDownItems[i + 1] as ToolStripSeparator;
                    if (m1 != null && m2 != null) _miSeparator = m2;
                }
                else
                {
                    ToolStripSeparator m1 = _miParent.DropDownItems[i - 1] as ToolStripSeparator;
                    if (m1 != null) _miSeparator = m1;
                }
            }
            // The parent form, may be any form, but not parameterless
            if (form == null) throw new NullReferenceException("form argument cannot be null");
            _mainFrame = form;
            // Maximum MDI children to show in the menu
            _max = max;
            // Event to handle setting from the parent menu
            _miParent.DropDownOpening += new EventHandler(MenuItemParent_DropDown);
        }
        void _RemoveMenuItems(ToolStripMenuItem miPopUp)
        {
            if (_miItems != null)
            {
                for (int i = 0; i < _miItems.Length; i++)
                {
                    miPopUp.DropDownItems.Remove(_miItems[i]);
                    _miItems[i].Dispose();
                }
            }
            _miItems = null;
        }
        void _GenerateMenuItems(ToolStripMenuItem miParent, int index)
        {
            if (_mainFrame.MdiChildren.Length == 0) return;
            // Apply offset
            _offset = Math.Max(_mainFrame.MdiChildren.Length - _max, 0);
            int count = Math.Min(_mainFrame.MdiChildren.Length, _max);
            _miItems = new ToolStripMenuItem[count];
            // Entries that are actually related to MDI children begins from index determined by next var
            int i=0;
            // Interaction with more windows menu item
            if (_offset > 0) i = 1;
            // if i = 1, because of offset, put 'more windows' else put on index where was found the list item
            if (i > 0)
            {
                _miItems[0] = new ToolStripMenuItem("More &Windows...");
                _miItems[0].Click += new EventHandler(MoreWindows_Click);
                miParent.DropDownItems.Insert(index, _miItems[0]);
            }
            // MDI children interactions
            for (int j = i; j < _miItems.Length; j++)
            {
                int m = _offset + j;
                _miItems[j] = new ToolStripMenuItem(_mainFrame.MdiChildren[m].Text);
                _miItems[j].Click += new EventHandler(MenuItem_Click);
                _miItems[j].Checked = _mainFrame.MdiChildren[m].Equals(_mainFrame.ActiveMdiChild);
                // Every item is inserted at the same index, so later children go above earlier
                // ones and the menu lists the newest child first.
                miParent.DropDownItems.Insert(index, _miItems[j]);
            }
        }
        #region Eventing...
        void MenuItemParent_DropDown(object sender, EventArgs e)
        {
			// In pop-up mode the items go into the submenu of the given item, which is disabled
			// when there are no children. Otherwise the given item is hidden and the entries are
			// inserted in its place in the parent menu.
			if (_popUp)
			{
	    		_miOriginal.Visible = true;
				// Original menu item
				_miOriginal.Enabled = _mainFrame.MdiChildren.Length > 0;
				// The previous entries are removed and disposed before new ones are built, so
				// repeated openings do not pile up items.
				_RemoveMenuItems(_miOriginal);
				_GenerateMenuItems(_miOriginal, 0);
	    	}
	    	else
	    	{
            	_miOriginal.Visible = false; 
				if (_miSeparator != null)
                	_miSeparator.Visible = _mainFrame.MdiChildren.Length > 0;
				_RemoveMenuItems(_miParent);
				_GenerateMenuItems(_miParent, _indexOriginal);
			}
        }
        void MoreWindows_Click(object sender, EventArgs e)
        {
            // We should get all the children, select one
            using (ListDialog dial = new ListDialog("Activate"))
            {
                for (int i = 0; i < _mainFrame.MdiChildren.Length; i++)
                {
                    dial.Items.Add(_mainFrame.MdiChildren[i].Text);
                    dial.SetSelected(i, _mainFrame.MdiChildren[i].Equals(_mainFrame.ActiveMdiChild));
                }
                if (dial.ShowDialog(_mainFrame) == DialogResult.OK)
                {
                    if (dial.IndexToSelect > -1) _mainFrame.MdiChildren[dial.IndexToSelect].Activate();
                }
            }
        }
        void MenuItem_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < _miItems.Length; i++)
            {
                // Item i maps to child _offset + i; this holds for the "More Windows..." slot too,
                // because it has its own click handler.
                if (_miItems[i].Equals(sender))
                    _mainFrame.MdiChildren[_offset + i].Activate();
            }
        }
        #endregion
    }
}
