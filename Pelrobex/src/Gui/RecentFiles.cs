/*
 * Keeps a most-recently-used list of file paths in a Cache<string> and rebuilds menu items from it
 * each time the parent menu's drop-down opens. In pop-up mode the items become sub-items of the
 * original menu item. Otherwise the original item is hidden, the items are inserted at its
 * position in the parent menu, and the neighbouring separator is shown only when paths exist.
 * Clicking an item raises Click with a RecentFilesEventArgs, and the Status the handler leaves
 * decides whether the path is promoted, removed or kept.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Pelrobex.Gen;
using System.IO;

namespace Pelrobex.Gui
{
    #region Delegates and Arguments
    /// <summary>
    /// Carries the clicked path to Click handlers; Status starts as Promote, so a handler that does
    /// not touch it moves the path to the front of the list.
    /// </summary>
    public class RecentFilesEventArgs : EventArgs
    {
        string      _path;
        ItemStatus  _status;
        internal  RecentFilesEventArgs(string path)
        {
            _path = path;
            _status = ItemStatus.Promote;
        }
        public string Path
        {
            get { return _path; }
        }
        public ItemStatus Status
        {
            get { return _status; }
            set { _status = value; }
        }
        public enum ItemStatus { Keep, Promote, Remove }
    }
    public delegate void RecentFilesEventHandler(object sender, RecentFilesEventArgs e);
	#endregion
    public class RecentFiles
    {
		bool					_popUp;
        ToolStripMenuItem		_miParent;
        ToolStripMenuItem		_miOriginal; // A menu item to show the list
        ToolStripSeparator		_miSeparator; // The trailing separator to encapsulate the menu list
        int						_indexOriginal; // For insert
        //--
        Cache<string>			_paths;
        ToolStripMenuItem[]		_miItems; // The items displayed in the list
        //--
        public RecentFiles(ToolStripMenuItem miOriginal, int max, bool popUp)
        {
			_popUp = popUp;
            // The Parent menu item, visible or not visible for pop-up menu
            _miParent = miOriginal.OwnerItem as ToolStripMenuItem;
            if (_miParent == null) throw new NullReferenceException("Recent Files cannot be created for menu item that has not parent");
            // Now we look for the original index and separator if any
            // The original menu item - the last but not alone one before the separator
            _miOriginal = miOriginal;
            if (_miOriginal == null) throw new NullReferenceException("miOriginal argument cannot be null");
            _indexOriginal = _miParent.DropDownItems.IndexOf(_miOriginal);
            if (_indexOriginal < 0) throw new NullReferenceException();
            // Trying to find separator for the window list usage
            int i = _miParent.DropDownItems.IndexOf(_miOriginal);
            // Picks the separator whose visibility follows the list: if the original item sits
            // between two separators, the trailing one is used; if it is the last item, the
            // separator just before it is used. Example: items [Open, Sep, Recent, Sep, Exit] give
            // i = 2, both neighbours are separators, and the one at index 3 is kept.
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
            // Specific initialization
            _paths = new Cache<string>(max);
            // Event to handle setting from the parent menu
            _miParent.DropDownOpening += new EventHandler(MenuItemParentDropDown);
        }
        public IEnumerable<string> Paths
        {
            get { return _paths; }
            // Replaces the contents in the given order, stopping once the capacity is reached; a
            // null sequence just empties the list.
            set { _paths.Init(value); }
        }
        public int Count
        {
            get { return _paths.Count; }
        }
        public void AddPath(string path)
        {
            // A path already present is moved to the front instead of being duplicated; a new path
            // evicts the oldest one when the capacity is full.
            _paths.Add(path);
        }
        public void RemovePath(string path)
        {
            _paths.Remove(path);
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
            // Resetting to null means an empty path list leaves no stale items to remove on the
            // next opening.
            _miItems = null;
        }
        void _GenerateMenuItems(ToolStripMenuItem miParent, int index)
        {
            // Empty recent paths...
            if (_paths.Count == 0) return;
            _miItems = new ToolStripMenuItem[_paths.Count];
            int i=0;
            string curdir = Directory.GetCurrentDirectory();
            string md;
            foreach(string path in _paths)
            {
                md=path;
                // A path inside the current working directory is shown by file name only; for
                // example, with the current directory C:\work, C:\work\a.txt is shown as a.txt.
                if (Path.GetDirectoryName(path) == curdir) md = Path.GetFileName(path);
                _miItems[i] = new ToolStripMenuItem(md);
                _miItems[i].Click += new EventHandler(_miItem_Click);
                // Inserting at an increasing index keeps the cache order, newest first, from top
                // to bottom.
                miParent.DropDownItems.Insert(index, _miItems[i]);
                index++;
                i++;
            }
        }
        #region Eventing...
        void MenuItemParentDropDown(object sender, EventArgs e)
        {
            if (_popUp)
            {
                _miOriginal.Visible = true;
                // Original menu item
                _miOriginal.Enabled = _paths.Count > 0;
                // Old items are removed and disposed before new ones are built, so each opening
                // shows the cache as it is now.
                _RemoveMenuItems(_miOriginal);
                _GenerateMenuItems(_miOriginal, 0);
            }
            else
            {
                _miOriginal.Visible = false;
                if (_miSeparator != null)
                    _miSeparator.Visible = _paths.Count > 0;
                _RemoveMenuItems(_miParent);
                _GenerateMenuItems(_miParent, _indexOriginal);
            }
        }
        void _miItem_Click(object sender, EventArgs e)
        {
            // Maps the clicked item to a path by its position, which matches the order in which
            // _GenerateMenuItems enumerated the cache.
            for (int i = 0; i < _miItems.Length; i++)
                if (_miItems[i].Equals(sender))
                {
                    string p = _paths.GetItemByIndex(i);
                    RecentFilesEventArgs args = new RecentFilesEventArgs(p);
                    OnClick(args);
                    // Keep leaves the cache order unchanged.
                    if (args.Status == RecentFilesEventArgs.ItemStatus.Promote)
                        _paths.Add(p);
                    else if (args.Status == RecentFilesEventArgs.ItemStatus.Remove)
                        _paths.Remove(p);
                }
        }
        public event RecentFilesEventHandler Click;
        protected virtual void OnClick(RecentFilesEventArgs e)
        {
            RecentFilesEventHandler handler = Click;
            if (handler != null) handler(this, e);
        }
        #endregion
    }
}
