/*
 * Shows thumbnails of BnImage objects in two boxes, source and current. Each thumbnail is scaled
 * to fit the source picture box's client area.
 */
using System.Drawing;
using System.Windows.Forms;

using BnFilter;

namespace BlueNote.Controls
{
    public partial class ImagePreview : UserControl
    {
        public ImagePreview()
        {
            InitializeComponent();
        }
        
        private Bitmap _GetThumbnail(BnImage img)
        {
            int maxW = pictSourceImage.ClientRectangle.Width;
            int maxH = pictSourceImage.ClientRectangle.Height;

            return img.GetThumbnail(maxW, maxH, false);
        }

        /// <summary>
        /// Disposes the bitmap the box showed before taking the new one, so each box owns its
        /// image.
        /// </summary>
        private void _SetThumbnail(PictureBox pbox, Bitmap tn)
        {
            if (pbox.Image != null)
            {
                pbox.Image.Dispose();
            }
            pbox.Image = tn;
        }

        public void SetSource(BnImage img)
        {
            Bitmap tn = _GetThumbnail(img);
            _SetThumbnail(pictSourceImage, tn);
        }

        public void SetCurrent(BnImage img)
        {
            Bitmap tn = _GetThumbnail(img);
            _SetThumbnail(pictCurrentImage, tn);
        }

        public void SetBoth(BnImage img)
        {
            Bitmap tn = _GetThumbnail(img);
            // The source box gets a clone so the two boxes never hold the same bitmap. Otherwise,
            // replacing one box's image would dispose the bitmap the other still shows.
            _SetThumbnail(pictSourceImage, (Bitmap)tn.Clone());
            _SetThumbnail(pictCurrentImage, tn);
        }
    }
}
