/*
 * Holds a structuring element as a grid of tx by ty integers in row-major order, with a zero-based
 * centre. Cells are 1 for a hit, 0 for unused and -1 for a miss. The text form is width, height,
 * one-based centre, then one token per row, and Parse and ToString convert between text and grid.
 * Static generators build circles and straight lines through the centre. A grid holding any -1, or
 * parsed with h or m, counts as hit-and-miss, and GetHitAndMissStrels splits it into two plain 0/1
 * grids.
 */
using System;
using System.Text;

namespace BnFilter.Morpho
{
    public class Strel
    {
        /// <summary>
        /// Set by writing -1 through the indexer or by parsing h or m. The indexer never clears it.
        /// </summary>
        bool        _hitmiss;
        int         _tx, _ty;
        int         _cx, _cy;

        /// <summary>
        /// Row-major with index tx * y + x. Null until SetSize is called.
        /// </summary>
        int[]       _element;

        public Strel()
		{
            _hitmiss = false;
			_tx = _ty = 0;
			_cx = _cy = 0;
			_element = null;
		}

        /// <summary>
        /// The default centre is tx / 2: the middle cell for odd sizes, and for a width of 4 the
        /// cell right of the middle (2).
        /// </summary>
        public Strel(int tx, int ty)
            : this(tx, ty, tx / 2, ty / 2)
        {
        }

        public Strel(int tx, int ty, bool hitmiss)
            : this(tx, ty, tx / 2, ty / 2, hitmiss)
        {
        }

        public Strel(int tx, int ty, int cx, int cy)
        {
            _hitmiss = false;
            SetSize(tx, ty, cx, cy);
        }

        public Strel(int tx, int ty, int cx, int cy, bool hitmiss)
        {
            _hitmiss = hitmiss;
            SetSize(tx, ty, cx, cy);
        }

        /// <summary>
        /// A new plain element on each read: the circle of radius 2, which is
        /// "5,5,3,3,00100,01110,11111,01110,00100".
        /// </summary>
        public static Strel Default { get { return GenerateCircle(2); } }

        public override string ToString()
        {
            return ToString(true);
        }

        public string ToString(bool oneline)
        {
            StringBuilder sb = new StringBuilder();
            string      colsep = ",";
            // In one-line mode rows are separated by commas, the same as columns. Parse splits on
            // both, so either form reads back.
            string      rowsep = oneline ? "," : "\r\n";

            sb.Append(_tx); sb.Append(colsep);
            sb.Append(_ty); sb.Append(colsep);
            // The centre is written one-based, matching the - 1 in Parse.
            sb.Append(_cx + 1); sb.Append(colsep);
            sb.Append(_cy + 1); sb.Append(rowsep);

            for (int y = 0; y < _ty; y++)
            {
                for (int x = 0; x < _tx; x++)
                {
                    int v = this[x, y];
                    // Hit-and-miss rows use m, 0 and h; plain rows use 0 and 1.
                    if (_hitmiss)
                    {
                        if (v == -1) 
                        { 
                            sb.Append('m'); 
                        }
                        else if (v == 0)
                        { 
                            sb.Append('0'); 
                        }
                        else if (v == 1)
                        {
                            sb.Append('h'); 
                        }
                    }
                    else
                    {
                        // skip -1
                        if (v == 0 || v == 1) sb.Append(v);
                    }
                }

                // No separator follows the last row.
                if (y < _ty - 1) sb.Append(rowsep);
            }

            return sb.ToString();
        }

        public static Strel Parse(string s)
        {
            try
            {
                char[] tsep = new char[]{'\r', '\n', '\t', ' ', ','};
                // Empty entries are dropped, so runs of spaces, CRLF or a comma plus a space all
                // act as one separator.
                string[] split = s.Split(tsep, StringSplitOptions.RemoveEmptyEntries);

                int index = 0;
                int tx = int.Parse(split[index++]);
                int ty = int.Parse(split[index++]);
                // Converts the one-based centre to zero-based; for example "5,5,3,3" gives cx = cy
                // = 2.
                int cx = int.Parse(split[index++]) - 1;
                int cy = int.Parse(split[index++]) - 1;

                if (tx < 0 || ty < 0) return null;
                if (cx < 0 || cy < 0) return null;
                // Because cx is at least 0 here, any zero width or height is rejected by this
                // check.
                if (cx >= tx || cy >= ty) return null;

                Strel strel = new Strel();
                strel.SetSize(tx, ty, cx, cy);

                // rows
                for (int y = 0; y < ty; y++)
                {
                    string row = split[index++].Trim().ToLower();
                    for (int x = 0; x < tx; x++)
                    {
                        // Characters beyond tx in a row are ignored. A row that is too short or
                        // missing throws, and the catch below turns that into null.
                        char c = row[x];
                        int val = 0;
                        if (c == 'h')
                        {
                            // One h or m makes the whole element hit-and-miss. In such rows '1' is
                            // still accepted and means the same as h.
                            strel._hitmiss = true;
                            val = 1;
                        }
                        else if (c == 'm')
                        {
                            strel._hitmiss = true;
                            val = -1;
                        }
                        else if (c == '0' || c == '1')
                        {
                            val = c - '0';
                        }
                        else
                        {
                            return null;
                        }
                        strel[x, y] = val;
                    }
                }

                return strel;
            }
            catch (Exception)
            {
                // Any malformed input, such as a non-numeric header or too few tokens, returns
                // null instead of throwing.
                return null;
            }
        }

        public void SetSize(int tx, int ty, int cx, int cy)
        {
            SetSize(tx, ty);
            SetCenter(cx, cy);
        }

        public void SetSize(int tx, int ty)
		{
			_tx = tx;
			_ty = ty;
            // Reallocating clears every cell to 0. This overload leaves the centre unchanged.
            _element = new int[_tx * _ty];
		}

        public void SetCenter(int cx, int cy)
        {
            _cx = cx;
            _cy = cy;
        }

        // properties
        public bool HitAndMiss      { get { return _hitmiss; } }

        public int  SizeX           { get { return _tx; } }
        public int  SizeY           { get { return _ty; } }
        public int  CenterX         { get { return _cx; } }
        public int  CenterY         { get { return _cy; } }
        /// <summary>
        /// The largest distance from the centre to any edge. Example: 5x5 with centre (2,2) gives
        /// 2; 4x4 with centre (2,2) gives max(2, 2, 1, 1) = 2.
        /// </summary>
        public int  Radius          { get { return Pelrobex.JMath.Max(_cx, _cy, _tx - _cx - 1, _ty - _cy - 1); } }
        public int[] Data           { get { return _element; } }

        public int this[int x, int y]
        {
            get
            {
                if (x < 0 || x >= _tx) { throw new ArgumentException("Paramter x out of bound"); }
                if (y < 0 || y >= _ty) { throw new ArgumentException("Paramter y out of bound"); }
                return _element[_tx * y + x];
            }
            set
            {
                if (x < 0 || x >= _tx) { throw new ArgumentException("Paramter x out of bound"); }
                if (y < 0 || y >= _ty) { throw new ArgumentException("Paramter y out of bound"); }
                // Only -1, 0 and 1 may be stored. Writing -1 also switches the element to
                // hit-and-miss.
                if (value < -1 || value > 1) { throw new ArgumentException("Allowed values: 1, 0, -1"); }
 
                _element[_tx * y + x] = value;

                if (value == -1)
                {
                    _hitmiss = true;
                }
            }
        }

        // methods
        public static StrelType CheckLine(int radius, int n)
        {
            // These are the n values for which GenerateLine yields, in order, the top-left to
            // bottom-right diagonal (x = y), a one-column vertical line, the top-right to
            // bottom-left diagonal and a one-row horizontal line. Every other n returns Invalid.
            if (n == 0       ) return StrelType.Down;
            if (n == radius  ) return StrelType.Vertical;
            if (n == 2*radius) return StrelType.Up;
            if (n == 3*radius) return StrelType.Horizontal;
            return StrelType.Invalid;
        }

        /// <summary>
        /// n selects the line's far end point. For n up to 2 * radius it moves along the top edge;
        /// above that it moves along the right edge. The grid is trimmed to the line's bounding
        /// box, so one side becomes 2 * |radius - n| + 1 (measured against n - 2 * radius in the
        /// second branch). Only the half up to the centre is computed, and each cell is mirrored
        /// through the centre.
        /// </summary>
        public static Strel GenerateLine(int radius, int n, bool bOnCircle)
        {
            Strel strel = new Strel();
            int tx = 2 * radius + 1;
            int ty = tx;
            int cx = radius;
            int cy = cx;

            if (n < tx)
            {
                cx = Math.Abs(radius - n);
                tx = 2 * cx + 1;
                strel.SetSize(tx, ty, cx, cy);

                int x1 = (n < radius) ? 0 : tx - 1;
                int x2 = cx;
                int y1 = 0;
                int y2 = cy;

                // Example with radius 2 and n = 1: cx = 1 and tx = 3, and the line runs from (0,0)
                // to (1,2) with slope 0.5. Rows 0, 1 and 2 give x = 0, 1 and 1 after rounding, and
                // the mirrored cells are (2,4), (1,3) and (1,2), which makes a steep 3x5 line.
                double a = (double)(x1 - x2) / (y1 - y2);
                double b = x1 - a * y1;

                for (int y = 0; y <= y2; y++)
                {
                    int x = (int)(a * y + b + 0.5);
                    bool bBounded = true;

                    // create element on circle or inside a square
                    if (bOnCircle)
                    {
                        int xd = cx - x;
                        int yd = cy - y;
                        // Cells farther than radius from the centre are dropped. For radius 2 and
                        // n = 0 the corner (0,0) has a squared distance of 8, which exceeds 4, so
                        // the diagonal loses its ends.
                        bBounded = (xd * xd + yd * yd <= radius * radius);
                    }
                    if (bBounded)
                    {
                        strel[x, y] = 1;
                        // The point reflection through the centre completes the lower half.
                        strel[tx - x - 1, ty - y - 1] = 1;
                    }
                }
            }
            else
            {
                n -= 2*radius;
                cy = Math.Abs(radius - n);
                ty = 2 * cy + 1;
                strel.SetSize(tx, ty, cx, cy);

                int x1 = tx - 1;
                int x2 = cx;
                int y1 = (n < radius) ? 0 : ty - 1;
                int y2 = cy;

                // Same construction with x and y swapped, used for the flatter lines whose end
                // lies on the right edge.
                double a = (double)(y1 - y2) / (x1 - x2);
                double b = y1 - a * x1;

                for (int x = 0; x <= x2; x++)
                {
                    int y = (int)(a * x + b + 0.5);
                    bool bBounded = true;

                    // create element on circle or inside a square
                    if (bOnCircle)
                    {
                        int xd = cx - x;
                        int yd = cy - y;
                        bBounded = (xd * xd + yd * yd <= radius * radius);
                    }
                    if (bBounded)
                    {
                        strel[x, y] = 1;
                        strel[tx - x - 1, ty - y - 1] = 1;
                    }
                }
            }

            return strel;
        }

        public static Strel GenerateCircle(int radius)
        {
            int tx = 2 * radius + 1;
            int ty = tx;
            int cx = radius;
            int cy = cx;

            Strel strel = new Strel();
            strel.SetSize(tx, ty, cx, cy);

            // The extra 0.1415 loosens the bound slightly. For radius 2 the squared limit is about
            // 4.59, so a distance of 4 is kept and 5 is dropped, which gives the Default pattern.
            double r2 = radius + 0.1415;
            r2 *= r2;

            for (int y = 0; y < ty; y++)
            {
                for (int x = 0; x < tx; x++)
                {
                    int xd = cx - x;
                    int yd = cy - y;
                    if (xd * xd + yd * yd <= r2) strel[x, y] = 1;
                }
            }

            return strel;
        }

        /// <summary>
        /// Splits composite structure element into 'hit' and 'miss' components
        /// </summary>
        /// <param name="hit">element of objects to be found</param>
        /// <param name="miss">element of objects to be missed</param>
        /// <returns>true if composite structure element</returns>
        public bool GetHitAndMissStrels(out Strel hit, out Strel miss)
        {
            // Both outputs are plain elements with the same size and centre, because only 1 is
            // ever written into them.
            hit = new Strel(this._tx, this._ty, this._cx, this._cy);
            miss = new Strel(this._tx, this._ty, this._cx, this._cy);

            for (int y = 0; y < _ty; y++)
            {
                for (int x = 0; x < _tx; x++)
                {
                    int v = this[x, y];
                    if (v == 1) hit[x, y] = 1;
                    else if (v == -1) miss[x, y] = 1;
                }
            }

            // The split is done either way; the return value only reports whether the source grid
            // was hit-and-miss.
            return this._hitmiss;
        }
    }
}
