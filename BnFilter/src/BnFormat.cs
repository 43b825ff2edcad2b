/*
 * Identifies image file formats as a small value type that wraps an integer code. It converts that
 * code to and from file extensions, System.Drawing ImageFormat objects and file dialog filter
 * strings. Values compare by the wrapped code alone, so a struct built from a matching number
 * equals the predefined field. Parse turns extension text into a format and falls back to Unknown.
 * ToString, Extension and Name turn a format back into text and give an empty string when there is
 * no match. Only seven formats have an ImageFormat counterpart; the rest exist as codes and names
 * only.
 */
using System;
using System.Drawing.Imaging;

namespace BnFilter
{
	//
	// Obsługiwane formaty obrazów
	//
	public struct BnFormat
	{
		/// <summary>
		/// The only state: 0 for Unknown and 1 to 19 for the predefined formats. Equality, hashing
		/// and every conversion below read it.
		/// </summary>
		private int _f;

		#region Constructor

		private BnFormat(int f)		{ _f = f; }

		#endregion

		#region Predefined formats

		/// <summary>
		/// A default-initialised BnFormat also holds 0, so it equals Unknown.
		/// </summary>
		public static readonly BnFormat Unknown = new BnFormat(0);
		public static readonly BnFormat Bmp		= new BnFormat(1);
		public static readonly BnFormat Gif		= new BnFormat(2);
		public static readonly BnFormat Jpeg	= new BnFormat(3);
		public static readonly BnFormat Png		= new BnFormat(4);
		public static readonly BnFormat Icon	= new BnFormat(5);
		public static readonly BnFormat Tiff	= new BnFormat(6);
		public static readonly BnFormat Tga		= new BnFormat(7);
		public static readonly BnFormat Pcx		= new BnFormat(8);
		public static readonly BnFormat Wbmp	= new BnFormat(9);
		public static readonly BnFormat Wmf		= new BnFormat(10);
		public static readonly BnFormat Jp2		= new BnFormat(11);
		public static readonly BnFormat Jpc		= new BnFormat(12);
		public static readonly BnFormat Pgx		= new BnFormat(13);
		public static readonly BnFormat Pnm		= new BnFormat(14);
		public static readonly BnFormat Ras		= new BnFormat(15);
		public static readonly BnFormat Jbg		= new BnFormat(16);
		public static readonly BnFormat Mng		= new BnFormat(17);
		public static readonly BnFormat Ska		= new BnFormat(18);
		public static readonly BnFormat Raw		= new BnFormat(19);

		#endregion

		#region Compare operators and overloading

		public static bool operator ==(BnFormat f1, BnFormat f2) { return f1._f == f2._f; }
		public static bool operator !=(BnFormat f1, BnFormat f2) { return !(f1 == f2); }

		/// <summary>
		/// A boxed value matches only when its runtime type is exactly BnFormat and the codes are
		/// equal; any other object gives false.
		/// </summary>
		public override bool Equals(object o)
		{
			if (o == null || o.GetType() != typeof(BnFormat))
				return false;

			return _f == ((BnFormat) o)._f;
		}

		public override int GetHashCode()
		{
			return _f.GetHashCode();
		}

		#endregion

		#region Interconversion

		// BnFormat <-> int
		public static explicit operator int(BnFormat format)		{ return format._f; }
		/// <summary>
		/// Any int is accepted. A code outside 0 to 19 equals no predefined field, so ToString and
		/// GetFilter give "" for it.
		/// </summary>
		public static explicit operator BnFormat(int i)				{ return new BnFormat(i); }

		// BnFormat <-> ImageFormat
		public static explicit operator ImageFormat(BnFormat bnf)
		{
			if (bnf == Bmp)		return ImageFormat.Bmp;
			if (bnf == Gif)		return ImageFormat.Gif;
			if (bnf == Jpeg)	return ImageFormat.Jpeg;
			if (bnf == Png)		return ImageFormat.Png;
			if (bnf == Icon)	return ImageFormat.Icon;
			if (bnf == Tiff)	return ImageFormat.Tiff;
			if (bnf == Wmf)		return ImageFormat.Wmf;

			// Tga, Pcx, Jp2 and every other format without an ImageFormat counterpart, including
			// Unknown, fall back to Bmp here.
			return ImageFormat.Bmp;
		}

		public static explicit operator BnFormat(ImageFormat imf)
		{
			// A loaded image reports its format as a new object, so the formats compare by their Guid.
			if (ImageFormat.Bmp.Equals(imf))		return Bmp;
			if (ImageFormat.Gif.Equals(imf))		return Gif;
			if (ImageFormat.Icon.Equals(imf))		return Icon;
			if (ImageFormat.Jpeg.Equals(imf))		return Jpeg;
			// An in-memory bitmap format is reported as Bmp, so converting it back gives
			// ImageFormat.Bmp rather than MemoryBmp.
			if (ImageFormat.MemoryBmp.Equals(imf))	return Bmp;
			if (ImageFormat.Png.Equals(imf))		return Png;
			if (ImageFormat.Tiff.Equals(imf))		return Tiff;
			if (ImageFormat.Wmf.Equals(imf))		return Wmf;

			return Unknown;
		}

		#endregion

		#region Interconversion by name

		/// <summary>
		/// Matching ignores case, surrounding whitespace and a single leading dot, so " .JPG "
		/// gives Jpeg.
		/// </summary>
		public static BnFormat Parse(string ext)
		{
			ext = ext.ToLower().Trim();
			if (ext.StartsWith("."))
				ext = ext.Substring(1);

			switch (ext)
			{
				case "bmp":		return Bmp;
				case "gif":		return Gif;
				// Two spellings are accepted for Jpeg and for Tiff; ToString gives back only the
				// short one.
				case "jpeg":
				case "jpg":		return Jpeg;
				case "png":		return Png;
				case "ico":		return Icon;
				case "tiff":
				case "tif":		return Tiff;
				case "tga":		return Tga;
				case "pcx":		return Pcx;
				case "wbmp":	return Wbmp;
				case "wmf":		return Wmf;
				case "jp2":		return Jp2;
				case "jpc":		return Jpc;
				case "pgx":		return Pgx;
				case "pnm":		return Pnm;
				case "ras":		return Ras;
				case "jbg":		return Jbg;
				case "mng":		return Mng;
				case "ska":		return Ska;
				case "raw":		return Raw;
				default:		break;
			}

			return Unknown;
		}

		#endregion

		#region Interconversion to extension or name

		/// <summary>
		/// The result is the extension without a dot, e.g. Jpeg gives "jpg" and Tiff gives "tif".
		/// Parse reads each of these results back to the same format.
		/// </summary>
		public override string ToString()
		{
			if (this == Bmp)	return "bmp";
			if (this == Gif)	return "gif";
			if (this == Jpeg)	return "jpg";
			if (this == Png)	return "png";
			if (this == Icon)	return "ico";
			if (this == Tiff)	return "tif";
			if (this == Tga)	return "tga";
			if (this == Pcx)	return "pcx";
			if (this == Wbmp)	return "wbmp";
			if (this == Wmf)	return "wmf";
			if (this == Jp2)	return "jp2";
			if (this == Jpc)	return "jpc";
			if (this == Pgx)	return "pgx";
			if (this == Pnm)	return "pnm";
			if (this == Ras)	return "ras";
			if (this == Jbg)	return "jbg";
			if (this == Mng)	return "mng";
			if (this == Ska)	return "ska";
			if (this == Raw)	return "raw";

			return "";
		}

		/// <summary>
		/// Both properties reuse ToString; Name upper-cases it, so Jpeg gives "JPG" and Unknown
		/// gives "".
		/// </summary>
		public string Extension { get { return ToString(); } }
		public string Name		{ get { return ToString().ToUpper(); } }

		#endregion

		#region Filter string for dialogs

		/// <summary>
		/// The result has the "description|pattern" form used by file dialogs; Jpeg and Tiff list
		/// both of their extensions in the pattern.
		/// </summary>
		public static string GetFilter(BnFormat f)
		{
			if (f == Bmp)	return "Windows Bitmap (*.bmp)|*.bmp";
			if (f == Gif)	return "GIF (*.gif)|*.gif";
			if (f == Jpeg)	return "JPG (*.jpg)|*.jpg;*.jpeg";
			if (f == Png)	return "PNG (*.png)|*.png";
			if (f == Icon)	return "ICO (*.ico)|*.ico";
			if (f == Tiff)	return "TIFF (*.tif)|*.tif;*.tiff";
			if (f == Tga)	return "TGA (*.tga)|*.tga";
			if (f == Pcx)	return "PCX (*.pcx)|*.pcx";
			if (f == Wbmp)	return "WBMP (*.wbmp)|*.wbmp";
			if (f == Wmf)	return "Windows Metafile (*.wmf)|*.wmf";
			if (f == Jp2)	return "JP2 (*.jp2)|*.jp2";
			if (f == Jpc)	return "JPC (*.jpc)|*.jpc";
			if (f == Pgx)	return "PGX (*.pgx)|*.pgx";
			if (f == Pnm)	return "PNM (*.pnm)|*.pnm";
			if (f == Ras)	return "RAS (*.ras)|*.ras";
			if (f == Jbg)	return "JBG (*.jbg)|*.jbg";
			if (f == Mng)	return "MNG (*.mng)|*.mng";
			if (f == Ska)	return "SKA (*.ska)|*.ska";
			if (f == Raw)	return "RAW (*.raw)|*.raw";

			return "";
		}

		/// <summary>
		/// Filters are joined with '|' in array order, e.g. {Bmp, Png} gives "Windows Bitmap
		/// (*.bmp)|*.bmp|PNG (*.png)|*.png". An empty array gives "".
		/// </summary>
		public static string GetFilter(BnFormat[] af)
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			for (int i = 0; i < af.Length; ++i)
			{
				if (i > 0) sb.Append('|');
				
				sb.Append(GetFilter(af[i]));
			}

			return sb.ToString();
		}

		#endregion
	}
}
