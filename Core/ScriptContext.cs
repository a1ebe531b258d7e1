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
		}

		/// <summary>The context of this thread.</summary>
		public static ScriptContext CurrentContext
		{
			get { return current ?? (current = new ScriptContext()); }
		}

		/// <summary>The stack of argument frames of dynamic calls.</summary>
		public PhpStack Stack { get; private set; }

		/// <summary>Where the script's output goes (the console by default).</summary>
		public TextWriter Output { get; set; }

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
