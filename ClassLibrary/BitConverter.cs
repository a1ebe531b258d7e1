/*
 * Pack and Unpack turn values into a binary string and back, following a format of one-letter
 * codes, each optionally followed by a count or '*'. Pack reads the codes in order and takes its
 * arguments from left to right. It writes into a MemoryStream, using Number for numeric codes and
 * Hex for hex strings. Unpack splits its format on '/' and moves a single read position through
 * the bytes, decoding each value with Value. Both use Count to read a count, which also moves the
 * caller's format index past it. Both use Size to tell numeric codes from unknown ones.
 */
using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using PHP.Core;
using Convert = PHP.Core.Convert;

namespace PHP.Library
{
	/// <summary>
	/// PHP's pack and unpack: values to and from binary strings.
	/// </summary>
	public static class PhpBitConverter
	{
		/// <summary>The size of each numeric code's value (machine order is little-endian here).</summary>
		private static int Size(char code)
		{
			// A size of zero means the code is not numeric, and the default branches of Pack and
			// Unpack report it as an unknown format code.
			switch (code)
			{
				case 'c': case 'C': return 1;
				case 's': case 'S': case 'n': case 'v': return 2;
				case 'i': case 'I': case 'l': case 'L': case 'N': case 'V': case 'f': return 4;
				case 'd': return 8;
				default: return 0;
			}
		}

		/// <summary>
		/// Packs the values as the format says: codes a A h H c C s S n v i I l L N V f d x X @, each with a count or *
		/// (for a, A, h, H the length); null and a warning where the format and the values don't agree.
		/// </summary>
		public static PhpBytes Pack(string format, params object[] args)
		{
			MemoryStream result = new MemoryStream();
			int next = 0;
			for (int f = 0; f < format.Length; f++)
			{
				char code = format[f];
				// Count leaves f on the last digit or on the '*', so the loop's f++ lands on the
				// next code: in "a3C", f becomes 1 here and then 2 at 'C'.
				int count = Count(format, ref f, 1, out bool all);
				switch (code)
				{
					case 'a':
					case 'A':
					case 'h':
					case 'H':
						{
							if (next >= args.Length) return Fail<PhpBytes>("Type " + code + ": not enough arguments");
							// For h and H the count limits how many hex digits are taken, not how
							// many bytes are written.
							byte[] data = code == 'a' || code == 'A' ? Convert.ObjectToPhpBytes(args[next++]).Data : Hex(Convert.ObjectToString(args[next++]), code == 'h', all ? -1 : count);
							// Only a and A pad or cut to the count: "a5" with "ab" writes 2 bytes
							// and 3 zero bytes, "A5" pads with spaces instead, and "a1" with "abc"
							// writes just "a".
							int length = all || code == 'h' || code == 'H' ? data.Length : count;
							result.Write(data, 0, Math.Min(length, data.Length));
							for (int i = data.Length; i < length; i++) result.WriteByte(code == 'A' ? (byte)' ' : (byte)0);
							break;
						}
					case 'x':
						for (int i = 0; i < count; i++) result.WriteByte(0);
						break;
					case 'X':
						// X drops up to count bytes from the end and never goes below an empty
						// result.
						result.SetLength(Math.Max(0, result.Length - count));
						result.Position = result.Length;
						break;
					case '@':
						// @ makes the result exactly count bytes long, either by null-filling or
						// by truncating, and writing continues at the end.
						if (count > result.Length) result.Write(new byte[count - result.Length]);
						else result.SetLength(count);
						result.Position = result.Length;
						break;
					default:
						if (Size(code) == 0) return Fail<PhpBytes>("Type " + code + ": unknown format code");
						// With '*', the code takes all remaining arguments, so "C*" with three
						// arguments packs three bytes.
						if (all) count = args.Length - next;
						if (next + count > args.Length) return Fail<PhpBytes>("Type " + code + ": too few arguments");
						for (int i = 0; i < count; i++) result.Write(Number(code, args[next++]));
						break;
				}
			}
			// Leftover arguments only raise a warning, and the packed bytes are still returned.
			if (next < args.Length) PhpException.Throw(PhpError.Warning, "pack(): " + (args.Length - next) + " arguments unused");
			return new PhpBytes(result.ToArray());
		}

		/// <summary>
		/// The values that the bytes hold as the format says: codes separated by /, each with a count or * and a name; a
		/// value's key is the name, numbered from 1 where a code has a count; null and a warning if the bytes run out.
		/// </summary>
		public static PhpArray Unpack(string format, PhpBytes buffer)
		{
			byte[] data = buffer.Data;
			PhpArray result = new PhpArray();
			int position = 0;
			foreach (string part in format.Split('/'))
			{
				if (part.Length == 0) continue;
				char code = part[0];
				int f = 0;
				// This flag decides key numbering: "C2val" gives the keys "val1" and "val2", while
				// "Cval" gives just "val".
				bool counted = part.Length > 1 && (Char.IsAsciiDigit(part[1]) || part[1] == '*');
				int count = Count(part, ref f, 1, out bool all);
				// After Count, f sits on the code or on the last count character, so the name is
				// whatever follows.
				string name = part.Substring(f + 1);

				switch (code)
				{
					case 'a':
					case 'A':
					case 'h':
					case 'H':
						{
							// For h and H the count is in hex digits, so "H3" reads (3+1)/2 = 2
							// bytes and keeps 3 digits; '*' takes every remaining byte, at two
							// digits each.
							int length = code == 'h' || code == 'H' ? (all ? (data.Length - position) * 2 : count) : (all ? data.Length - position : count);
							int bytes = code == 'h' || code == 'H' ? (length + 1) / 2 : length;
							if (position + bytes > data.Length) return Short(code, bytes, data.Length - position);
							byte[] chunk = data[position..(position + bytes)];
							position += bytes;
							object value = code == 'a' ? new PhpBytes(chunk).ToString()
								: code == 'A' ? new PhpBytes(chunk).ToString().TrimEnd(' ', '\0', '\t', '\r', '\n')
								: String.Concat(chunk.Select(b => code == 'h' ? $"{b & 15:x}{b >> 4:x}" : $"{b >> 4:x}{b & 15:x}")).Substring(0, length);
							// A part without a name is keyed by the next number, counting from 1
							// by the result's size.
							result[name.Length > 0 ? name : (object)(result.Count + 1)] = value;
							break;
						}
					case 'x':
						position += count;
						break;
					case 'X':
						position = Math.Max(0, position - count);
						break;
					case '@':
						position = count;
						break;
					default:
						{
							int size = Size(code);
							if (size == 0) return Fail<PhpArray>("Type " + code + ": unknown format code");
							// '*' reads only whole values: with 7 bytes left, 'n' reads 3 and
							// leaves 1.
							if (all) count = (data.Length - position) / size;
							for (int i = 0; i < count; i++)
							{
								if (position + size > data.Length) return Short(code, size, data.Length - position);
								object value = Value(code, data.AsSpan(position, size));
								position += size;
								object key = name.Length == 0 ? result.Count + 1 : counted ? (object)(name + (i + 1)) : name;
								result[key] = value;
							}
							break;
						}
				}
			}
			return result;
		}

		private static int Count(string format, ref int f, int defaultCount, out bool all)
		{
			// For '*' the index moves onto the star, and -1 is returned as the count.
			all = f + 1 < format.Length && format[f + 1] == '*';
			if (all)
			{
				f++;
				return -1;
			}
			int start = f + 1, count = 0;
			while (f + 1 < format.Length && Char.IsAsciiDigit(format[f + 1])) count = count * 10 + (format[++f] - '0');
			// A written "0" counts as zero because a digit was consumed; only when no digits
			// follow does the default apply.
			return f >= start ? count : defaultCount;
		}

		private static byte[] Number(char code, object arg)
		{
			byte[] bytes = new byte[Size(code)];
			// A long argument is kept as it is; anything else goes through double and is truncated
			// toward zero.
			long value = arg is long ? (long)arg : (long)Convert.ObjectToDouble(arg);
			switch (code)
			{
				case 'c': case 'C': bytes[0] = (byte)value; break;
				// The narrowing casts keep only the low bits: 65537 packed as 's' becomes the
				// bytes 01 00.
				case 's': case 'S': case 'v': BinaryPrimitives.WriteInt16LittleEndian(bytes, (short)value); break;
				case 'n': BinaryPrimitives.WriteInt16BigEndian(bytes, (short)value); break;
				case 'N': BinaryPrimitives.WriteInt32BigEndian(bytes, (int)value); break;
				case 'f': BinaryPrimitives.WriteSingleLittleEndian(bytes, (float)Convert.ObjectToDouble(arg)); break;
				case 'd': BinaryPrimitives.WriteDoubleLittleEndian(bytes, Convert.ObjectToDouble(arg)); break;
				default: BinaryPrimitives.WriteInt32LittleEndian(bytes, (int)value); break;
			}
			return bytes;
		}

		private static object Value(char code, ReadOnlySpan<byte> bytes)
		{
			switch (code)
			{
				// 'c' is sign-extended, so the byte 0xFF reads as -1; 'C' reads the same byte as
				// 255.
				case 'c': return (int)(sbyte)bytes[0];
				case 'C': return (int)bytes[0];
				case 's': return (int)BinaryPrimitives.ReadInt16LittleEndian(bytes);
				case 'S': case 'v': return (int)BinaryPrimitives.ReadUInt16LittleEndian(bytes);
				case 'n': return (int)BinaryPrimitives.ReadUInt16BigEndian(bytes);
				case 'i': case 'l': return BinaryPrimitives.ReadInt32LittleEndian(bytes);
				case 'N': return PhpVariable.Integer(BinaryPrimitives.ReadUInt32BigEndian(bytes));
				case 'f': return (double)BinaryPrimitives.ReadSingleLittleEndian(bytes);
				case 'd': return BinaryPrimitives.ReadDoubleLittleEndian(bytes);
				default: return PhpVariable.Integer(BinaryPrimitives.ReadUInt32LittleEndian(bytes));
			}
		}

		/// <summary>The bytes of hexadecimal digits, the low or the high nibble first, of <paramref name="length"/> digits (-1: all).</summary>
		private static byte[] Hex(string digits, bool lowFirst, int length)
		{
			// A length of -1 or one past the end keeps every digit.
			if (length >= 0 && length < digits.Length) digits = digits.Substring(0, length);
			byte[] bytes = new byte[(digits.Length + 1) / 2];
			for (int i = 0; i < digits.Length; i++)
			{
				int nibble = 0;
				// An invalid digit gives a warning and counts as the nibble 0.
				if (Uri.IsHexDigit(digits[i])) nibble = Uri.FromHex(digits[i]);
				else PhpException.Throw(PhpError.Warning, "pack(): Type " + (lowFirst ? 'h' : 'H') + ": illegal hex digit " + digits[i]);
				// For H an even-indexed digit fills the high nibble, so "4a" becomes 0x4A, while h
				// gives 0xA4; with an odd number of digits the last byte has one nibble left at
				// zero.
				bytes[i / 2] |= (byte)(((i % 2 == 0) != lowFirst) ? nibble << 4 : nibble);
			}
			return bytes;
		}

		private static PhpArray Short(char code, int need, int have)
		{
			// The available count is clipped at zero because 'x' or '@' can move the position past
			// the end.
			PhpException.Throw(PhpError.Warning, "unpack(): Type " + code + ": not enough input, need " + need + ", have " + Math.Max(0, have));
			return null;
		}

		private static T Fail<T>(string warning) where T : class
		{
			PhpException.Throw(PhpError.Warning, warning);
			return null;
		}
	}
}
