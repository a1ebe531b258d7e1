using System;
using System.IO;
using System.Linq;
using System.Text;
using PHP.Core;
using PHP.Core.Text;

namespace PHP.Library
{
	/// <summary>
	/// PHP's ctype functions, in the C locale.
	/// </summary>
	public static class CharType
	{
		public static object IsAlphanumeric(object value) { return Test(value, Char.IsAsciiLetterOrDigit); }
		public static object IsAlpha(object value) { return Test(value, Char.IsAsciiLetter); }
		public static object IsControl(object value) { return Test(value, c => c < 32 || c == 127); }
		public static object IsDigit(object value) { return Test(value, Char.IsAsciiDigit); }
		public static object IsLower(object value) { return Test(value, Char.IsAsciiLetterLower); }
		public static object IsUpper(object value) { return Test(value, Char.IsAsciiLetterUpper); }
		public static object IsPunctuation(object value) { return Test(value, c => c > 32 && c < 127 && !Char.IsAsciiLetterOrDigit(c)); }
		public static object IsWhiteSpace(object value) { return Test(value, c => c == ' ' || (c >= '\t' && c <= '\r')); }
		public static object IsHexadigit(object value) { return Test(value, Char.IsAsciiHexDigit); }
		public static object IsGraph(object value) { return Test(value, c => c > 32 && c < 127); }
		public static object IsPrintable(object value) { return Test(value, c => c >= 32 && c < 127); }

		/// <summary>
		/// Whether every byte of a non-empty string passes the test; an integer from -128 to 255 is the character of that
		/// code (+256 if negative), another the string of its digits; any other value fails.
		/// </summary>
		private static bool Test(object value, Func<char, bool> test)
		{
			if (value is int || value is long)
			{
				long code = System.Convert.ToInt64(value);
				if (code >= -128 && code <= 255) return test((char)(code < 0 ? code + 256 : code));
				value = code.ToString();
			}
			if (!(value is string || value is PhpBytes)) return false;
			byte[] bytes = PHP.Core.Convert.ObjectToPhpBytes(value).Data;
			return bytes.Length > 0 && bytes.All(b => test((char)b));
		}
	}

	/// <summary>
	/// convert_uuencode and convert_uudecode.
	/// </summary>
	public static class UUEncoder
	{
		/// <summary>The character of six bits ('`' for none).</summary>
		private static char Encode(int bits)
		{
			bits &= 63;
			return bits == 0 ? '`' : (char)(' ' + bits);
		}

		/// <summary>The data uuencoded: lines of up to 45 bytes, each led by its length, and an empty line; false for no data.</summary>
		public static object Encode(PhpBytes data)
		{
			byte[] bytes = data.Data;
			if (bytes.Length == 0) return false;
			StringBuilder result = new StringBuilder();
			for (int line = 0; line < bytes.Length; line += 45)
			{
				int end = Math.Min(line + 45, bytes.Length);
				result.Append(Encode(end - line));
				for (int i = line; i < end; i += 3)
				{
					int b0 = bytes[i], b1 = i + 1 < end ? bytes[i + 1] : 0, b2 = i + 2 < end ? bytes[i + 2] : 0;
					result.Append(Encode(b0 >> 2)).Append(Encode((b0 << 4) | (b1 >> 4))).Append(Encode((b1 << 2) | (b2 >> 6))).Append(Encode(b2));
				}
				result.Append('\n');
			}
			return result.Append("`\n").ToString();
		}

		/// <summary>The data of a uuencoded string; false and a warning if it is not one.</summary>
		public static object Decode(string str)
		{
			byte[] input = BinaryEncoding.GetBytes(str);
			if (input.Length == 0) return false;
			MemoryStream result = new MemoryStream();
			int i = 0;
			while (i < input.Length)
			{
				int length = (input[i] - ' ') & 63, chars = (length + 2) / 3 * 4;
				if (length == 0) break;
				if (i + 1 + chars > input.Length)
				{
					PhpException.Throw(PhpError.Warning, "convert_uudecode(): The given parameter is not a valid uuencoded string");
					return false;
				}
				for (int j = 0; j < length; j += 3)
				{
					int[] c = Enumerable.Range(i + 1 + j / 3 * 4, 4).Select(k => (input[k] - ' ') & 63).ToArray();
					byte[] group = { (byte)(c[0] << 2 | c[1] >> 4), (byte)(c[1] << 4 | c[2] >> 2), (byte)(c[2] << 6 | c[3]) };
					result.Write(group, 0, Math.Min(3, length - j));
				}
				i = Array.IndexOf(input, (byte)'\n', i + 1 + chars) + 1;
				if (i == 0) break;
			}
			return new PhpBytes(result.ToArray());
		}
	}
}
