using System;
using System.Collections.Generic;
using PHP.Core.Resources;

namespace PHP.Core
{
	/// <summary>
	/// PHP's error levels, the E_* constants.
	/// </summary>
	[Flags]
	public enum PhpError
	{
		[ImplementsConstant("E_ERROR")] Error = 1,
		[ImplementsConstant("E_WARNING")] Warning = 2,
		[ImplementsConstant("E_PARSE")] Parse = 4,
		[ImplementsConstant("E_NOTICE")] Notice = 8,
		[ImplementsConstant("E_CORE_ERROR")] CoreError = 16,
		[ImplementsConstant("E_CORE_WARNING")] CoreWarning = 32,
		[ImplementsConstant("E_COMPILE_ERROR")] CompileError = 64,
		[ImplementsConstant("E_COMPILE_WARNING")] CompileWarning = 128,
		[ImplementsConstant("E_USER_ERROR")] UserError = 256,
		[ImplementsConstant("E_USER_WARNING")] UserWarning = 512,
		[ImplementsConstant("E_USER_NOTICE")] UserNotice = 1024,
		[ImplementsConstant("E_STRICT")] Strict = 2048,

		AllErrors = Error | CoreError | CompileError | UserError | Parse,
		[ImplementsConstant("E_ALL")] All = 2047
	}

	/// <summary>
	/// Reports PHP's errors, warnings and notices; a fatal error is thrown as this exception.
	/// </summary>
	[Serializable]
	public class PhpException : Exception
	{
		public PhpException(PhpError error, string message)
			: base(message)
		{
			this.Error = error;
		}

		/// <summary>The error's level.</summary>
		public PhpError Error { get; private set; }

		/// <summary>The levels that a user error handler takes; the others are PHP's alone.</summary>
		private const PhpError UserHandled = PhpError.Warning | PhpError.Notice | PhpError.UserError | PhpError.UserWarning | PhpError.UserNotice | PhpError.Strict;

		/// <summary>
		/// Reports an error of the given level as PHP does: to the user's error handler if one takes it (unless it
		/// returns false), else printed to the output where error_reporting and display_errors allow it;
		/// a fatal error ends the script by throwing.
		/// </summary>
		public static void Throw(PhpError error, string message)
		{
			ScriptContext context = ScriptContext.CurrentContext;
			if (context.ErrorHandlers.Count > 0 && !context.InErrorHandler && (error & UserHandled) != 0)
			{
				KeyValuePair<PhpCallback, PhpError> handler = context.ErrorHandlers[context.ErrorHandlers.Count - 1];
				if (handler.Key != null && (handler.Value & error) != 0)
				{
					object handled;
					context.InErrorHandler = true;
					try { handled = handler.Key.Invoke((int)error, message, "", 0, new PhpArray()); }
					finally { context.InErrorHandler = false; }
					if (!false.Equals(handled)) return;
				}
			}

			if ((context.ErrorReportingLevel & error) != 0 && Convert.ObjectToBoolean(context.Configuration["display_errors"]))
				context.Output.Write(Environment.NewLine + ErrorName(error) + ": " + message + Environment.NewLine);

			if ((error & PhpError.AllErrors) != 0)
				throw new PhpException(error, message);
		}

		/// <summary>
		/// Reports that a function was called with a wrong count of arguments.
		/// </summary>
		public static void InvalidArgumentCount(string typeName, string functionName)
		{
			Throw(PhpError.Warning, String.Format(ManagedResources.InvalidArgumentCount, (typeName != null ? typeName + "::" : "") + functionName));
		}

		/// <summary>
		/// Reports that a function was given a value of a type that does not convert to the type due.
		/// </summary>
		public static void InvalidImplicitCast(object value, string typeName, string functionName)
		{
			Throw(PhpError.Warning, String.Format(ManagedResources.InvalidImplicitCast, functionName, typeName, PhpVariable.GetTypeName(value)));
		}

		private static string ErrorName(PhpError error)
		{
			if ((error & PhpError.AllErrors) != 0) return (error & PhpError.Parse) != 0 ? "Parse error" : "Fatal error";
			if ((error & (PhpError.Notice | PhpError.UserNotice)) != 0) return "Notice";
			if (error == PhpError.Strict) return "Strict Standards";
			return "Warning";
		}
	}
}
