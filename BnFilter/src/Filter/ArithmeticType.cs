/*
 * Names the arithmetic and logical operations that combine two images, as a value type over an
 * integer code. Valid codes start at 10. Casting to int subtracts that offset, so the result
 * indexes both the short script names and the display names. Parse and ToString convert between a
 * value and its short script name.
 */
using System;

namespace BnFilter.Filter
{
	//
	// Logical and mathematical operations
	//
	public struct ArithmeticType
	{
		#region Constant and enumerations

		/// <summary>
		/// Shifts the public indexes 0 to 13 to the stored codes 10 to 23, which leaves 0 free for
		/// Invalid.
		/// </summary>
		private const int _offset = 10;

		#endregion

		private int _at;

		#region Construction

		private ArithmeticType(int at)
		{
			_at = at;
		}

		#endregion

		#region Type value

		/// <summary>
		/// True for every code of 10 or more; Invalid (0) and the other codes below 10 are not
		/// valid.
		/// </summary>
		public bool IsValid
		{
			get { return _at >= _offset; }
		}

		#endregion

		#region Compare operators and overloading

		public static bool operator ==(ArithmeticType artype1, ArithmeticType artype2) { return artype1._at == artype2._at; }
		public static bool operator !=(ArithmeticType artype1, ArithmeticType artype2) { return !(artype1 == artype2); }

		public override bool Equals(object o)
		{
			if (o == null || o.GetType() != typeof(ArithmeticType))
				return false;

			return _at == ((ArithmeticType)o)._at;
		}

		public override int GetHashCode()
		{
			return _at.GetHashCode();
		}

		#endregion

		#region Converting to name

		private static readonly  string[] _ScriptNames =
		{
			"diff", "map", "min", "max", "add", "sub", "mul", "div", "avg", "drk", "lgh", "and", "or", "xor",
		};

		/// <summary>
		/// Listed in the same order as the script names and the codes, so Names[(int)Add] is
		/// Names[4], "Add".
		/// </summary>
		public static readonly string[] Names =
		{
			"Difference", "Difference map", "Minimum", "Maximum", "Add", "Subtract", "Multiply", "Divide",
			"Average", "Darkest", "Lightest", "Logical AND", "Logical OR", "Logical XOR",
		};

		/// <summary>
		/// Gives the short script name, e.g. Div (17) gives index 7 and "div". Invalid and any code
		/// outside 10 to 23 give "".
		/// </summary>
		public override string ToString()
		{
			int i = _at - _offset;
			if (i < 0 || i >= _ScriptNames.Length)
				return "";

			return _ScriptNames[i];
		}

		#endregion

		#region Interconverting

		public static readonly ArithmeticType Invalid	= new ArithmeticType(0);

		public static readonly ArithmeticType Diff		= new ArithmeticType(10);	// Difference
		public static readonly ArithmeticType DiffMap	= new ArithmeticType(11);	// Diff. Map
		public static readonly ArithmeticType Min		= new ArithmeticType(12);	// Minimum
		public static readonly ArithmeticType Max		= new ArithmeticType(13);	// Maximum
		public static readonly ArithmeticType Add		= new ArithmeticType(14);	// Addition
		public static readonly ArithmeticType Sub		= new ArithmeticType(15);	// Subtraction
		public static readonly ArithmeticType Mul		= new ArithmeticType(16);	// Multiplication
		public static readonly ArithmeticType Div		= new ArithmeticType(17);	// Division
		public static readonly ArithmeticType Avg		= new ArithmeticType(18);	// Average
		public static readonly ArithmeticType Darkest	= new ArithmeticType(19);	// Darkest
		public static readonly ArithmeticType Lightest	= new ArithmeticType(20);	// Lightest
		public static readonly ArithmeticType BitAnd	= new ArithmeticType(21);	// Logical AND
		public static readonly ArithmeticType BitOr		= new ArithmeticType(22);	// Logical OR
		public static readonly ArithmeticType BitXor	= new ArithmeticType(23);	// Logical XOR

		/// <summary>
		/// Matching is exact and case-sensitive, with no trimming, so "Add" or " add" give Invalid.
		/// Each ToString result of a valid value parses back to the same value.
		/// </summary>
		public static ArithmeticType Parse(string s)
		{
			switch (s)
			{
				case "diff":	return Diff;
				case "map":		return DiffMap;
				case "min":		return Min;
				case "max":		return Max;
				case "add":		return Add;
				case "sub":		return Sub;
				case "mul":		return Mul;
				case "div":		return Div;
				case "avg":		return Avg;
				case "drk":		return Darkest;
				case "lgh":		return Lightest;
				case "and":		return BitAnd;
				case "or":		return BitOr;
				case "xor":		return BitXor;

				default:		return Invalid;
			}
		}

		/// <summary>
		/// The two casts undo each other: (int)Mul is 16 - 10 = 6, and (ArithmeticType)6 is back to
		/// Mul.
		/// </summary>
		public static explicit operator int(ArithmeticType artype)			{ return artype._at - _offset; }
		public static explicit operator ArithmeticType(int i)				{ return new ArithmeticType(i + _offset); }

		#endregion
	}
}
