using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using PHP.Core;
using Convert = PHP.Core.Convert;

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
		/// Calls the function of the name as the function table finds it.
		/// </summary>
		public static object Call(string function, params object[] args)
		{
			RoutineDelegate stub = ScriptContext.CurrentContext.GetFunction(function);
			if (stub == null) throw new InvalidOperationException(function + " is not in the function table");
			return Call(stub, args);
		}

		/// <summary>
		/// An array of the keys and values given in turn.
		/// </summary>
		public static PhpArray Map(params object[] keysAndValues)
		{
			PhpArray array = new PhpArray();
			for (int i = 0; i < keysAndValues.Length; i += 2) array[keysAndValues[i]] = keysAndValues[i + 1];
			return array;
		}

		/// <summary>
		/// The items of an array as "key=value" joined by spaces, as print_r would list them.
		/// </summary>
		public static string Dump(object array)
		{
			return String.Join(" ", ((PhpArray)array).Select(item => item.Key + "=" + Convert.ObjectToString(item.Value)));
		}

		/// <summary>
		/// A new directory for a test's files.
		/// </summary>
		public static string TempDirectory()
		{
			return Directory.CreateTempSubdirectory("phalanger").FullName;
		}

		/// <summary>
		/// Runs a command of the machine and returns what it printed, failing the test if it fails.
		/// </summary>
		public static string Run(string command, params string[] args)
		{
			ProcessStartInfo info = new ProcessStartInfo(command, args) { RedirectStandardOutput = true };
			using (Process process = Process.Start(info))
			{
				string output = process.StandardOutput.ReadToEnd();
				process.WaitForExit();
				if (process.ExitCode != 0) throw new InvalidOperationException(command + " failed");
				return output;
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
