using System;
using System.Text;

namespace PHP.Core.Text
{
	/// <summary>
	/// Converts between PHP's byte strings and .NET strings without loss: valid UTF-8 becomes text, and each
	/// byte that is not part of valid UTF-8 becomes the lone surrogate U+DC00 + byte, which goes back as that byte.
	/// </summary>
	public static class BinaryEncoding
	{
		/// <summary>
		/// Gets the bytes of a string: UTF-8, except the escaped bytes U+DC80 - U+DCFF.
		/// </summary>
		public static byte[] GetBytes(string str)
		{
			byte[] result = new byte[Encoding.UTF8.GetMaxByteCount(str.Length)];
			int count = 0;
			for (int i = 0; i < str.Length; i++)
			{
				char c = str[i];
				if (c >= '\udc80' && c <= '\udcff')
				{
					result[count++] = (byte)(c - '\udc00');
				}
				else
				{
					int length = Char.IsHighSurrogate(c) && i + 1 < str.Length && Char.IsLowSurrogate(str[i + 1]) ? 2 : 1;
					count += Encoding.UTF8.GetBytes(str, i, length, result, count);
					i += length - 1;
				}
			}
			Array.Resize(ref result, count);
			return result;
		}

		/// <summary>
		/// Whether the bytes are valid UTF-8 throughout.
		/// </summary>
		public static bool IsText(byte[] bytes)
		{
			for (int i = 0; i < bytes.Length; )
			{
				int length = SequenceLength(bytes, i);
				if (length == 0) return false;
				i += length;
			}
			return true;
		}

		/// <summary>
		/// Gets the string of bytes, escaping each byte that is not part of valid UTF-8.
		/// </summary>
		public static string GetString(byte[] bytes)
		{
			StringBuilder result = new StringBuilder(bytes.Length);
			for (int i = 0; i < bytes.Length; )
			{
				int length = SequenceLength(bytes, i);
				if (length == 0)
				{
					result.Append((char)(0xdc00 + bytes[i++]));
				}
				else
				{
					result.Append(Encoding.UTF8.GetString(bytes, i, length));
					i += length;
				}
			}
			return result.ToString();
		}

		/// <summary>
		/// The length of the valid UTF-8 sequence at <paramref name="i"/>, or 0.
		/// </summary>
		private static int SequenceLength(byte[] b, int i)
		{
			int c = b[i];
			if (c < 0x80) return 1;

			int length, min;
			if (c >= 0xc2 && c <= 0xdf) { length = 2; min = 0x80; }
			else if (c >= 0xe0 && c <= 0xef) { length = 3; min = 0x800; }
			else if (c >= 0xf0 && c <= 0xf4) { length = 4; min = 0x10000; }
			else return 0;

			if (i + length > b.Length) return 0;
			int code = c & (0x7f >> length);
			for (int j = 1; j < length; j++)
			{
				if ((b[i + j] & 0xc0) != 0x80) return 0;
				code = (code << 6) | (b[i + j] & 0x3f);
			}
			if (code < min || code > 0x10ffff || (code >= 0xd800 && code <= 0xdfff)) return 0;
			return length;
		}
	}
}
