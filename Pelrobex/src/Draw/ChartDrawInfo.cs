/*
 * Maps domain and value coordinates into the pixel rectangle Rect through a linear transform per
 * axis. Rect must be set before PreCalc, because PreCalc computes the coefficients from it. CalcX
 * and CalcY then use those coefficients. Setting Fill also resets Alpha, to 128 when filled and
 * 255 otherwise.
 */
using System;
using System.Drawing;
using Pelrobex;

namespace Pelrobex.Draw
{
    internal class ChartDrawInfo
    {
        private bool _fill;
        private Rectangle _rect;
        private Range2 _range;
        private int _alpha = 255;

        private double _ax;
        private double _bx;

        private double _ay;
        private double _by;

        public int Alpha
        {
            get { return _alpha; }
            set { _alpha = value; }
        }

        internal bool Fill
        {
            get { return _fill; }
            set
            {
                _fill = value;
                _alpha = (_fill ? 128 : 255);
            }
        }

        internal Rectangle Rect
        {
            get { return _rect; }
            set
            {
                _rect = value;
            }
        }

        public Range2 Range
        {
            get { return _range; }
        }

        internal void PreCalc(Range2 range)
        {
            // Works on a copy, so the widening below leaves the caller's range unchanged.
            _range = new Range2(range);

            // A zero-width span would divide by zero below, so it is widened by one unit.
            if (_range.MaxDom == _range.MinDom)
            {
                _range.MaxDom = _range.MinDom + 1;
            }

            if (_range.MaxVal == _range.MinVal)
            {
                _range.MaxVal = _range.MinVal + 1;
            }

            // MinDom maps to Left and MaxDom to Right. With Left 10, Right 110 and domain 0..50:
            // ax = 2 and bx = 10, so x = 25 gives 60.
            _ax = (_rect.Right - _rect.Left) / (_range.MaxDom - _range.MinDom);
            _bx = _rect.Left - _ax * _range.MinDom;

            // The denominator is reversed so that larger values sit higher. With Top 0, Bottom 100
            // and values 0..10: ay = -10 and by = 100, so y = 10 gives 0 and y = 0 gives 100.
            _ay = (_rect.Bottom - _rect.Top) / (_range.MinVal - _range.MaxVal);
            _by = _rect.Bottom - _ay * _range.MinVal;
        }

        internal float CalcX(double x)
        {
            // Points outside the range are pinned to the rectangle's edge.
            return JMath.Clamp((float)(_ax * x + _bx), _rect.Left, _rect.Right);
        }

        internal float CalcY(double y)
        {
            return JMath.Clamp((float)(_ay * y + _by), _rect.Top, _rect.Bottom);
        }
    }
}
