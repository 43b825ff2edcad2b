namespace BnFilter.Filter
{
    /// <summary>
    /// Laplace over the (2*size+1)x(2*size+1) square: every neighbour weighs -1 and the centre
    /// n*n-1 for n = 2*size+1, the usual 3x3 mask at size 1. Flat areas give 0, and the bright
    /// side of an edge a bright line; negative responses clamp to 0.
    /// </summary>
    public class Laplace : Convolution
    {
        public Laplace(BnImage src, int size)
            : base(src, Kernel.Square(size, (dx, dy) => (dx == 0 && dy == 0) ? (2 * size + 1) * (2 * size + 1) - 1 : -1f))
        {
        }
    }
}
