/*
 * Picks the value range for a chart area. The ClientDef type keeps the range given to its
 * constructor. Every other type gets its range in PreCalc, where ZeroMax and AbsAbs widen it.
 */
using System;

namespace Pelrobex.Draw
{
    internal class ChartArea
    {
        ChartAreaType _type;
        Range2 _range;

        public ChartAreaType Type
        {
            get { return _type; }
            set { _type = value; }
        }

        public Range2 Range
        {
            get { return _range; }
        }

        public ChartArea(ChartAreaType type)
        {
            // ClientDef needs a fixed range, so only the Range2 constructor may use it. For other
            // types _range stays null until PreCalc runs.
            if (type == ChartAreaType.ClientDef)
            {
                throw new ArgumentException(string.Format("Incorrect use of '{0}'", ChartAreaType.ClientDef), "type");
            }

            _type = type;
        }

        public ChartArea(Range2 range)
        {
            _type = ChartAreaType.ClientDef;
            _range = range;
        }

        public void PreCalc(Range2 range)
        {
            if (_type == ChartAreaType.ClientDef)
            {
                throw new ArgumentException(string.Format("Incorrect use of '{0}'", ChartAreaType.ClientDef));
            }

            // Range2 is a class, so this keeps the caller's object, and the changes below alter
            // that object too.
            _range = range;
            
            // ZeroMax stretches the value range to include zero: 3..8 becomes 0..8, and -4..-1
            // becomes -4..0.
            if (_type == ChartAreaType.ZeroMax)
            {
                _range.MinVal = Math.Min(_range.MinVal, 0);
                _range.MaxVal = Math.Max(_range.MaxVal, 0);
            }
            else if (_type == ChartAreaType.AbsAbs)
            {
                // AbsAbs makes the value range symmetric about zero: -2..5 becomes -5..5. Other
                // types keep the range as given.
                double max = Math.Max(Math.Abs(_range.MinVal), Math.Abs(_range.MaxVal));
                _range.MinVal = -max;
                _range.MaxVal = max;
            }
        }
    }
}
