using System;

namespace BnFilter.Filter
{
    /// <summary>
    /// Gaussian blur over the (2*size+1)x(2*size+1) square around each pixel, with a standard
    /// deviation of size/2, so the corners of the square still weigh in.
    /// </summary>
    public class Gaussian : Convolution
    {
        public Gaussian(BnImage src, int size)
            : base(src, Kernel.Square(size, (dx, dy) => (float)Math.Exp(-2.0 * (dx * dx + dy * dy) / (size * size))))
        {
        }
    }
}
