using System;
using System.Collections.Generic;
using System.Globalization;

namespace PHP.Core
{
	/// <summary>
	/// PHP's loose comparison (==, &lt;, &gt;) as PHP 5 does it: numbers and numeric strings compare as numbers, other
	/// strings as strings, a bool or null with anything as bools, an array is greater than any other value.
	/// </summary>
	public sealed class PhpComparer : IComparer<object>
	{
		public static readonly PhpComparer Default = new PhpComparer();

		public int Compare(object x, object y)
		{
			x = x is PhpBytes ? x.ToString() : x;
			y = y is PhpBytes ? y.ToString() : y;

			if (x is string && y is string)
			{
				double dx, dy;
				return IsNumeric((string)x, out dx) && IsNumeric((string)y, out dy) ? dx.CompareTo(dy) : Math.Sign(String.CompareOrdinal((string)x, (string)y));
			}
			if (x is PhpArray && y is PhpArray) return CompareArrays((PhpArray)x, (PhpArray)y);
			if (x == null && y is string) return String.CompareOrdinal("", (string)y) < 0 ? -1 : 0;
			if (y == null && x is string) return -Compare(y, x);
			if (x is bool || y is bool || x == null || y == null) return Convert.ObjectToBoolean(x).CompareTo(Convert.ObjectToBoolean(y));
			if (x is PhpArray) return 1;
			if (y is PhpArray) return -1;
			return Convert.ObjectToDouble(x).CompareTo(Convert.ObjectToDouble(y));
		}

		/// <summary>
		/// Whether two values are identical (===): of the same type and equal.
		/// </summary>
		public static bool StrictEquals(object x, object y)
		{
			if (x is int || x is long) return (y is int || y is long) && System.Convert.ToInt64(x) == System.Convert.ToInt64(y);
			if (x is string || x is PhpBytes) return (y is string || y is PhpBytes) && x.ToString() == y.ToString();
			if (x is PhpArray && y is PhpArray)
			{
				PhpArray a = (PhpArray)x, b = (PhpArray)y;
				if (a.Count != b.Count) return false;
				using (IEnumerator<KeyValuePair<object, object>> ea = a.GetEnumerator(), eb = b.GetEnumerator())
				{
					while (ea.MoveNext() && eb.MoveNext())
						if (!Equals(ea.Current.Key, eb.Current.Key) || !StrictEquals(ea.Current.Value, eb.Current.Value)) return false;
				}
				return true;
			}
			return x == null ? y == null : x.Equals(y);
		}

		/// <summary>
		/// Whether a string is numeric (white space, sign, digits, a fraction, an exponent) and its value.
		/// </summary>
		public static bool IsNumeric(string s, out double value)
		{
			string trimmed = s.TrimStart(' ', '\t', '\n', '\r', '\v', '\f');
			value = 0;
			return trimmed.Length > 0 && (Char.IsAsciiDigit(trimmed[trimmed.Length - 1]) || trimmed[trimmed.Length - 1] == '.')
				&& trimmed.IndexOfAny(new[] { 'x', 'X', 'i', 'I', 'n', 'N', ',' }) < 0
				&& Double.TryParse(trimmed, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint | NumberStyles.AllowExponent, CultureInfo.InvariantCulture, out value);
		}

		private int CompareArrays(PhpArray x, PhpArray y)
		{
			if (x.Count != y.Count) return x.Count.CompareTo(y.Count);
			foreach (KeyValuePair<object, object> item in x)
			{
				if (!y.ContainsKey(item.Key)) return 1;
				int result = Compare(item.Value, y[item.Key]);
				if (result != 0) return result;
			}
			return 0;
		}
	}
}
