/*
 * Keeps two charts in step, one for the average series of sequences and one for their derivatives,
 * so index i in both refers to the same sequence. Adding and removing always acts on both charts
 * together.
 */
using Pelrobex.Draw;
using System.Drawing;

namespace BnFilter.Sequence
{
    public class SequenceChart
    {
        Chart _function;
        Chart _derivative;

        public Chart Function { get { return _function; } }
        public Chart Derivative { get { return _derivative; } }
        public int Count { get { return _function.Count; } }
        /// <summary>
        /// The last added series, or its derivative.
        /// </summary>
        public Function RecentFunction { get { return _function[_function.Count - 1]; } }
        /// <summary>
        /// Both read the last entry, the series added most recently by AddFunction.
        /// </summary>
        public Function RecentDerivative { get { return _derivative[_derivative.Count - 1]; } }


        public SequenceChart()
        {
            _function = new Chart();
            _function.DrawVerticalUnits = true;
            _function.SetChartArea(ChartAreaType.Simple);

            _derivative = new Chart();
            _derivative.DrawZero = true;
            _derivative.DrawVerticalUnits = true;
            // The derivative chart draws a zero line, so the steps where the change crosses zero
            // can be seen.
            _derivative.SetChartArea(ChartAreaType.Positive);
        }


        public void AddFunction(SequenceBase seq)
        {
            _function.AddFunction(seq.Function, Color.Black, 2.0f);
            _derivative.AddFunction(seq.Derivative, Color.Black, 2.0f);

            // The red colour schema is applied again after every addition, to both charts alike.
            _function.SetColorSchema(Chart.ColorSchema.Red);
            _derivative.SetColorSchema(Chart.ColorSchema.Red);
        }


        public void RemoveFirst()
        {
            _function.RemoveFunction(0);
            _derivative.RemoveFunction(0);
        }


        public void RemoveLast()
        {
            _function.RemoveFunction(_function.Count - 1);
            _derivative.RemoveFunction(_derivative.Count - 1);
        }


        public void RemoveAll()
        {
            _function.RemoveAllFunctions();
            _derivative.RemoveAllFunctions();
        }
    }
}
