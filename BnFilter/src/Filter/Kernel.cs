using System;
using System.Text;
using Pelrobex;

namespace BnFilter.Filter
{
    /// <summary>
    /// Convolution kernel of sx*sy float weights, with an origin at (cx, cy) counted from zero. A
    /// convolution gives the weighted sum of the neighbourhood divided by Denominator, plus Delta.
    /// </summary>
    public class Kernel
    {
        int         _sx, _sy;
        int         _cx, _cy;

        float[]     _weights;
        float       _denominator = 1f;
        float       _delta = 0f;

        public Kernel(int sizeX, int sizeY, int cx, int cy)
        {
            _sx = sizeX;
            _sy = sizeY;
            _cx = cx;
            _cy = cy;
            _weights = new float[_sx * _sy];
        }

        /// <summary>
        /// A new 3x3 box of ones over 9 on each read, so callers may change it freely.
        /// </summary>
        public static Kernel Default { get { return Parse("3,3,2,2,1,1,1,1,1,1,1,1,1,9,0"); } }

        /// <summary>
        /// A square kernel of radius r, (2r+1)x(2r+1) centred, whose weights come from the offsets
        /// to the centre. The denominator is the sum of the weights, or 1 when they sum to 0.
        /// </summary>
        internal static Kernel Square(int radius, Func<int, int, float> weight)
        {
            if (radius < 1) { throw new FilterException("Size must be at least 1"); }

            Kernel kernel = new Kernel(2 * radius + 1, 2 * radius + 1, radius, radius);
            float sum = 0f;

            for (int y = 0; y < kernel._sy; y++)
            {
                for (int x = 0; x < kernel._sx; x++)
                {
                    kernel[x, y] = weight(x - radius, y - radius);
                    sum += kernel[x, y];
                }
            }

            kernel._denominator = (sum == 0f) ? 1f : sum;
            return kernel;
        }

        public override string ToString()
        {
            return ToString(true);
        }

        /// <summary>
        /// Text format: "sx,sy,cx,cy" with a one-based centre, the sx*sy weights row by row, then
        /// the denominator and the delta, e.g. "3,3,2,2,1,1,1,1,1,1,1,1,1,9,0" for Default. The
        /// multi-line form puts the header, each row, the denominator and the delta on lines of
        /// their own. Numbers are written in the invariant culture.
        /// </summary>
        public string ToString(bool oneline)
        {
            StringBuilder sb = new StringBuilder();
            string      colsep = ",";
            string      rowsep = oneline ? "," : "\r\n";

            sb.Append(_sx); sb.Append(colsep);
            sb.Append(_sy); sb.Append(colsep);
            sb.Append(_cx + 1); sb.Append(colsep);
            sb.Append(_cy + 1);

            for (int y = 0; y < _sy; y++)
            {
                sb.Append(rowsep);
                for (int x = 0; x < _sx; x++)
                {
                    if (x > 0) sb.Append(colsep);
                    sb.Append(JMath.Flt2Str(this[x, y]));
                }
            }

            sb.Append(rowsep); sb.Append(JMath.Flt2Str(_denominator));
            sb.Append(rowsep); sb.Append(JMath.Flt2Str(_delta));

            return sb.ToString();
        }

        /// <summary>
        /// Reads either form of ToString. Returns null for any malformed text: a non-numeric or
        /// non-positive size, a centre outside the size, a bad number, or a count of numbers other
        /// than 4 + sx*sy + 2.
        /// </summary>
        public static Kernel Parse(string s)
        {
            try
            {
                char[] tsep = new char[]{'\r', '\n', '\t', ' ', ','};
                string[] split = s.Split(tsep, StringSplitOptions.RemoveEmptyEntries);

                int index = 0;
                int sx = int.Parse(split[index++]);
                int sy = int.Parse(split[index++]);
                // The centre is stored one-based in text and converted to zero-based here.
                int cx = int.Parse(split[index++]) - 1;
                int cy = int.Parse(split[index++]) - 1;

                if (sx < 1 || sy < 1) return null;
                if (cx < 0 || cy < 0) return null;
                if (cx >= sx || cy >= sy) return null;
                if (split.Length != 4 + sx * sy + 2) return null;

                Kernel kernel = new Kernel(sx, sy, cx, cy);
                float[] values = new float[split.Length - index];

                for (int i = 0; i < values.Length; i++)
                {
                    values[i] = JMath.Str2Flt(split[index++], float.NaN);
                    if (float.IsNaN(values[i])) return null;
                }

                Array.Copy(values, kernel._weights, kernel._weights.Length);
                kernel._denominator = values[values.Length - 2];
                kernel._delta = values[values.Length - 1];

                return kernel;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// The kernel applied at (x, y) of the plane: the weighted sum divided by the denominator
        /// (taken as 1 when it is 0), plus the delta.
        /// </summary>
        internal float Convolve(Plane plane, int x, int y)
        {
            float sum = 0f;

            for (int j = 0; j < _sy; j++)
            {
                for (int i = 0; i < _sx; i++)
                {
                    sum += _weights[_sx * j + i] * plane[x + i - _cx, y + j - _cy];
                }
            }

            return sum / (_denominator == 0f ? 1f : _denominator) + _delta;
        }

        // properties
        public int  SizeX           { get { return _sx; } }
        public int  SizeY           { get { return _sy; } }
        public int  CenterX         { get { return _cx; } }
        public int  CenterY         { get { return _cy; } }

        public float Denominator    { get { return _denominator; } set { _denominator = value; } }
        public float Delta          { get { return _delta; } set { _delta = value; } }

        /// <summary>
        /// The first index is the column and the second the row.
        /// </summary>
        public float this[int x, int y]
        {
            get
            {
                if (x < 0 || x >= _sx) { throw new ArgumentException("Parameter x out of bound"); }
                if (y < 0 || y >= _sy) { throw new ArgumentException("Parameter y out of bound"); }
                return _weights[_sx * y + x];
            }
            set
            {
                if (x < 0 || x >= _sx) { throw new ArgumentException("Parameter x out of bound"); }
                if (y < 0 || y >= _sy) { throw new ArgumentException("Parameter y out of bound"); }
                _weights[_sx * y + x] = value;
            }
        }
    }
}
