/*
 * Keeps the image of one document window as an undo/redo history of states, and each state pairs
 * an image with a cached histogram. SetImage replaces the whole history with one new state.
 * AddImage pushes a new state, and Undo and Redo move the current position. Every image property
 * reads the current state and returns a neutral value (null, 0, false, Unknown) when the history
 * is empty. The saved path and display name belong to the document as a whole, not to one state.
 */
using System;
using System.IO;
using System.Windows.Forms;
using BnFilter;
using Mitenix;
using Pelrobex;
using Pelrobex.Gen;

namespace BlueNote
{
    class ImageWrapper : IImage, IDisposable
    {
        private BckFwdHolder<Item> _images = new BckFwdHolder<Item>();
        static private NameGenerator _gen = new NameGenerator(
            "Image{0}.{1}"
            );
        
        /// <summary>
        /// One history state. The histogram lives here, so it follows Undo and Redo along with its
        /// image. Disposing a state disposes its image.
        /// </summary>
        private class Item: IDisposable
        {
            internal BnImage Image;
            internal Histogram Hist;

            internal Item(BnImage image)
            {
                Image = image;
                Hist = null;
            }

            // IDisposable Members
            public virtual void Dispose()
            {
                Image.Dispose();
            }
            // End IDisposable
        }

        internal ImageWrapper(Form form)
        {
            _viewForm = form;
        }

        /// <summary>
        /// The display name is chosen in this order: the explicit name, then the file name from
        /// path, then a generated name using the format's extension. The path is stored even when
        /// it is null.
        /// </summary>
        internal void SetImage(BnImage image, string path, string name)
        {
            _pathSaved = path;
            if (name != null)
            {
                _imageName = name;
            }
            else if (path != null)
            {
                _imageName = System.IO.Path.GetFileName(path);
            }
            else
            {
                _imageName = _gen.GetName(image.Format.Extension);
            }
            // The flag passed to Add is true only for images that have no file path.
            var remember = path == null;
            _images.RemoveAll();
            _images.Add(new Item(image), remember);
        }

        internal void Clear()
        {
            _images.RemoveAll();
        }

        internal void AddImage(BnImage image)
        {
            _images.Add(new Item(image), true);
        }

        /// <summary>
        /// Adopts the new path and file name, and clears the modified flag without changing the
        /// history.
        /// </summary>
        internal void SavedAs(string path)
        {
            _pathSaved = path;
            _imageName = System.IO.Path.GetFileName(path);
            _images.IsModified = false;
        }

        internal void Undo()
        {
            _images.Back();
        }

        internal void Redo()
        {
            _images.Forward();
        }

        internal Form ViewForm
        {
            get { return _viewForm; }
        }

        internal bool IsModified
        {
            get { return _images.IsModified; }
        }

        internal BnImage Image
        {
            get { return _images.Current == null ? null : _images.Current.Image;  }
        }

        internal int Bpp
        {
            get { return _images.Current == null ? 0 : _images.Current.Image.Bpp; }
        }

        internal bool IsGray
        {
            get { return _images.Current == null ? false : _images.Current.Image.IsGray;}
        }

        internal BnFormat Format
        {
            get { return _images.Current == null ? BnFormat.Unknown : _images.Current.Image.Format; }
        }

        internal string PathSaved
        {
            get { return _pathSaved; }
        }

        internal string ImageName
        {
            get { return _imageName; }
        }

        #region IImage Members

        public string Title
        {
            // A trailing "*" marks unsaved changes, as in "photo.png*".
            get { return ImageName + (IsModified ? "*" : ""); }
        }

        public string Path
        {
            // An image that was never saved falls back to its display name.
            get { return PathSaved ?? ImageName; }
        }

        public Histogram Hist 
        { 
            get { return _images.Current == null ? null : _images.Current.Hist; }
            // Setting a histogram while the history is empty is silently ignored.
            set { if (_images.Current != null) _images.Current.Hist = value;  }
        }

        public BnFormat Type
        {
            get { return _images.Current == null ? BnFormat.Unknown : _images.Current.Image.Format;}
        }

        #endregion

        #region IDisposable Members

        public virtual void Dispose()
        {
            _images.Dispose();
        }

        #endregion

        public bool CanUndo
        {
            get { return _images.CanGoBack; }
        }

        public bool CanRedo
        {
            get { return _images.CanGoForward; }
        }

        public bool CanReload
        {
            // Reloading needs a file on disk and changes that differ from it.
            get { return IsModified && _pathSaved != null; }
        }

        public bool IsEmpty
        {
            get { return _images.Current == null;  }
        }
        public string Description
        {
            get 
            { 
                // For example, "photo.png, 640x480".
                return IsEmpty ? "<empty>" : string.Format("{0}, {1}x{2}", ImageName, Image.Width, Image.Height); 
            }
        }

        private Form _viewForm;
        private string _pathSaved;
        private string _imageName;
    }
}
