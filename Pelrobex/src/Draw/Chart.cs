using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Text;

namespace Pelrobex.Draw
{
    /// <summary>
    /// A set of functions drawn together into a bitmap, each with its own colour, width and draw
    /// flag, and exported as CSV text: a header line with the names, then one line per index.
    /// </summary>
    public class Chart
    {
        public enum ColorSchema { Red }

        List<Function> _functions = new List<Function>();
        List<FunctionDrawInfo> _drawInfos = new List<FunctionDrawInfo>();
        ChartArea _area = new ChartArea(ChartAreaType.Free);
        ChartDrawInfo _cdi = new ChartDrawInfo();
        bool _fill;
        bool _drawVerticalUnits;
        bool _drawZero;

        public int Count
        {
            get { return _functions.Count; }
        }

        public Function this[int index]
        {
            get { return _functions[index]; }
        }

        /// <summary>
        /// The smallest value of all functions, 0 for an empty chart.
        /// </summary>
        public double MinVal
        {
            get { return _functions.Count == 0 ? 0 : _ValueRange().MinVal; }
        }

        public double MaxVal
        {
            get { return _functions.Count == 0 ? 0 : _ValueRange().MaxVal; }
        }

        public bool Fill
        {
            set { _fill = value; }
        }

        public bool DrawVerticalUnits
        {
            set { _drawVerticalUnits = value; }
        }

        /// <summary>
        /// Draws the line of the value 0.
        /// </summary>
        public bool DrawZero
        {
            set { _drawZero = value; }
        }

        public int AddFunction(Function fun)
        {
            return AddFunction(fun, Color.Black);
        }

        public int AddFunction(Function fun, Color color)
        {
            return AddFunction(fun, color, 1.0f);
        }

        public int AddFunction(Function fun, Color color, float width)
        {
            fun.ParentChart = this;
            _functions.Add(fun);
            _drawInfos.Add(new FunctionDrawInfo(color, width));
            return _functions.Count - 1;
        }

        public void RemoveFunction(int index)
        {
            _functions[index].ParentChart = null;
            _functions.RemoveAt(index);
            _drawInfos.RemoveAt(index);
        }

        public void RemoveAllFunctions()
        {
            while (_functions.Count > 0) RemoveFunction(0);
        }

        public void SetChartArea(ChartAreaType type)
        {
            _area = new ChartArea(type);
        }

        public void SetDrawFlag(int index, bool draw)
        {
            _drawInfos[index].Draw = draw;
        }

        /// <summary>
        /// Recolours all functions: Red draws the last added one in red and the older ones paler.
        /// </summary>
        public void SetColorSchema(ColorSchema schema)
        {
            int n = _drawInfos.Count;
            for (int i = 0; i < n; i++)
            {
                int pale = 200 * (n - 1 - i) / n;
                _drawInfos[i].Color = Color.FromArgb(255, pale, pale);
            }
        }

        /// <summary>
        /// The chart has no cached drawing: every Draw reads the functions anew.
        /// </summary>
        internal void NotifyFunChange()
        {
        }

        public void Draw(Bitmap image)
        {
            Draw(image, new Rectangle(0, 0, image.Width, image.Height));
        }

        public void Draw(Bitmap image, Rectangle rect)
        {
            using (Graphics g = Graphics.FromImage(image))
            {
                g.FillRectangle(Brushes.White, rect);

                // ChartArea.PreCalc changes the range it gets, so it gets a new one.
                Range2 range = new Range2();
                for (int i = 0; i < _functions.Count; i++)
                    if (_drawInfos[i].Draw) range.Add(_functions[i].FunRange);
                if (!range.IsValid) return;

                _area.PreCalc(range);
                _cdi.Rect = new Rectangle(rect.Left, rect.Top, rect.Width - 1, rect.Height - 1);
                _cdi.Fill = _fill;
                _cdi.PreCalc(_area.Range);

                for (int i = 0; i < _functions.Count; i++)
                {
                    // DrawLines needs at least two points.
                    if (_drawInfos[i].Draw && _functions[i].DrawCount > 1)
                        _functions[i].Draw(g, _cdi, _drawInfos[i]);
                }

                if (_drawZero)
                {
                    float y = _cdi.CalcY(0);
                    g.DrawLine(Pens.Gray, rect.Left, y, rect.Right, y);
                }

                if (_drawVerticalUnits)
                {
                    using (Font font = new Font(FontFamily.GenericSansSerif, 7f))
                    {
                        string max = _cdi.Range.MaxVal.ToString("G4", CultureInfo.InvariantCulture);
                        string min = _cdi.Range.MinVal.ToString("G4", CultureInfo.InvariantCulture);
                        g.DrawString(max, font, Brushes.DimGray, rect.Left, rect.Top);
                        g.DrawString(min, font, Brushes.DimGray, rect.Left, rect.Bottom - font.Height);
                    }
                }
            }
        }

        public override string ToString()
        {
            return _ToCsv("R");
        }

        /// <summary>
        /// The CSV text with the values rounded to the given number of decimals.
        /// </summary>
        public string ToString(int decimals)
        {
            return _ToCsv("F" + decimals);
        }

        Range2 _ValueRange()
        {
            Range2 range = new Range2();
            foreach (Function f in _functions) range.Add(f.FunRange);
            return range;
        }

        string _ToCsv(string format)
        {
            StringBuilder sb = new StringBuilder("Index");
            foreach (Function f in _functions) sb.Append(',').Append(f.Name);
            sb.AppendLine();
            if (_functions.Count == 0) return sb.ToString();

            Range2 range = _ValueRange();
            for (int i = (int)range.MinDom; i <= (int)range.MaxDom; i++)
            {
                sb.Append(i);
                foreach (Function f in _functions)
                {
                    sb.Append(',');
                    if (i >= f.MinDom && i <= f.MaxDom)
                        sb.Append(f[i].ToString(format, CultureInfo.InvariantCulture));
                }
                sb.AppendLine();
            }
            return sb.ToString();
        }
    }
}
