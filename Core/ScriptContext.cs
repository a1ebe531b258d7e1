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
			this.WorkingDirectory = Environment.CurrentDirectory;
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
			set { output = sink = new OutputSink(value, this); }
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

		#region Configuration

		/// <summary>PHP's defaults of the options (ini directives) that the runtime and the library read.</summary>
		public static readonly IReadOnlyDictionary<string, object> DefaultConfiguration = new Dictionary<string, object>
		{
			{ "error_reporting", "2047" }, { "display_errors", "1" }, { "error_log", "" }, { "include_path", "." },
			{ "max_execution_time", "0" }, { "implicit_flush", "1" }, { "ignore_user_abort", "0" }, { "magic_quotes_gpc", "0" }, { "magic_quotes_runtime", "0" },
			{ "precision", "14" }, { "date.timezone", "" }, { "date.default_latitude", "31.7667" }, { "date.default_longitude", "35.2333" },
			{ "date.sunrise_zenith", "90.583333" }, { "date.sunset_zenith", "90.583333" }, { "SMTP", "localhost" }, { "smtp_port", "25" }, { "sendmail_from", "" },
			{ "highlight.string", "#DD0000" }, { "highlight.comment", "#FF8000" }, { "highlight.keyword", "#007700" },
			{ "highlight.default", "#0000BB" }, { "highlight.html", "#000000" }, { "assert.active", "1" }, { "assert.bail", "0" }, { "assert.warning", "1" }, { "assert.callback", "" }, { "assert.quiet_eval", "0" }
		};

		/// <summary>The context's options (ini_get, ini_set) by their names, PHP's defaults to begin with.</summary>
		public readonly Dictionary<string, object> Configuration = new Dictionary<string, object>(DefaultConfiguration);

		/// <summary>The directories that include_path names, where the file functions look when asked to.</summary>
		public string IncludePath
		{
			get { return Convert.ObjectToString(Configuration["include_path"]); }
			set { Configuration["include_path"] = value; }
		}

		/// <summary>The levels of errors that are reported (error_reporting).</summary>
		public PhpError ErrorReportingLevel
		{
			get { return (PhpError)Convert.ObjectToInteger(Configuration["error_reporting"]); }
			set { Configuration["error_reporting"] = ((int)value).ToString(); }
		}

		/// <summary>The user's error handlers (set_error_handler), the one in force last, each with the levels it takes.</summary>
		public readonly List<KeyValuePair<PhpCallback, PhpError>> ErrorHandlers = new List<KeyValuePair<PhpCallback, PhpError>>();

		/// <summary>The user's exception handlers (set_exception_handler), the one in force last.</summary>
		public readonly List<PhpCallback> ExceptionHandlers = new List<PhpCallback>();

		/// <summary>Whether a user error handler is running, so that its own errors are reported as PHP's.</summary>
		internal bool InErrorHandler;

		/// <summary>The time zone that date_default_timezone_set has set, or <B>null</B>.</summary>
		public TimeZoneInfo TimeZone { get; set; }

		#endregion

		/// <summary>The script's working directory, against which relative paths resolve (getcwd, chdir).</summary>
		public string WorkingDirectory { get; set; }

		/// <summary>
		/// The full path of a path relative to the working directory.
		/// </summary>
		public string ResolvePath(string path)
		{
			return Path.GetFullPath(path, WorkingDirectory);
		}

		#region Functions

		private readonly Dictionary<string, RoutineDelegate> userFunctions = new Dictionary<string, RoutineDelegate>(StringComparer.OrdinalIgnoreCase);

		/// <summary>The names of the user functions in the order of their declaration.</summary>
		public readonly List<string> DeclaredFunctions = new List<string>();

		/// <summary>
		/// Declares a user function, as a compiled script declares its functions; a name that is taken is a fatal error.
		/// </summary>
		public void DeclareFunction(string name, RoutineDelegate routine)
		{
			if (GetFunction(name) != null) PhpException.Throw(PhpError.Error, "Cannot redeclare " + name + "()");
			userFunctions[name] = (instance, stack) =>
			{
				object[] args = new object[stack.ArgCount];
				for (int i = 0; i < args.Length; i++) args[i] = stack.PeekValueUnchecked(i + 1);
				CallStack.Add(new CallFrame { Name = name, Args = args, TypeArgs = stack.TypeArgs });
				try { return routine(instance, stack); }
				finally { CallStack.RemoveAt(CallStack.Count - 1); }
			};
			DeclaredFunctions.Add(name);
		}

		/// <summary>The user functions that are running, the innermost last, each with its arguments.</summary>
		public readonly List<CallFrame> CallStack = new List<CallFrame>();

		/// <summary>The calls to make when the script ends (register_shutdown_function), in order.</summary>
		public readonly List<Action> ShutdownCalls = new List<Action>();

		/// <summary>The tick functions (register_tick_function), each with its arguments.</summary>
		public readonly List<KeyValuePair<PhpCallback, object[]>> TickFunctions = new List<KeyValuePair<PhpCallback, object[]>>();

		/// <summary>Runs the tick functions, as compiled declare(ticks) code does at each tick.</summary>
		public void Tick()
		{
			foreach (KeyValuePair<PhpCallback, object[]> tick in TickFunctions.ToArray()) tick.Key.Invoke(tick.Value);
		}

		/// <summary>
		/// Ends the script as PHP ends it: runs the shutdown calls (those they register too), flushes the output buffers and
		/// the output, and ends the extension manager; the thread's next use makes a new context.
		/// </summary>
		public void End()
		{
			for (int i = 0; i < ShutdownCalls.Count; i++) ShutdownCalls[i]();
			while (EndBuffer(true)) { }
			Output.Flush();
			if (ExtensionManager != null) ExtensionManager.Close();
			ExtensionManager = null;
			if (current == this) current = null;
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

		#region Classes

		private readonly Dictionary<string, Type> userTypes = new Dictionary<string, Type>(StringComparer.OrdinalIgnoreCase);

		/// <summary>
		/// Declares a user class or interface (a .NET type; a class derives from <see cref="PhpObject"/>), as a compiled
		/// script declares its classes; a name that is taken is a fatal error.
		/// </summary>
		public void DeclareType(Type type)
		{
			if (GetDeclaredType(type.Name) != null) PhpException.Throw(PhpError.Error, "Cannot redeclare class " + type.Name);
			userTypes[type.Name] = type;
		}

		/// <summary>
		/// Gets the library's class or interface (an [ImplementsType] type) or the user's of the name (case-insensitive), or <B>null</B>.
		/// </summary>
		public Type GetDeclaredType(string name)
		{
			Type type;
			if (LibraryTypes.Types.TryGetValue(name, out type) || userTypes.TryGetValue(name, out type)) return type;
			return null;
		}

		#endregion

		/// <summary>The extension manager that runs this context's extension calls, once started.</summary>
		internal ExtensionManager ExtensionManager { get; set; }
	}
}
