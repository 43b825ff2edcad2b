using System;

using Pelrobex;

namespace BnFilter.Morpho
{
	internal class MolString
	{
		private const	int		_maxsize = 100;

		private string			_str;

		#region Construction

		public MolString(string str)		{ _str = str.Trim(); }
		public MolString(MolString ms)		: this(ms._str) { }

		#endregion

		#region Find first token

		/// <summary>
		/// Returns the length of the first token: either a run of letters and digits, or one other
		/// character. It returns 0 only when the string is empty.
		/// </summary>
		private int _FindToken()
		{
			if (_str.Length == 0) return 0;

			int index = 1;
			if (CharInfo.IsLetterOrDigit(_str[0]))
				while (index < _str.Length)
				{
					if (!CharInfo.IsLetterOrDigit(_str[index]))
						break;
					index++;
				}

			return index;
		}

		#endregion

		#region Parse operations

		public bool IsEmpty
		{
			get { return _str.Length == 0; }
		}

		private string _GetToken()
		{
			int index = _FindToken();
			string token = _str.Substring(0, index);
			_str = _str.Substring(index).Trim();
			return token;
		}

		/// <summary>
		/// This expects "(name)" at the front and consumes through the first ')'. Without either
		/// bracket it consumes nothing and returns "", so the rest fails as an invalid item.
		/// </summary>
		private string _GetUserDefToken()
		{
			int index = _str.IndexOf(')');
			if (_str.Length == 0 || _str[0] != '(' || index < 0)
				return "";

			string token = _str.Substring(0, index);
			_str = _str.Substring(index+1).Trim();

			return token.Substring(1, token.Length-1);
		}

		private bool _CheckToken(string token)
		{
			int index = _FindToken();
			string s = _str.Substring(0, index);

			return s == token;
		}

		private int _GetTokenInt()
		{
			try
			{
				return int.Parse(_GetToken());
			}
			catch (Exception)
			{
				return 0;
			}
		}

		/// <summary>
		/// This splits "(a,b)" at the first comma outside nested brackets, so "((x,y),z)" gives
		/// "(x,y)" and "z". It returns the shorter part length, and 0 means the input is not a
		/// pair.
		/// </summary>
		public int GetParams(out MolString p1, out MolString p2)
		{
			if (_str.Length == 0)
			{
				p1 = new MolString("");
				p2 = new MolString("");
				return 0;
			}

			int n1 = 0;
			if (_str[n1] != '(')
			{
				p1 = new MolString("");
				p2 = new MolString("");
				return 0;
			}

			int count = 0;
			int n2 = n1 + 1;
			for (; n2 < _str.Length; n2++)
			{
				if (_str[n2] == ',' && count == 0)
					break;

				if (_str[n2] == '(')
					count++;
				if (_str[n2] == ')')
					count--;
			}

			int n3 = n2 + 1;
			for (; n3 < _str.Length; n3++)
			{
				if (_str[n3] == ')' && count == 0)
					break;

				if (_str[n3] == '(')
					count++;
				if (_str[n3] == ')')
					count--;
			}

			// No top-level comma or no closing bracket: the input is not a pair.
			if (n3 >= _str.Length)
			{
				p1 = new MolString("");
				p2 = new MolString("");
				return 0;
			}

			p1 = new MolString(_str.Substring(n1 + 1, n2 - n1 - 1));
			p2 = new MolString(_str.Substring(n2 + 1, n3 - n2 - 1));

			_str = _str.Substring(n3 + 1, _str.Length - n3 - 1);
			return Math.Min(p1._str.Length, p2._str.Length);
		}

		#endregion

		#region Parse entire string

		/// <summary>
		/// Each item is read as an operation, then "rec" if it is by reconstruction, then an
		/// element, then either "(name)" or a size from 1 to 100. Anything else gives an Invalid
		/// item.
		/// </summary>
		public MolItem GetNext()
		{
			OpType		ot = OpType.Parse(_GetToken());
			bool		rec = _CheckToken("rec");
			if (rec) _GetToken();
			StrelType	et = StrelType.Parse(_GetToken());

			if (!et.IsValid) return new MolItem(OpType.Invalid);
			if (rec && !ot.IsByReconstructionAllowed()) return new MolItem(OpType.Invalid);

			// Check for invalid combinations
			if (OpType.IsCategory(OpCategory.Multi, ot) != StrelType.IsCategory(OpCategory.Multi, et))
				return new MolItem(OpType.Invalid);

			// Parse user defined string
			if (et == StrelType.UserDefined)
			{
				string name = _GetUserDefToken();
				return new MolItem(ot, name, rec);
			}

			// Text that is not a number parses to 0, and that is then rejected by the size check.
			int size = _GetTokenInt();
			if (size < 1)		return new MolItem(OpType.Invalid);
			if (size > _maxsize)return new MolItem(OpType.Invalid);

			return new MolItem(ot, et, size, rec);
		}

		#endregion
	}
}
