using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using PHP.Core;
using PHP.Core.Reflection;
using Convert = PHP.Core.Convert;

namespace PHP.Library
{
	/// <summary>
	/// The options of assert_options.
	/// </summary>
	public enum AssertOption
	{
		[ImplementsConstant("ASSERT_ACTIVE")] Active = 1,
		[ImplementsConstant("ASSERT_CALLBACK")] Callback = 2,
		[ImplementsConstant("ASSERT_BAIL")] Bail = 3,
		[ImplementsConstant("ASSERT_WARNING")] Warning = 4,
		[ImplementsConstant("ASSERT_QUIET_EVAL")] QuietEval = 5
	}

	/// <summary>
	/// The configuration functions: the options (ini directives) of the <see cref="ScriptContext"/>, and the error and
	/// exception handlers.
	/// </summary>
	public static class PhpIni
	{
		private static Dictionary<string, object> Options
		{
			get { return ScriptContext.CurrentContext.Configuration; }
		}

		#region Get, Set, Alter, Restore, GetCfgVar, GetAll

		/// <summary>The option's value as a string; false if there is no such option.</summary>
		public static object Get(string key)
		{
			object value;
			return Options.TryGetValue(key, out value) ? Convert.ObjectToString(value) : (object)false;
		}

		/// <summary>Sets the option and gives its old value; false if there is no such option.</summary>
		public static object Set(string key, object val)
		{
			object old = Get(key);
			if (old is string) Options[key] = Convert.ObjectToString(val);
			return old;
		}

		public static object Alter(string key, object val) { return Set(key, val); }

		/// <summary>Puts back the option's default value.</summary>
		public static void Restore(string key)
		{
			object value;
			if (ScriptContext.DefaultConfiguration.TryGetValue(key, out value)) Options[key] = value;
		}

		/// <summary>The option's value as the configuration gives it, before the script's changes; false if there is none.</summary>
		public static object GetCfgVar(string key)
		{
			object value;
			return ScriptContext.DefaultConfiguration.TryGetValue(key, out value) ? Convert.ObjectToString(value) : (object)false;
		}

		public static object GetAll() { return GetAll(null); }

		/// <summary>
		/// Each option (of the extension, if given: the part of the names before the dot, "core" for the others) by name, as
		/// an array of its global_value, local_value and access; false and a warning for an extension that has none.
		/// </summary>
		public static object GetAll(string extension)
		{
			PhpArray result = new PhpArray();
			foreach (string key in Options.Keys.OrderBy(k => k, StringComparer.Ordinal))
			{
				if (extension != null && !String.Equals(key.Contains('.') ? key.Substring(0, key.IndexOf('.')) : "core", extension, StringComparison.OrdinalIgnoreCase)) continue;
				PhpArray option = new PhpArray();
				option["global_value"] = GetCfgVar(key);
				option["local_value"] = Get(key);
				option["access"] = 7;
				result[key] = option;
			}
			if (extension != null && result.Count == 0)
			{
				PhpException.Throw(PhpError.Warning, "ini_get_all(): Unable to find extension '" + extension + "'");
				return false;
			}
			return result;
		}

		#endregion

		#region AssertOptions, ErrorReporting, IncludePath, MagicQuotes, SetTimeLimit, IgnoreUserAbort

		public static object AssertOptions(AssertOption option) { return AssertOptions(option, null, false); }
		public static object AssertOptions(AssertOption option, object value) { return AssertOptions(option, value, true); }

		/// <summary>The assert option's value (the callback as given, the others as integers), setting it if asked.</summary>
		private static object AssertOptions(AssertOption option, object value, bool set)
		{
			string[] keys = { null, "assert.active", "assert.callback", "assert.bail", "assert.warning", "assert.quiet_eval" };
			if ((int)option < 1 || (int)option >= keys.Length)
			{
				PhpException.Throw(PhpError.Warning, "assert_options(): Unknown value " + (int)option);
				return false;
			}
			object old = Options[keys[(int)option]];
			if (set) Options[keys[(int)option]] = option == AssertOption.Callback ? value : Convert.ObjectToString(value);
			return option == AssertOption.Callback ? old : Convert.ObjectToInteger(old);
		}

		/// <summary>The levels of errors that are reported.</summary>
		public static object ErrorReporting()
		{
			return (int)ScriptContext.CurrentContext.ErrorReportingLevel;
		}

		/// <summary>Sets the levels of errors that are reported and gives the old ones.</summary>
		public static object ErrorReporting(int level)
		{
			object old = ErrorReporting();
			ScriptContext.CurrentContext.ErrorReportingLevel = (PhpError)level;
			return old;
		}

		public static object GetIncludePath() { return ScriptContext.CurrentContext.IncludePath; }

		/// <summary>Sets include_path and gives its old value.</summary>
		public static object SetIncludePath(string newIncludePath)
		{
			object old = GetIncludePath();
			ScriptContext.CurrentContext.IncludePath = newIncludePath;
			return old;
		}

		public static void RestoreIncludePath() { Restore("include_path"); }

		public static object GetMagicQuotesGPC() { return Convert.ObjectToInteger(Options["magic_quotes_gpc"]); }
		public static object GetMagicQuotesRuntime() { return Convert.ObjectToInteger(Options["magic_quotes_runtime"]); }

		public static object SetMagicQuotesRuntime(bool newSetting)
		{
			Options["magic_quotes_runtime"] = newSetting ? "1" : "0";
			return true;
		}

		/// <summary>Sets max_execution_time.</summary>
		public static void SetTimeLimit(int seconds)
		{
			Options["max_execution_time"] = seconds.ToString();
		}

		public static object IgnoreUserAbort() { return Convert.ObjectToInteger(Options["ignore_user_abort"]); }

		/// <summary>Sets ignore_user_abort and gives its old value.</summary>
		public static object IgnoreUserAbort(bool setting)
		{
			object old = IgnoreUserAbort();
			Options["ignore_user_abort"] = setting ? "1" : "0";
			return old;
		}

		#endregion

		#region Error and exception handlers

		public static object SetErrorHandler(PhpCallback errorHandler) { return SetErrorHandler(errorHandler, (int)(PhpError.All | PhpError.Strict)); }

		/// <summary>
		/// Sets the handler of the errors of the levels given and gives the one it replaces (null if none); null and a warning
		/// for a callback that is not there.
		/// </summary>
		public static object SetErrorHandler(PhpCallback errorHandler, int errorTypes)
		{
			if (errorHandler != null && errorHandler.Bind() == null)
			{
				PhpException.Throw(PhpError.Warning, "set_error_handler() expects the argument (" + (errorHandler.Instance != null
					? errorHandler.Instance.GetType().Name + "::" : "") + errorHandler.RoutineName + ") to be a valid callback");
				return null;
			}
			List<KeyValuePair<PhpCallback, PhpError>> handlers = ScriptContext.CurrentContext.ErrorHandlers;
			object old = handlers.Count > 0 ? CallbackValue(handlers[handlers.Count - 1].Key) : null;
			handlers.Add(new KeyValuePair<PhpCallback, PhpError>(errorHandler, (PhpError)errorTypes));
			return old;
		}

		/// <summary>Puts back the error handler that the last one replaced.</summary>
		public static object RestoreErrorHandler()
		{
			List<KeyValuePair<PhpCallback, PhpError>> handlers = ScriptContext.CurrentContext.ErrorHandlers;
			if (handlers.Count > 0) handlers.RemoveAt(handlers.Count - 1);
			return true;
		}

		/// <summary>Sets the handler of uncaught exceptions and gives the one it replaces (null if none).</summary>
		public static object SetExceptionHandler(PhpCallback handler)
		{
			List<PhpCallback> handlers = ScriptContext.CurrentContext.ExceptionHandlers;
			object old = handlers.Count > 0 ? CallbackValue(handlers[handlers.Count - 1]) : null;
			handlers.Add(handler);
			return old;
		}

		/// <summary>Puts back the exception handler that the last one replaced.</summary>
		public static object RestoreExceptionHandler()
		{
			List<PhpCallback> handlers = ScriptContext.CurrentContext.ExceptionHandlers;
			if (handlers.Count > 0) handlers.RemoveAt(handlers.Count - 1);
			return true;
		}

		/// <summary>A callback as PHP gives it back: the function's name, array(object, method), or the routine.</summary>
		private static object CallbackValue(PhpCallback callback)
		{
			if (callback == null || callback.Routine != null) return callback;
			return callback.Instance != null ? new PhpArray(callback.Instance, callback.RoutineName) : (object)callback.RoutineName;
		}

		#endregion
	}

	/// <summary>
	/// parse_ini_file.
	/// </summary>
	public static class PhpIniParser
	{
		public static object ParseFile(string fileName) { return ParseFile(fileName, false); }

		/// <summary>
		/// The options of an ini file (key = value; [section]; ; comments; key[] for arrays), by section if asked: quoted values
		/// as they stand, true/on/yes as "1", false/off/no/none/null as "", constants by their values; false and a
		/// warning if the file can't be read.
		/// </summary>
		public static object ParseFile(string fileName, bool processSections)
		{
			string path = PhpStream.LocalPath(fileName, false);
			if (!File.Exists(path))
			{
				PhpException.Throw(PhpError.Warning, "parse_ini_file(): Cannot open '" + fileName + "' for reading");
				return false;
			}
			PhpArray result = new PhpArray(), section = result;
			foreach (string raw in File.ReadAllLines(path))
			{
				string line = raw.Trim();
				if (line.Length == 0 || line[0] == ';' || line[0] == '#') continue;
				if (line[0] == '[' && line.EndsWith(']'))
				{
					if (processSections) result[line.Substring(1, line.Length - 2).Trim()] = section = new PhpArray();
					continue;
				}
				int equals = line.IndexOf('=');
				if (equals < 0) continue;
				Match key = Regex.Match(line.Substring(0, equals).Trim(), @"^(.*?)(?:\[([^\]]*)\])?$");
				object value = Value(line.Substring(equals + 1).Trim());
				if (!key.Groups[2].Success) section[key.Groups[1].Value] = value;
				else
				{
					PhpArray array = section[key.Groups[1].Value] as PhpArray;
					if (array == null) section[key.Groups[1].Value] = array = new PhpArray();
					if (key.Groups[2].Length == 0) array.Add(value);
					else array[key.Groups[2].Value] = value;
				}
			}
			return result;
		}

		private static string Value(string text)
		{
			Match quoted = Regex.Match(text, "^\"([^\"]*)\"|^'([^']*)'");
			if (quoted.Success) return quoted.Groups[1].Value + quoted.Groups[2].Value;
			int comment = text.IndexOf(';');
			if (comment >= 0) text = text.Substring(0, comment).TrimEnd();

			if (text.IndexOfAny(operators) >= 0)
			{
				int i = 0;
				return Expression(text, ref i).ToString();
			}
			switch (text.ToLowerInvariant())
			{
				case "true": case "on": case "yes": return "1";
				case "false": case "off": case "no": case "none": case "null": return "";
			}
			object constant;
			return LibraryTypes.Constants.TryGetValue(text, out constant) ? Convert.ObjectToString(constant) : text;
		}

		private static readonly char[] operators = { '|', '&', '~', '!', '(', ')' };

		/// <summary>The value of constants and numbers joined by | and &amp; (left to right, as the ini parser takes them).</summary>
		private static int Expression(string text, ref int i)
		{
			int value = Operand(text, ref i);
			while (i < text.Length && (text[i] == '|' || text[i] == '&'))
			{
				char op = text[i++];
				int operand = Operand(text, ref i);
				value = op == '|' ? value | operand : value & operand;
			}
			return value;
		}

		/// <summary>A constant or number, or ~, ! or a parenthesized expression of one.</summary>
		private static int Operand(string text, ref int i)
		{
			while (i < text.Length && Char.IsWhiteSpace(text[i])) i++;
			char op = i < text.Length ? text[i] : '\0';
			if (op == '~' || op == '!' || op == '(')
			{
				i++;
				int value = op == '(' ? Expression(text, ref i) : Operand(text, ref i);
				if (op == '(' && i < text.Length && text[i] == ')') i++;
				while (i < text.Length && Char.IsWhiteSpace(text[i])) i++;
				return op == '~' ? ~value : op == '!' ? (value == 0 ? 1 : 0) : value;
			}
			int start = i;
			while (i < text.Length && Array.IndexOf(operators, text[i]) < 0) i++;
			return Convert.ObjectToInteger(Value(text.Substring(start, i - start).Trim()));
		}
	}

	/// <summary>
	/// The default time zone of the date functions.
	/// </summary>
	public static class PhpTimeZone
	{
		/// <summary>Sets the default time zone; false and a notice for an unknown zone.</summary>
		public static object SetCurrentTimeZone(string timezoneIdentifier)
		{
			TimeZoneInfo zone = FindZone(timezoneIdentifier);
			if (zone == null)
			{
				PhpException.Throw(PhpError.Notice, "date_default_timezone_set(): Timezone ID '" + timezoneIdentifier + "' is invalid");
				return false;
			}
			ScriptContext.CurrentContext.TimeZone = zone;
			return true;
		}

		public static object GetCurrentTimeZone() { return CurrentTimeZone.Id; }

		/// <summary>
		/// The zone of the date functions: the one that date_default_timezone_set has set, else the ini option
		/// date.timezone's, else the machine's.
		/// </summary>
		public static TimeZoneInfo CurrentTimeZone
		{
			get
			{
				ScriptContext context = ScriptContext.CurrentContext;
				return context.TimeZone ?? FindZone(Convert.ObjectToString(context.Configuration["date.timezone"])) ?? TimeZoneInfo.Local;
			}
		}

		/// <summary>The zone of the identifier ("Europe/Prague", "UTC"), or null.</summary>
		internal static TimeZoneInfo FindZone(string identifier)
		{
			if (String.IsNullOrEmpty(identifier)) return null;
			try { return TimeZoneInfo.FindSystemTimeZoneById(identifier); }
			catch (Exception e) when (e is TimeZoneNotFoundException || e is InvalidTimeZoneException) { return null; }
		}
	}
}
