using System;
using System.Linq;
using System.Text;
using PHP.Core;
using Convert = PHP.Core.Convert;

namespace PHP.Library
{
	/// <summary>
	/// PHP's math functions.
	/// </summary>
	public static class PhpMath
	{
		[ThreadStatic]
		private static Random generator;

		/// <summary>
		/// The random generator of this thread's script (shuffle, array_rand, str_shuffle); <see cref="MtSeed"/> seeds it.
		/// </summary>
		public static Random Generator
		{
			get { return generator ?? (generator = new Random()); }
		}

		/// <summary>Seeds the random generator, so that it repeats its sequence for the same seed.</summary>
		public static void MtSeed(int seed)
		{
			generator = new Random(seed);
		}

		#region IsNaN, IsFinite, IsInfinite, PI, trigonometric, hyperbolic, exponential and logarithmic functions

		public static bool IsNaN(double x) { return Double.IsNaN(x); }
		public static bool IsFinite(double x) { return Double.IsFinite(x); }
		public static bool IsInfinite(double x) { return Double.IsInfinity(x); }
		public static double PI() { return Math.PI; }
		public static double DegreesToRadians(double angle) { return angle / 180 * Math.PI; }
		public static double RadiansToDegrees(double number) { return number / Math.PI * 180; }
		public static double Acos(double number) { return Math.Acos(number); }
		public static double Asin(double number) { return Math.Asin(number); }
		public static double Atan(double number) { return Math.Atan(number); }
		public static double Atan2(double y, double x) { return Math.Atan2(y, x); }
		public static double Cos(double number) { return Math.Cos(number); }
		public static double Sin(double number) { return Math.Sin(number); }
		public static double Tan(double number) { return Math.Tan(number); }
		public static double Cosh(double number) { return Math.Cosh(number); }
		public static double Sinh(double number) { return Math.Sinh(number); }
		public static double Tanh(double number) { return Math.Tanh(number); }
		public static double Acosh(double number) { return Math.Acosh(number); }
		public static double Asinh(double number) { return Math.Asinh(number); }
		public static double Atanh(double number) { return Math.Atanh(number); }
		public static double Exp(double x) { return Math.Exp(x); }
		/// <summary>e to the power of x, less 1, exact also near 0.</summary>
		public static double ExpM1(double x)
		{
			if (Math.Abs(x) >= 0.5) return Math.Exp(x) - 1;
			double t = Math.Tanh(x / 2);
			return 2 * t / (1 - t);
		}

		public static double Log10(double x) { return Math.Log10(x); }
		public static double Log(double x) { return Math.Log(x); }
		public static double Log(double x, double newBase) { return Math.Log(x) / Math.Log(newBase); }
		/// <summary>The natural logarithm of 1 + x, exact also near 0.</summary>
		public static double Log1P(double x)
		{
			double u = 1 + x;
			return u == 1 ? x : Math.Log(u) * x / (u - 1);
		}

		public static double Sqrt(double number) { return Math.Sqrt(number); }
		public static double Hypotenuse(double x, double y) { return Double.Hypot(x, y); }
		public static double Ceiling(double number) { return Math.Ceiling(number); }
		public static double Floor(double number) { return Math.Floor(number); }
		public static double Fmod(double x, double y) { return x % y; }

		#endregion

		#region Round, Abs, Power, Max, Min

		public static double Round(double val) { return Round(val, 0); }

		/// <summary>
		/// The value rounded half away from zero to the digits after the point (before it if negative), of the value as
		/// PHP sees it (15 significant digits, so 1.955 rounds to 1.96).
		/// </summary>
		public static double Round(double val, int precision)
		{
			if (!Double.IsFinite(val) || Math.Abs(val) >= 1e15) return val;
			decimal value = (decimal)val;
			if (precision >= 0) return (double)Math.Round(value, Math.Min(precision, 28), MidpointRounding.AwayFromZero);
			decimal factor = (decimal)Math.Pow(10, Math.Min(-precision, 28));
			return (double)(Math.Round(value / factor, MidpointRounding.AwayFromZero) * factor);
		}

		/// <summary>The absolute value, an integer for an integer (a double past the integers' range).</summary>
		public static object Abs(object number)
		{
			object value = ToNumber(number);
			if (value is double) return Math.Abs((double)value);
			long l = (long)value;
			return l == Int64.MinValue ? -(double)l : PhpVariable.Integer(Math.Abs(l));
		}

		/// <summary>The power: an integer for integers while it fits, else a double.</summary>
		public static object Power(object x, object y)
		{
			object b = ToNumber(x), e = ToNumber(y);
			if (b is long && e is long && (long)e >= 0)
			{
				try
				{
					long result = 1, factor = (long)b;
					for (long n = (long)e; n > 0; n >>= 1)
					{
						if ((n & 1) != 0) result = checked(result * factor);
						if (n > 1) factor = checked(factor * factor);
					}
					return PhpVariable.Integer(result);
				}
				catch (OverflowException) { }
			}
			return Math.Pow(Convert.ObjectToDouble(b), Convert.ObjectToDouble(e));
		}

		/// <summary>The greatest of the values, or of the values of the one array given (PHP's comparison).</summary>
		public static object Max(params object[] values) { return Extreme(values, 1, "max"); }

		/// <summary>The least of the values, or of the values of the one array given (PHP's comparison).</summary>
		public static object Min(params object[] values) { return Extreme(values, -1, "min"); }

		private static object Extreme(object[] values, int sign, string function)
		{
			if (values.Length == 1 && values[0] is PhpArray) values = ((PhpArray)values[0]).Select(item => item.Value).ToArray();
			if (values.Length == 0)
			{
				PhpException.Throw(PhpError.Warning, function + "(): Array must contain at least one element");
				return false;
			}
			object result = values[0];
			foreach (object value in values.Skip(1)) if (sign * PhpComparer.Default.Compare(value, result) > 0) result = value;
			return result;
		}

		/// <summary>The number a value is as PHP reads it: a long, or a double.</summary>
		private static object ToNumber(object value)
		{
			if (value is int) return (long)(int)value;
			if (value is long) return value;
			if (value is bool || value == null) return (long)Convert.ObjectToInteger(value);
			double d = Convert.ObjectToDouble(value);
			return value is double || d != Math.Floor(d) || Math.Abs(d) >= 9.2e18 || Convert.ObjectToString(value).IndexOfAny(new[] { '.', 'e', 'E' }) >= 0 ? d : (object)(long)d;
		}

		#endregion

		#region Base conversions

		public static string DecToBin(double number) { return ToBase((ulong)(long)number, 2); }
		public static string DecToOct(int number) { return ToBase((ulong)(long)number, 8); }
		public static string DecToHex(int number) { return ToBase((ulong)(long)number, 16); }
		public static object BinToDec(string binaryString) { return FromBase(binaryString, 2); }
		public static object OctToDec(string octalString) { return FromBase(octalString, 8); }
		public static object HexToDec(string hexString) { return FromBase(hexString, 16); }

		/// <summary>
		/// The number written in another base (2 to 36); beyond the integers it goes through a double, losing digits as PHP does.
		/// </summary>
		public static string BaseConvert(string number, int fromBase, int toBase)
		{
			if (fromBase < 2 || fromBase > 36 || toBase < 2 || toBase > 36)
			{
				PhpException.Throw(PhpError.Warning, "base_convert(): Invalid `" + (fromBase < 2 || fromBase > 36 ? "from" : "to") + " base' (" + (fromBase < 2 || fromBase > 36 ? fromBase : toBase) + ")");
				return null;
			}
			object value = FromBase(number, fromBase);
			if (!(value is double)) return ToBase((ulong)Convert.ObjectToDouble(value), toBase);

			double d = Math.Floor((double)value);
			StringBuilder result = new StringBuilder();
			do
			{
				result.Insert(0, Digit((int)(d % toBase)));
				d /= toBase;
			}
			while (Math.Abs(d) >= 1);
			return result.ToString();
		}

		private static char Digit(int value)
		{
			return (char)(value < 10 ? '0' + value : 'a' + value - 10);
		}

		private static string ToBase(ulong value, int toBase)
		{
			StringBuilder result = new StringBuilder();
			do
			{
				result.Insert(0, Digit((int)(value % (ulong)toBase)));
				value /= (ulong)toBase;
			}
			while (value > 0);
			return result.ToString();
		}

		/// <summary>
		/// The number that the digits of the base make, other characters skipped: an integer, or a double past the longs.
		/// </summary>
		private static object FromBase(string digits, int fromBase)
		{
			long value = 0;
			double big = 0;
			bool overflow = false;
			foreach (char c in digits.ToLowerInvariant())
			{
				int digit = c >= '0' && c <= '9' ? c - '0' : c >= 'a' && c <= 'z' ? c - 'a' + 10 : 99;
				if (digit >= fromBase) continue;
				if (!overflow && value > (Int64.MaxValue - digit) / fromBase)
				{
					overflow = true;
					big = value;
				}
				if (overflow) big = big * fromBase + digit;
				else value = value * fromBase + digit;
			}
			return overflow ? (object)big : PhpVariable.Integer(value);
		}

		#endregion
	}
}
