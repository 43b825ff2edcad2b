using System;
using System.Collections.Generic;
using System.Drawing;

namespace Pelrobex.Draw
{
    /// <summary>
    /// Class implements the function to draw
    /// </summary>
    public class Function
    {
        const string _defname = "Function";
        //--
        string _name;
        List<double> _data;
        int _indexoffset;
        //--
        int _recent; // Most recent (the last) index
        int _mindraw;
        int _maxdraw;
        //---
        bool _isstat; // true if the parameters below are calculated
        Range2 _range;  // The function range: min max
        double _sumval; // The sum of all data
        int _medind; // The median index
        //---
        Chart _chart;
        #region Properties...
        /// <summary>
        /// Name, for identifications
        /// </summary>
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        /// <summary>
        /// Value by index
        /// </summary>
        public double this[int i]
        {
            // Indices are in the domain space, not list positions: with MinDom 10, this[12] reads
            // _data[2]. Reading outside MinDom..MaxDom throws.
            get
            {
                int ind = i - this.MinDom;
                if (ind < 0 || ind >= _data.Count) throw new ArgumentException("Index out of range");
                return _data[ind];
            }
            // Setting above MaxDom grows the list with zeros up to that index, so MaxDom moves up;
            // setting below MinDom throws, since the offset is never moved.
            set
            {
                int ind = i - this.MinDom;
                if (ind < 0) throw new ArgumentException("Index out of range");
                // if added after, we have the big index, extent
                while (ind >= _data.Count)
                {
                    _data.Add(0);
                }
                // Finally, set the value
                _data[ind] = value;
                // Recent is the last index written, not the highest one, and any write marks the
                // cached statistics stale and tells the chart to redraw.
                _recent = i;
                _isstat = false;
                if (_chart != null) _chart.NotifyFunChange();
            }
        }
        /// <summary>
        /// The minimum index for the data
        /// </summary>
        public int MinDom
        {
            get { return _indexoffset; }
        }
        /// <summary>
        /// The maximum index for the data
        /// </summary>
        public int MaxDom
        {
            get { return _indexoffset + _data.Count - 1; }
        }
        /// <summary>
        /// The most updated index, the last uploaded data for Online systems
        /// </summary>
        public int Recent
        {
            get { return _recent; }
        }
        /// <summary>
        /// Internal, the range of the data
        /// </summary>
        internal Range2 FunRange
        {
            // The statistics are worked out lazily on first read after a change and cached until
            // the next write.
            get
            {
                if (!_isstat) _CalcStat();
                return _range;
            }
        }
        /// <summary>
        /// The Y minimum
        /// </summary>
        public double MinVal
        {
            get
            {
                if (!_isstat) _CalcStat();
                return _range.MinVal;
            }
        }
        /// <summary>
        /// The Y maximum
        /// </summary>
        public double MaxVal
        {
            get
            {
                if (!_isstat) _CalcStat();
                return _range.MaxVal;
            }
        }
        /// <summary>
        /// The overall sum
        /// </summary>
        public double SumVal
        {
            get
            {
                if (!_isstat) _CalcStat();
                return _sumval;
            }
        }
        /// <summary>
        /// The median X index
        /// </summary>
        public int MedInd
        {
            get
            {
                if (!_isstat) _CalcStat();
                return _medind;
            }
        }
        #endregion
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="minind">Minimum X-index</param>
        /// <param name="maxind">Maximum X-index</param>
        public Function(int minind, int maxind)
            : this(_defname, minind, maxind)
        {
        }
        /// <summary>
        /// Ctor
        /// </summary>
        /// <param name="data">The array of data points</param>
        public Function(int[] data)
            : this(_defname, data, 0)
        {
        }
        /// <summary>
        /// Ctor
        /// </summary>
        /// <param name="data">The array of data points</param>
        /// <param name="minind">The indentation index for the data points</param>
        public Function(int[] data, int minind)
            : this(_defname, data, minind)
        {
        }
        /// <summary>
        /// Ctor
        /// </summary>
        /// <param name="name">The function name</param>
        /// <param name="data">The array of data points</param>
        public Function(string name, int[] data)
            : this(name, data, 0)
        {
        }
        /// <summary>
        /// Ctor
        /// </summary>
        /// <param name="name">The function name</param>
        /// <param name="data">The array of data points</param>
        /// <param name="minind">The indentation index for the data points</param>
        public Function(string name, int[] data, int minind)
            : this(name, minind, minind + data.Length - 1)
        {
            for (int i = 0; i < data.Length; i++)
                _data[i] = data[i];
        }
        /// <summary>
        /// Ctor
        /// </summary>
        /// <param name="name">The function's name</param>
        /// <param name="minind">The minimum X-index</param>
        /// <param name="maxind">The maximum X-index</param>
        public Function(string name, int minind, int maxind)
        {
            _name = name;
            _indexoffset = minind;
            _data = new List<double>();
            // The list holds maxind - minind + 1 zeros; if maxind is less than minind it starts
            // empty.
            for (int i = 0; i < maxind - minind + 1; i++) _data.Add(0);
            // The drawing range starts as the whole domain, so the function draws every point
            // until SetDrawingRange narrows it.
            _mindraw = minind;
            _maxdraw = maxind;
            _recent = minind;
            _isstat = false;
            _range = new Range2();
        }
        /// <summary>
        /// The Drawing indices for the range
        /// </summary>
        /// <param name="mindraw">The minimum X-index to draw</param>
        /// <param name="maxdraw">The maximum X-index to draw</param>
        public void SetDrawingRange(int mindraw, int maxdraw)
        {
            _mindraw = mindraw;
            _maxdraw = maxdraw;
        }
        /// <summary>
        /// Internal: the number of points Draw draws
        /// </summary>
        internal int DrawCount
        {
            get { return _maxdraw - _mindraw + 1; }
        }
        /// <summary>
        /// Internal: The chart to notify on function changes
        /// </summary>
        internal Chart ParentChart
        {
            get { return _chart; }
            set { _chart = value; }
        }
        /// <summary>
        /// Calculates the range, the sum and the median index of the data
        /// </summary>
        void _CalcStat()
        {
            _sumval = 0;
            _range.Reset();
            _range.MinDom = this.MinDom;
            _range.MaxDom = this.MaxDom;
            for (int i = 0; i < _data.Count; i++)
            {
                double tmp = _data[i];
                _sumval += tmp;
                _range.AddValue(tmp);
            }
            /// The median
            double med = _sumval * 0.5f;
            double sum = 0;
            _medind = 0;
            while (_medind < _data.Count)
            {
                sum += _data[_medind];
                // The test is strictly greater, so if every value is zero the loop runs to the end
                // and the result is MaxDom + 1.
                if (sum > med) break; else _medind++;
            }
            // Shift back from list position to domain index.
            _medind += this.MinDom;
            _isstat = true;
        }
        /// <summary>
        /// points must hold at least _maxdraw - _mindraw + 1 entries; slot 0 is the point for
        /// _mindraw.
        /// </summary>
        void _CalcPoints(ChartDrawInfo cdi, PointF[] points)
        {
            for (int i = _mindraw; i <= _maxdraw; i++)
            {
                points[i - _mindraw].X = cdi.CalcX(i);
                points[i - _mindraw].Y = cdi.CalcY((float)_data[i - this.MinDom]);
            }
        }
        internal void Draw(Graphics g, ChartDrawInfo cdi, FunctionDrawInfo fdi)
        {
            if (cdi.Fill)
            {
                // Build points array from the bound data
                Color color = Color.FromArgb(cdi.Alpha, fdi.Color);
                using (Brush b = new SolidBrush(color))
                {
                    // For a fill, the curve is closed by going down to the bottom-right and the
                    // bottom-left corners of the chart rectangle and back to the first point. That
                    // makes dim + 3 vertices, so the area under the curve is painted.
                    int dim = _maxdraw - _mindraw + 1;
                    PointF[] pointArr = new PointF[dim + 3];
                    this._CalcPoints(cdi, pointArr);
                    pointArr[dim].X = cdi.Rect.Right; pointArr[dim].Y = cdi.Rect.Bottom;
                    pointArr[dim + 1].X = cdi.Rect.Left; pointArr[dim + 1].Y = cdi.Rect.Bottom;
                    pointArr[dim + 2] = pointArr[0];
                    g.FillPolygon(b, pointArr);
                }
            }
            else
            {
                // Build points array from the bound data
                using (Pen p = new Pen(fdi.Color, fdi.Width))
                {
                    int dim = _maxdraw - _mindraw + 1;
                    PointF[] pointArr = new PointF[dim];
                    this._CalcPoints(cdi, pointArr);
                    g.DrawLines(p, pointArr);
                }
            }
        }
    }
}
