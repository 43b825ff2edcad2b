/*
 * Inverts pixel values inside the rectangle of a 24-bit image or an 8-bit grayscale image.
 */
using System.Drawing;

namespace BnFilter.Filter
{
	//
	// Inverting image
	//
	public class Invert : FilterBase
	{
		public Invert(BnImage src)											: base(src)	{ }
		public Invert(BnImage src, Rectangle rect)							: base(src, rect) { }
		public Invert(BnImage src, Rectangle? rect)						: base(src, rect) { }

		public override void Apply(BnImage dst)
		{
			// A 24-bit source is checked first. An 8-bit grayscale source comes next, and any
			// other source throws FilterException.
			if (_src.Bpp == 24)
			{
				BnInvoke.Invert24b(dst.hImg, _src.hImg, _rect.Left, _rect.Top, _rect.Right, _rect.Bottom);
				return;
			}

			if (_src.IsGray8b)
			{
				BnInvoke.Invert8bG(dst.hImg, _src.hImg, _rect.Left, _rect.Top, _rect.Right, _rect.Bottom);
				return;
			}

			throw new FilterException("Unsupported image type");
		}
	}
}
