/*
 * Names the shapes of morphological structuring elements as a value type over an integer code.
 * Valid codes start at 10. Casting to int subtracts that offset, giving indexes 0 to 12 into the
 * MOL names and the display names. Two parallel tables, indexed by OpCategory, pick out the range
 * of shapes allowed in each category. GetNames, GetStrelType, IsCategory and GetStrelIndex all
 * work through that range.
 */
using System;

namespace BnFilter.Morpho
{
	// Morphological structural element types
	public struct StrelType
	{
		#region Constant and enumerations

		private const int _offset = 10;

		#endregion

		private int _el;

		#region Construction

		private StrelType(int el)
		{
			_el = el;
		}

		#endregion

		#region Type value

		/// <summary>
		/// Invalid (0) fails this check, and so does any code below 10.
		/// </summary>
		public bool IsValid
		{
			get { return _el >= _offset; }
		}

		#endregion

		#region Compare operators and overloading

		public static bool operator ==(StrelType eltype1, StrelType eltype2) { return eltype1._el == eltype2._el; }
		public static bool operator !=(StrelType eltype1, StrelType eltype2) { return !(eltype1 == eltype2); }

		public override bool Equals(object o)
		{
			if (o == null || o.GetType() != typeof(StrelType))
				return false;

			return _el == ((StrelType)o)._el;
		}

		public override int GetHashCode()
		{
			return _el.GetHashCode();
		}

		#endregion
		#region Converting to name

		/// <summary>
		/// The short MOL forms in code order; ToString gives these, and Parse reads each one back.
		/// </summary>
		private static readonly  string[] _MolNames =
		{
			"h", "v", "u", "d", "s", "sd", "+", "x", "*", "c", "lc", "ls", "ud",
		};

		private static readonly string[] _Names =
		{
			"Horizontal", "Vertical", "Up", "Down", "Square", "Diamond", "Cross", "X", "Star", "Circle", "Lines on circle", "Lines on square", "User defined",
		};

		/// <summary>
		/// The offset and count tables are indexed by the OpCategory value and select ranges of
		/// _Names. For example, Multi (3) covers indexes 10 and 11, which are the two "Lines on"
		/// shapes, and UserDefined (5) only "User defined"; Invalid (0) covers none.
		/// </summary>
		private static readonly int[] _CategoryOffsets =
		{
			0, 0, 0, 10, 0, 12, 0, 0, 10, 10,
		};

		private static readonly int[] _CategoryCounts =
		{
			0, 10, 10, 2, 12, 1, 10, 10, 2, 2,
		};

		/// <summary>
		/// For example Circle (19) gives index 9 and "c"; any code outside 10 to 22 gives "".
		/// </summary>
		public override string ToString()
		{
			int i = _el - _offset;
			if (i < 0 || i >= _MolNames.Length)
				return "";

			return _MolNames[i];
		}

		#endregion
		#region Interconverting

		public static readonly StrelType Invalid		= new StrelType(0);

		public static readonly StrelType Horizontal		= new StrelType(10);
		public static readonly StrelType Vertical		= new StrelType(11);
		public static readonly StrelType Up				= new StrelType(12);
		public static readonly StrelType Down			= new StrelType(13);
		public static readonly StrelType Square			= new StrelType(14);
		public static readonly StrelType Diamond		= new StrelType(15);
		public static readonly StrelType Cross			= new StrelType(16);
		public static readonly StrelType X				= new StrelType(17);
		public static readonly StrelType Star			= new StrelType(18);
		public static readonly StrelType Circle			= new StrelType(19);
		public static readonly StrelType LinesOnCircle	= new StrelType(20);
		public static readonly StrelType LinesOnSquare	= new StrelType(21);
		public static readonly StrelType UserDefined	= new StrelType(22);

		/// <summary>
		/// Matching trims whitespace and ignores case. Each shape has several spellings, and
		/// unknown text gives Invalid.
		/// </summary>
		public static StrelType Parse(string s)
		{
			string lower = s.Trim().ToLower();
			switch (lower)
			{
				case "":							return Invalid;
	
				case "h": case "horizontal":
				case "poziomo":						return Horizontal;
	
				case "v": case "vertical":
				case "pionowo":						return Vertical;
  
				// "i" and "increasing" also map to Up, and "decreasing" maps to Down.
				case "i": case "increasing":
				case "u": case "up":
				case "dogory":						return Up;

				case "decreasing":
				case "d": case "down":
				case "wdol":						return Down;

				case "s": case "square":
				case "kwadrat":						return Square;

				case "sd": case "diamond":
				case "karo":						return Diamond;

				case "+": case "cross":
				case "krzyz":						return Cross;

				case "x":							return X;

				case "*": case "star":
				case "gwiazda":						return Star;

				case "c": case "circle":
				case "kolo":						return Circle;

				case "lc": case "linesoncircle":	return LinesOnCircle;
				case "ls": case "linesonsquare":	return LinesOnSquare;

				case "ud": case "userdefined":		return UserDefined;
			}

			return Invalid;
		}

		/// <summary>
		/// Copies the category's slice of display names, e.g. category 3 gives "Lines on circle"
		/// and "Lines on square", and category 4 gives the first twelve names.
		/// </summary>
		public static string[] GetNames(OpCategory cat)
		{
			int	offset	= _CategoryOffsets[(int)cat];
			int count	= _CategoryCounts[(int)cat];

			string[] names = new string[count];
			for (int i = 0; i < names.Length; ++i)
				names[i] = _Names[i + offset];

			return names;
		}

		/// <summary>
		/// The index is relative to the category's slice. For category 3, index 1 becomes 1 + 10 =
		/// 11, and the cast adds 10 to give code 21, LinesOnSquare.
		/// </summary>
		public static StrelType GetStrelType(OpCategory cat, int index)
		{
			return (StrelType) (index + _CategoryOffsets[(int)cat]);
		}

		/// <summary>
		/// The test works on the offset index rather than the raw code. Invalid becomes -10, which
		/// falls in no category, and a category with a count of 0 contains nothing.
		/// </summary>
		public static bool IsCategory(OpCategory cat, StrelType type)
		{
			int	offset	= _CategoryOffsets[(int)cat];
			int count	= _CategoryCounts[(int)cat];
			int t		= (int)type;

			return (offset <= t) && (t < offset + count);
		}

		/// <summary>
		/// Index of the type within the category's names, or -1 if the category lacks it.
		/// </summary>
		public static int GetStrelIndex(OpCategory cat, StrelType type)
		{
			// The reverse of GetStrelType: LinesOnSquare in category 3 gives 11 - 10 = 1.
			return IsCategory(cat, type) ? (int)type - _CategoryOffsets[(int)cat] : -1;
		}

		public static explicit operator int(StrelType eltype)				{ return eltype._el - _offset; }
		public static explicit operator StrelType(int i)					{ return new StrelType(i + _offset); }

		#endregion
	}
}
