using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using PHP.Core;
using PHP.Core.Text;
using Convert = PHP.Core.Convert;

namespace PHP.Library
{
	/// <summary>
	/// PHP's string functions, on .NET strings (binary data as <see cref="BinaryEncoding"/> strings or <see cref="PhpBytes"/>).
	/// </summary>
	public static partial class PhpStrings
	{
		#region CRC32, MD5, SHA1, Encrypt

		private static readonly uint[] crcTable = Enumerable.Range(0, 256).Select(n =>
		{
			uint c = (uint)n;
			for (int k = 0; k < 8; k++) c = (c & 1) != 0 ? 0xedb88320 ^ (c >> 1) : c >> 1;
			return c;
		}).ToArray();

		/// <summary>
		/// The CRC-32 checksum of the bytes (an integer from 0 to 4294967295).
		/// </summary>
		public static object CRC32(PhpBytes data)
		{
			uint crc = 0xffffffff;
			foreach (byte b in data.Data) crc = crcTable[(crc ^ b) & 0xff] ^ (crc >> 8);
			crc ^= 0xffffffff;
			return PhpVariable.Integer(crc);
		}

		public static object MD5(PhpBytes data) { return MD5(data, false); }

		/// <summary>The MD5 hash: 32 hexadecimal digits, or the 16 bytes if <paramref name="rawOutput"/>.</summary>
		public static object MD5(PhpBytes data, bool rawOutput) { return Hash(System.Security.Cryptography.MD5.HashData(data.Data), rawOutput); }

		public static object MD5FromFile(string fileName) { return MD5FromFile(fileName, false); }

		/// <summary>The MD5 hash of the file's content; false and a warning if it can't be read.</summary>
		public static object MD5FromFile(string fileName, bool rawOutput)
		{
			byte[] data = ReadFile(fileName, "md5_file");
			return data == null ? (object)false : Hash(System.Security.Cryptography.MD5.HashData(data), rawOutput);
		}

		public static object SHA1(PhpBytes data) { return SHA1(data, false); }

		/// <summary>The SHA-1 hash: 40 hexadecimal digits, or the 20 bytes if <paramref name="rawOutput"/>.</summary>
		public static object SHA1(PhpBytes data, bool rawOutput) { return Hash(System.Security.Cryptography.SHA1.HashData(data.Data), rawOutput); }

		public static object SHA1FromFile(string fileName) { return SHA1FromFile(fileName, false); }

		/// <summary>The SHA-1 hash of the file's content; false and a warning if it can't be read.</summary>
		public static object SHA1FromFile(string fileName, bool rawOutput)
		{
			byte[] data = ReadFile(fileName, "sha1_file");
			return data == null ? (object)false : Hash(System.Security.Cryptography.SHA1.HashData(data), rawOutput);
		}

		private static object Hash(byte[] hash, bool rawOutput)
		{
			return rawOutput ? (object)new PhpBytes(hash) : System.Convert.ToHexStringLower(hash);
		}

		private static byte[] ReadFile(string fileName, string function)
		{
			PhpStream stream = PhpStream.Open(fileName, "rb", FileOpenOptions.Empty, function);
			if (stream == null) return null;
			try { return stream.Read(Int32.MaxValue / 2); }
			finally { stream.Close(); }
		}

		public static object Encrypt(PhpBytes str)
		{
			const string saltChars = "./0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz";
			return Encrypt(str, new PhpBytes("$1$" + new string(Enumerable.Range(0, 8).Select(i => saltChars[RandomNumberGenerator.GetInt32(64)]).ToArray())));
		}

		/// <summary>
		/// The one-way hash of the system's crypt(3): DES for a two-character salt, MD5 for a "$1$" salt; without a
		/// salt, MD5 with a random one.
		/// </summary>
		public static object Encrypt(PhpBytes str, PhpBytes salt)
		{
			lock (crcTable)
			{
				IntPtr result = crypt(Terminated(str), Terminated(salt));
				return result == IntPtr.Zero ? "*0" : Marshal.PtrToStringAnsi(result);
			}
		}

		private static byte[] Terminated(PhpBytes bytes)
		{
			byte[] result = new byte[bytes.Length + 1];
			bytes.Data.CopyTo(result, 0);
			return result;
		}

		[DllImport("libcrypt.so.1")]
		private static extern IntPtr crypt(byte[] key, byte[] salt);

		#endregion

		#region Reverse, StrSpn, StrCSpn, Rotate13, Repeat, Shuffle, Soundex

		/// <summary>The string reversed.</summary>
		public static object Reverse(string str)
		{
			char[] chars = str.ToCharArray();
			Array.Reverse(chars);
			return new string(chars);
		}

		public static object StrSpn(string str, string acceptedChars) { return Span(str, acceptedChars, 0, Int32.MaxValue, true); }
		public static object StrSpn(string str, string acceptedChars, int offset) { return Span(str, acceptedChars, offset, Int32.MaxValue, true); }

		/// <summary>The length of the part of the string (from the offset, the length long) made only of the accepted characters.</summary>
		public static object StrSpn(string str, string acceptedChars, int offset, int length) { return Span(str, acceptedChars, offset, length, true); }

		public static object StrCSpn(string str, string forbiddenChars) { return Span(str, forbiddenChars, 0, Int32.MaxValue, false); }
		public static object StrCSpn(string str, string forbiddenChars, int offset) { return Span(str, forbiddenChars, offset, Int32.MaxValue, false); }

		/// <summary>The length of the part of the string (from the offset, the length long) without the forbidden characters.</summary>
		public static object StrCSpn(string str, string forbiddenChars, int offset, int length) { return Span(str, forbiddenChars, offset, length, false); }

		private static int Span(string str, string chars, int offset, int length, bool accepted)
		{
			int start, count;
			PhpArrays.GetRange(str.Length, offset, length, out start, out count);
			int i = 0;
			while (i < count && (chars.IndexOf(str[start + i]) >= 0) == accepted) i++;
			return i;
		}

		/// <summary>The string with each letter moved 13 places in the alphabet.</summary>
		public static object Rotate13(string str)
		{
			return new string(str.Select(c => c >= 'a' && c <= 'z' ? (char)('a' + (c - 'a' + 13) % 26) : c >= 'A' && c <= 'Z' ? (char)('A' + (c - 'A' + 13) % 26) : c).ToArray());
		}

		/// <summary>The string repeated; a negative count is a warning and gives null.</summary>
		public static object Repeat(string str, int count)
		{
			if (count < 0)
			{
				PhpException.Throw(PhpError.Warning, "str_repeat(): Second argument has to be greater than or equal to 0");
				return null;
			}
			return new StringBuilder(str.Length * count).Insert(0, str, count).ToString();
		}

		/// <summary>The string's characters in random order.</summary>
		public static object Shuffle(string str)
		{
			char[] chars = str.ToCharArray();
			PhpMath.Generator.Shuffle(chars);
			return new string(chars);
		}

		/// <summary>The soundex key of the string: its first letter and three digits.</summary>
		public static object Soundex(string str)
		{
			const string codes = "01230120022455012623010202";
			StringBuilder result = new StringBuilder();
			char last = '\0';
			foreach (char ch in str.ToUpperInvariant())
			{
				if (ch < 'A' || ch > 'Z') continue;
				char code = codes[ch - 'A'];
				if (result.Length == 0) result.Append(ch);
				else if (code != '0' && code != last) result.Append(code);
				last = code;
				if (result.Length == 4) break;
			}
			return result.Length == 0 ? "" : result.ToString().PadRight(4, '0');
		}

		#endregion

		#region Explode, JoinGeneric, ImplodeGeneric, Split, ChunkSplit

		public static PhpArray Explode(string separator, string str) { return Explode(separator, str, Int32.MaxValue); }

		/// <summary>
		/// The parts of the string between the separators: at most <paramref name="limit"/> (the last holding the rest), or
		/// all but the last -<paramref name="limit"/>; an empty separator is a warning and gives null.
		/// </summary>
		public static PhpArray Explode(string separator, string str, int limit)
		{
			if (separator.Length == 0)
			{
				PhpException.Throw(PhpError.Warning, "explode(): Empty delimiter");
				return null;
			}
			string[] parts = str.Split(separator);
			if (limit > 0 && parts.Length > limit) parts = parts.Take(limit - 1).Append(String.Join(separator, parts.Skip(limit - 1))).ToArray();
			else if (limit < 0) parts = parts.Take(parts.Length + limit).ToArray();
			return new PhpArray(parts);
		}

		public static object JoinGeneric(object first, object second) { return ImplodeGeneric(first, second); }

		public static object ImplodeGeneric(PhpArray pieces) { return ImplodeGeneric("", pieces); }

		/// <summary>
		/// The array's values joined by the glue; glue and array may come in either order.
		/// </summary>
		public static object ImplodeGeneric(object first, object second)
		{
			PhpArray pieces = second as PhpArray ?? first as PhpArray;
			if (pieces == null)
			{
				PhpException.Throw(PhpError.Warning, "implode(): Invalid arguments passed");
				return null;
			}
			string glue = Convert.ObjectToString(pieces == second ? first : second);
			return String.Join(glue, pieces.Select(item => Convert.ObjectToString(item.Value)));
		}

		public static PhpArray Split(string str) { return Split(str, 1); }

		/// <summary>
		/// The string cut into pieces of the length; a length under 1 is a warning and gives null.
		/// </summary>
		public static PhpArray Split(string str, int splitLength)
		{
			if (splitLength < 1)
			{
				PhpException.Throw(PhpError.Warning, "str_split(): The length of each segment must be greater than zero");
				return null;
			}
			PhpArray result = new PhpArray();
			for (int i = 0; i < str.Length || i == 0; i += splitLength) result.Add(str.Substring(i, Math.Min(splitLength, str.Length - i)));
			return result;
		}

		public static string ChunkSplit(string str) { return ChunkSplit(str, 76, "\r\n"); }
		public static string ChunkSplit(string str, int chunkLength) { return ChunkSplit(str, chunkLength, "\r\n"); }

		/// <summary>
		/// The string with the end after every chunk of the length; a length under 1 is a warning and gives null.
		/// </summary>
		public static string ChunkSplit(string str, int chunkLength, string end)
		{
			if (chunkLength < 1)
			{
				PhpException.Throw(PhpError.Warning, "chunk_split(): Chunk length should be greater than zero");
				return null;
			}
			StringBuilder result = new StringBuilder();
			for (int i = 0; i < str.Length; i += chunkLength) result.Append(str, i, Math.Min(chunkLength, str.Length - i)).Append(end);
			return result.ToString();
		}

		#endregion

		#region Translate

		/// <summary>
		/// The string with each substring that is a key replaced by its value, longest keys first, no replacement replaced again.
		/// </summary>
		public static object Translate(string str, IDictionary pairs)
		{
			List<KeyValuePair<string, string>> list = new List<KeyValuePair<string, string>>();
			foreach (DictionaryEntry entry in pairs)
			{
				string key = Convert.ObjectToString(entry.Key);
				if (key.Length > 0) list.Add(new KeyValuePair<string, string>(key, Convert.ObjectToString(entry.Value)));
			}
			list.Sort((x, y) => y.Key.Length.CompareTo(x.Key.Length));

			StringBuilder result = new StringBuilder();
			for (int i = 0; i < str.Length; )
			{
				int match = list.FindIndex(pair => String.CompareOrdinal(str, i, pair.Key, 0, pair.Key.Length) == 0);
				if (match < 0) result.Append(str[i++]);
				else
				{
					result.Append(list[match].Value);
					i += list[match].Key.Length;
				}
			}
			return result.ToString();
		}

		/// <summary>
		/// The string with each character of <paramref name="from"/> replaced by the one at its place in <paramref name="to"/>.
		/// </summary>
		public static object Translate(string str, string from, string to)
		{
			int length = Math.Min(from.Length, to.Length);
			return new string(str.Select(c =>
			{
				int i = from.LastIndexOf(c, length == 0 ? 0 : length - 1);
				return i >= 0 && i < length ? to[i] : c;
			}).ToArray());
		}

		#endregion

		#region Substring, SubstringCount, SubstringReplace, SubstringCompare

		public static string Substring(string str, int offset) { return Substring(str, offset, Int32.MaxValue); }

		/// <summary>
		/// The part from the offset (from the end if negative), the length long (all but that many at the end if negative);
		/// null where PHP gives false: an offset at or past the end, or nothing left.
		/// </summary>
		public static string Substring(string str, int offset, int length)
		{
			if (offset >= str.Length || (length < 0 && -length > str.Length)) return null;
			int start, count;
			PhpArrays.GetRange(str.Length, offset, length, out start, out count);
			if (length < 0 && str.Length - start + length < 0) return null;
			return str.Substring(start, count);
		}

		public static object SubstringCount(string haystack, string needle) { return SubstringCount(haystack, needle, 0, Int32.MaxValue); }
		public static object SubstringCount(string haystack, string needle, int offset) { return SubstringCount(haystack, needle, offset, Int32.MaxValue); }

		/// <summary>
		/// How many times the needle is in the haystack (from the offset, in the length), not overlapping.
		/// </summary>
		public static object SubstringCount(string haystack, string needle, int offset, int length)
		{
			string error = needle.Length == 0 ? "Empty substring" : offset < 0 ? "Offset should be greater than or equal to 0"
				: offset > haystack.Length ? "Offset value " + offset + " exceeds string length"
				: length != Int32.MaxValue && (length <= 0 || (long)offset + length > haystack.Length) ? "Length value " + length + " exceeds string length" : null;
			if (error != null)
			{
				PhpException.Throw(PhpError.Warning, "substr_count(): " + error);
				return false;
			}
			string part = haystack.Substring(offset, (int)Math.Min((long)length, haystack.Length - offset));
			int count = 0;
			for (int i = part.IndexOf(needle, StringComparison.Ordinal); i >= 0; i = part.IndexOf(needle, i + needle.Length, StringComparison.Ordinal)) count++;
			return count;
		}

		public static object SubstringReplace(object subject, object replacement, object offset)
		{
			return SubstringReplace(subject, replacement, offset, Int32.MaxValue);
		}

		/// <summary>
		/// The subject with its part from the offset, the length long (as <see cref="Substring(string,int,int)"/> counts),
		/// replaced; for an array of subjects each, with the replacement, offset and length taken in turn from arrays.
		/// </summary>
		public static object SubstringReplace(object subject, object replacement, object offset, object length)
		{
			PhpArray subjects = subject as PhpArray;
			if (subjects == null) return ReplacePart(Convert.ObjectToString(subject), First(replacement), Convert.ObjectToInteger(First(offset)), Convert.ObjectToInteger(First(length)));

			IEnumerator<object> replacements = Items(replacement), offsets = Items(offset), lengths = Items(length);
			PhpArray result = new PhpArray();
			foreach (KeyValuePair<object, object> item in subjects)
			{
				string r = replacement is PhpArray ? (replacements.MoveNext() ? Convert.ObjectToString(replacements.Current) : "") : Convert.ObjectToString(replacement);
				int o = offset is PhpArray ? (offsets.MoveNext() ? Convert.ObjectToInteger(offsets.Current) : 0) : Convert.ObjectToInteger(offset);
				int l = length is PhpArray ? (lengths.MoveNext() ? Convert.ObjectToInteger(lengths.Current) : Int32.MaxValue) : Convert.ObjectToInteger(length);
				result[item.Key] = ReplacePart(Convert.ObjectToString(item.Value), r, o, l);
			}
			return result;
		}

		private static string ReplacePart(string str, object replacement, int offset, int length)
		{
			int start, count;
			PhpArrays.GetRange(str.Length, offset, length, out start, out count);
			return str.Substring(0, start) + Convert.ObjectToString(replacement) + str.Substring(start + count);
		}

		private static object First(object value)
		{
			PhpArray array = value as PhpArray;
			return array == null ? value : array.Select(item => item.Value).FirstOrDefault();
		}

		private static IEnumerator<object> Items(object value)
		{
			PhpArray array = value as PhpArray;
			return (array ?? new PhpArray()).Select(item => item.Value).GetEnumerator();
		}

		public static object SubstringCompare(string mainStr, string str, int offset) { return SubstringCompare(mainStr, str, offset, Int32.MaxValue, false); }
		public static object SubstringCompare(string mainStr, string str, int offset, int length) { return SubstringCompare(mainStr, str, offset, length, false); }

		/// <summary>
		/// Compares the main string from the offset with the string, at most the length of characters: less than, equal to
		/// or greater than 0; an offset past the main string is a warning and gives false.
		/// </summary>
		public static object SubstringCompare(string mainStr, string str, int offset, int length, bool ignoreCase)
		{
			if (offset < 0) offset = Math.Max(0, mainStr.Length + offset);
			if (offset >= mainStr.Length || length <= 0)
			{
				PhpException.Throw(PhpError.Warning, offset >= mainStr.Length ? "substr_compare(): The start position cannot exceed initial string length" : "substr_compare(): The length must be greater than zero");
				return false;
			}
			string a = mainStr.Substring(offset, Math.Min(length, mainStr.Length - offset)), b = str.Substring(0, Math.Min(length, str.Length));
			if (ignoreCase)
			{
				a = a.ToLowerInvariant();
				b = b.ToLowerInvariant();
			}
			for (int i = 0; i < Math.Min(a.Length, b.Length); i++) if (a[i] != b[i]) return a[i] - b[i];
			return a.Length - b.Length;
		}

		#endregion

		#region Replace, ReplaceInsensitively

		public static object Replace(object search, object replace, object subject)
		{
			int count;
			return Replace(search, replace, subject, out count);
		}

		/// <summary>
		/// The subject (or each value of an array of subjects) with each search string replaced: by the replace string, or
		/// by the replace array's value in turn ("" when it runs out). <paramref name="count"/> tells how many were replaced.
		/// </summary>
		public static object Replace(object search, object replace, object subject, out int count)
		{
			return ReplaceAll(search, replace, subject, StringComparison.Ordinal, out count);
		}

		public static object ReplaceInsensitively(object search, object replace, object subject)
		{
			int count;
			return ReplaceInsensitively(search, replace, subject, out count);
		}

		/// <summary>
		/// As <see cref="Replace(object,object,object,out int)"/>, ignoring case.
		/// </summary>
		public static object ReplaceInsensitively(object search, object replace, object subject, out int count)
		{
			return ReplaceAll(search, replace, subject, StringComparison.OrdinalIgnoreCase, out count);
		}

		private static object ReplaceAll(object search, object replace, object subject, StringComparison comparison, out int count)
		{
			List<string> searches = search is PhpArray ? ((PhpArray)search).Select(item => Convert.ObjectToString(item.Value)).ToList() : new List<string> { Convert.ObjectToString(search) };
			List<string> replaces = replace is PhpArray ? ((PhpArray)replace).Select(item => Convert.ObjectToString(item.Value)).ToList() : null;
			int total = 0;
			Func<string, string> replaceIn = str =>
			{
				for (int i = 0; i < searches.Count; i++)
				{
					if (searches[i].Length == 0) continue;
					string by = replaces == null ? Convert.ObjectToString(replace) : i < replaces.Count ? replaces[i] : "";
					StringBuilder result = new StringBuilder();
					int from = 0;
					for (int at = str.IndexOf(searches[i], comparison); at >= 0; at = str.IndexOf(searches[i], from, comparison))
					{
						result.Append(str, from, at - from).Append(by);
						from = at + searches[i].Length;
						total++;
					}
					str = result.Append(str, from, str.Length - from).ToString();
				}
				return str;
			};

			object replaced;
			PhpArray subjects = subject as PhpArray;
			if (subjects == null) replaced = replaceIn(Convert.ObjectToString(subject));
			else
			{
				PhpArray result = new PhpArray();
				foreach (KeyValuePair<object, object> item in subjects) result[item.Key] = item.Value is PhpArray ? item.Value : replaceIn(Convert.ObjectToString(item.Value));
				replaced = result;
			}
			count = total;
			return replaced;
		}

		#endregion

		#region Slashes, QuoteMeta, QuotedPrintableDecode, NewLinesToBreaks, StripTags

		/// <summary>The string with a backslash before ', ", \ and NUL (as \0).</summary>
		public static object AddSlashes(string str)
		{
			StringBuilder result = new StringBuilder(str.Length);
			foreach (char c in str)
			{
				if (c == '\0') result.Append("\\0");
				else result.Append(c == '\'' || c == '"' || c == '\\' ? "\\" : "").Append(c);
			}
			return result.ToString();
		}

		/// <summary>The string with the backslashes of <see cref="AddSlashes"/> taken away.</summary>
		public static object StripSlashes(string str)
		{
			StringBuilder result = new StringBuilder(str.Length);
			for (int i = 0; i < str.Length; i++)
			{
				if (str[i] != '\\') result.Append(str[i]);
				else if (++i < str.Length) result.Append(str[i] == '0' ? '\0' : str[i]);
			}
			return result.ToString();
		}

		public static object AddCSlashes(string str, string mask) { return AddCSlashesAscii(str, mask); }

		/// <summary>
		/// The string with a backslash before each character of the mask ("a..z" is a range): C's escapes for \n, \t, \r,
		/// \a, \v, \b, \f, octal for other control characters and those above '~'.
		/// </summary>
		public static object AddCSlashesAscii(string str, string mask)
		{
			HashSet<char> chars = new HashSet<char>();
			for (int i = 0; i < mask.Length; i++)
			{
				if (i + 3 < mask.Length && mask[i + 1] == '.' && mask[i + 2] == '.' && mask[i] <= mask[i + 3])
				{
					for (char c = mask[i]; c <= mask[i + 3]; c++) chars.Add(c);
					i += 3;
				}
				else chars.Add(mask[i]);
			}

			StringBuilder result = new StringBuilder();
			foreach (char c in str)
			{
				if (!chars.Contains(c)) result.Append(c);
				else if ("\n\t\r\a\v\b\f".IndexOf(c) >= 0) result.Append('\\').Append("ntravbf"["\n\t\r\a\v\b\f".IndexOf(c)]);
				else if (c < 32 || (c > 126 && c < 256)) result.Append('\\').Append(System.Convert.ToString(c, 8).PadLeft(3, '0'));
				else result.Append('\\').Append(c);
			}
			return result.ToString();
		}

		/// <summary>The string with C's escapes (\n, \x41, \101, …) turned into the characters.</summary>
		public static object StripCSlashesAscii(string str)
		{
			StringBuilder result = new StringBuilder(str.Length);
			for (int i = 0; i < str.Length; i++)
			{
				if (str[i] != '\\' || i + 1 == str.Length)
				{
					result.Append(str[i]);
					continue;
				}
				char c = str[++i];
				int escape = "ntravbf".IndexOf(c), digits = 0, value = 0;
				if (escape >= 0) result.Append("\n\t\r\a\v\b\f"[escape]);
				else if (c == 'x' && i + 1 < str.Length && Uri.IsHexDigit(str[i + 1]))
				{
					while (digits < 2 && i + 1 < str.Length && Uri.IsHexDigit(str[i + 1])) { value = value * 16 + System.Convert.ToInt32(str[++i].ToString(), 16); digits++; }
					result.Append((char)value);
				}
				else if (c >= '0' && c <= '7')
				{
					for (i--; digits < 3 && i + 1 < str.Length && str[i + 1] >= '0' && str[i + 1] <= '7'; digits++) value = value * 8 + (str[++i] - '0');
					result.Append((char)(value & 0xff));
				}
				else result.Append(c);
			}
			return result.ToString();
		}

		/// <summary>The string with a backslash before each of . \ + * ? [ ^ ] $ ( ).</summary>
		public static object QuoteMeta(string str)
		{
			StringBuilder result = new StringBuilder(str.Length);
			foreach (char c in str) result.Append(".\\+*?[^]$()".IndexOf(c) >= 0 ? "\\" : "").Append(c);
			return result.ToString();
		}

		/// <summary>The bytes of a quoted-printable string: =XX is the byte, = at a line's end joins the lines.</summary>
		public static object QuotedPrintableDecode(string str)
		{
			byte[] bytes = BinaryEncoding.GetBytes(str);
			List<byte> result = new List<byte>(bytes.Length);
			for (int i = 0; i < bytes.Length; i++)
			{
				if (bytes[i] != '=') result.Add(bytes[i]);
				else if (i + 2 < bytes.Length && Uri.IsHexDigit((char)bytes[i + 1]) && Uri.IsHexDigit((char)bytes[i + 2]))
				{
					result.Add(System.Convert.ToByte(Encoding.ASCII.GetString(bytes, i + 1, 2), 16));
					i += 2;
				}
				else
				{
					int j = i + 1;
					while (j < bytes.Length && (bytes[j] == ' ' || bytes[j] == '\t')) j++;
					if (j < bytes.Length && bytes[j] == '\r') j++;
					if (j < bytes.Length && bytes[j] == '\n') i = j;
					else result.Add(bytes[i]);
				}
			}
			return BinaryEncoding.GetString(result.ToArray());
		}

		/// <summary>The string with "&lt;br /&gt;" before each new line.</summary>
		public static object NewLinesToBreaks(string str)
		{
			StringBuilder result = new StringBuilder(str.Length);
			for (int i = 0; i < str.Length; i++)
			{
				if (str[i] != '\n' && str[i] != '\r')
				{
					result.Append(str[i]);
					continue;
				}
				result.Append("<br />").Append(str[i]);
				if (i + 1 < str.Length && (str[i + 1] == '\n' || str[i + 1] == '\r') && str[i + 1] != str[i]) result.Append(str[++i]);
			}
			return result.ToString();
		}

		public static object StripTags(string str) { return StripTags(str, null); }

		/// <summary>
		/// The string without its HTML and PHP tags and comments, except the tags named in <paramref name="allowableTags"/> ("&lt;b&gt;&lt;i&gt;").
		/// </summary>
		public static object StripTags(string str, string allowableTags)
		{
			HashSet<string> allowed = new HashSet<string>(System.Text.RegularExpressions.Regex.Matches(allowableTags ?? "", "<([A-Za-z0-9]+)>").Select(m => m.Groups[1].Value.ToLowerInvariant()));
			StringBuilder result = new StringBuilder(str.Length);
			for (int i = 0; i < str.Length; i++)
			{
				if (str[i] != '<' || (i + 1 < str.Length && Char.IsWhiteSpace(str[i + 1]) && String.IsNullOrEmpty(allowableTags)))
				{
					result.Append(str[i]);
					continue;
				}
				int end;
				if (String.CompareOrdinal(str, i, "<!--", 0, 4) == 0) end = str.IndexOf("-->", i + 4, StringComparison.Ordinal) + 2;
				else
				{
					char quote = '\0';
					int depth = 0;
					for (end = i + 1; end < str.Length && (quote != '\0' || str[end] != '>' || depth-- > 0); end++)
					{
						if (quote == '\0' && (str[end] == '"' || str[end] == '\'')) quote = str[end];
						else if (str[end] == quote) quote = '\0';
						else if (quote == '\0' && str[end] == '<') depth++;
					}
				}
				if (end < i + 1 || end >= str.Length) break;

				string tag = str.Substring(i, end - i + 1);
				string name = new string(tag.Skip(1).SkipWhile(c => c == '/').TakeWhile(Char.IsLetterOrDigit).ToArray()).ToLowerInvariant();
				if (name.Length > 0 && allowed.Contains(name)) result.Append(tag);
				i = end;
			}
			return result.ToString();
		}

		#endregion

		#region Format

		/// <summary>
		/// Formats the values as PHP's sprintf: %[argnum$][flags][width][.precision]specifier with the flags - + 0 and
		/// 'char, and the specifiers b c d e E f F g G o s u x X %; null and a warning if there are too few values.
		/// </summary>
		/// <summary>
		/// The values that a string holds as the format says (sscanf): %d %i %u %x %X %o %f %e %g %s %c %[set] %n, with a
		/// width and * to skip; a value not found is null.
		/// </summary>
		internal static List<object> Scan(string str, string format)
		{
			List<object> result = new List<object>();
			bool failed = false;
			int i = 0;
			for (int f = 0; f < format.Length; f++)
			{
				if (Char.IsWhiteSpace(format[f]))
				{
					while (i < str.Length && Char.IsWhiteSpace(str[i])) i++;
					continue;
				}
				if (format[f] != '%' || (f + 1 < format.Length && format[f + 1] == '%'))
				{
					if (format[f] == '%') f++;
					failed |= i >= str.Length || str[i] != format[f];
					if (!failed) i++;
					continue;
				}
				bool skip = ++f < format.Length && format[f] == '*';
				if (skip) f++;
				int width = 0;
				while (f < format.Length && Char.IsAsciiDigit(format[f])) width = width * 10 + (format[f++] - '0');
				while (f < format.Length && "hlL".IndexOf(format[f]) >= 0) f++;
				if (f >= format.Length) break;

				char spec = format[f];
				string set = null;
				if (spec == '[')
				{
					int end = format.IndexOf(']', f + (f + 1 < format.Length && format[f + 1] == '^' ? 3 : 2));
					set = format.Substring(f + 1, (end < 0 ? format.Length : end) - f - 1);
					f = end < 0 ? format.Length : end;
				}

				object value = null;
				if (!failed)
				{
					if (spec != 'c' && spec != '[' && spec != 'n') while (i < str.Length && Char.IsWhiteSpace(str[i])) i++;
					int start = i, limit = width > 0 ? Math.Min(str.Length, i + width) : str.Length;
					Func<char, bool> accepts;
					switch (spec)
					{
						case 'd': case 'i': case 'u': accepts = c => Char.IsAsciiDigit(c) || ((c == '-' || c == '+') && i == start); break;
						case 'x': case 'X': accepts = Uri.IsHexDigit; break;
						case 'o': accepts = c => c >= '0' && c <= '7'; break;
						case 'f': case 'e': case 'E': case 'g': accepts = c => Char.IsAsciiDigit(c) || c == '.' || c == 'e' || c == 'E' || ((c == '-' || c == '+') && (i == start || str[i - 1] == 'e' || str[i - 1] == 'E')); break;
						case 's': accepts = c => !Char.IsWhiteSpace(c); break;
						case 'c': accepts = c => true; limit = Math.Min(str.Length, i + Math.Max(width, 1)); break;
						case '[': accepts = c => (set.StartsWith('^') ? set.IndexOf(c, 1) < 0 : set.IndexOf(c) >= 0); break;
						default: accepts = c => false; break;
					}
					while (i < limit && accepts(str[i])) i++;
					string text = str.Substring(start, i - start);
					if (spec == 'n') value = i;
					else if (text.Length == 0 || text == "-" || text == "+") failed = true;
					else if ("diu".IndexOf(spec) >= 0) value = Convert.ObjectToInteger(text);
					else if (spec == 'x' || spec == 'X') value = System.Convert.ToInt32(text, 16);
					else if (spec == 'o') value = System.Convert.ToInt32(text, 8);
					else if ("feEg".IndexOf(spec) >= 0) value = Convert.ObjectToDouble(text);
					else value = text;
				}
				if (!skip) result.Add(value);
			}
			return result;
		}

		internal static string Format(string format, object[] args)
		{
			StringBuilder result = new StringBuilder();
			int next = 0;
			for (int i = 0; i < format.Length; i++)
			{
				if (format[i] != '%' || i + 1 == format.Length)
				{
					result.Append(format[i]);
					continue;
				}
				if (format[++i] == '%')
				{
					result.Append('%');
					continue;
				}

				int start = i, argument;
				while (i < format.Length && Char.IsAsciiDigit(format[i])) i++;
				if (i < format.Length && format[i] == '$' && i > start) argument = Int32.Parse(format.Substring(start, i++ - start)) - 1;
				else
				{
					i = start;
					argument = next++;
				}

				bool left = false, plus = false;
				char pad = ' ';
				for (; i < format.Length; i++)
				{
					if (format[i] == '-') left = true;
					else if (format[i] == '+') plus = true;
					else if (format[i] == '0' || format[i] == ' ') pad = format[i];
					else if (format[i] == '\'' && i + 1 < format.Length) pad = format[++i];
					else break;
				}
				int width = Number(format, ref i), precision = -1;
				if (i < format.Length && format[i] == '.')
				{
					i++;
					precision = Number(format, ref i);
				}
				if (i == format.Length) break;
				if (argument >= args.Length)
				{
					PhpException.Throw(PhpError.Warning, "Too few arguments");
					return null;
				}

				string text = Specifier(format[i], args[argument], precision, plus);
				if (format[i] == 'c' || text.Length >= width) result.Append(text);
				else if (left) result.Append(text).Append(pad == '0' ? ' ' : pad, width - text.Length);
				else if (pad == '0' && "+-".IndexOf(text[0]) >= 0 && "deEfFgGu".IndexOf(format[i]) >= 0) result.Append(text[0]).Append('0', width - text.Length).Append(text, 1, text.Length - 1);
				else result.Append(pad, width - text.Length).Append(text);
			}
			return result.ToString();
		}

		private static int Number(string format, ref int i)
		{
			int value = 0;
			while (i < format.Length && Char.IsAsciiDigit(format[i])) value = value * 10 + (format[i++] - '0');
			return value;
		}

		private static string Specifier(char specifier, object arg, int precision, bool plus)
		{
			double d = Convert.ObjectToDouble(arg);
			long l = arg is long ? (long)arg : Double.IsNaN(d) ? 0 : d >= 9.2e18 ? Int64.MaxValue : d <= -9.2e18 ? Int64.MinValue : (long)d;
			string sign = plus && d >= 0 ? "+" : "";
			switch (specifier)
			{
				case 'd': return sign + l.ToString(CultureInfo.InvariantCulture);
				case 'u': return ((ulong)l).ToString(CultureInfo.InvariantCulture);
				case 'f':
				case 'F': return sign + d.ToString("F" + (precision < 0 ? 6 : precision), CultureInfo.InvariantCulture);
				case 'e':
				case 'E':
					string e = d.ToString("0." + new string('0', precision < 0 ? 6 : precision) + "e+0", CultureInfo.InvariantCulture).TrimEnd('.');
					return sign + (specifier == 'E' ? e.ToUpperInvariant() : e);
				case 'g':
				case 'G':
					string g = d.ToString("G" + (precision <= 0 ? 6 : precision), CultureInfo.InvariantCulture);
					int exponent = g.IndexOf('E');
					g = sign + (exponent < 0 ? Convert.DoubleToString(Double.Parse(g, CultureInfo.InvariantCulture))
						: g.Substring(0, exponent) + (g.Contains('.') ? "" : ".0") + "E" + g[exponent + 1] + Int32.Parse(g.Substring(exponent + 2)));
					return specifier == 'g' ? g.Replace('E', 'e') : g;
				case 'x': return System.Convert.ToString(l, 16);
				case 'X': return System.Convert.ToString(l, 16).ToUpperInvariant();
				case 'o': return System.Convert.ToString(l, 8);
				case 'b': return System.Convert.ToString(l, 2);
				case 'c': return ((char)l).ToString();
				case 's':
					string s = Convert.ObjectToString(arg);
					return precision >= 0 && precision < s.Length ? s.Substring(0, precision) : s;
				default: return "";
			}
		}

		#endregion
	}
}
