/*
 * Shows one image document as an MDI child window and applies image operations to it. The
 * ImageWrapper keeps the current image, its undo history, paths and cached histogram, while
 * ImageDisplay draws the zoomed preview and maps mouse positions to pixels. Each zoom, undo or
 * filter changes state and then calls _RefreshAfterOperation to update the title, the display zoom
 * and the repaint. Filter methods build a new image and hand it to _PlaceImage, which either opens
 * it in a new form or pushes it onto this form's history. The main frame is reached both through
 * MdiParent and the static MainFrame.AppFrame for status, window state and menu handlers.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using BnFilter;
using Pelrobex;
using Pelrobex.Gen;

namespace BlueNote
{
	class ImageForm : Form, IDocumentForm
    {
        /// <summary>
        /// Open-dialog filter exposed through FilterOpen; it is separate from _filterSave, which is
        /// built from _filterItems.
        /// </summary>
        static string _filterOpen = "Image files (*.jpg, *.bmp, *.gif, *.png, *.tif)"
            + "|*.jpg;*.jpeg;*.bmp;*.gif;*.png;*.tif;*.tiff";

        /// <summary>
        /// Shared by every ImageForm and filled once by _init; its order is the order of entries in
        /// _filterSave, so _GetIndexOfExtension can turn a position here into a save-dialog
        /// FilterIndex.
        /// </summary>
        static BnFormat[] _filterItems = null;

        static string _filterSave = null;
        
        /// <summary>
        /// Zoom steps in percent, ascending; _scaleIndex always points into this array, and every
        /// zoom change moves or clamps that index rather than storing a free percentage.
        /// </summary>
        static int[] _scaleRange = new int[]
		{10, 12, 15, 20, 25, 30, 40, 50, 65, 80, 100, 125,
         150, 200, 250, 300, 400, 500, 650, 800, 1000 };

        /// <summary>
        /// Position of 100 in _scaleRange; it must be kept in step if steps are added or removed
        /// before it.
        /// </summary>
        const int _scale100Index = 10;
        int _scaleIndex = _scale100Index;

		/// <summary>
		/// Rectangle.Empty means no selection, which is what HasSelection tests.
		/// </summary>
		Rectangle _selection = Rectangle.Empty;

        ImageWrapper _image;
        // Preview.
        ImageDisplay _display;

        /// <summary>
        /// Set through Discard; when true, FormClosing skips the modification check in
        /// DocumentHelper.Close.
        /// </summary>
        private bool _discard;

		#region Properties / IDocumentForm Members

		public static string FilterOpen 
		{
			get { return _filterOpen; }
		}

        public static int[] ScaleRange
        {
            get { return _scaleRange; }
        }

        public ImageWrapper ImageWrapper { get { return _image; } }

		public BnImage Image { get { return _image.Image; } }

		public Histogram ImageHistogram { get { return _image.Hist; } }

		public bool IsGray { get { return _image.IsGray; } }

		public int Bpp { get { return _image.Bpp; } }

		public BnFormat Format { get { return _image.Format; } }

		/// <summary>
		/// Reads the percentage at the current index, e.g. index 10 gives 100 and index 0 gives 10.
		/// </summary>
		public int Zoom { get { return _scaleRange[_scaleIndex]; } }

		public Rectangle Selection { get { return _selection; } }

		public string DocName { get { return _image.ImageName; } }

		public string DocTitle { get { return _image.Title; } }

		public string DocPath { get { return _image.Path; } }

		/// <summary>
		/// If true, the form closes without asking about modifications.
		/// </summary>
		public bool Discard { set { this._discard = value; } }

		#endregion

		#region Properties

		public bool IsModified { get { return _image.IsModified; } }

		public bool CanUndo { get { return _image.CanUndo; } }

		public bool CanRedo { get { return _image.CanRedo; } }

		public bool CanReload { get { return _image.CanReload; } }

		public bool HasSelection { get { return _selection != Rectangle.Empty; } }

        /// <summary>
        /// Same bound that ZoomIn checks, so a menu enabled by this always has a step to move to.
        /// </summary>
        public bool CanZoomIn { get { return this._scaleIndex < ImageForm._scaleRange.Length - 1; } }

        public bool CanZoomOut { get { return this._scaleIndex > 0; } }

		#endregion

		#region .ctor

		/// <summary>
		/// The order matters: _init fills the static save filter, the wrapper must exist before the
		/// display that reads it, and _RefreshAfterOperation needs the image set to build the
		/// title.
		/// </summary>
		private ImageForm(BnImage image, string path, string name)
		{
			this.InitializeComponent();

			this._init();

			this._image = new ImageWrapper(this);
			this._display = new ImageDisplay(this, this._image);

			this._SetImage(image, path, name);
			this._RefreshAfterOperation();
		}

		#endregion

		#region Initializing

		/// <summary>
		/// A new child opens maximized when the last closed child was maximized, using the state
		/// stored by ImageForm_FormClosed.
		/// </summary>
		private void ImageForm_Load(object sender, EventArgs e)
		{
			if (MainFrame.AppFrame.LastChildState == FormWindowState.Maximized)
				this.WindowState = FormWindowState.Maximized;
		}

		private void ImageForm_Activated(object sender, EventArgs e)
		{
			MainFrame frm = (MainFrame)this.MdiParent;
			// The name is cleared again by ImageForm_Deactivate, so the frame shows only the
			// active document's name.
			frm.SetDocumentName(this.DocName);
			// Mono raises no MdiChildActivate when a child is activated by its title bar.
			frm.UpdateWindowAfterOperation();
		}

		private void ImageForm_Deactivate(object sender, EventArgs e)
		{
			MainFrame frm = (MainFrame)this.MdiParent;
			frm.SetDocumentName(null);
		}

		private void ImageForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Without Discard the close goes through DocumentHelper.Close with the event args, so
			// the decision whether to close is made there.
			if (!this._discard)
			{
				DocumentHelper.Close((MainFrame)this.MdiParent, this, e);
			}
		}

		private void ImageForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Remember the last window state.
			MainFrame.AppFrame.LastChildState = this.WindowState;
			// The wrapper is disposed only after the form is closed, so nothing that runs while
			// closing loses its image.
			this._image.Dispose();
		}

        #region Events handling

        private void ImageForm_Paint(object sender, PaintEventArgs e)
        {
            // The display paints through a raw device context; GetHdc and ReleaseHdc must stay
            // paired, and the Graphics object must not be drawn on in between.
            IntPtr hdc = e.Graphics.GetHdc();

            // Show the preview.
            this._display.Paint(hdc, e.ClipRectangle);

            e.Graphics.ReleaseHdc(hdc);
        }

		private void ImageForm_Resize(object sender, EventArgs e)
		{
            // Invalidates the whole client area so the display repaints with the new size.
            this.Invalidate();
		}

        /// <summary>
        /// Picks the largest step in _scaleRange that is not above the fitting percentage, capped
        /// at 100 so small images are never enlarged. For example, a 764x552 area and a 2000x1000
        /// image give rw 0.382 and rh 0.552, so zoom is 38; the loop stops at 40 and takes index 5,
        /// which is 30%. A fit below 10% ends at index 0, and any fit of 100 or more stops at 125
        /// and takes 100.
        /// </summary>
        private void _SetZoom(int width, int height)
        {
            #region Align the image inside the specified area

            // width=10 & height=90 & image=5x5 => 100%
            // width=10 & height=7 & image=100x60 => 10%
            double rw = (double)width / (double)this.Image.Width;
            double rh = (double)height / (double)this.Image.Height;
            double r = Math.Min(rw, rh);

            int zoom = Math.Min((int)(100d * r), 100);

            int index = 0;
            for (int i = 1; i < _scaleRange.Length; i++)
            {
                if (_scaleRange[i] > zoom)
                {
                    index = i - 1;
                    break;
                }
            }

            this._scaleIndex = index;

            #endregion

            // The main frame is told to update its image info after the index changes and before
            // the display is rezoomed.
            MainFrame.AppFrame.UpdateImageInfo();

            this._display.Zoom(this.Zoom);
        }

        /// <summary>
        /// Fits the image form to the parent window client area.
        /// </summary>
        public void FitToParent()
        {
            if (this.WindowState == FormWindowState.Normal)
            {
                // With scroll bars hidden, the difference between Size and ClientRectangle below
                // holds only the window frame, so bw and bh are border sizes alone.
                this.AutoScroll = false;

                // The space left for the window runs from its current location to the parent's
                // client edge, so the form is never sized past the parent's right or bottom.
                int w = this.Parent.ClientRectangle.Width - this.Location.X;
                int h = this.Parent.ClientRectangle.Height - this.Location.Y;
                int bw = this.Size.Width - this.ClientRectangle.Width;
                int bh = this.Size.Height - this.ClientRectangle.Height;

                this._SetZoom(w - bw, h - bh);

                // Continuing the example in _SetZoom, 30% of 2000x1000 gives 600x300, plus the
                // borders of 16 and 38 gives 616x338, each then limited to w and h.
                int wi = (int)(0.01 * this.Image.Width * this.Zoom);
                int hi = (int)(0.01 * this.Image.Height * this.Zoom);

                wi = Math.Min(wi + bw, w);
                hi = Math.Min(hi + bh, h);

                this.Size = new Size(wi, hi);

                this.AutoScroll = true;
            }
            else if (this.WindowState == FormWindowState.Maximized)
            {
                // A maximized child cannot be resized, so only the zoom is fitted to its own
                // client area.
                this._SetZoom(this.ClientRectangle.Width, this.ClientRectangle.Height);
            }
        }

        private void ImageForm_Shown(object sender, EventArgs e)
        {
            // Fitting waits for Shown, when the form has its parent and final location.
            this.FitToParent();
        }

        private void ImageForm_MouseMove(object sender, MouseEventArgs e)
        {
            // The status bar shows pixel coordinates and colour only while the cursor is over the
            // image, and is cleared elsewhere, including between the image edge and the window
            // edge.
            if (this._display.IsOverImage(e.Location))
            {
                Point pt = this._display.GetImagePoint(e.Location);
                Color color = this._display.GetImageColor(e.Location);

                MainFrame.AppFrame.SetMouseOver(pt.X, pt.Y, color);
            }
            else
            {
                MainFrame.AppFrame.SetMouseLeave();
            }
        }

        private void ImageForm_MouseLeave(object sender, EventArgs e)
        {
            MainFrame.AppFrame.SetMouseLeave();
        }

        private void ImageForm_MouseDown(object sender, MouseEventArgs e)
        {

        }

        private void ImageForm_MouseUp(object sender, MouseEventArgs e)
        {

        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            // Ctrl+wheel zooms through the main frame's menu handlers, one step per event whatever
            // the size of Delta; without Ctrl the wheel scrolls as usual.
            if (Pelrobex.WinAPI.Common.IsKeyPressed(Keys.ControlKey))
            {
                if (e.Delta > 0)
                    MainFrame.AppFrame.miViewZoomIn_Click(this, e);
                else
                    MainFrame.AppFrame.miViewZoomOut_Click(this, e);
            }
            else
            {
                base.OnMouseWheel(e);
            }
        }

        protected override bool ProcessDialogKey(Keys keys)
        {
            switch (keys)
            {
                // Arrow keys are consumed here by returning true, so they scroll the image instead
                // of moving focus between controls.
                case Keys.Left:
                case Keys.Up:
                case Keys.Right:
                case Keys.Down:
                    this._Scroll(keys);
                    return true;

                default:
                    return base.ProcessDialogKey(keys);
            }
        }

        private void _Scroll(Keys keys)
        {
            // One line is the scroll bar's SmallChange. AutoScrollPosition reads negative and is
            // set positive; this needs no user32, so it also works under Mono.
            int dx = 0;
            int dy = 0;

            switch (keys)
            {
                case Keys.Up:
                    dy = -this.VerticalScroll.SmallChange;
                    break;

                case Keys.Down:
                    dy = this.VerticalScroll.SmallChange;
                    break;

                case Keys.Left:
                    dx = -this.HorizontalScroll.SmallChange;
                    break;

                case Keys.Right:
                    dx = this.HorizontalScroll.SmallChange;
                    break;
            }
            // Example: scrolled 100 pixels down, AutoScrollPosition.Y reads -100; Down with
            // SmallChange 10 sets Y to 10 - (-100) = 110.
            this.AutoScrollPosition = new Point(dx - this.AutoScrollPosition.X, dy - this.AutoScrollPosition.Y);
        }

        #endregion

        #endregion

        #region Image manipulation

        private void _SetImage(BnImage image, string path, string name)
        {
            this._image.SetImage(image, path, name);
        }

		/// <summary>
		/// Shared tail of every operation that changes the image or zoom: the title follows the
		/// image, the display is rezoomed, and the window repaints.
		/// </summary>
		private void _RefreshAfterOperation()
		{
            this.Text = this.DocTitle;

            this._display.Zoom(Zoom);

            this.Invalidate();
		}

        /// <summary>
        /// Always opens a new child with no path, so its first Save goes to the Save As dialog.
        /// </summary>
        public static ImageForm PlaceImage(BnImage image, string name)
        {
            ImageForm child = new ImageForm(image, null, name);
            MainFrame.AppFrame.AddChild(child);
            return child;
        }

        /// <summary>
        /// With innewdoc the result goes to a new form and keephist is ignored. Otherwise the
        /// history is cleared first unless keephist is set, then the image is added on top and this
        /// form is returned.
        /// </summary>
        private ImageForm _PlaceImage(BnImage image, string name, bool keephist,
             bool innewdoc)
        {
            if (innewdoc)
            {
                return PlaceImage(image, name);
            }
            else
            {
                if (!keephist)
                {
                    this._image.Clear();
                }

                this._image.AddImage(image);

                this._RefreshAfterOperation();

                return this;
            }
        }


		#endregion

        #region Private

		/// <summary>
		/// Gives the Save As dialog the current path without its extension, so the chosen filter
		/// supplies the extension.
		/// </summary>
		private string _GetPathWithoutExtension()
		{
			string name = System.IO.Path.GetFileNameWithoutExtension(this.DocPath);
			return System.IO.Path.Combine(
				System.IO.Path.GetDirectoryName(this.DocPath), name);
		}

		/// <summary>
		/// Returns the position of the path's format in _filterItems, or -1 when it is not listed;
		/// SaveAs adds 1 because FilterIndex counts from 1, so -1 becomes 0.
		/// </summary>
		private int _GetIndexOfExtension()
		{
			BnFormat format = BnFormat.Parse(System.IO.Path.GetExtension(this.DocPath));

			for (int i = 0; i < ImageForm._filterItems.Length; i++)
			{
				if (format == ImageForm._filterItems[i])
					return i;
			}

			return -1;
		}

		private void _init()
		{
			// The null check runs the filling once for the process, on the first form built.
			if (ImageForm._filterItems == null)
			{
				ImageForm._filterItems = new BnFormat[] {BnFormat.Jpeg, BnFormat.Bmp,
					BnFormat.Gif, BnFormat.Png, BnFormat.Tiff };
				ImageForm._filterSave = BnFormat.GetFilter(ImageForm._filterItems);
			}
		}

		#endregion

		#region Load / Save image

		/// <summary>
		/// Checks whether the file extension of the path is a supported image format.
		/// </summary>
		/// <param name="path">Path to the image file.</param>
        internal static bool IsPathAccepted(string path)
        {
            // Same test as the first step of OpenDocument, so a path accepted here gets past that
            // step.
            if (BnFormat.Parse(System.IO.Path.GetExtension(path)) == BnFormat.Unknown)
                return false;
            else
                return true;
        }

        internal static ImageForm OpenDocument(string path, Form parent)
        {
            // Unsupported format, do not open.
            if (BnFormat.Parse(System.IO.Path.GetExtension(path)) == BnFormat.Unknown)
                return null;

            // Errors from loading the file or building the form are shown in a message box and
            // reported as null, like an unsupported extension.
            try
            {
                ImageForm child = new ImageForm(new BnImage(path), path, null);
                child.MdiParent = parent;
                child.Show();
                return child;
            }
            catch (Exception er)
            {
                string text = string.Format("Error while opening: {0}", path);

                if (er.Message.Length > 0)
                    text = text + "\r\n" + er.Message;

                MessageBox.Show(text, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

                return null;
            }
        }

        public bool Reload()
        {
            try
            {
                // When nothing can be reloaded, or the user cancels, the method still returns
                // true; false is returned only when an exception is caught.
                if (this.CanReload)
                {
                    DialogResult dlgres = MessageBox.Show(string.Format("Reload {0}?", this.DocName),
                        "Reload...", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                    if (dlgres == DialogResult.OK)
                    {
                        // The image is read from the last saved path and replaces the current one
                        // through _SetImage, not added to the history as filters are.
                        BnImage image = new BnImage(this._image.PathSaved);
                        this._SetImage(image, this._image.PathSaved, null);
                        this._RefreshAfterOperation();
                    }
                }

                return true;
            }
            catch (Exception er)
            {
                string text = string.Format("Error while reloading the document");

                if (er.Message.Length > 0)
                    text = text + "\r\n" + er.Message;

                MessageBox.Show(text, "Error"
                    , MessageBoxButtons.OK, MessageBoxIcon.Error);

                return false;
            }

        }

		public bool Save()
		{
			try
			{
				// With no saved path yet, this falls back to the dialog. The result of SaveAs is
				// passed on, so a cancel returns false. Otherwise the format follows the saved
				// path's extension, as after Save As.
				if (this._image.PathSaved == null)
				{
					return this.SaveAs();
				}
				else
				{
					// Exceptions from writing the file are not caught in SaveAs(string), so they
					// arrive at this catch.
					this.SaveAs(this._image.PathSaved);
				}

				return true;
			}
			catch (Exception er)
			{
				string text = string.Format("Error while saving the document");

				if (er.Message.Length > 0)
					text = text + "\r\n" + er.Message;

				MessageBox.Show(text, "Error"
					, MessageBoxButtons.OK, MessageBoxIcon.Error);

				return false;
			}
		}

		/// <summary>
		/// The format is taken only from the extension, so the same path always saves in the same
		/// format.
		/// </summary>
		public void SaveAs(string path)
		{
			BnFormat format = BnFormat.Parse(System.IO.Path.GetExtension(path));
			this._SaveImage(path, format);
		}

		public bool SaveAs()
		{
			try
			{
				using (SaveFileDialog dlg = new SaveFileDialog())
				{
					// The filter and its index are set after FileName; the result is true only
					// when the dialog is confirmed and the save completes.
					dlg.FileName = this._GetPathWithoutExtension();

					dlg.FilterIndex = this._GetIndexOfExtension() + 1;
					dlg.Filter = ImageForm._filterSave;
					dlg.OverwritePrompt = true;

					if (dlg.ShowDialog() == DialogResult.OK)
					{
						this.SaveAs(dlg.FileName);
						return true;
					}

					return false;
				}
			}
			catch (Exception er)
			{
				string text = string.Format("Error while saving the document");

				if (er.Message.Length > 0)
					text = text + "\r\n" + er.Message;

				MessageBox.Show(text, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

				return false;
			}
		}

		private void _SaveImage(string path, BnFormat format)
		{
			// The wrapper learns the new path only after Save returns, so a failed write throws
			// before PathSaved or the title change.
			this.Image.Save(path, format, true);

			this._image.SavedAs(path);

			this.Text = this.DocTitle;
		}

		#endregion

		#region Zoom

		internal void Zoom100()
		{
            // Jumps straight to the index of 100%, whatever the current step.
            this._scaleIndex = _scale100Index;
			this._RefreshAfterOperation();
		}

		internal void ZoomIn()
		{
			// At either end of _scaleRange the call does nothing, not even a refresh.
			if (this._scaleIndex < _scaleRange.Length - 1)
			{
				this._scaleIndex++;
				this._RefreshAfterOperation();
			}
		}

		internal void ZoomOut()
		{
			if (this._scaleIndex > 0)
			{
				this._scaleIndex--;
				this._RefreshAfterOperation();
			}
		}

		internal void ZoomSet(int ZoomIndex)
		{
			// Out-of-range indexes are clamped, e.g. 25 gives index 20 (1000%) and -3 gives index
			// 0 (10%).
			this._scaleIndex = JMath.Clamp(ZoomIndex, 0, _scaleRange.Length - 1);
            this._RefreshAfterOperation();
		}

		#endregion

		#region Image operations

		public void Undo()
		{
			// The wrapper moves through its history and the refresh shows the result; callers are
			// expected to check CanUndo or CanRedo first.
			this._image.Undo();
			this._RefreshAfterOperation();
		}

		public void Redo()
		{
			this._image.Redo();
			this._RefreshAfterOperation();
		}

		#endregion

		#region Image ops

		internal void Crop(bool keephist, bool innewdoc)
		{
			throw new Exception("The method or operation is not implemented.");
		}

        /// <summary>
        /// A clone always opens as a new document with a "_clone" postfix on the name.
        /// </summary>
        internal ImageForm Clone()
        {
            if (this.Image == null) return null;

            BnImage clone = this.Image.Clone();
            string newname = NameGenerator.AddPostfixToName(this.DocPath, "_clone");
            return this._PlaceImage(clone, newname, true, true);
        }

        internal ImageForm Invert(bool keephist, bool innewdoc)
        {
            if (this.Image == null) return null;

            // Only 24 bpp images or 8-bit gray images are accepted; anything else returns null
            // without changing the document.
            if (this.Image.Bpp != 24 && !this.Image.IsGray8b) return null;

            BnImage newimg = new BnFilter.Filter.Invert(this.Image).Apply();
            string newname = NameGenerator.AddPostfixToName(this.DocPath, "_inv");
            return this._PlaceImage(newimg, newname, keephist, innewdoc);
        }

        internal ImageForm MakeGray(bool keephist, bool innewdoc)
        {
            if (this.Image == null) return null;

            // Returns null when the image is already 8 bpp gray, since there is nothing to
            // convert.
            if (this.Image.Bpp == 8 && this.Image.IsGray) return null;

            BnImage newimg = this.Image.MakeGray();
            string newname = NameGenerator.AddPostfixToName(this.DocPath, "_gray");
            return this._PlaceImage(newimg, newname, keephist, innewdoc);
        }

        internal ImageForm Make24b(bool keephist, bool innewdoc)
        {
            if (this.Image == null) return null;

            // Returns null when the image is already 24 bpp.
            if (this.Image.Bpp == 24) return null;

            BnImage newimg = this.Image.Make24b();
            string newname = NameGenerator.AddPostfixToName(this.DocPath, "_24b");
            return this._PlaceImage(newimg, newname, keephist, innewdoc);
        }

        internal ImageForm Thresholding(int threshold, bool keephist, bool innewdoc)
        {
            if (this.Image == null) return null;

            BnImage newimg = new BnFilter.Filter.Thresholding(this.Image, threshold).Apply();
            // The threshold value becomes part of the name, e.g. threshold 128 gives the postfix
            // "_thr128".
            string newname = NameGenerator.AddPostfixToName(this.DocPath, "_thr" + threshold.ToString());
            return this._PlaceImage(newimg, newname, keephist, innewdoc);
        }

        internal ImageForm FlipHorizontal(bool keephist, bool innewdoc)
        {
            if (this.Image == null) return null;

            BnImage newimg = this.Image.FlipH();
            string newname = NameGenerator.AddPostfixToName(this.DocPath, "_flipH");
            return this._PlaceImage(newimg, newname, keephist, innewdoc);
        }

        internal ImageForm FlipVertical(bool keephist, bool innewdoc)
        {
            if (this.Image == null) return null;

            BnImage newimg = this.Image.FlipV();
            string newname = NameGenerator.AddPostfixToName(this.DocPath, "_flipV");
            return this._PlaceImage(newimg, newname, keephist, innewdoc);
        }

        internal ImageForm Rotate90(bool keephist, bool innewdoc)
        {
            if (this.Image == null) return null;

            BnImage newimg = this.Image.Rotate90();
            string newname = NameGenerator.AddPostfixToName(this.DocPath, "_rot90");
            return this._PlaceImage(newimg, newname, keephist, innewdoc);
        }

        internal ImageForm Rotate180(bool keephist, bool innewdoc)
        {
            if (this.Image == null) return null;

            BnImage newimg = this.Image.Rotate180();
            string newname = NameGenerator.AddPostfixToName(this.DocPath, "_rot180");
            return this._PlaceImage(newimg, newname, keephist, innewdoc);
        }

        internal ImageForm Rotate270(bool keephist, bool innewdoc)
        {
            if (this.Image == null) return null;

            BnImage newimg = this.Image.Rotate270();
            string newname = NameGenerator.AddPostfixToName(this.DocPath, "_rot270");
            return this._PlaceImage(newimg, newname, keephist, innewdoc);
        }

        internal ImageForm EqualizeHistogram(bool keephist, bool innewdoc)
        {
            if (this.Image == null) return null;

            // Same input rule as Invert: 24 bpp or 8-bit gray only.
            if (this.Image.Bpp != 24 && !this.Image.IsGray8b) return null;

            BnImage newimg = new BnFilter.Filter.EqualizeHistogram(this.Image).Apply();
            string newname = NameGenerator.AddPostfixToName(this.DocPath, "_eqh");
            return this._PlaceImage(newimg, newname, keephist, innewdoc);
        }

        /// <summary>
        /// The three channels always open as three new documents, named with "_red", "_green" and
        /// "_blue"; keephist and innewdoc are not offered here.
        /// </summary>
        internal Triple<ImageForm> SplitRGB()
        {
            if (this.Image == null) return null;

            BnImage img1, img2, img3;

            this.Image.SplitRGB(out img1, out img2, out img3);

            string name1 = NameGenerator.AddPostfixToName(this.DocPath, "_red");
            string name2 = NameGenerator.AddPostfixToName(this.DocPath, "_green");
            string name3 = NameGenerator.AddPostfixToName(this.DocPath, "_blue");


            return new Triple<ImageForm>
            {
                First = this._PlaceImage(img1, name1, false, true),
                Second = this._PlaceImage(img2, name2, false, true),
                Third = this._PlaceImage(img3, name3, false, true)
            };
        }

        internal ImageForm SplitR(bool keephist, bool innewdoc)
        {
            if (this.Image == null) return null;

            BnImage newimg = this.Image.SplitR();
            string newname = NameGenerator.AddPostfixToName(this.DocPath, "_red");
            return this._PlaceImage(newimg, newname, keephist, innewdoc);
        }

        internal ImageForm SplitG(bool keephist, bool innewdoc)
        {
            if (this.Image == null) return null;

            BnImage newimg = this.Image.SplitG();
            string newname = NameGenerator.AddPostfixToName(this.DocPath, "_green");
            return this._PlaceImage(newimg, newname, keephist, innewdoc);
        }

        internal ImageForm SplitB(bool keephist, bool innewdoc)
        {
            if (this.Image == null) return null;

            BnImage newimg = this.Image.SplitB();
            string newname = NameGenerator.AddPostfixToName(this.DocPath, "_blue");
            return this._PlaceImage(newimg, newname, keephist, innewdoc);
        }

        /// <summary>
        /// This form's image is used as the red channel and the two arguments as green and blue.
        /// The result is named "merged" with the merged image's extension rather than after any of
        /// the source paths, and always opens in a new document.
        /// </summary>
        internal ImageForm MergeRGB(ImageForm green, ImageForm blue)
        {
            BnImage img1 = this.Image;
            BnImage img2 = green.Image;
            BnImage img3 = blue.Image;

            BnImage newimg = BnImage.MergeRGB(img1, img2, img3);
            string newname = NameGenerator.AddPostfixToName("merged", "", newimg.Format.Extension);

            return this._PlaceImage(newimg, newname, false, true);
        }

        internal void CalcHistogram()
        {
            if (this.Image == null) return;

            // The histogram is computed once and cached in the wrapper; later calls reuse it while
            // Hist stays non-null.
            if (this._image.Hist == null)
            {
                this._image.Hist = new Histogram(this._image.Image);
            }
        }

        internal ImageForm Arithmetic(ImageForm form, BnFilter.Filter.ArithmeticType at,
            bool keephist, bool innewdoc)
        {
            if (this.Image == null) return null;

            // The second image comes from another open form, and the operation type is written
            // into the name, e.g. "_calc_" followed by the enum value's name.
            BnImage newimg = new BnFilter.Filter.Arithmetic(this.Image, form.Image, at).Apply();
            string newname = NameGenerator.AddPostfixToName(this.DocPath, "_calc_" + at.ToString());
            return this._PlaceImage(newimg, newname, keephist, innewdoc);
        }

        internal ImageForm ArithmeticPost(float r, float g, float b, BnFilter.Filter.ArithmeticType at,
            bool keephist, bool innewdoc)
        {
            if (this.Image == null) return null;

            // The Post and Pre variants differ only in the boolean passed to the filter, true here
            // and false in ArithmeticPre, and produce the same kind of name.
            BnImage newimg = new BnFilter.Filter.Arithmetic(this.Image, r, g, b, true, at).Apply();
            string newname = NameGenerator.AddPostfixToName(this.DocPath, "_calc_" + at.ToString());
            return this._PlaceImage(newimg, newname, keephist, innewdoc);
        }

        internal ImageForm ArithmeticPost(float v, BnFilter.Filter.ArithmeticType at,
            bool keephist, bool innewdoc)
        {
            if (this.Image == null) return null;

            BnImage newimg = new BnFilter.Filter.Arithmetic(this.Image, v, true, at).Apply();
            string newname = NameGenerator.AddPostfixToName(this.DocPath, "_calc_" + at.ToString());
            return this._PlaceImage(newimg, newname, keephist, innewdoc);
        }

        internal ImageForm ArithmeticPre(float r, float g, float b, BnFilter.Filter.ArithmeticType at,
            bool keephist, bool innewdoc)
        {
            if (this.Image == null) return null;

            BnImage newimg = new BnFilter.Filter.Arithmetic(this.Image, r, g, b, false, at).Apply();
            string newname = NameGenerator.AddPostfixToName(this.DocPath, "_calc_" + at.ToString());
            return this._PlaceImage(newimg, newname, keephist, innewdoc);
        }

        internal ImageForm ArithmeticPre(float v, BnFilter.Filter.ArithmeticType at,
            bool keephist, bool innewdoc)
        {
            if (this.Image == null) return null;

            BnImage newimg = new BnFilter.Filter.Arithmetic(this.Image, v, false, at).Apply();
            string newname = NameGenerator.AddPostfixToName(this.DocPath, "_calc_" + at.ToString());
            return this._PlaceImage(newimg, newname, keephist, innewdoc);
        }

        internal ImageForm Mean(int size, bool keephist, bool innewdoc)
        {
            if (this.Image == null) return null;
            // Sizes outside 1 to 100 return null before any filtering; the same range check guards
            // Gaussian, Median, Sharpen and Laplace.
            if (size < 1 || size > 100) return null;

            BnImage newimg = new BnFilter.Filter.Mean(this.Image, size).Apply();
            // The size is part of the name, e.g. size 5 gives "_mean5".
            string newname = NameGenerator.AddPostfixToName(this.DocPath, "_mean" + size.ToString());
            return this._PlaceImage(newimg, newname, keephist, innewdoc);
        }

        internal ImageForm Gaussian(int size, bool keephist, bool innewdoc)
        {
            if (this.Image == null) return null;
            if (size < 1 || size > 100) return null;

            BnImage newimg = new BnFilter.Filter.Gaussian(this.Image, size).Apply();
            string newname = NameGenerator.AddPostfixToName(this.DocPath, "_gauss" + size.ToString());
            return this._PlaceImage(newimg, newname, keephist, innewdoc);
        }

        internal ImageForm Median(int size, bool keephist, bool innewdoc)
        {
            if (this.Image == null) return null;
            if (size < 1 || size > 100) return null;

            BnImage newimg = new BnFilter.Filter.Median(this.Image, size).Apply();
            string newname = NameGenerator.AddPostfixToName(this.DocPath, "_med" + size.ToString());
            return this._PlaceImage(newimg, newname, keephist, innewdoc);
        }

        internal ImageForm Sharpen(int size, bool keephist, bool innewdoc)
        {
            if (this.Image == null) return null;
            if (size < 1 || size > 100) return null;

            BnImage newimg = new BnFilter.Filter.Sharpen(this.Image, size).Apply();
            string newname = NameGenerator.AddPostfixToName(this.DocPath, "_shrp" + size.ToString());
            return this._PlaceImage(newimg, newname, keephist, innewdoc);
        }

        internal ImageForm Sobel(bool keephist, bool innewdoc)
        {
            if (this.Image == null) return null;

            BnImage newimg = new BnFilter.Filter.Sobel(this.Image).Apply();
            string newname = NameGenerator.AddPostfixToName(this.DocPath, "_sobel");
            return this._PlaceImage(newimg, newname, keephist, innewdoc);
        }

        internal ImageForm Laplace(int size, bool keephist, bool innewdoc)
        {
            if (this.Image == null) return null;
            if (size < 1 || size > 100) return null;

            BnImage newimg = new BnFilter.Filter.Laplace(this.Image, size).Apply();
            string newname = NameGenerator.AddPostfixToName(this.DocPath, "_lpc" + size.ToString());
            return this._PlaceImage(newimg, newname, keephist, innewdoc);
        }

        internal ImageForm Convolve(BnFilter.Filter.Kernel kernel, bool keephist, bool innewdoc)
        {
            if (this.Image == null) return null;

            BnImage newimg = new BnFilter.Filter.Convolution(this.Image, kernel).Apply();
            string newname = NameGenerator.AddPostfixToName(this.DocPath, "_conv");
            return this._PlaceImage(newimg, newname, keephist, innewdoc);
        }

        /// <summary>
        /// The morphology string both drives the filter and, through MolStringToName, builds the
        /// name postfix.
        /// </summary>
        internal ImageForm PerformMorphology(string mol, bool keephist, bool innewdoc)
        {
            try
            {
                if (this.Image == null) return null;

                BnImage newimg = new BnFilter.Filter.Morphology(this.Image, mol).Apply();
                string newname = NameGenerator.AddPostfixToName(this.DocPath, BnFilter.Filter.Morphology.MolStringToName(mol));
                return this._PlaceImage(newimg, newname, keephist, innewdoc);
            }
            catch (BnFilter.Filter.FilterException)
            {
                return null;
            }
        }
		
		#endregion

		#region Windows Form Designer generated code

		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Enables double buffering and AutoScroll and wires every event handler used above;
		/// AutoScroll is what _Scroll and FitToParent turn on and off.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImageForm));
			this.SuspendLayout();
			// 
			// ImageForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.ClientSize = new System.Drawing.Size(472, 326);
			this.DoubleBuffered = true;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(120, 90);
			this.Name = "ImageForm";
			this.Text = "Image";
			this.Activated += new System.EventHandler(this.ImageForm_Activated);
			this.Deactivate += new System.EventHandler(this.ImageForm_Deactivate);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ImageForm_FormClosing);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ImageForm_FormClosed);
			this.Load += new System.EventHandler(this.ImageForm_Load);
			this.Shown += new System.EventHandler(this.ImageForm_Shown);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.ImageForm_Paint);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ImageForm_MouseDown);
			this.MouseLeave += new System.EventHandler(this.ImageForm_MouseLeave);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ImageForm_MouseMove);
			this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ImageForm_MouseUp);
			this.Resize += new System.EventHandler(this.ImageForm_Resize);
			this.ResumeLayout(false);
		}

		#endregion

    }
}
