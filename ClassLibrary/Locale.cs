using System;
using System.Runtime.InteropServices;
using PHP.Core;

namespace PHP.Library
{
	/// <summary>
	/// PHP's locale functions, the system's calls (setlocale, localeconv, nl_langinfo, strcoll).
	/// </summary>
	public static class Locale
	{
		/// <summary>The categories of setlocale (PHP's LC_* values, the system's).</summary>
		public enum Category
		{
			[ImplementsConstant("LC_CTYPE")] CType = 0,
			[ImplementsConstant("LC_NUMERIC")] Numeric = 1,
			[ImplementsConstant("LC_TIME")] Time = 2,
			[ImplementsConstant("LC_COLLATE")] Collate = 3,
			[ImplementsConstant("LC_MONETARY")] Monetary = 4,
			[ImplementsConstant("LC_MESSAGES")] Messages = 5,
			[ImplementsConstant("LC_ALL")] All = 6
		}

		[DllImport("libc", EntryPoint = "setlocale")]
		private static extern IntPtr setlocale(int category, string locale);

		[DllImport("libc", EntryPoint = "localeconv")]
		private static extern IntPtr localeconv_();

		[DllImport("libc", EntryPoint = "nl_langinfo")]
		private static extern IntPtr nl_langinfo_(int item);

		[DllImport("libc", EntryPoint = "strcoll")]
		private static extern int strcoll(string s1, string s2);

		/// <summary>
		/// Sets the category's locale to the first of the candidates (a name, an array of names, then more names) that the
		/// system has, "" taking it from the environment, and gives its name; "0" asks for the current one. Null if none is had.
		/// </summary>
		public static string SetLocale(Category category, object locale, params object[] more_locales)
		{
			PhpArray candidates = locale as PhpArray ?? new PhpArray(locale);
			foreach (object more in more_locales) candidates.Add(more);
			foreach (System.Collections.Generic.KeyValuePair<object, object> candidate in candidates)
			{
				string name = PHP.Core.Convert.ObjectToString(candidate.Value);
				IntPtr result = setlocale((int)category, name == "0" ? null : name);
				if (result != IntPtr.Zero) return Marshal.PtrToStringUTF8(result);
			}
			return null;
		}

		/// <summary>The numeric and monetary formatting of the current locale (C's struct lconv).</summary>
		public static PhpArray localeconv()
		{
			IntPtr conv = localeconv_();
			string[] strings = { "decimal_point", "thousands_sep", "grouping", "int_curr_symbol", "currency_symbol", "mon_decimal_point",
				"mon_thousands_sep", "mon_grouping", "positive_sign", "negative_sign" };
			string[] chars = { "int_frac_digits", "frac_digits", "p_cs_precedes", "p_sep_by_space", "n_cs_precedes", "n_sep_by_space", "p_sign_posn", "n_sign_posn" };
			PhpArray result = new PhpArray();
			for (int i = 0; i < strings.Length; i++)
			{
				IntPtr text = Marshal.ReadIntPtr(conv, i * IntPtr.Size);
				if (strings[i].EndsWith("grouping"))
				{
					PhpArray groups = new PhpArray();
					for (int j = 0; text != IntPtr.Zero && Marshal.ReadByte(text, j) != 0 && Marshal.ReadByte(text, j) != 127; j++) groups.Add((int)Marshal.ReadByte(text, j));
					result[strings[i]] = groups;
				}
				else result[strings[i]] = Marshal.PtrToStringUTF8(text) ?? "";
			}
			for (int i = 0; i < chars.Length; i++)
			{
				byte value = Marshal.ReadByte(conv, strings.Length * IntPtr.Size + i);
				result[chars[i]] = value == 255 ? -1 : (int)value;
			}
			return result;
		}

		/// <summary>
		/// An item of the current locale's information (nl_langinfo(3), with the system's item numbers): CODESET, or one of
		/// LC_NUMERIC, LC_TIME, LC_MONETARY or LC_MESSAGES; null and a warning for another.
		/// </summary>
		public static string nl_langinfo(int item)
		{
			int[] counts = { 0, 3, 0x32, 0, 0x10, 4 };
			if (item != 14 && (item < 0 || item >> 16 >= counts.Length || (item & 0xFFFF) >= counts[item >> 16]))
			{
				PhpException.Throw(PhpError.Warning, "nl_langinfo(): Item '" + item + "' is not valid");
				return null;
			}
			IntPtr text = nl_langinfo_(item);
			return text != IntPtr.Zero ? Marshal.PtrToStringUTF8(text) : null;
		}

		/// <summary>The order of two strings in the current locale's collation (negative, 0 or positive).</summary>
		public static int StringCollate(string str, string str2)
		{
			return strcoll(str, str2);
		}
	}
}
