/*
 * Script commands that compute an image's histogram and then render it as a new image, write it as
 * text to a file, or equalize the image. Each one unwraps the script image to its ImageForm and
 * calls CalcHistogram before reading ImageHistogram. Commands that produce an image open a new
 * form, refresh the main window and return that form's wrapper. The four image_histogram overloads
 * share two helpers that turn optional width, height and component arguments into concrete values
 * before calling _histogram.
 */
using System.IO;
using System.Drawing;
using System.Windows.Forms;

using BnFilter;

namespace BlueNote.MitenixDef
{
	public static class Histogram
	{
		/// <summary>
		/// Draws the histogram of img's form into a fresh 24-bit bitmap of w by h, converts that
		/// bitmap to a BnImage, and opens it as a new document named from the source path with a
		/// _hist postfix and the PNG extension.
		/// </summary>
		private static Mitenix.IImage _histogram(Mitenix.IImage img, int w, int h, bool r, bool g, bool b,
		                                     bool k, bool fill)
		{
			ImageForm f = (img as ImageWrapper).ViewForm as ImageForm;
			// Fills ImageHistogram, which the Draw call below reads.
			f.CalcHistogram();
			
			Bitmap bm = new Bitmap(w, h, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
			f.ImageHistogram.Draw(bm, r, g, b, k, fill);
			BnFilter.BnImage img2 = BnImage.FromBitmap(bm, System.Drawing.Imaging.ImageFormat.Png, false);
			// The bitmap is only needed for the conversion above, so it is released once img2
			// exists.
			bm.Dispose();
				
			ImageForm newf = ImageForm.PlaceImage(img2, Pelrobex.NameGenerator.AddPostfixToName(
                  f.DocPath, "_hist", BnFormat.Png.Extension));
			MainFrame.AppFrame.UpdateWindowAfterOperation();
			return newf.ImageWrapper;
		}
		
		/// <summary>
		/// Turns a letter string into flags, ignoring case: r, g, b and k pick curves and f sets
		/// fill. Any other letter abandons the parse and yields k plus fill only, so "rgx" ends the
		/// same as "kf". If no colour letter was seen, k is forced on, so "" gives k alone and "f"
		/// gives k with fill.
		/// </summary>
		private static void _histogram_parse_components(string cmp, out bool r, out bool g, 
		                out bool b, out bool k, out bool fill)
		{
			r = g = b = k = fill = false;
			for(int i=0; i<cmp.Length; i++) {
				if (cmp[i]=='r' || cmp[i]=='R') { r = true; } else
				if (cmp[i]=='g' || cmp[i]=='G') { g = true; } else
				if (cmp[i]=='b' || cmp[i]=='B') { b = true; } else
				if (cmp[i]=='k' || cmp[i]=='K') { k = true; } else
				if (cmp[i]=='f' || cmp[i]=='F') { fill = true; } else
				{ r = g = b = false; k = fill = true; return; }
			}
			if (!r && !g && !b) { k = true; }
		}
		
		/// <summary>
		/// Width and height are kept only when both lie in 10..10000; otherwise both fall back to
		/// 260 by 154. For example, 300 by 200 is kept, but 5 by 200 becomes 260 by 154.
		/// </summary>
		private static void _histogram_get_size(long width, long height, out int w, out int h)
		{
			if (width < 10 || height < 10 || width > 10000 || height > 10000)
			{
				w = 260;
				h = 154;
			} else
			{
				w = (int)width;
				h = (int)height;
			}
		}
		
		public static Mitenix.IImage image_histogram(Mitenix.IImage img)
		{
			int w, h;
			// 0, 0 lies outside the accepted range and so selects the default 260 by 154.
			_histogram_get_size(0, 0, out w, out h);
			// With no component string the flags are k and fill only, the same as the parser's
			// fallback.
			return _histogram(img, w, h, false, false, false, true, true);
		}
		
		public static Mitenix.IImage image_histogram(Mitenix.IImage img, string components)
		{
			int w, h;
			_histogram_get_size(0, 0, out w, out h);
			bool r, g, b, k, fill;
			_histogram_parse_components(components, out r, out g, out b, out k, out fill);
			return _histogram(img, w, h, r, g, b, k, fill);
		}
		
		public static Mitenix.IImage image_histogram(Mitenix.IImage img, long width, long height)
		{
			int w, h;
			_histogram_get_size(width, height, out w, out h);
			return _histogram(img, w, h, false, false, false, true, true);
		}
		
		public static Mitenix.IImage image_histogram(Mitenix.IImage img, long width, long height, string components)
		{
			int w, h;
			_histogram_get_size(width, height, out w, out h);
			bool r, g, b, k, fill;
			_histogram_parse_components(components, out r, out g, out b, out k, out fill);
			return _histogram(img, w, h, r, g, b, k, fill);
		}
		
		public static void image_histsavetxt(Mitenix.IImage img)
		{
			ImageForm f = (img as ImageWrapper).ViewForm as ImageForm;
			// The user picks the target file; the dialog suggests the document path plus
			// .histogram.csv and asks before overwriting. Nothing is written if it is cancelled.
			using (SaveFileDialog sd = new SaveFileDialog())
			{
				sd.FileName = f.DocPath + ".histogram.csv";
				sd.Filter = "Coma separated files (*.csv)|*.csv|Text files (*.txt)|*.txt";
				sd.OverwritePrompt = true;
				if (sd.ShowDialog() == DialogResult.OK)
				{
					// The histogram exists only once something has computed it.
					f.CalcHistogram();
					using (StreamWriter sw = new StreamWriter(sd.FileName))
					{
						sw.Write(f.ImageHistogram.ToString());
					}
				}
			}
		}

		public static void image_histsavetxt(Mitenix.IImage img, string path)
		{
			ImageForm f = (img as ImageWrapper).ViewForm as ImageForm;
			f.CalcHistogram();
			// A null or empty path selects the same default name the dialog suggests; the file is
			// created or overwritten without asking.
			using (StreamWriter sw = new StreamWriter(string.IsNullOrEmpty(path) ? f.DocPath + ".histogram.csv" : path))
			{
            	sw.Write(f.ImageHistogram.ToString());
			}
		}

		public static Mitenix.IImage image_equalizehistogram(Mitenix.IImage img)
		{
			ImageForm f = (img as ImageWrapper).ViewForm as ImageForm;
			// EqualizeHistogram returns a new form, and that form's wrapper is the script result.
			ImageForm newf = f.EqualizeHistogram(true, true);
			MainFrame.AppFrame.UpdateWindowAfterOperation();
			return newf.ImageWrapper;
		}
	}
}
