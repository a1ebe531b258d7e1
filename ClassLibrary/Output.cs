using System;
using System.Linq;
using PHP.Core;

namespace PHP.Library
{
	/// <summary>
	/// PHP's output functions: the output buffers of ob_start over the context's output, and formatted printing.
	/// </summary>
	public static class Output
	{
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
			ScriptContext.CurrentContext.StartBuffer(outputHandler, chunkSize);
			return true;
		}

		/// <summary>The count of open buffers.</summary>
		public static int GetLevel()
		{
			return ScriptContext.CurrentContext.BufferLevel;
		}

		/// <summary>What the innermost buffer holds, or null if there is none.</summary>
		public static object GetContents()
		{
			OutputBuffer buffer = ScriptContext.CurrentContext.Buffer;
			return buffer != null ? buffer.ToString() : null;
		}

		/// <summary>Empties the innermost buffer.</summary>
		public static void Clean()
		{
			OutputBuffer buffer = ScriptContext.CurrentContext.Buffer;
			if (buffer != null) buffer.GetStringBuilder().Clear();
			else PhpException.Throw(PhpError.Notice, "ob_clean(): failed to delete buffer. No buffer to delete");
		}

		/// <summary>Closes the innermost buffer, dropping what it holds.</summary>
		public static bool EndAndClean()
		{
			return End(false, "ob_end_clean(): failed to delete buffer. No buffer to delete");
		}

		/// <summary>Closes the innermost buffer, sending what it holds through its handler to the output below.</summary>
		public static bool EndAndFlush()
		{
			return End(true, "ob_end_flush(): failed to delete and flush buffer. No buffer to delete or flush");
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

		private static bool End(bool flush, string notice)
		{
			if (ScriptContext.CurrentContext.EndBuffer(flush)) return true;
			PhpException.Throw(PhpError.Notice, notice);
			return false;
		}

		#endregion

		#region PrintFormatted

		/// <summary>Prints the values as the format says (printf).</summary>
		public static void PrintFormatted(string format, params object[] values)
		{
			string text = PhpStrings.Format(format, values);
			if (text != null) ScriptContext.CurrentContext.Output.Write(text);
		}

		/// <summary>Prints the array's values as the format says (vprintf).</summary>
		public static void PrintFormatted(string format, PhpArray @params)
		{
			PrintFormatted(format, @params.Select(item => item.Value).ToArray());
		}

		#endregion
	}
}
