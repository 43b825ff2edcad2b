namespace BnFilter.Filter
{
    /// <summary>
    /// The source plus its Laplace over the (2*size+1)x(2*size+1) square: every neighbour weighs
    /// -1 and the centre n*n for n = 2*size+1, which is the usual 3x3 sharpening mask at size 1.
    /// Flat areas stay as they are.
    /// </summary>
    public class Sharpen : Convolution
    {
        public Sharpen(BnImage src, int size)
            : base(src, Kernel.Square(size, (dx, dy) => (dx == 0 && dy == 0) ? (2 * size + 1) * (2 * size + 1) : -1f))
        {
        }
    }
}
