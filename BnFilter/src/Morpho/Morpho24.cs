/*
 * Runs a morphological MOL program on a 24-bit image. The image is split into red, green and blue
 * 8-bit planes, the same program runs on each plane, and the three results are merged back into
 * the destination. The single-step primitives all return false for this type, so 24-bit data can
 * only be processed plane by plane through Apply.
 */
using System.Drawing;

using BnFilter.Filter;

namespace BnFilter.Morpho
{
	//
	// Morphology 24b image type wrapper
	//
	internal class Morpho24 : Morpho
	{
		internal Morpho24(BnImage src, string mol, Rectangle rect)
			: base(src, mol, rect)		{ }

		#region Application

		public override bool Apply(BnImage dst)
		{
			bool ret = true;
			BnImage	r, g, b;
			_src.SplitRGB(out r, out g, out b);

			// Each plane gets its own wrapper over the same MOL text and rectangle.
			Morpho	rm = Morpho.Create(r, _mol, _rect);
			Morpho	gm = Morpho.Create(g, _mol, _rect);
			Morpho	bm = Morpho.Create(b, _mol, _rect);
			
			BnImage	rx = new BnImage(_src.Width, _src.Height, 8, _src.Format);
			BnImage	gx = new BnImage(_src.Width, _src.Height, 8, _src.Format);
			BnImage	bx = new BnImage(_src.Width, _src.Height, 8, _src.Format);

			// Once one plane fails, the planes after it are skipped, and dst is left unchanged.
			if (ret) ret = rm.Apply(rx);
			if (ret) ret = gm.Apply(gx);
			if (ret) ret = bm.Apply(bx);

			if (ret)
			{
				// Merge R,G,B layers to result image
				BnImage	res = BnImage.MergeRGB(rx, gx, bx);
				dst.TransferImageFrom(res);
			}

			// The three split planes and the three per-plane results are disposed whether or not
			// the filter succeeded.
			r.Dispose();
			g.Dispose();
			b.Dispose();
			rx.Dispose();
			gx.Dispose();
			bx.Dispose();

			return ret;
		}

		#endregion

		#region NONE OF THESE FUNCTIONS IS SUPPOSED TO WORK ON A 24b IMAGE

		internal override bool Copy(BnImage dst, BnImage src, Rectangle? rect)
		{
			return false;
		}

		internal override bool Invert(BnImage dst, BnImage src, Rectangle? rect)
		{
			return false;
		}

		internal override bool Arithmetic(BnImage dst, BnImage src1, BnImage src2, ArithmeticType at, Rectangle? rect)
		{
			return false;
		}

		internal override bool Erosion(BnImage dst, BnImage src, StrelType eltype, int size, Rectangle? rect)
		{
			return false;
		}

		internal override bool Dilation(BnImage dst, BnImage src, StrelType eltype, int size, Rectangle? rect)
		{
			return false;
		}

		internal override bool Erosion(BnImage dst, BnImage src, Strel strel, Rectangle? rect)
		{
			return false;
		}

		internal override bool Dilation(BnImage dst, BnImage src, Strel strel, Rectangle? rect)
		{
			return false;
		}

		#endregion
	}
}
