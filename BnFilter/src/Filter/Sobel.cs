using System;

namespace BnFilter.Filter
{
    /// <summary>
    /// Gradient magnitude sqrt(gx*gx + gy*gy) of the 3x3 Sobel masks, clamped to 255; flat areas
    /// give 0.
    /// </summary>
    public class Sobel : FilterBase
    {
        static readonly Kernel _gx = Kernel.Parse("3,3,2,2,-1,0,1,-2,0,2,-1,0,1,1,0");
        static readonly Kernel _gy = Kernel.Parse("3,3,2,2,-1,-2,-1,0,0,0,1,2,1,1,0");

        public Sobel(BnImage src) : base(src) { }


        public override void Apply(BnImage dst)
        {
            Plane.Filter(dst, _src, _rect, plane => (x, y) =>
            {
                float gx = _gx.Convolve(plane, x, y);
                float gy = _gy.Convolve(plane, x, y);
                return (float)Math.Sqrt(gx * gx + gy * gy);
            });
        }
    }
}
