using System;
using System.Globalization;
using PHP.Core.Reflection;

namespace PHP.Core
{
	/// <summary>
	/// PHP's conversions of values.
	/// </summary>
	public static class Convert
	{
		#region ObjectToString, ObjectToInteger, ObjectToDouble, ObjectToBoolean

		/// <summary>
		/// Converts a value to a string as PHP does.
		/// </summary>
		public static string ObjectToString(object obj)
		{
			if (obj == null) return "";
			if (obj is string) return (string)obj;
			if (obj is bool) return (bool)obj ? "1" : "";
			if (obj is int || obj is long) return ((IFormattable)obj).ToString(null, CultureInfo.InvariantCulture);
			if (obj is double) return DoubleToString((double)obj);
			if (obj is PhpArray) return "Array";
			if (obj is PhpObject) return "Object";
			return obj.ToString();
		}

		/// <summary>
		/// Converts a double to a string as PHP does (with the significant digits of the ini option precision).
		/// </summary>
		public static string DoubleToString(double value)
		{
			if (Double.IsNaN(value)) return "NAN";
			if (Double.IsInfinity(value)) return value > 0 ? "INF" : "-INF";

			string s = value.ToString("G" + ObjectToInteger(ScriptContext.CurrentContext.Configuration["precision"]), CultureInfo.InvariantCulture);
			int e = s.IndexOf('E');
			if (e < 0) return s;

			string mantissa = s.Substring(0, e);
			int exponent = Int32.Parse(s.Substring(e + 1), CultureInfo.InvariantCulture);
			return (mantissa.IndexOf('.') < 0 ? mantissa + ".0" : mantissa) + "E" + (exponent < 0 ? "-" : "+") + Math.Abs(exponent);
		}

		/// <summary>
		/// Converts a value to an integer as PHP does (the numeric prefix of a string).
		/// </summary>
		public static int ObjectToInteger(object obj)
		{
			if (obj is int) return (int)obj;
			if (obj is long) return unchecked((int)(long)obj);
			if (obj is bool) return (bool)obj ? 1 : 0;
			if (obj is PhpArray) return ((PhpArray)obj).Count > 0 ? 1 : 0;
			if (obj is PhpResource) return ((PhpResource)obj).Id;

			double d = ObjectToDouble(obj);
			return Double.IsNaN(d) ? 0 : d <= Int32.MinValue ? Int32.MinValue : d >= Int32.MaxValue ? Int32.MaxValue : (int)d;
		}

		/// <summary>
		/// Converts a value to a double as PHP does (the numeric prefix of a string).
		/// </summary>
		public static double ObjectToDouble(object obj)
		{
			if (obj == null) return 0.0;
			if (obj is double) return (double)obj;
			if (obj is int) return (int)obj;
			if (obj is long) return (long)obj;
			if (obj is string || obj is PhpBytes) return StringToDouble(ObjectToString(obj));
			return ObjectToInteger(obj);
		}

		/// <summary>
		/// Converts a value to a boolean as PHP does.
		/// </summary>
		public static bool ObjectToBoolean(object obj)
		{
			if (obj == null) return false;
			if (obj is bool) return (bool)obj;
			if (obj is int) return (int)obj != 0;
			if (obj is long) return (long)obj != 0;
			if (obj is double) return (double)obj != 0.0;
			if (obj is string) return (string)obj != "" && (string)obj != "0";
			if (obj is PhpBytes) return ((PhpBytes)obj).Length > 1 || (((PhpBytes)obj).Length == 1 && ((PhpBytes)obj).Data[0] != '0');
			if (obj is PhpArray) return ((PhpArray)obj).Count > 0;
			return true;
		}

		/// <summary>
		/// The number that the string begins with (after white space), or 0.
		/// </summary>
		private static double StringToDouble(string s)
		{
			int i = 0;
			while (i < s.Length && (s[i] == ' ' || s[i] == '\t' || s[i] == '\n' || s[i] == '\r' || s[i] == '\v' || s[i] == '\f')) i++;
			int start = i;
			if (i < s.Length && (s[i] == '+' || s[i] == '-')) i++;
			int digits = i;
			while (i < s.Length && Char.IsAsciiDigit(s[i])) i++;
			if (i < s.Length && s[i] == '.')
			{
				i++;
				while (i < s.Length && Char.IsAsciiDigit(s[i])) i++;
			}
			if (i == digits || (i == digits + 1 && s[digits] == '.')) return 0.0;

			if (i < s.Length && (s[i] == 'e' || s[i] == 'E'))
			{
				int j = i + 1;
				if (j < s.Length && (s[j] == '+' || s[j] == '-')) j++;
				if (j < s.Length && Char.IsAsciiDigit(s[j]))
				{
					while (j < s.Length && Char.IsAsciiDigit(s[j])) j++;
					i = j;
				}
			}
			return Double.Parse(s.Substring(start, i - start), NumberStyles.Float, CultureInfo.InvariantCulture);
		}

		#endregion

		/// <summary>
		/// Converts a value to a character: the string's first, or '\0' for an empty string.
		/// </summary>
		public static char ObjectToChar(object obj)
		{
			string s = ObjectToString(obj);
			return s.Length > 0 ? s[0] : '\0';
		}

		/// <summary>
		/// Converts a value to bytes: a string's bytes (<see cref="Text.BinaryEncoding"/>), or the bytes given.
		/// </summary>
		public static PhpBytes ObjectToPhpBytes(object obj)
		{
			return obj as PhpBytes ?? new PhpBytes(ObjectToString(obj));
		}

		#region ObjectToCallback

		/// <summary>
		/// Converts a value to a callback: a function's name, or array(object, method name); <B>null</B> if it is neither.
		/// </summary>
		public static PhpCallback ObjectToCallback(object obj)
		{
			if (obj is PhpCallback) return (PhpCallback)obj;
			if (obj is RoutineDelegate) return new PhpCallback((RoutineDelegate)obj);
			if (obj is string || obj is PhpBytes) return new PhpCallback(ObjectToString(obj));

			PhpArray array = obj as PhpArray;
			if (array != null && array.Count == 2 && array[0] is DObject && array[1] is string) return new PhpCallback((DObject)array[0], (string)array[1]);
			return null;
		}

		#endregion
	}
}
