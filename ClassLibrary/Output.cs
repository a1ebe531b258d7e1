using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text.RegularExpressions;
using PHP.Core;
using Convert = PHP.Core.Convert;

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
			// Empties the text but leaves the buffer open.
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
			// EndAndClean is called only when a buffer exists, so no notice is raised when there
			// is none.
			if (contents != null) EndAndClean();
			return contents;
		}

		/// <summary>What the innermost buffer holds, flushing and closing it; false and a notice if there is none.</summary>
		public static object GetAndFlush()
		{
			// The contents are read before the flush, which sends them on.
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

		#region GetLength, GetStatus, GetHandlers, FlushOutputBuffer, FlushHttpBuffers, ImplicitFlush, GzipHandler

		/// <summary>The length in bytes of what the innermost buffer holds; -1 if there is none.</summary>
		public static int GetLength()
		{
			OutputBuffer buffer = ScriptContext.CurrentContext.Buffer;
			// Counted in the bytes BinaryEncoding gives, which can differ from the count of chars.
			return buffer != null ? PHP.Core.Text.BinaryEncoding.GetBytes(buffer.ToString()).Length : -1;
		}

		/// <summary>The open buffers, the outermost first.</summary>
		private static List<OutputBuffer> Buffers()
		{
			List<OutputBuffer> buffers = new List<OutputBuffer>();
			// Walks from the innermost buffer down through Below, stopping at the first writer
			// that isn't a buffer; Insert(0) puts the outermost first.
			for (OutputBuffer buffer = ScriptContext.CurrentContext.Buffer; buffer != null; buffer = buffer.Below as OutputBuffer) buffers.Insert(0, buffer);
			return buffers;
		}

		/// <summary>The name of a buffer's handler: the function's, Class::method, or "default output handler".</summary>
		private static string HandlerName(PhpCallback handler)
		{
			if (handler == null) return "default output handler";
			// AddRewriteVariable looks for this exact name to tell whether its buffer is open; the
			// two must stay the same.
			if (handler == UrlRewriter.Handler) return "URL-Rewriter";
			return handler.Instance != null ? handler.Instance.GetType().Name + "::" + handler.RoutineName : handler.RoutineName ?? "default output handler";
		}

		public static PhpArray GetStatus() { return GetStatus(false); }

		/// <summary>
		/// The state of the innermost buffer (level, type, status, name, del), or with <paramref name="full_status"/> of each
		/// buffer (chunk_size, size, block_size, type, status, name, del).
		/// </summary>
		public static PhpArray GetStatus(bool full_status)
		{
			List<OutputBuffer> buffers = Buffers();
			PhpArray result = new PhpArray();
			// Without full_status the loop starts at the innermost buffer and returns after it;
			// with no buffers the start is -1, so the result is an empty array.
			for (int level = full_status ? 0 : buffers.Count - 1; level >= 0 && level < buffers.Count; level++)
			{
				OutputBuffer buffer = buffers[level];
				PhpArray status = new PhpArray();
				if (full_status)
				{
					status["chunk_size"] = buffer.ChunkSize;
					status["size"] = 40960;
					status["block_size"] = 10240;
				}
				else status["level"] = level;
				status["type"] = buffer.Handler != null ? 1 : 0;
				status["status"] = 0;
				status["name"] = HandlerName(buffer.Handler);
				status["del"] = true;
				// Only the innermost buffer's array is returned, not a list of one.
				if (!full_status) return status;
				result.Add(status);
			}
			return result;
		}

		/// <summary>The names of the buffers' handlers, the outermost first.</summary>
		public static PhpArray GetHandlers()
		{
			return new PhpArray(Buffers().Select(buffer => (object)HandlerName(buffer.Handler)).ToArray());
		}

		/// <summary>Sends what the innermost buffer holds through its handler to the output below, keeping the buffer.</summary>
		public static void FlushOutputBuffer()
		{
			OutputBuffer buffer = ScriptContext.CurrentContext.Buffer;
			// The handler gets HandlerContinue as its mode, since the buffer stays open.
			if (buffer != null) buffer.Below.Write(buffer.Take(OutputBuffer.HandlerContinue));
			else PhpException.Throw(PhpError.Notice, "ob_flush(): failed to flush buffer. No buffer to flush");
		}

		/// <summary>Flushes the output below the buffers (the console's, or the writer given to the context).</summary>
		public static void FlushHttpBuffers()
		{
			TextWriter output = ScriptContext.CurrentContext.Output;
			while (output is OutputBuffer) output = ((OutputBuffer)output).Below;
			output.Flush();
		}

		public static void ImplicitFlush() { ImplicitFlush(true); }

		/// <summary>Turns on or off the flush of the output below the buffers after each write (the ini option implicit_flush).</summary>
		public static void ImplicitFlush(bool enable)
		{
			// Stored as "1" or "0", as ini values are.
			ScriptContext.CurrentContext.Configuration["implicit_flush"] = enable ? "1" : "0";
		}

		public static PhpBytes GzipHandler(string buffer) { return GzipHandler(buffer, OutputBuffer.HandlerEnd); }

		/// <summary>The output handler that gzips each piece of the buffer that it gets (a gzip member each, which gunzip joins).</summary>
		public static PhpBytes GzipHandler(string buffer, int mode)
		{
			MemoryStream compressed = new MemoryStream();
			// The GZipStream is disposed before ToArray so that it writes the end of its data;
			// ToArray still works on the MemoryStream it closes. Each call thus makes a complete
			// gzip member.
			using (GZipStream gzip = new GZipStream(compressed, CompressionLevel.Optimal))
			{
				byte[] data = PHP.Core.Text.BinaryEncoding.GetBytes(buffer);
				gzip.Write(data, 0, data.Length);
			}
			return new PhpBytes(compressed.ToArray());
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
			// Only the values are used, in the array's order; the keys are ignored.
			PrintFormatted(format, @params.Select(item => item.Value).ToArray());
		}

		#endregion
	}

	/// <summary>
	/// output_add_rewrite_var: a buffer over the output, opened on the first variable, adds the variables to the query of
	/// each relative link (a and area href, frame and input src) and a hidden input to each form.
	/// </summary>
	public static class UrlRewriter
	{
		/// <summary>
		/// Each thread has its own variables, starting at null.
		/// </summary>
		[ThreadStatic]
		private static PhpArray variables;

		/// <summary>The handler of the rewriter's output buffer.</summary>
		internal static readonly PhpCallback Handler = new PhpCallback((instance, stack) =>
		{
			// Argument 1 is the buffer's text; the mode is not used.
			string buffer = Convert.ObjectToString(stack.PeekValueUnchecked(1));
			stack.RemoveFrame();
			return Rewrite(buffer);
		});

		/// <summary>Adds a variable, opening the rewriter's buffer if it is not open.</summary>
		public static bool AddRewriteVariable(string name, string value)
		{
			// A buffer is opened when no variable has been added yet on this thread, or when the
			// rewriter's buffer is no longer among the open ones (closed by ob_end_* or the like),
			// so that later output is still rewritten.
			if (variables == null || !Output.GetHandlers().Any(handler => "URL-Rewriter".Equals(handler.Value))) ScriptContext.CurrentContext.StartBuffer(Handler, 0);
			(variables ?? (variables = new PhpArray()))[name] = value;
			return true;
		}

		/// <summary>Drops the variables; the rewriter then changes nothing.</summary>
		public static bool ResetRewriteVariables()
		{
			// The buffer stays open; while there are no variables, Rewrite returns the text
			// unchanged.
			if (variables != null) variables.Clear();
			return true;
		}

		private static string Rewrite(string html)
		{
			if (variables == null || variables.Count == 0) return html;
			Func<object, string> encode = value => Web.UrlEncode(Convert.ObjectToString(value));
			// With variables a=1 and b=2 the query is "a=1&b=2".
			string query = String.Join("&", variables.Select(item => encode(item.Key) + "=" + encode(item.Value)));
			Func<object, string> escape = value => (string)PhpStrings.HtmlSpecialCharsEncode(Convert.ObjectToString(value), QuoteStyle.BothQuotes);
			string inputs = String.Concat(variables.Select(item => "<input type=\"hidden\" name=\"" + escape(item.Key) + "\" value=\"" + escape(item.Value) + "\" />"));
			html = Regex.Replace(html, @"(<(?:a|area)\s[^>]*?\bhref\s*=\s*|<(?:frame|input)\s[^>]*?\bsrc\s*=\s*)(""[^""]*""|'[^']*'|[^\s>]+)", m =>
			{
				// The quote, if any, is kept aside to be written back around the changed URL.
				string url = m.Groups[2].Value, quote = url[0] == '"' || url[0] == '\'' ? url.Substring(0, 1) : "";
				url = url.Substring(quote.Length, url.Length - 2 * quote.Length);
				// Absolute URLs (with a scheme), URLs starting with "//" and fragment-only links
				// are left as they are.
				if (Regex.IsMatch(url, "^[A-Za-z][A-Za-z0-9+.-]*:|^//|^#")) return m.Value;
				int fragment = url.IndexOf('#') < 0 ? url.Length : url.IndexOf('#');
				// The query goes before any fragment, after '&' if the URL has a query already:
				// "p.php?x=1#top" becomes "p.php?x=1&a=1#top", and "p.php" becomes "p.php?a=1".
				return m.Groups[1].Value + quote + url.Substring(0, fragment) + (url.Contains('?') ? "&" : "?") + query + url.Substring(fragment) + quote;
			}, RegexOptions.IgnoreCase);
			// The hidden inputs go right after each form's opening tag.
			return Regex.Replace(html, @"<form\b[^>]*>", m => m.Value + inputs, RegexOptions.IgnoreCase);
		}
	}
}
