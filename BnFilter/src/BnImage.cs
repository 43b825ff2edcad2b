/*
 * Wraps a native image handle from BnInvoke and keeps its width, depth, gray flag and format in
 * fields that _SetAttributes refreshes after each handle change. Transforms such as Clone, the
 * flips, rotations, Make24b and MakeGray return new BnImage objects built on the handle the native
 * call returns. CreateEmptyImage, Open and TransferImageFrom replace this object's own handle.
 * Colour images run per-channel work by splitting into three 8 bit planes, running the gray
 * routine on each and merging back to 24 bit. Every returned image belongs to the caller and must
 * be disposed to release its native image.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using Pelrobex.WinAPI;

namespace BnFilter
{
    /// <summary>
    /// Wraps up BnImage structure
    /// </summary>
    public class BnImage : IDisposable
    {
        /// <summary>
        /// Native handle; IntPtr.Zero means no image. The cached fields below describe it only
        /// after _SetAttributes has run.
        /// </summary>
        IntPtr _himg;

        BnFormat _format = BnFormat.Unknown;

        int _width;
        int _height;
        int _bpp;
        bool _isgray;

        /// <summary>
        /// Lets filters and sequences pass the raw handle to BnInvoke routines.
        /// </summary>
        internal IntPtr hImg { get { return _himg; } }

        public bool IsValid
        {
            get
            {
                // The zero test short-circuits, so BnInvoke.IsValid is only asked about a non-zero
                // handle.
                return _himg != IntPtr.Zero && BnInvoke.IsValid(_himg) != 0;
            }
        }

        public int Width { get { return _width; } }
        public int Height { get { return _height; } }
        public int Bpp { get { return _bpp; } }
        public bool IsGray { get { return _isgray; } }
        /// <summary>
        /// The native 8 bit gray routines are chosen only when this holds; a 4 bit image or an 8
        /// bit image that is not gray goes the 24 bit way.
        /// </summary>
        public bool IsGray8b { get { return _isgray && _bpp == 8; } }
        public BnFormat Format { get { return _format; } }
        public string FormatName { get { return _format.Name; } }
        /// <summary>
        /// The origin is always 0,0, so intersecting two images' Rects gives their common area
        /// anchored at the top-left corner.
        /// </summary>
        public Rectangle Rect
        {
            get
            {
                return new System.Drawing.Rectangle(0, 0, _width, _height);
            }
        }


        /// <summary>
        /// Every property reads only these fields, so this must follow every change of _himg. A
        /// zero or invalid handle resets them to 0, false and Unknown.
        /// </summary>
        void _SetAttributes()
        {
            if (_himg == IntPtr.Zero || BnInvoke.IsValid(_himg) == 0)
            {
                _width = 0;
                _height = 0;
                _bpp = 0;
                _isgray = false;
                _format = BnFormat.Unknown;
                return;
            }
            
            this._width = BnInvoke.GetWidth(_himg);
            this._height = BnInvoke.GetHeight(_himg);
            this._bpp = BnInvoke.GetBpp(_himg);
            this._isgray = (BnInvoke.IsGrayScale(_himg) != 0);
            this._format = (BnFormat)BnInvoke.GetFormat(_himg);
        }


        /// <summary>
        /// Holds no handle: IsValid is false and Width, Height and Bpp are 0. The transform methods
        /// return such an object when their source is invalid.
        /// </summary>
        public BnImage()
        {
        }


        /// <summary>
        /// Takes ownership of a handle returned by a native call and reads its attributes at once.
        /// </summary>
        private BnImage(IntPtr himg)
        {
            this._himg = himg;
            this._SetAttributes();
        }


        /// <summary>
        /// Creates an image from file path
        /// </summary>
        public BnImage(string path)
        {
            // The error text is read before Dispose because GetImageError needs the handle that
            // Dispose releases.
            if (!Open(path))
            {
                string error = BnInvoke.GetImageError(_himg);
                Dispose();
                throw new BnImageIOException(error);
            }
        }


        /// <summary>
        /// Creates an uplodable image
        /// </summary>
        /// <param name="bpp">Color depth (bits per pixel), supported values: 4, 8, 24 (bits)</param>
        public BnImage(int width, int height, int bpp, BnFormat format)
        {
            // An unsupported bpp makes this constructor throw the ArgumentException from
            // CreateEmptyImage.
            CreateEmptyImage(width, height, bpp, format);
        }


        /// <summary>
        /// Creates an uplodable image
        /// </summary>
        /// <param name="bpp">Color depth (bits per pixel), supported values: 4, 8, 24 (bits)</param>
        public void CreateEmptyImage(int width, int height, int bpp, BnFormat format)
        {
            // Only 4, 8 and 24 bit depths are accepted; anything else throws before any native
            // call.
            if (bpp != 24 && bpp != 8 && bpp != 4)
            {
                throw new ArgumentException("bpp may be equal to 4, 8 or 24");
            }

            // The old image is released after the bpp check, so an unsupported bpp leaves this
            // object holding its image.
            BnInvoke.ReleaseImage(_himg);

            _himg = BnInvoke.CreateImage(width, height, bpp, (int)format);

            // Indexed depths get a gray palette. SplitRGB, SplitR, SplitG, SplitB and CalcGrayMap
            // all build their 8 bit planes through this path.
            if (bpp == 8 || bpp == 4)
            {
                BnInvoke.SetGrayPalette(_himg);
            }

            _SetAttributes();
        }


        /// <summary>
        /// The clone is an independent object with its own handle; both the clone and this image
        /// must be disposed.
        /// </summary>
        public BnImage Clone()
        {
            return new BnImage(BnInvoke.CloneImage(_himg));
        }


        public BnImage CloneEmpty()
        {
            return new BnImage(BnInvoke.CloneEmpty(_himg));
        }


        /// <summary>
        /// Moves ownership of the native image: this object releases its own, takes image's handle,
        /// and image is left empty. Refreshing both sets of fields means that after taking a
        /// 640x480 image, the source reports Width 0 and IsValid false.
        /// </summary>
        public void TransferImageFrom(BnImage image)
        {
            BnInvoke.ReleaseImage(_himg);
            _himg = image._himg;
            image._himg = IntPtr.Zero;
            this._SetAttributes();
            image._SetAttributes();
        }


        /// <summary>
        /// An empty native image is allocated only the first time, so OpenImage has a handle to
        /// load into; an existing handle is reused. On a failed OpenImage the cached fields keep
        /// their old values.
        /// </summary>
        public bool Open(string path)
        {
            if (_himg == IntPtr.Zero)
            {
                _himg = BnInvoke.NewImage();
            }

            if (BnInvoke.OpenImage(_himg, path) == 0)
            {
                return false;
            }

            _SetAttributes();

            return this.IsValid;
        }


        /// <summary>
        /// The error text is fetched only when throwOnError is set; otherwise the caller can read
        /// it with GetLastError.
        /// </summary>
        public bool Save(string path, BnFormat format, bool throwOnError)
        {
            bool retval = (BnInvoke.SaveImage(_himg, path, (int)format) != 0);

            if (throwOnError && !retval)
            {
                throw new BnImageIOException(BnInvoke.GetImageError(_himg));
            }

            return retval;
        }


        public String GetLastError()
        {
            return BnInvoke.GetImageError(_himg);
        }
        
        
        /// <summary>
        /// Zeroing the handle makes a second call do nothing. The cached Width, Height and other
        /// fields are not reset here.
        /// </summary>
        public void Dispose()
        {
            if (_himg != IntPtr.Zero)
            {
                BnInvoke.ReleaseImage(_himg);
            }

            _himg = IntPtr.Zero;
        }


        /// <summary>
        /// Color.FromArgb(int) reads the top byte as alpha. Forcing alpha to 255 makes a packed
        /// 0x00FF0000 opaque red instead of transparent.
        /// </summary>
        public Color GetPixel(int x, int y)
        {
            int sRGB = BnInvoke.GetPixelColor(_himg, x, y);

            return Color.FromArgb(255, Color.FromArgb(sRGB));
        }


        public double CalcAvrValue()
        {
            return CalcAvrValue(Rect);
        }


        /// <summary>
        /// The rectangle goes to the native code as left, top, right, bottom, with right being X +
        /// Width. Depths that are neither 8 bit gray nor 24 bit are averaged on a temporary 24 bit
        /// copy, which is disposed here.
        /// </summary>
        public double CalcAvrValue(Rectangle rect)
        {
            double aver;

            if (this.IsGray8b)
            {
                aver = BnInvoke.CalcAver8bG(this.hImg, rect.X, rect.Y, rect.Right, rect.Bottom);
            }
            else if (this.Bpp == 24)
            {
                aver = BnInvoke.CalcAver24b(this.hImg, rect.X, rect.Y, rect.Right, rect.Bottom);
            }
            else
            {
                BnImage temp = this.Make24b();
                aver = BnInvoke.CalcAver24b(temp.hImg, rect.X, rect.Y, rect.Right, rect.Bottom);
                temp.Dispose();
            }

            return aver;
        }


        public BnImage CalcGrayMap(int radius, int minnorm, int maxnorm, bool square)
        {
            return this.CalcGrayMap(radius, minnorm, maxnorm, square, this.Rect);
        }


        /// <summary>
        /// The result always has the full image size; rect only bounds the area that the native
        /// call computes. A colour image is split into three planes, each plane is mapped as gray,
        /// and the results are merged. The six temporary planes are disposed, and only the merged
        /// image is returned.
        /// </summary>
        public BnImage CalcGrayMap(int radius, int minnorm, int maxnorm, bool square, Rectangle rect)
        {
            if (this.IsGray8b)
            {
                BnImage retval = new BnImage(Width, Height, 8, this.Format);

                BnInvoke.CalcGrayMap8bG(retval.hImg, hImg, radius, minnorm, maxnorm, square ? 1 : 0,
                    rect.X, rect.Y, rect.Right, rect.Bottom);

                return retval;
            }
            else
            {
                BnImage red, green, blue;
                SplitRGB(out red, out green, out blue);
                
                BnImage retred   = new BnImage(Width, Height, 8, this.Format);
                BnImage retgreen = new BnImage(Width, Height, 8, this.Format);
                BnImage retblue  = new BnImage(Width, Height, 8, this.Format);

                BnInvoke.CalcGrayMap8bG(retred.hImg, red.hImg, radius, minnorm, maxnorm, square ? 1 : 0,
                    rect.X, rect.Y, rect.Right, rect.Bottom);
                BnInvoke.CalcGrayMap8bG(retgreen.hImg, green.hImg, radius, minnorm, maxnorm, square ? 1 : 0,
                    rect.X, rect.Y, rect.Right, rect.Bottom);
                BnInvoke.CalcGrayMap8bG(retblue.hImg, blue.hImg, radius, minnorm, maxnorm, square ? 1 : 0,
                    rect.X, rect.Y, rect.Right, rect.Bottom);

                var retval = MergeRGB(retred, retgreen, retblue);

                red.Dispose(); green.Dispose(); blue.Dispose();
                retred.Dispose(); retgreen.Dispose(); retblue.Dispose();

                return retval;
            }
        }


        /// <summary>
        /// With no rectangle given, the computation covers the area that the two images share.
        /// </summary>
        public static BnImage CalcGrayMap(
            BnImage img2, BnImage img1,
            int radius, int minnorm, int maxnorm, bool square)
        {
            Rectangle rect = GetRect(img2, img1);
            return CalcGrayMap(img2, img1, radius, minnorm, maxnorm, square, rect);
        }


        /// <summary>
        /// The result is sized to the common area of the two images, and rect is clipped to it. For
        /// example, 640x480 and 600x500 images share 600x480, and a rect (500,400,200,200) is cut
        /// to (500,400,100,80).
        /// </summary>
        public static BnImage CalcGrayMap(
            BnImage img2, BnImage img1,
            int radius, int minnorm, int maxnorm, bool square, Rectangle rect)
        {
            Rectangle rect1 = GetRect(img2, img1);
            rect.Intersect(rect1);

            // The single native pass is used only when both images are 8 bit gray. A mix of gray
            // and colour goes through per-channel planes for both images.
            if (img1.IsGray8b && img2.IsGray8b)
            {
                BnImage retval = new BnImage(rect1.Width, rect1.Height, 8, img2.Format);

                BnInvoke.CalcGrayMapDiff8bG(retval.hImg, img2.hImg, img1.hImg,
                    radius, minnorm, maxnorm, square ? 1 : 0, rect.X, rect.Y, rect.Right, rect.Bottom);

                return retval;
            }
            else
            {
                BnImage red1, green1, blue1;
                BnImage red2, green2, blue2;

                img1.SplitRGB(out red1, out green1, out blue1);
                img2.SplitRGB(out red2, out green2, out blue2);

                BnImage retred = new BnImage(rect1.Width, rect1.Height, 8, img2.Format);
                BnImage retgreen = new BnImage(rect1.Width, rect1.Height, 8, img2.Format);
                BnImage retblue = new BnImage(rect1.Width, rect1.Height, 8, img2.Format);

                BnInvoke.CalcGrayMapDiff8bG(retred.hImg, red2.hImg, red1.hImg,
                    radius, minnorm, maxnorm, square ? 1 : 0, rect.X, rect.Y, rect.Right, rect.Bottom);
                BnInvoke.CalcGrayMapDiff8bG(retgreen.hImg, green2.hImg, green1.hImg,
                    radius, minnorm, maxnorm, square ? 1 : 0, rect.X, rect.Y, rect.Right, rect.Bottom);
                BnInvoke.CalcGrayMapDiff8bG(retblue.hImg, blue2.hImg, blue1.hImg,
                    radius, minnorm, maxnorm, square ? 1 : 0, rect.X, rect.Y, rect.Right, rect.Bottom);

                var retval = MergeRGB(retred, retgreen, retblue);

                red1.Dispose(); green1.Dispose(); blue1.Dispose();
                red2.Dispose(); green2.Dispose(); blue2.Dispose();
                retred.Dispose(); retgreen.Dispose(); retblue.Dispose();

                return retval;
            }
        }

        
        /// <summary>
        /// If whole is set, the image fits inside the box; otherwise it fills the box. For example,
        /// a 400x200 image in a 100x100 box gives a ratio of 0.25 and a 100x50 image at (0,25) when
        /// whole is set. Without whole the ratio is 0.5, giving 200x100 at (-50,0), which extends
        /// past both sides.
        /// </summary>
        public Bitmap GetThumbnail(int width, int height, bool whole)
        {
            // calculating ratios
            double ratiox = (double)width / this.Width;
            double ratioy = (double)height / this.Height;
            double ratio;

            if (whole)
            {
                ratio = Math.Min(ratiox, ratioy);
            }
            else
            {
                ratio = Math.Max(ratiox, ratioy);
            }

            // calculating size of image, area and position
            int imgw = (int)(ratio * this.Width + 0.5);
            int imgh = (int)(ratio * this.Height + 0.5);
            int destx = (width - imgw) / 2;
            int desty = (height - imgh) / 2;

            // creating destination bitmap
            Bitmap retval = new Bitmap(width, height, PixelFormat.Format24bppRgb);
            Graphics g = Graphics.FromImage(retval);
            Brush brush = Brushes.White;

            // The white fill shows in the margins that a whole-image thumbnail leaves.
            g.FillRectangle(brush, 0, 0, width, height);

            // The native drawing needs a GDI device context. The HDC must be released before the
            // Graphics is used or disposed, so GDI+ sees the drawn pixels.
            IntPtr hDC = g.GetHdc();
            Draw(hDC, destx, desty, imgw, imgh);
            g.ReleaseHdc(hDC);
            g.Dispose();

            return retval;
        }


        /// <summary>
        /// This and the other Draw overloads do nothing for an invalid image instead of passing a
        /// dead handle to the native code.
        /// </summary>
        public void Draw(IntPtr hdc)
        {
            if (IsValid)
            {
                BnInvoke.DrawImage(_himg, hdc);
            }
        }


        public void Draw(IntPtr hdc, int x, int y)
        {
            if (IsValid)
            {
                BnInvoke.DrawImageOffset(_himg, hdc, x, y);
            }
        }


        public void Draw(IntPtr hdc, int x, int y, int cx, int cy)
        {
            if (IsValid)
            {
                BnInvoke.DrawImageStretch(_himg, hdc, x, y, cx, cy);
            }
        }


        public void Draw(IntPtr hdc, Rectangle dispRect)
        {
            if (IsValid)
            {
                BnInvoke.DrawImageStretch(_himg, hdc, dispRect.X, dispRect.Y, dispRect.Width, dispRect.Height);
            }
        }


        /// <summary>
        /// dispRect sets where and how large the image is drawn on the device, and clipRect is
        /// passed on to the native stretch-and-clip call.
        /// </summary>
        public void Draw(IntPtr hdc, Rectangle dispRect, Rectangle clipRect)
        {
            if (IsValid)
            {
                BnInvoke.DrawImageStretchClip(
                    _himg, hdc,
                    dispRect.X, dispRect.Y, dispRect.Width, dispRect.Height,
                    clipRect.X, clipRect.Y, clipRect.Width, clipRect.Height);
            }
        }


        /// <summary>
        /// Copies Stride × Height bytes directly from the native pixel buffer, so the native 24 bit
        /// data is taken byte for byte in the bitmap's row layout. Other depths go through a
        /// temporary 24 bit copy.
        /// </summary>
        public Bitmap ToBitmap()
        {
            Bitmap bmp = new Bitmap(Width, Height, PixelFormat.Format24bppRgb);

            BitmapData data = bmp.LockBits(new Rectangle(0, 0, bmp.Width, bmp.Height),
                ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);

            if (this.Bpp != 24)
            {
                BnImage img24b = this.Make24b();
                Msvcrt.memcpy(data.Scan0, BnInvoke.GetBits(img24b.hImg), data.Stride * data.Height);
                img24b.Dispose();
            }
            else
            {
                Msvcrt.memcpy(data.Scan0, BnInvoke.GetBits(this._himg), data.Stride * data.Height);
            }

            bmp.UnlockBits(data);
            // Rotate180FlipX is the same as a vertical flip, so this reverses the row order of the
            // copied data.
            bmp.RotateFlip(RotateFlipType.Rotate180FlipX);

            return bmp;
        }


        public static BnImage FromBitmap(Bitmap bmp, ImageFormat format, bool gray)
        {
            // LockBits converts the bitmap to the requested format, so the copy below always sees
            // 24 bit RGB data; a gray image is made from that below, as neither GDI+ nor
            // libgdiplus converts colour to 8 bit indexed.
            PixelFormat defformat = PixelFormat.Format24bppRgb;

            BitmapData data = bmp.LockBits(new Rectangle(0, 0, bmp.Width, bmp.Height),
                ImageLockMode.ReadOnly, defformat);

            int bitdepth = 24;

            // The new image is always 24 bit to match the locked data. Its BnFormat comes from the
            // ImageFormat through an explicit conversion.
            BnImage retval = new BnImage(bmp.Width, bmp.Height, bitdepth, (BnFormat)format);

            IntPtr srcptr = data.Scan0;
            IntPtr dstptr = BnInvoke.GetBits(retval._himg);

            Msvcrt.memcpy(dstptr, srcptr, data.Stride * data.Height);

            bmp.UnlockBits(data);

            // The copied rows are flipped here, the inverse of the flip at the end of ToBitmap.
            BnInvoke.FlipVInPlace(retval._himg);

            // For gray output, the 24 bit image is replaced by its MakeGray result, and the 24 bit
            // intermediate is disposed.
            if (gray)
            {
                BnImage temp = retval.MakeGray();
                retval.Dispose();
                retval = temp;
            }

            return retval;
        }


        /// <summary>
        /// Both Rects start at 0,0, so the result takes the smaller width and height; 640x480 and
        /// 600x500 give 600x480.
        /// </summary>
        public static Rectangle GetRect(BnImage img1, BnImage img2)
        {
            return Rectangle.Intersect(img1.Rect, img2.Rect);
        }


        public static Rectangle GetRect(BnImage img1, BnImage img2, BnImage img3)
        {
            return Rectangle.Intersect(Rectangle.Intersect(img1.Rect, img2.Rect), img3.Rect);
        }


        /// <summary>
        /// This and the other transforms leave this image untouched and return a new one. An
        /// invalid source yields an empty BnImage rather than an exception.
        /// </summary>
        public BnImage FlipH()
        {
            if (!IsValid)
            {
                return new BnImage();
            }
            else
            {
                return new BnImage(BnInvoke.FlipH(this._himg));
            }
        }


        public BnImage FlipV()
        {
            if (!IsValid)
            {
                return new BnImage();
            }
            else
            {
                return new BnImage(BnInvoke.FlipV(this._himg));
            }
        }


        public BnImage Rotate90()
        {
            if (!IsValid)
            {
                return new BnImage();
            }
            else
            {
                return new BnImage(BnInvoke.Rotate90(this._himg));
            }
        }


        public BnImage Rotate180()
        {
            if (!IsValid)
            {
                return new BnImage();
            }
            else
            {
                return new BnImage(BnInvoke.Rotate180(this._himg));
            }
        }


        public BnImage Rotate270()
        {
            if (!IsValid)
            {
                return new BnImage();
            }
            else
            {
                return new BnImage(BnInvoke.Rotate270(this._himg));
            }
        }


        /// <summary>
        /// Used throughout this class to bring 4 and 8 bit images to 24 bit before the 24 bit
        /// routines run.
        /// </summary>
        public BnImage Make24b()
        {
            if (!IsValid)
            {
                return new BnImage();
            }
            else
            {
                return new BnImage(BnInvoke.Make24b(this._himg));
            }
        }


        public BnImage MakeGray()
        {
            if (!IsValid)
            {
                return new BnImage();
            }
            else
            {
                return new BnImage(BnInvoke.MakeGray(this._himg));
            }
        }


        /// <summary>
        /// Any input that is not 8 bit gray is converted with MakeGray, and only those conversions
        /// are disposed here; the caller keeps its inputs. The 24 bit result covers the common area
        /// of the three inputs and takes r's format.
        /// </summary>
        public static BnImage MergeRGB(BnImage r, BnImage g, BnImage b)
        {
            BnImage red, green, blue;
            bool rdispose, bdispose, gdispose;

            if (r.IsGray8b)
            {
                red = r;
                rdispose = false;
            }
            else
            {
                red = r.MakeGray();
                rdispose = true;
            }

            if (g.IsGray8b)
            {
                green = g;
                gdispose = false;
            }
            else
            {
                green = g.MakeGray();
                gdispose = true;
            }

            if (b.IsGray8b)
            {
                blue = b;
                bdispose = false;
            }
            else
            {
                blue = b.MakeGray();
                bdispose = true;
            }

            Rectangle rect = GetRect(r, g, b);
            BnImage retval = new BnImage(rect.Width, rect.Height, 24, r.Format);

            BnInvoke.MergeRGB(retval._himg, red._himg, green._himg, blue._himg, 0, 0, rect.Width, rect.Height);

            if (rdispose) red.Dispose();
            if (gdispose) green.Dispose();
            if (bdispose) blue.Dispose();

            return retval;
        }


        /// <summary>
        /// Each plane is a full-size 8 bit image owned by the caller. A source that is not 24 bit
        /// is split from a temporary 24 bit copy.
        /// </summary>
        public void SplitRGB(out BnImage r, out BnImage g, out BnImage b)
        {
            r = new BnImage(Width, Height, 8, this.Format);
            g = new BnImage(Width, Height, 8, this.Format);
            b = new BnImage(Width, Height, 8, this.Format);

            if (this.Bpp == 24)
            {
                BnInvoke.SplitRGB(r._himg, g._himg, b._himg, this._himg, 0, 0, Width, Height);
            }
            else // converting: bpp == 4 or 8
            {
                BnImage img24b = this.Make24b();
                BnInvoke.SplitRGB(r._himg, g._himg, b._himg, img24b._himg, 0, 0, Width, Height);
                img24b.Dispose();
            }
        }


        /// <summary>
        /// Extracts one channel the same way SplitRGB does, with the same conversion for depths
        /// other than 24 bit.
        /// </summary>
        public BnImage SplitR()
        {
            BnImage retval = new BnImage(Width, Height, 8, this.Format);

            if (this.Bpp == 24)
            {
                BnInvoke.SplitR(retval._himg, this._himg, 0, 0, Width, Height);
            }
            else // converting: bpp == 4 or 8
            {
                BnImage img24b = this.Make24b();
                BnInvoke.SplitR(retval._himg, img24b._himg, 0, 0, Width, Height);
                img24b.Dispose();
            }

            return retval;
        }


        public BnImage SplitG()
        {
            BnImage retval = new BnImage(Width, Height, 8, this.Format);

            if (this.Bpp == 24)
            {
                BnInvoke.SplitG(retval._himg, this._himg, 0, 0, Width, Height);
            }
            else // converting: bpp == 4 or 8
            {
                BnImage img24b = this.Make24b();
                BnInvoke.SplitG(retval._himg, img24b._himg, 0, 0, Width, Height);
                img24b.Dispose();
            }

            return retval;
        }


        public BnImage SplitB()
        {
            BnImage retval = new BnImage(Width, Height, 8, this.Format);

            if (this.Bpp == 24)
            {
                BnInvoke.SplitB(retval._himg, this._himg, 0, 0, Width, Height);
            }
            else // converting: bpp == 4 or 8
            {
                BnImage img24b = this.Make24b();
                BnInvoke.SplitB(retval._himg, img24b._himg, 0, 0, Width, Height);
                img24b.Dispose();
            }

            return retval;
        }
    }
}
