/*
 * Copies the source image pixels inside the filter's rectangle into the destination with one
 * native call.
 */
using System.Drawing;

namespace BnFilter.Filter
{
	//
	// Kopiowanie obszaru obrazu
	//
	public class Copy : FilterBase
	{
		public Copy(BnImage src)										: base(src)		{ }
		public Copy(BnImage src, Rectangle rect)						: base(src, rect) { }
		public Copy(BnImage src, Rectangle? rect)						: base(src, rect) { }

		public override void Apply(BnImage dst)
		{
			// The rectangle is passed as its left, top, right and bottom edges.
			BnInvoke.Copy(dst.hImg, _src.hImg, _rect.Left, _rect.Top, _rect.Right, _rect.Bottom);
		}
	}
}
