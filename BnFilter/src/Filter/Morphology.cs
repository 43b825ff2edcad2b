/*
 * Applies a morphological filter described by MOL text, and builds MOL strings and display names
 * for single operations.
 */
using System;
using System.Drawing;
using System.Text.RegularExpressions;

using BnFilter.Morpho;

namespace BnFilter.Filter
{
	//
	// Morphology
	//
	public class Morphology : FilterBase
	{
		/// <summary>
		/// The MOL text is kept as given and parsed only when Apply runs.
		/// </summary>
		private string _mol;

		public Morphology(BnImage src, string mol)							: base(src) { _mol = mol; }
		public Morphology(BnImage src, string mol, Rectangle rect)			: base(src, rect) { _mol = mol; }
		public Morphology(BnImage src, string mol, Rectangle? rect)			: base(src, rect) { _mol = mol; }

		/// <summary>
		/// Keeps the source size and format but gives an 8-bit result only for an 8-bit grayscale
		/// source; any other source gets 24 bits.
		/// </summary>
		internal override BnImage CreateEmptyResult()
		{
			int bpp = _src.IsGray8b ? 8 : 24;
			return new BnImage(_src.Width, _src.Height, bpp, _src.Format);
		}

		/// <summary>
		/// A MOL string that the morphology wrapper cannot apply becomes a FilterException.
		/// </summary>
		public override void Apply(BnImage dst)
		{
			Morpho.Morpho morpho = Morpho.Morpho.Create(_src, _mol, _rect);
			if (!morpho.Apply(dst))
				throw new FilterException("Invalid morphological filter");
		}

		/// <summary>
		/// The MOL text of one operation with a user-defined element, as in "o ud (3,3,2,2,...)".
		/// </summary>
		public static string GetMolString(OpType optype, Strel strel, bool byrec)
		{
			return new MolItem(optype, strel.ToString(true), byrec).ToString();
		}

		/// <summary>
		/// Like the overload above, but for a predefined element shape of the given size.
		/// </summary>
		public static string GetMolString(OpType optype, StrelType eltype, int size, bool byrec)
		{
			return new MolItem(optype, eltype, size, byrec).ToString();
		}

		#region HACK: Converting mol string to morpho name

		public static string MolStringToName(OpType optype, StrelType eltype, int size)
															{ return MolStringToName(new MolItem(optype, eltype, size).ToString()); }

		public static string MolStringToName(string name, OpType optype, StrelType eltype, int size)
									{ return MolStringToName(name, new MolItem(optype, eltype, size).ToString()); }

		public static string MolStringToName(string mol)	{ return MolStringToName("morph", mol); }

		/// <summary>
		/// Removes everything from the first '(' to the last ')' on a line, turns runs of
		/// whitespace into '_' and '*' into "star". For example "o ud (3,3,2,2)" gives
		/// "_morph[o_ud]".
		/// </summary>
		public static string MolStringToName(string name, string mol)
		{
			Regex reg1		= new Regex(@"\s*\(.*\)");
			string norm1	= reg1.Replace(mol.Trim(), "");

			Regex reg2		= new Regex(@"\s+");
			string norm2	= reg2.Replace(norm1, "_");

			return '_' + name + '[' + norm2.Replace("*", "star") + ']';
		}

		#endregion
	}
}
