/*
 * Draws an ImageWrapper's current image in a scrollable form at a zoom percentage and maps client
 * points back to image pixels. Zoom sets the drawn size and the form's scroll extent. Paint then
 * places the image, centering it when it fits and the form is not scrolled. IsOverImage,
 * GetImagePoint and GetImageColor use the _area left by the latest Zoom and Paint calls.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace BlueNote
{
    internal class ImageDisplay
    {
        public ImageDisplay(Form form, ImageWrapper wrapper)
        {
            _form = form;
            _wrapper = wrapper;
        }

        public void Paint(IntPtr hdc, Rectangle clip) {
            if (_wrapper.Image!=null)
            {
                // Calculate the new position of the area
                _area.X = 0;
                _area.Y = 0;
                // The image is centered on an axis only while that scroll bar is at zero. For
                // example, a client width of 800 and an area width of 600 give X = 100.
                if (_form.HorizontalScroll.Value == 0)
                {
                    if (_area.Width < _form.ClientRectangle.Width)
                    {
                        _area.X = (_form.ClientRectangle.Width - _area.Width) / 2;
                    }
                }
                if (_form.VerticalScroll.Value == 0)
                {
                    if (_area.Height < _form.ClientRectangle.Height)
                    {
                        _area.Y = (_form.ClientRectangle.Height - _area.Height) / 2;
                    }
                }

                // Draw the image
                int x = _area.X - _form.HorizontalScroll.Value;
                int y = _area.Y - _form.VerticalScroll.Value;
                int w = _area.Width;
                int h = _area.Height;

                var area = new Rectangle(x, y, w, h);
                _wrapper.Image.Draw(hdc, area, clip);
            }
        }

        public void Zoom(int zoom)
        {
            if (_wrapper.Image != null)
            {
                _area.X = 0;
                _area.Y = 0;
                // At 150% a 400x300 image becomes 600x450. The cast truncates, so fractional
                // pixels are dropped.
                _area.Width = (int)(0.01 * zoom * _wrapper.Image.Width);
                _area.Height = (int)(0.01 * zoom * _wrapper.Image.Height);
                _zoom = zoom;
                // The scroll extent matches the zoomed image size, because _area is placed at the
                // origin.
                _form.AutoScrollMinSize = new System.Drawing.Size(_area.Right, _area.Bottom);
            }
        }

        /// <summary>
        /// Right and Bottom lie just outside the image, like Rectangle.Contains.
        /// </summary>
        public bool IsOverImage(Point p)
        {
            if (p.X < _area.Left)
            {
                return false;
            }
            if (p.Y < _area.Top)
            {
                return false;
            }
            if (p.X >= _area.Right)
            {
                return false;
            }
            if (p.Y >= _area.Bottom)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Converts a client point to image pixel coordinates. It removes the centering offset,
        /// adds the scroll position and scales by 100/_zoom.
        /// </summary>
        public Point GetImagePoint(Point p)
        {
            int x = p.X - _area.X;
            int y = p.Y - _area.Y;

            int xn = x + _form.HorizontalScroll.Value;
            y += _form.VerticalScroll.Value;

            // The pixel the point lies in; at 200% zoom, screen offsets 2 and 3 map to pixel 1.
            xn = (int)(xn * 100.0 / _zoom);
            y = (int)(y * 100.0 / _zoom);
            return new Point(xn, y);
        }

        public Color GetImageColor(Point p)
        {
            // Points outside the area return Transparent rather than reading a pixel.
            if (!IsOverImage(p))
            {
                return Color.Transparent;
            }

            var ip = GetImagePoint(p);
            return _wrapper.Image.GetPixel(ip.X, ip.Y);
        }

        private ImageWrapper _wrapper;
        private Form _form;
        private int _zoom; // [%]
        private Rectangle _area = new Rectangle();
    }
}
