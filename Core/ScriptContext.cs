using System;
using System.Collections.Generic;
using System.IO;
using PHP.Core.Reflection;

namespace PHP.Core
{
	/// <summary>
	/// The state of a running script: one per thread, made on first use.
	/// </summary>
	public sealed class ScriptContext
	{
		[ThreadStatic]
		private static ScriptContext current;

		private ScriptContext()
		{
			this.Stack = new PhpStack(this);
			this.Output = Console.Out;
			this.ErrorReportingLevel = PhpError.All;
			this.WorkingDirectory = Environment.CurrentDirectory;
			this.IncludePath = ".";
		}

		/// <summary>The context of this thread.</summary>
		public static ScriptContext CurrentContext
		{
			get { return current ?? (current = new ScriptContext()); }
		}

		/// <summary>The stack of argument frames of dynamic calls.</summary>
		public PhpStack Stack { get; private set; }

		#region Output

		private OutputSink sink;
		private TextWriter output;

		/// <summary>
		/// Where the script's output goes: the innermost output buffer, or else the context's output (the console by
		/// default). Setting it sends the context's output elsewhere, without buffers.
		/// </summary>
		public TextWriter Output
		{
			get { return output; }
			set { output = sink = new OutputSink(value); }
		}

		/// <summary>Whether output has gone out below the buffers, so that headers can no longer be sent.</summary>
		public bool HeadersSent { get { return sink.Started; } }

		/// <summary>The innermost output buffer, or <B>null</B>.</summary>
		public OutputBuffer Buffer { get { return output as OutputBuffer; } }

		/// <summary>The count of open output buffers.</summary>
		public int BufferLevel
		{
			get
			{
				int level = 0;
				for (OutputBuffer buffer = Buffer; buffer != null; buffer = buffer.Below as OutputBuffer) level++;
				return level;
			}
		}

		/// <summary>
		/// Opens an output buffer: the handler, if any, gets its text when it is flushed, and its result goes out instead;
		/// a chunk size over 1 flushes it each time it holds that much.
		/// </summary>
		public void StartBuffer(PhpCallback handler, int chunkSize)
		{
			output = new OutputBuffer(output, handler, chunkSize);
		}

		/// <summary>
		/// Closes the innermost output buffer, sending what it holds through its handler to the output below if
		/// <paramref name="flush"/>; false if there is no buffer.
		/// </summary>
		public bool EndBuffer(bool flush)
		{
			OutputBuffer buffer = Buffer;
			if (buffer == null) return false;
			string text = buffer.Take(OutputBuffer.HandlerEnd);
			output = buffer.Below;
			if (flush) output.Write(text);
			return true;
		}

		#endregion

		/// <summary>The directories that include_path names, where the file functions look when asked to.</summary>
		public string IncludePath { get; set; }

		/// <summary>The script's working directory, against which relative paths resolve (getcwd, chdir).</summary>
		public string WorkingDirectory { get; set; }

		/// <summary>
		/// The full path of a path relative to the working directory.
		/// </summary>
		public string ResolvePath(string path)
		{
			return Path.GetFullPath(path, WorkingDirectory);
		}

		/// <summary>The levels of errors that are reported (error_reporting).</summary>
		public PhpError ErrorReportingLevel { get; set; }

		#region Functions

		private readonly Dictionary<string, RoutineDelegate> userFunctions = new Dictionary<string, RoutineDelegate>(StringComparer.OrdinalIgnoreCase);

		/// <summary>The names of the user functions in the order of their declaration.</summary>
		internal readonly List<string> DeclaredFunctions = new List<string>();

		/// <summary>
		/// Declares a user function, as a compiled script declares its functions; a name that is taken is a fatal error.
		/// </summary>
		public void DeclareFunction(string name, RoutineDelegate routine)
		{
			if (GetFunction(name) != null) PhpException.Throw(PhpError.Error, "Cannot redeclare " + name + "()");
			userFunctions[name] = routine;
			DeclaredFunctions.Add(name);
		}

		/// <summary>
		/// Gets the argless stub of the library function or the user function of the name (case-insensitive), or <B>null</B>.
		/// </summary>
		public RoutineDelegate GetFunction(string name)
		{
			RoutineDelegate routine;
			if (LibraryTypes.Functions.TryGetValue(name, out routine) || userFunctions.TryGetValue(name, out routine)) return routine;
			return null;
		}

		#endregion

		/// <summary>The extension manager that runs this context's extension calls, once started.</summary>
		internal ExtensionManager ExtensionManager { get; set; }
	}
}
