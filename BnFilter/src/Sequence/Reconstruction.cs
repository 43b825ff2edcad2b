/*
 * Performs a geodesic transform as a sequence of steps. Each step erodes or dilates the current
 * image with a unit square element into a temporary image, then combines that result with the mask
 * by a pixelwise Max (after erosion) or Min (after dilation). The stop condition from max and
 * epsilon is registered with the base class. GeoTransform exposes the same behaviour under another
 * name.
 */
using System.Drawing;
using Pelrobex;
using BnFilter.Morpho;
using BnFilter.Filter;

namespace BnFilter.Sequence
{
    public class Reconstruction : SequenceBase
    {
        BnImage _mask;
        OpType _op;

        public Reconstruction(BnImage marker, BnImage mask, OpType op, int max, double epsilon)
            : this(marker, mask, op, max, epsilon, BnImage.GetRect(marker, mask))
        {
        }

        public Reconstruction(BnImage marker, BnImage mask, OpType op, int max, double epsilon, Rectangle rect)
            : base(marker, 1, Rectangle.Intersect(rect, mask.Rect))
        {
            this.SetStopCondition(max, epsilon);

            _mask = mask;
            _op = op;
        }

        protected override BnImage CreateEmptyImage()
        {
            Rectangle rect = BnImage.GetRect(this.Source, this._mask);
            int w = rect.Width;
            int h = rect.Height;
            // The output is 8-bit only when both marker and mask are gray; otherwise it is 24-bit.
            bool gray = this.Source.IsGray8b && this._mask.IsGray8b;
            int bpp = gray ? 8 : 24;

            return new BnImage(w, h, bpp, this.Source.Format);
        }

        protected override void DoNextStep(BnImage dst, BnImage src, int step)
        {
            ArithmeticType arit = ArithmeticType.Invalid;
            
            // Max after erosion keeps every pixel at or above the mask, and Min after dilation
            // keeps it at or below.
            if (_op == OpType.Erosion)  arit = ArithmeticType.Max;
            if (_op == OpType.Dilation) arit = ArithmeticType.Min;

            if (arit == ArithmeticType.Invalid)
            {
                // Any other operation fails on the first step rather than at construction.
                throw new FilterException("Incorrect morpological operation");
            }

            MolItem item    = new MolItem(_op, StrelType.Square, 1);
            Morphology mor  = new Morphology(src, item.ToString());

            // The temporary image comes from the base and is handed back once the arithmetic has
            // written dst.
            BnImage temp = this.GetTemp();
            mor.Apply(temp);
            
            Arithmetic arith = new Arithmetic(temp, _mask, arit);
            arith.Apply(dst);
            this.ReleaseTemp(temp);
        }
    }

    /// <summary>
    /// The name the geodetic transformation dialog uses for Reconstruction.
    /// </summary>
    public class GeoTransform : Reconstruction
    {
        public GeoTransform(BnImage marker, BnImage mask, OpType op, int max, double epsilon)
            : base(marker, mask, op, max, epsilon) { }
    }
}
