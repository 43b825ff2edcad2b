/*
 * Thresholds a 24 bit or 8 bit gray source over the filter area into an 8 bit result. Other source
 * depths are rejected at Apply time.
 */
using System.Drawing;

namespace BnFilter.Filter
{
    public class Thresholding : FilterBase
    {
        int _threshold;

        /// <summary>
        /// The result is always 8 bit with the source size and format, even for a 24 bit source.
        /// </summary>
        internal override BnImage CreateEmptyResult()
        {
            return new BnImage(_src.Width, _src.Height, 8, _src.Format);
        }


        public Thresholding(BnImage src, int threshold) : base(src)
        {
            _threshold = threshold;
        }


        public Thresholding(BnImage src, Rectangle rect, int threshold) : base(src, rect)
        {
            _threshold = threshold;
        }


        public Thresholding(BnImage src, Rectangle? rect, int threshold) : base(src, rect)
        {
            _threshold = threshold;
        }


        public override void Apply(BnImage dst)
        {
            // The area goes to the native call as left, top, right and bottom edges. A 4 bit image
            // or an 8 bit image that is not gray throws FilterException.
            if (_src.Bpp == 24)
            {
                BnInvoke.Threshold24b(
                    dst.hImg, _src.hImg, 
                    _rect.Left, _rect.Top, _rect.Right, _rect.Bottom, _threshold);
            }
            else if (_src.IsGray8b)
            {
                BnInvoke.Threshold8bG(
                    dst.hImg, _src.hImg,
                    _rect.Left, _rect.Top, _rect.Right, _rect.Bottom, _threshold);
            }
            else
            {
                throw new FilterException("Unsupported image type");
            }
        }
    }
}
