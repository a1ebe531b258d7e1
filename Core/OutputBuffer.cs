using System;
using System.IO;
using System.Text;

namespace PHP.Core
{
	/// <summary>
	/// An output buffer (ob_start): it keeps what is written until it is flushed, through its handler, to the output
	/// below it, or cleaned.
	/// </summary>
	public sealed class OutputBuffer : StringWriter
	{
		/// <summary>The modes that a handler gets: the first call, a flush, and the last call.</summary>
		public const int HandlerStart = 1, HandlerContinue = 2, HandlerEnd = 4;

		private readonly PhpCallback handler;
		private readonly int chunkSize;
		private bool started;

		internal OutputBuffer(TextWriter below, PhpCallback handler, int chunkSize)
		{
			this.Below = below;
			this.handler = handler;
			this.chunkSize = chunkSize;
		}

		/// <summary>The handler that gets the buffer's text, or <B>null</B>.</summary>
		public PhpCallback Handler { get { return handler; } }

		/// <summary>The size at which the buffer flushes itself (0: none).</summary>
		public int ChunkSize { get { return chunkSize; } }

		/// <summary>The output below: the next buffer, or the context's output.</summary>
		public TextWriter Below { get; private set; }

		public override void Write(char value) { base.Write(value); FlushChunk(); }
		public override void Write(string value) { base.Write(value); FlushChunk(); }
		public override void Write(char[] buffer, int index, int count) { base.Write(buffer, index, count); FlushChunk(); }

		private void FlushChunk()
		{
			if (chunkSize > 1 && GetStringBuilder().Length >= chunkSize) Below.Write(Take(HandlerContinue));
		}

		/// <summary>
		/// Empties the buffer and gives what it held as the handler makes it (a handler's false leaves it as it was).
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

	/// <summary>
	/// The context's output below the buffers: it passes everything on, flushing it at once while the ini option
	/// implicit_flush is on, and tells whether anything has gone out (after which headers can't be sent).
	/// </summary>
	internal sealed class OutputSink : TextWriter
	{
		private readonly TextWriter target;
		private readonly ScriptContext context;

		public OutputSink(TextWriter target, ScriptContext context)
		{
			this.target = target;
			this.context = context;
		}

		public bool Started { get; private set; }

		public override Encoding Encoding { get { return target.Encoding; } }
		public override void Write(char value) { Started = true; target.Write(value); Flushed(); }
		public override void Write(string value) { Started |= !String.IsNullOrEmpty(value); target.Write(value); Flushed(); }
		public override void Write(char[] buffer, int index, int count) { Started |= count > 0; target.Write(buffer, index, count); Flushed(); }
		public override void Flush() { target.Flush(); }

		private void Flushed()
		{
			if (Convert.ObjectToBoolean(context.Configuration["implicit_flush"])) target.Flush();
		}
	}
}
