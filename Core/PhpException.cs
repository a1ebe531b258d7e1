using System;
using PHP.Core.Resources;

namespace PHP.Core
{
	/// <summary>
	/// PHP's error levels (the E_* constants).
	/// </summary>
	[Flags]
	public enum PhpError
	{
		Error = 1,
		Warning = 2,
		Parse = 4,
		Notice = 8,
		CoreError = 16,
		CoreWarning = 32,
		CompileError = 64,
		CompileWarning = 128,
		UserError = 256,
		UserWarning = 512,
		UserNotice = 1024,
		Strict = 2048,

		AllErrors = Error | CoreError | CompileError | UserError | Parse,
		All = 2047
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

		/// <summary>
		/// Reports an error of the given level as PHP does: printed to the output where error reporting allows it;
		/// a fatal error ends the script by throwing.
		/// </summary>
		public static void Throw(PhpError error, string message)
		{
			ScriptContext context = ScriptContext.CurrentContext;
			if ((context.ErrorReportingLevel & error) != 0)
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
