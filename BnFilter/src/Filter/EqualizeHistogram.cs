namespace BnFilter.Filter
{
    /// <summary>
    /// Spreads the grey levels of each channel over 0..255 by their cumulative histogram in the
    /// working rectangle: the lowest level present goes to 0 and the highest to 255. A channel
    /// with a single level is left as it is.
    /// </summary>
    public class EqualizeHistogram : FilterBase
    {
        public EqualizeHistogram(BnImage src) : base(src) { }


        public override void Apply(BnImage dst)
        {
            Plane.Filter(dst, _src, _rect, plane =>
            {
                int[] cdf = new int[256];
                for (int y = _rect.Top; y < _rect.Bottom; y++)
                {
                    for (int x = _rect.Left; x < _rect.Right; x++)
                    {
                        cdf[plane[x, y]]++;
                    }
                }

                int lowest = 0;
                while (cdf[lowest] == 0 && lowest < 255) lowest++;
                int below = cdf[lowest];
                for (int v = 1; v < 256; v++) cdf[v] += cdf[v - 1];

                int total = cdf[255];
                return (x, y) =>
                {
                    int v = plane[x, y];
                    return (total == below) ? v : 255f * (cdf[v] - below) / (total - below);
                };
            });
        }
    }
}
