namespace BnFilter.Filter
{
    /// <summary>
    /// Average of the (2*size+1)x(2*size+1) square around each pixel, so size 1 is the 3x3 mean
    /// of Kernel.Default.
    /// </summary>
    public class Mean : Convolution
    {
        public Mean(BnImage src, int size) : base(src, Kernel.Square(size, (dx, dy) => 1f)) { }
    }
}
