using System.Drawing;

namespace BnFilter.Filter
{
    /// <summary>
    /// Each output pixel is the kernel's weighted sum of the source neighbourhood divided by the
    /// kernel's denominator, plus its delta, clamped to 0..255; 24 bit images are filtered channel
    /// by channel. Beyond the image edges the edge pixels repeat.
    /// </summary>
    public class Convolution : FilterBase
    {
        Kernel _kernel;

        /// <summary>
        /// A null kernel, for instance from Kernel.Parse of bad text, throws FilterException.
        /// </summary>
        public Convolution(BnImage src, Kernel kernel) : base(src)
        {
            if (kernel == null)
            {
                throw new FilterException("No kernel given");
            }

            _kernel = kernel;
        }


        public override void Apply(BnImage dst)
        {
            Plane.Filter(dst, _src, _rect, plane => (x, y) => _kernel.Convolve(plane, x, y));
        }
    }
}
