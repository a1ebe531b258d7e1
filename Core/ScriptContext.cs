using System;
using System.IO;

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

		/// <summary>The levels of errors that are reported (error_reporting).</summary>
		public PhpError ErrorReportingLevel { get; set; }

		/// <summary>The extension manager that runs this context's extension calls, once started.</summary>
		internal ExtensionManager ExtensionManager { get; set; }
	}
}
