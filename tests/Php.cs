using System;
using System.Diagnostics;
using System.IO;
using PHP.Core;

namespace PHP.Tests
{
	/// <summary>
	/// Calls an argless stub as the function table does, and reads what the script printed.
	/// </summary>
	internal static class Php
	{
		/// <summary>
		/// Pushes the arguments as a frame of the context's stack and calls the stub.
		/// </summary>
		public static object Call(RoutineDelegate stub, params object[] args)
		{
			ScriptContext context = ScriptContext.CurrentContext;
			context.Stack.AddFrame(args);
			return stub(null, context.Stack);
		}

		/// <summary>
		/// A new directory for a test's files.
		/// </summary>
		public static string TempDirectory()
		{
			return Directory.CreateTempSubdirectory("phalanger").FullName;
		}

		/// <summary>
		/// Runs a command of the machine and waits for it, failing the test if it fails.
		/// </summary>
		public static void Run(string command, params string[] args)
		{
			using (Process process = Process.Start(command, args))
			{
				process.WaitForExit();
				if (process.ExitCode != 0) throw new InvalidOperationException(command + " failed");
			}
		}

		/// <summary>
		/// Sends the context's output to a new writer and returns it.
		/// </summary>
		public static StringWriter CaptureOutput()
		{
			StringWriter output = new StringWriter();
			ScriptContext.CurrentContext.Output = output;
			return output;
		}
	}
}
