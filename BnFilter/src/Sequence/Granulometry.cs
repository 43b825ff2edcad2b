/*
 * Runs one morphological operation per sequence step, building the operation from the step number.
 * Each step turns the operation, element type, step number and reconstruction flag into a MolItem,
 * renders it as text and applies a Morphology over the sequence rectangle. The count max is handed
 * to SequenceBase together with the rectangle.
 */
using System.Drawing;
using Pelrobex;
using BnFilter.Morpho;
using BnFilter.Filter;

namespace BnFilter.Sequence
{
    public class Granulometry : SequenceBase
    {
        OpType _op;
        StrelType _el;
        bool _byrec;

        /// <summary>
        /// The rectangle defaults to the whole source, and reconstruction stays off.
        /// </summary>
        public Granulometry(BnImage src, OpType op, StrelType el, int max)
            : this(src, op, el, max, src.Rect)
        {
        }

        /// <summary>
        /// byReconstruction is kept only for the operations that allow it.
        /// </summary>
        public Granulometry(BnImage src, OpType op, StrelType el, int max, bool byReconstruction)
            : this(src, op, el, max, src.Rect)
        {
            _byrec = byReconstruction && op.IsByReconstructionAllowed();
        }

        public Granulometry(BnImage src, OpType op, StrelType el, int max, Rectangle rect)
            : base(src, max, rect)
		{
            _op = op;
            _el = el;
        }

        protected override void DoNextStep(BnImage dst, BnImage src, int step)
        {
            // The step number is passed to MolItem alongside the fixed operation and element.
            MolItem item    = new MolItem(_op, _el, step, _byrec);
            Morphology mor  = new Morphology(src, item.ToString(), this.Rect);
            mor.Apply(dst);
        }
    }
}
