using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using PHP.Core;
using PHP.Core.Reflection;
using Convert = PHP.Core.Convert;

namespace PHP.Library
{
	/// <summary>
	/// PHP's function-handling functions: calls through callbacks, the arguments of the running user function, functions
	/// made from source, and shutdown and tick functions.
	/// </summary>
	public static class PhpFunctions
	{
		#region CallUserFunction, CallUserFunctionArray, Exists, GetDefinedFunctions

		/// <summary>Calls the function or method with the arguments; null and a warning for a callback that is not one.</summary>
		public static object CallUserFunction(PhpCallback callback, params object[] parameters)
		{
			// A null callback is reported as a warning and returns PHP's null instead of throwing.
			if (callback == null)
			{
				PhpException.Throw(PhpError.Warning, "call_user_func(): First argument is expected to be a valid callback");
				return null;
			}
			return callback.Invoke(parameters);
		}

		/// <summary>Calls the function or method with the array's values as its arguments.</summary>
		public static object CallUserFunctionArray(PhpCallback callback, PhpArray parameters)
		{
			if (callback == null)
			{
				PhpException.Throw(PhpError.Warning, "call_user_func_array(): First argument is expected to be a valid callback");
				return null;
			}
			// Only the values are passed, in the order the array gives them; keys are dropped, so
			// array('b' => 1, 'a' => 2) calls f(1, 2).
			return callback.Invoke(parameters.Select(item => item.Value).ToArray());
		}

		/// <summary>Whether a library or user function of the name exists.</summary>
		public static bool Exists(string functionName)
		{
			return ScriptContext.CurrentContext.GetFunction(functionName) != null;
		}

		/// <summary>The names of the functions: the library's under "internal", the user's under "user".</summary>
		public static PhpArray GetDefinedFunctions()
		{
			PhpArray result = new PhpArray();
			// The library names are sorted ordinally so the list doesn't follow the dictionary's
			// order.
			result["internal"] = new PhpArray(LibraryTypes.Functions.Keys.OrderBy(name => name, StringComparer.Ordinal).ToArray());
			// User names are lowercased because PHP function names are case-insensitive.
			result["user"] = new PhpArray(ScriptContext.CurrentContext.DeclaredFunctions.Select(name => name.ToLowerInvariant()).ToArray());
			return result;
		}

		#endregion

		#region CreateFunction

		/// <summary>
		/// Each thread keeps its own count, so each thread numbers its lambdas from 1.
		/// </summary>
		[ThreadStatic]
		private static int lambdas;

		/// <summary>
		/// Makes a function of the arguments ("$a,$b") and the PHP body, under PHP's name for it ("\0lambda_1"): the extension
		/// manager's PHP compiles the body and runs it with the caller's arguments. Null if it does not compile.
		/// </summary>
		public static string CreateFunction(string arguments, string body)
		{
			// One number joins the two names, so the wrapper below calls the body defined here:
			// the third lambda is "__lambda_3" to the host and "\0lambda_3" to PHP.
			int number = ++lambdas;
			string hostName = "__lambda_" + number;
			// A number is used up even when the body does not compile, so the next lambda gets the
			// number after it.
			if (!Externals.DefineFunction(hostName, arguments, body)) return null;
			// The name begins with a NUL character, which no function declared in source can have,
			// so it never clashes with a user function.
			string name = "\0lambda_" + number;
			ScriptContext.CurrentContext.DeclareFunction(name, (instance, stack) =>
			{
				object[] args = new object[stack.ArgCount];
				// The arguments sit at positions 1 to ArgCount of the frame. They must be read
				// before the frame is removed, because after that the positions belong to the
				// caller.
				for (int i = 0; i < args.Length; i++) args[i] = stack.PeekValueUnchecked(i + 1);
				// The frame is removed before the call, since the host runs the body outside this
				// stack.
				stack.RemoveFrame();
				return Externals.InvokeFunction("php_standard", hostName, ref args);
			});
			return name;
		}

		#endregion

		#region GetArgsNumber, GetArg, GetArgs, GetGenericArgsNumber, GetGenericArg, GetGenericArgs

		/// <summary>The frame of the user function that is running; null and a warning outside of one.</summary>
		private static CallFrame Frame(string function)
		{
			// The last frame is the user function that is running. An empty stack means the code
			// runs in the global scope.
			List<CallFrame> calls = ScriptContext.CurrentContext.CallStack;
			if (calls.Count > 0) return calls[calls.Count - 1];
			PhpException.Throw(PhpError.Warning, function + "(): Called from the global scope - no function context");
			return null;
		}

		/// <summary>The count of the running user function's arguments; -1 outside of one.</summary>
		public static int GetArgsNumber()
		{
			CallFrame frame = Frame("func_num_args");
			// PHP returns -1 for a call from the global scope.
			return frame != null ? frame.Args.Length : -1;
		}

		/// <summary>An argument of the running user function; false and a warning if it was not passed.</summary>
		public static object GetArg(int index)
		{
			CallFrame frame = Frame("func_get_arg");
			if (frame == null) return false;
			// A negative index and an index past the last argument both raise the warning.
			if (index >= 0 && index < frame.Args.Length) return frame.Args[index];
			PhpException.Throw(PhpError.Warning, "func_get_arg(): Argument " + index + " not passed to function");
			return false;
		}

		/// <summary>The arguments of the running user function; null outside of one.</summary>
		public static PhpArray GetArgs()
		{
			CallFrame frame = Frame("func_get_args");
			return frame != null ? new PhpArray(frame.Args) : null;
		}

		/// <summary>The count of the type arguments of the running user function's call; -1 outside of one.</summary>
		public static int GetGenericArgsNumber()
		{
			CallFrame frame = Frame("func_num_generic_args");
			return frame != null ? frame.TypeArgs.Length : -1;
		}

		/// <summary>The name of a type argument of the running user function's call; null and a warning if there is none.</summary>
		public static string GetGenericArg(int index)
		{
			CallFrame frame = Frame("func_get_generic_arg");
			if (frame == null) return null;
			// FullName of the type, e.g. "System.String".
			if (index >= 0 && index < frame.TypeArgs.Length) return frame.TypeArgs[index].FullName;
			PhpException.Throw(PhpError.Warning, "func_get_generic_arg(): Argument " + index + " not passed to function");
			return null;
		}

		/// <summary>The names of the type arguments of the running user function's call.</summary>
		public static PhpArray GetGenericArgs()
		{
			CallFrame frame = Frame("func_get_generic_args");
			return frame != null ? new PhpArray(frame.TypeArgs.Select(type => (object)type.FullName).ToArray()) : null;
		}

		#endregion

		#region RegisterShutdownFunction, RegisterTickFunction, UnregisterTickFunction

		/// <summary>Makes the function run with the arguments when the script ends (<see cref="ScriptContext.End"/>).</summary>
		public static void RegisterShutdownFunction(PhpCallback userFunction, params object[] args)
		{
			// A null callback registers nothing; only the warning is raised.
			if (userFunction == null) PhpException.Throw(PhpError.Warning, "register_shutdown_function(): Invalid shutdown callback");
			else ScriptContext.CurrentContext.ShutdownCalls.Add(() => userFunction.Invoke(args));
		}

		public static void RegisterTickFunction(PhpCallback userFunction) { RegisterTickFunction(userFunction, null); }

		/// <summary>Makes the function run, with the argument if one is given, at each tick (<see cref="ScriptContext.Tick"/>).</summary>
		public static void RegisterTickFunction(PhpCallback userFunction, object arg)
		{
			// A null argument means no argument, so registering with an explicit null calls the
			// function with none.
			if (userFunction == null) PhpException.Throw(PhpError.Warning, "register_tick_function(): Invalid tick callback");
			else ScriptContext.CurrentContext.TickFunctions.Add(new KeyValuePair<PhpCallback, object[]>(userFunction, arg != null ? new[] { arg } : new object[0]));
		}

		/// <summary>Stops the tick function of the same function or method.</summary>
		public static void UnregisterTickFunction(PhpCallback userFunction)
		{
			// All registrations of the same instance, routine name (case ignored) and routine are
			// removed, not just the first one. A null callback removes nothing.
			ScriptContext.CurrentContext.TickFunctions.RemoveAll(tick => userFunction != null && tick.Key.Instance == userFunction.Instance
				&& String.Equals(tick.Key.RoutineName, userFunction.RoutineName, StringComparison.OrdinalIgnoreCase) && tick.Key.Routine == userFunction.Routine);
		}

		#endregion
	}

	/// <summary>
	/// PHP's constants: the libraries' ([ImplementsConstant]) and those that the script defines.
	/// </summary>
	public static class PhpConstants
	{
		/// <summary>
		/// The script's constants are per thread.
		/// </summary>
		[ThreadStatic]
		private static Dictionary<string, object> defined;

		[ThreadStatic]
		private static Dictionary<string, object> definedInsensitive;

		/// <summary>
		/// Both tables are created together on a thread's first use, so testing one of them for
		/// null covers both.
		/// </summary>
		private static Dictionary<string, object> Defined(bool caseInsensitive)
		{
			if (defined == null)
			{
				defined = new Dictionary<string, object>();
				definedInsensitive = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
			}
			return caseInsensitive ? definedInsensitive : defined;
		}

		/// <summary>The value of the constant, if there is one.</summary>
		private static bool TryGetValue(string name, out object value)
		{
			// Lookup order: case-sensitive script constants, then case-insensitive ones, then the
			// libraries'.
			return Defined(false).TryGetValue(name, out value) || Defined(true).TryGetValue(name, out value) || LibraryTypes.Constants.TryGetValue(name, out value);
		}

		public static bool Define(string name, object value) { return Define(name, value, false); }

		/// <summary>
		/// Defines a constant of a scalar value, its name case-insensitive if asked; false and a notice if it is defined already.
		/// </summary>
		public static bool Define(string name, object value, bool caseInsensitive)
		{
			object old;
			// The check covers all three tables. A library constant can't be redefined, and after
			// define("X", 1, true) a define("x", 2) fails because "x" is found in the
			// case-insensitive table.
			if (TryGetValue(name, out old))
			{
				PhpException.Throw(PhpError.Notice, "Constant " + name + " already defined");
				return false;
			}
			// Only arrays and objects are refused; every other value, null included, is stored.
			if (value is PhpArray || value is DObject)
			{
				PhpException.Throw(PhpError.Warning, "define(): Constants may only evaluate to scalar values");
				return false;
			}
			Defined(caseInsensitive)[name] = value;
			return true;
		}

		/// <summary>Whether the constant is defined.</summary>
		public static bool Defined(string name)
		{
			object value;
			return TryGetValue(name, out value);
		}

		/// <summary>The value of the constant; null and a warning if there is none.</summary>
		public static object Constant(string name)
		{
			object value;
			if (TryGetValue(name, out value)) return value;
			PhpException.Throw(PhpError.Warning, "constant(): Couldn't find constant " + name);
			return null;
		}

		/// <summary>The constants by name: the libraries', then the script's.</summary>
		public static PhpArray GetDefinedConstants()
		{
			PhpArray result = new PhpArray();
			// Library constants come first, then the script's case-sensitive ones, then its
			// case-insensitive ones.
			foreach (KeyValuePair<string, object> constant in LibraryTypes.Constants.Concat(Defined(false)).Concat(Defined(true))) result[constant.Key] = constant.Value;
			return result;
		}
	}

	/// <summary>
	/// A process that proc_open started, with the resource of each of its pipes.
	/// </summary>
	public sealed class ProcessResource : PhpResource
	{
		public ProcessResource(Process process, string command)
			: base("process")
		{
			this.Process = process;
			this.Command = command;
		}

		public Process Process { get; private set; }
		public string Command { get; private set; }
	}

	/// <summary>
	/// The stream of a process that popen started.
	/// </summary>
	public sealed class PipeStream : PhpStream
	{
		public PipeStream(Stream stream, string command, Process process)
			: base(stream, command, false)
		{
			this.Process = process;
		}

		public Process Process { get; private set; }
	}

	/// <summary>
	/// PHP's process functions: commands of the system's shell (/bin/sh) with pipes to and from them.
	/// </summary>
	public static class Processes
	{
		/// <summary>
		/// These libc entry points exist only on Unix-like systems. SetLastError lets errno be read
		/// through Marshal.GetLastPInvokeError.
		/// </summary>
		[DllImport("libc", EntryPoint = "kill", SetLastError = true)]
		private static extern int kill(int pid, int signal);

		[DllImport("libc", EntryPoint = "nice", SetLastError = true)]
		private static extern int nice(int increment);

		/// <summary>Starts the command in the shell, in the context's working directory (or the one given), with the environment if given.</summary>
		private static Process Start(string command, bool input, bool output, bool error, string workingDir, PhpArray env)
		{
			ProcessStartInfo info = new ProcessStartInfo("/bin/sh") { UseShellExecute = false, RedirectStandardInput = input, RedirectStandardOutput = output, RedirectStandardError = error };
			// The command goes to sh -c as one argument, so .NET neither splits nor re-quotes it;
			// only the shell parses it.
			info.ArgumentList.Add("-c");
			info.ArgumentList.Add(command);
			// A null directory means the context's working directory, not the process's.
			info.WorkingDirectory = workingDir ?? ScriptContext.CurrentContext.WorkingDirectory;
			if (env != null)
			{
				// A given environment replaces the inherited one entirely; an empty array leaves
				// the child with none.
				info.Environment.Clear();
				foreach (KeyValuePair<object, object> variable in env) info.Environment[Convert.ObjectToString(variable.Key)] = Convert.ObjectToString(variable.Value);
			}
			return Process.Start(info);
		}

		#region OpenPipe, ClosePipe

		/// <summary>Starts the command with a pipe from its output ("r") or to its input ("w"); null and a warning for another mode.</summary>
		public static PhpResource OpenPipe(string command, string mode)
		{
			// Only the first letter counts, so "rb" reads and "wb" writes.
			bool read = mode.StartsWith("r");
			if (!read && !mode.StartsWith("w"))
			{
				PhpException.Throw(PhpError.Warning, "popen(" + command + "," + mode + "): Invalid argument");
				return null;
			}
			Process process = Start(command, !read, read, false, null, null);
			return new PipeStream(read ? process.StandardOutput.BaseStream : process.StandardInput.BaseStream, command, process) { Mode = mode };
		}

		/// <summary>Closes the pipe and waits for the process; its exit code, or -1.</summary>
		public static int ClosePipe(PhpResource handle)
		{
			PipeStream pipe = handle as PipeStream;
			if (pipe == null)
			{
				PhpException.Throw(PhpError.Warning, "pclose(): supplied resource is not a valid stream resource");
				return -1;
			}
			// The pipe is closed before the wait. A child reading our "w" end then sees end of
			// input; without this, the wait could block forever.
			pipe.Close();
			pipe.Process.WaitForExit();
			return pipe.Process.ExitCode;
		}

		#endregion

		#region Open, Close, GetStatus, Terminate, SetPriority

		public static PhpResource Open(string command, PhpArray desciptorSpec, out PhpArray pipeArray) { return Open(command, desciptorSpec, out pipeArray, null, null, null); }
		public static PhpResource Open(string command, PhpArray desciptorSpec, out PhpArray pipeArray, string workingDir) { return Open(command, desciptorSpec, out pipeArray, workingDir, null, null); }
		public static PhpResource Open(string command, PhpArray desciptorSpec, out PhpArray pipeArray, string workingDir, PhpArray env) { return Open(command, desciptorSpec, out pipeArray, workingDir, env, null); }

		/// <summary>
		/// Starts the command with its descriptors 0, 1 and 2 as the spec says: array("pipe", "r"|"w") makes a pipe, whose
		/// other end comes back in <paramref name="pipeArray"/>; array("file", path, mode) a file. Null and a warning if
		/// the spec is not one.
		/// </summary>
		public static PhpResource Open(string command, PhpArray desciptorSpec, out PhpArray pipeArray, string workingDir, PhpArray env, PhpArray otherOptions)
		{
			// The array is assigned first so the out parameter is set even when null is returned.
			pipeArray = new PhpArray();
			string redirections = "";
			bool[] pipes = new bool[3];
			foreach (KeyValuePair<object, object> item in desciptorSpec)
			{
				int fd = Convert.ObjectToInteger(item.Key);
				PhpArray spec = item.Value as PhpArray;
				string kind = spec != null ? Convert.ObjectToString(spec[0]) : null;
				// Only descriptors 0, 1 and 2 are accepted. Anything else stops before a process
				// is started.
				if (fd < 0 || fd > 2 || (kind != "pipe" && kind != "file"))
				{
					PhpException.Throw(PhpError.Warning, "proc_open(): Descriptor item must be either an array or a File-Handle");
					return null;
				}
				if (kind == "pipe") pipes[fd] = true;
				else
				{
					string mode = Convert.ObjectToString(spec[2]);
					// A file becomes a shell redirection: mode "r" gives "<", "a" gives ">>" and
					// anything else ">". The path is single-quoted and each ' becomes '\''. For
					// example, fd 1 in mode "a" on it's.log gives " 1>>'it'\''s.log'".
					redirections += " " + fd + (mode.StartsWith("r") ? "<" : mode.StartsWith("a") ? ">>" : ">") + "'" + ScriptContext.CurrentContext.ResolvePath(Convert.ObjectToString(spec[1])).Replace("'", "'\\''") + "'";
				}
			}
			// The braces make the redirections apply to the whole command, even a list joined by
			// ";". The newline ends the last command, and any trailing comment, before "}".
			Process process = Start(redirections.Length > 0 ? "{ " + command + "\n}" + redirections : command, pipes[0], pipes[1], pipes[2], workingDir, env);
			// The parent's ends: the child's input is written to, and its output and error are
			// read.
			if (pipes[0]) pipeArray[0] = new PhpStream(process.StandardInput.BaseStream, "pipe", false) { Mode = "w" };
			if (pipes[1]) pipeArray[1] = new PhpStream(process.StandardOutput.BaseStream, "pipe", false) { Mode = "r" };
			if (pipes[2]) pipeArray[2] = new PhpStream(process.StandardError.BaseStream, "pipe", false) { Mode = "r" };
			return new ProcessResource(process, command);
		}

		private static ProcessResource Resource(PhpResource handle, string function)
		{
			ProcessResource process = handle as ProcessResource;
			if (process == null) PhpException.Throw(PhpError.Warning, function + "(): supplied resource is not a valid process resource");
			return process;
		}

		/// <summary>Waits for the process to end; its exit code (-1 if a signal ended it).</summary>
		public static int Close(PhpResource processHandle)
		{
			ProcessResource process = Resource(processHandle, "proc_close");
			if (process == null) return -1;
			process.Process.WaitForExit();
			int code = process.Process.ExitCode;
			process.Close();
			// The shell reports a death by signal N as exit code 128+N, so 137 gives -1. Exactly
			// 128 is returned as it is.
			return code > 128 ? -1 : code;
		}

		/// <summary>The state of the process: command, pid, running, signaled, stopped, exitcode, termsig and stopsig.</summary>
		public static PhpArray GetStatus(PhpResource processHandle)
		{
			ProcessResource process = Resource(processHandle, "proc_get_status");
			if (process == null) return null;
			bool running = !process.Process.HasExited;
			// The exit code exists only after exit; while the process runs, -1 is used.
			int code = running ? -1 : process.Process.ExitCode;
			PhpArray status = new PhpArray();
			status["command"] = process.Command;
			status["pid"] = process.Process.Id;
			status["running"] = running;
			// Exit code 143 gives signaled true, exitcode -1 and termsig 15. Stops are never
			// detected, so stopped and stopsig stay false and 0.
			status["signaled"] = code > 128;
			status["stopped"] = false;
			status["exitcode"] = code > 128 ? -1 : code;
			status["termsig"] = code > 128 ? code - 128 : 0;
			status["stopsig"] = 0;
			return status;
		}

		public static int Terminate(PhpResource processHandle) { return Terminate(processHandle, 15); }

		/// <summary>Sends the signal (SIGTERM by default) to the process; 1 if it was sent, else 0.</summary>
		public static int Terminate(PhpResource processHandle, int signalCode)
		{
			ProcessResource process = Resource(processHandle, "proc_terminate");
			// kill returns 0 when the signal was sent.
			return process != null && kill(process.Process.Id, signalCode) == 0 ? 1 : 0;
		}

		/// <summary>Changes the priority of the process by the increment (nice(2)); whether it could.</summary>
		public static bool SetPriority(int increment)
		{
			// errno is cleared first because nice can succeed and still return -1 as the new
			// niceness; only a nonzero errno marks a failure.
			Marshal.SetLastPInvokeError(0);
			if (nice(increment) == -1 && Marshal.GetLastPInvokeError() != 0)
			{
				PhpException.Throw(PhpError.Warning, "proc_nice(): Only a super user may attempt to increase the priority of a process");
				return false;
			}
			return true;
		}

		#endregion
	}

	/// <summary>
	/// A .NET object as PHP code holds it (the thread of clr_create_thread, the type of clr_typeof).
	/// </summary>
	[ImplementsType]
	public sealed class ClrObject : DObject
	{
		public ClrObject(object realObject)
			: base(ScriptContext.CurrentContext, true)
		{
			this.RealObject = realObject;
		}

		/// <summary>The .NET object.</summary>
		public object RealObject { get; private set; }

		public override string ToString()
		{
			return RealObject.ToString();
		}
	}

	/// <summary>
	/// The functions of the CLR: threads and types.
	/// </summary>
	public static class Clr
	{
		/// <summary>
		/// Runs the function with the arguments on a new thread, which has a context of its own; the thread's object.
		/// </summary>
		public static DObject CreateClrThread(PhpCallback userFunction, params object[] args)
		{
			if (userFunction == null)
			{
				PhpException.Throw(PhpError.Warning, "clr_create_thread(): Invalid callback");
				return null;
			}
			// The routine is resolved now, on the calling thread and in its context, so an
			// undefined function is reported to the caller rather than lost in the thread.
			RoutineDelegate routine = userFunction.Routine ?? (userFunction.Instance != null
				? PhpTypeDesc.Get(userFunction.Instance.GetType()).GetMethod(userFunction.RoutineName) : ScriptContext.CurrentContext.GetFunction(userFunction.RoutineName));
			if (routine == null)
			{
				PhpException.Throw(PhpError.Warning, "clr_create_thread(): Call to undefined function " + userFunction.RoutineName + "()");
				return null;
			}
			DObject instance = userFunction.Instance;
			// The thread is a background thread, so it does not keep the process alive once the
			// foreground threads end.
			Thread thread = new Thread(() =>
			{
				// Inside the new thread this is the thread's own context, not the caller's.
				ScriptContext context = ScriptContext.CurrentContext;
				context.Stack.AddFrame(args);
				try
				{
					routine(instance, context.Stack);
				}
				catch (Exception e)
				{
					// an error ends the thread's script as a fatal error ends a script; PHP's own were reported as they were thrown
					if (!(e is PhpException)) context.Output.Write(Environment.NewLine + "Fatal error: " + e.Message + Environment.NewLine);
				}
				// End runs after a normal return and after a caught error alike.
				context.End();
			}) { IsBackground = true };
			thread.Start();
			return new ClrObject(thread);
		}

		/// <summary>
		/// The object of the .NET type of the name ("System.String", "System:::String"), looked for as it is and in the namespaces
		/// that the calling code imports; null and a warning if there is none.
		/// </summary>
		public static DObject GetTypeOf(NamingContext namingContext, object typeName)
		{
			// ":::" is accepted as the namespace separator: "System:::String" becomes
			// "System.String".
			string name = Convert.ObjectToString(typeName).Replace(":::", ".");
			// The name as given is tried first, then with each imported namespace in turn.
			// "String" with namespace "System" tries "String", then "System.String".
			IEnumerable<string> candidates = new[] { name }.Concat((namingContext != null ? namingContext.Namespaces : new string[0]).Select(ns => ns.Replace(":::", ".") + "." + name));
			foreach (string candidate in candidates)
			{
				// Type.GetType finds a name without an assembly only in the calling assembly and
				// the core library, so the loaded assemblies are searched next. The first match
				// wins.
				Type type = Type.GetType(candidate) ?? AppDomain.CurrentDomain.GetAssemblies().Select(assembly => assembly.GetType(candidate)).FirstOrDefault(t => t != null);
				if (type != null) return new ClrObject(type);
			}
			PhpException.Throw(PhpError.Warning, "clr_typeof(): Type '" + name + "' could not be found");
			return null;
		}
	}
}

namespace PHP.Library.Data
{
	/// <summary>
	/// The namespace of the library's database support, which the stubs of PhpNetClassLibrary.FunctionsProcessesConstants.cs import; the database
	/// modules themselves are the extensions' (mssql, msql, pgsql, dbx …).
	/// </summary>
	internal static class DataNamespace
	{
	}
}
