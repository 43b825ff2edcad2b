using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace BnFilter.Filter
{
    /// <summary>
    /// One channel of an 8 bit gray or 24 bit image, top row first. Reads clamp the coordinates to
    /// the image, so a neighbourhood reaching past an edge repeats the edge pixels.
    /// </summary>
    internal class Plane
    {
        readonly byte[]     _data;
        readonly int        _width, _height;

        Plane(int width, int height)
        {
            _width = width;
            _height = height;
            _data = new byte[width * height];
        }

        internal byte this[int x, int y]
        {
            get
            {
                x = (x < 0) ? 0 : (x >= _width ? _width - 1 : x);
                y = (y < 0) ? 0 : (y >= _height ? _height - 1 : y);
                return _data[_width * y + x];
            }
        }

        /// <summary>
        /// Runs a filter channel by channel: for each plane of src, make(plane) gives the value of
        /// every output pixel (x, y) in rect, which is rounded, clamped to 0..255 and written to the
        /// same channel of dst. dst must have the size and depth of src; only 24 bit and 8 bit gray
        /// sources are supported.
        /// </summary>
        internal static void Filter(BnImage dst, BnImage src, Rectangle rect, Func<Plane, Func<int, int, float>> make)
        {
            int channels;

            if (src.Bpp == 24)
            {
                channels = 3;
            }
            else if (src.IsGray8b)
            {
                channels = 1;
            }
            else
            {
                throw new FilterException("Unsupported image type");
            }

            if (dst.Width != src.Width || dst.Height != src.Height || dst.Bpp != src.Bpp)
            {
                throw new FilterException("The destination differs from the source in size or depth");
            }

            int width = src.Width;
            int height = src.Height;
            // Native rows are bottom-up, BGR for 24 bit, and padded to a multiple of 4 bytes.
            int stride = (width * channels + 3) & ~3;
            byte[] srcbits = new byte[stride * height];
            byte[] dstbits = new byte[stride * height];
            IntPtr pdst = BnInvoke.GetBits(dst.hImg);

            Marshal.Copy(BnInvoke.GetBits(src.hImg), srcbits, 0, srcbits.Length);
            Marshal.Copy(pdst, dstbits, 0, dstbits.Length);

            for (int c = 0; c < channels; c++)
            {
                Plane plane = new Plane(width, height);

                for (int y = 0; y < height; y++)
                {
                    for (int x = 0; x < width; x++)
                    {
                        plane._data[width * y + x] = srcbits[stride * (height - 1 - y) + channels * x + c];
                    }
                }

                Func<int, int, float> calc = make(plane);

                for (int y = rect.Top; y < rect.Bottom; y++)
                {
                    for (int x = rect.Left; x < rect.Right; x++)
                    {
                        float v = calc(x, y);
                        dstbits[stride * (height - 1 - y) + channels * x + c] =
                            (byte)(v > 0f ? (v < 255f ? v + 0.5f : 255f) : 0f);
                    }
                }
            }

            Marshal.Copy(dstbits, 0, pdst, dstbits.Length);
        }
    }
}
