using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using PHP.Core;
using PHP.Core.Text;
using Convert = PHP.Core.Convert;

namespace PHP.Library
{
	/// <summary>
	/// PHP's error functions: user errors, the error log and backtraces of the user functions that are running.
	/// </summary>
	public static class Errors
	{
		/// <summary>Where error_log sends a message.</summary>
		public enum LogAction
		{
			/// <summary>The file of the ini option error_log, or the standard error output.</summary>
			Default = 0,
			/// <summary>An e-mail to the destination.</summary>
			SendByEmail = 1,
			/// <summary>The end of the destination file.</summary>
			AppendToFile = 3,
			/// <summary>The server's log: the standard error output.</summary>
			ToSapi = 4
		}

		#region TriggerError, UserError

		public static void TriggerError(string message) { TriggerError(message, PhpError.UserNotice); }

		/// <summary>Reports a user error (E_USER_ERROR, E_USER_WARNING or E_USER_NOTICE) as PHP reports errors.</summary>
		public static void TriggerError(string message, PhpError level)
		{
			if (level != PhpError.UserError && level != PhpError.UserWarning && level != PhpError.UserNotice)
				PhpException.Throw(PhpError.Warning, "trigger_error(): Invalid error type specified");
			else
				PhpException.Throw(level, message);
		}

		public static void UserError(string message) { TriggerError(message, PhpError.UserNotice); }
		public static void UserError(string message, PhpError level) { TriggerError(message, level); }

		#endregion

		#region Log

		public static bool Log(string message) { return Log(message, LogAction.Default, null, null); }
		public static bool Log(string message, LogAction action) { return Log(message, action, null, null); }
		public static bool Log(string message, LogAction action, string destination) { return Log(message, action, destination, null); }

		/// <summary>
		/// Sends the message to the log: to the file of the ini option error_log with the time (or, without one, to the
		/// standard error output), appended to the destination file as it is, or to the standard error output; false if it
		/// can't be written (e-mail is not sent).
		/// </summary>
		public static bool Log(string message, LogAction action, string destination, string extraHeaders)
		{
			string file = action == LogAction.AppendToFile ? destination : action == LogAction.Default ? Convert.ObjectToString(ScriptContext.CurrentContext.Configuration["error_log"]) : "";
			if (action == LogAction.SendByEmail || (int)action < 0 || (int)action > 4 || (int)action == 2)
			{
				PhpException.Throw(PhpError.Warning, "error_log(): " + (action == LogAction.SendByEmail ? "Failed to send the message" : "Invalid error type specified"));
				return false;
			}
			if (String.IsNullOrEmpty(file))
			{
				Console.Error.WriteLine(message);
				return true;
			}
			if (action == LogAction.Default) message = "[" + PhpDateTime.FormatDate("d-M-Y H:i:s") + "] " + message + "\n";
			try
			{
				using (FileStream log = new FileStream(ScriptContext.CurrentContext.ResolvePath(file), FileMode.Append)) log.Write(BinaryEncoding.GetBytes(message));
				return true;
			}
			catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
			{
				PhpException.Throw(PhpError.Warning, "error_log(" + file + "): failed to open stream: " + PhpStream.ErrorMessage(e));
				return false;
			}
		}

		#endregion

		#region Backtrace, PrintBacktrace

		/// <summary>The user functions that are running, the innermost first, each an array of its function and args.</summary>
		public static PhpArray Backtrace()
		{
			PhpArray result = new PhpArray();
			List<CallFrame> calls = ScriptContext.CurrentContext.CallStack;
			for (int i = calls.Count - 1; i >= 0; i--)
			{
				PhpArray frame = new PhpArray();
				frame["function"] = calls[i].Name;
				frame["args"] = new PhpArray(calls[i].Args.Select(arg => PhpVariable.Copy(arg, CopyReason.Assigned)).ToArray());
				result.Add(frame);
			}
			return result;
		}

		/// <summary>Prints the backtrace, a line a function: "#0  f(1, a)".</summary>
		public static void PrintBacktrace()
		{
			int i = 0;
			foreach (KeyValuePair<object, object> frame in Backtrace())
			{
				PhpArray call = (PhpArray)frame.Value;
				ScriptContext.CurrentContext.Output.Write("#" + i++ + "  " + call["function"] + "(" + String.Join(", ", ((PhpArray)call["args"]).Select(arg => Convert.ObjectToString(arg.Value))) + ")\n");
			}
		}

		#endregion
	}
}
