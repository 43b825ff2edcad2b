using System;

namespace BnFilter.Filter
{
    /// <summary>
    /// Median of the (2*size+1)x(2*size+1) square around each pixel; a lone spike narrower than
    /// the square disappears.
    /// </summary>
    public class Median : FilterBase
    {
        int _size;

        public Median(BnImage src, int size) : base(src)
        {
            if (size < 1)
            {
                throw new FilterException("Size must be at least 1");
            }

            _size = size;
        }


        /// <summary>
        /// The window's values are counted in a 256-bin histogram, which is walked up to the middle
        /// of the n*n values.
        /// </summary>
        public override void Apply(BnImage dst)
        {
            Plane.Filter(dst, _src, _rect, plane =>
            {
                int[] hist = new int[256];
                int half = (2 * _size + 1) * (2 * _size + 1) / 2;

                return (x, y) =>
                {
                    Array.Clear(hist, 0, hist.Length);
                    for (int j = y - _size; j <= y + _size; j++)
                    {
                        for (int i = x - _size; i <= x + _size; i++)
                        {
                            hist[plane[i, j]]++;
                        }
                    }

                    int v = 0;
                    for (int count = hist[0]; count <= half; count += hist[v])
                    {
                        v++;
                    }
                    return v;
                };
            });
        }
    }
}
