using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using PHP.Core;
using Convert = PHP.Core.Convert;

namespace PHP.Library
{
	/// <summary>
	/// PHP's output functions: the output buffers of ob_start over the context's output, and formatted printing.
	/// </summary>
	public static class Output
	{
		private const int HandlerStart = 1, HandlerContinue = 2, HandlerEnd = 4;

		/// <summary>
		/// An output buffer: it keeps what is written until it is flushed, through its handler, to the output whose place
		/// it took, or cleaned.
		/// </summary>
		private sealed class OutputBuffer : StringWriter
		{
			public readonly TextWriter Previous;
			private readonly PhpCallback handler;
			private readonly int chunkSize;
			private bool started;

			public OutputBuffer(TextWriter previous, PhpCallback handler, int chunkSize)
			{
				this.Previous = previous;
				this.handler = handler;
				this.chunkSize = chunkSize;
			}

			public override void Write(char value) { base.Write(value); FlushChunk(); }
			public override void Write(string value) { base.Write(value); FlushChunk(); }
			public override void Write(char[] buffer, int index, int count) { base.Write(buffer, index, count); FlushChunk(); }

			private void FlushChunk()
			{
				if (chunkSize > 1 && GetStringBuilder().Length >= chunkSize) Previous.Write(Take(HandlerContinue));
			}

			/// <summary>
			/// Empties the buffer and gives what it held as the handler makes it (the handler's false leaves it as it was).
			/// </summary>
			public string Take(int mode)
			{
				string text = ToString();
				GetStringBuilder().Clear();
				if (handler == null) return text;

				object result = handler.Invoke(text, mode | (started ? 0 : HandlerStart));
				started = true;
				return false.Equals(result) ? text : Convert.ObjectToString(result);
			}
		}

		#region Start, GetLevel, GetContents, Clean, EndAndClean, EndAndFlush, GetAndClean, GetAndFlush

		public static bool Start() { return Start(null, 0, true); }
		public static bool Start(PhpCallback outputHandler) { return Start(outputHandler, 0, true); }
		public static bool Start(PhpCallback outputHandler, int chunkSize) { return Start(outputHandler, chunkSize, true); }

		/// <summary>
		/// Opens a buffer over the output; the handler (if any) gets the buffer's text and a mode when it is flushed, and
		/// its result goes out instead. A chunk size over 1 flushes the buffer each time it holds that much.
		/// </summary>
		public static bool Start(PhpCallback outputHandler, int chunkSize, bool insertBufferingFunction)
		{
			ScriptContext context = ScriptContext.CurrentContext;
			context.Output = new OutputBuffer(context.Output, outputHandler, chunkSize);
			return true;
		}

		/// <summary>The count of open buffers.</summary>
		public static int GetLevel()
		{
			int level = 0;
			for (OutputBuffer buffer = ScriptContext.CurrentContext.Output as OutputBuffer; buffer != null; buffer = buffer.Previous as OutputBuffer) level++;
			return level;
		}

		/// <summary>What the innermost buffer holds, or null if there is none.</summary>
		public static object GetContents()
		{
			OutputBuffer buffer = ScriptContext.CurrentContext.Output as OutputBuffer;
			return buffer != null ? buffer.ToString() : null;
		}

		/// <summary>Empties the innermost buffer.</summary>
		public static void Clean()
		{
			OutputBuffer buffer = Innermost("ob_clean(): failed to delete buffer. No buffer to delete");
			if (buffer != null) buffer.GetStringBuilder().Clear();
		}

		/// <summary>Closes the innermost buffer, dropping what it holds.</summary>
		public static bool EndAndClean()
		{
			return Close(Innermost("ob_end_clean(): failed to delete buffer. No buffer to delete"), false);
		}

		/// <summary>Closes the innermost buffer, sending what it holds through its handler to the output below.</summary>
		public static bool EndAndFlush()
		{
			return Close(Innermost("ob_end_flush(): failed to delete and flush buffer. No buffer to delete or flush"), true);
		}

		/// <summary>What the innermost buffer holds, closing it; null if there is none.</summary>
		public static object GetAndClean()
		{
			object contents = GetContents();
			if (contents != null) EndAndClean();
			return contents;
		}

		/// <summary>What the innermost buffer holds, flushing and closing it; false and a notice if there is none.</summary>
		public static object GetAndFlush()
		{
			object contents = GetContents();
			return EndAndFlush() ? contents : false;
		}

		private static OutputBuffer Innermost(string notice)
		{
			OutputBuffer buffer = ScriptContext.CurrentContext.Output as OutputBuffer;
			if (buffer == null) PhpException.Throw(PhpError.Notice, notice);
			return buffer;
		}

		private static bool Close(OutputBuffer buffer, bool flush)
		{
			if (buffer == null) return false;
			string text = buffer.Take(HandlerEnd);
			ScriptContext.CurrentContext.Output = buffer.Previous;
			if (flush) buffer.Previous.Write(text);
			return true;
		}

		#endregion

		#region PrintFormatted

		/// <summary>Prints the values as the format says (printf).</summary>
		public static void PrintFormatted(string format, params object[] values)
		{
			string text = Format(format, values);
			if (text != null) ScriptContext.CurrentContext.Output.Write(text);
		}

		/// <summary>Prints the array's values as the format says (vprintf).</summary>
		public static void PrintFormatted(string format, PhpArray @params)
		{
			PrintFormatted(format, @params.Select(item => item.Value).ToArray());
		}

		/// <summary>
		/// Formats the values as PHP's sprintf: %[argnum$][flags][width][.precision]specifier with the flags - + 0 and
		/// 'char, and the specifiers b c d e E f F g G o s u x X %; null and a warning if there are too few values.
		/// </summary>
		private static string Format(string format, object[] args)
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
				case 'G': return sign + Convert.DoubleToString(Double.Parse(d.ToString("G" + (precision <= 0 ? 6 : precision), CultureInfo.InvariantCulture), CultureInfo.InvariantCulture));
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
