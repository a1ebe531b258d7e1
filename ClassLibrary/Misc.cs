using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using PHP.Core;
using PHP.Core.Reflection;
using Convert = PHP.Core.Convert;

namespace PHP.Library
{
	/// <summary>The sections of phpinfo (PHP's INFO_* values).</summary>
	[Flags]
	public enum PhpInfoSections
	{
		[ImplementsConstant("INFO_GENERAL")] General = 1,
		[ImplementsConstant("INFO_CREDITS")] Credits = 2,
		[ImplementsConstant("INFO_CONFIGURATION")] Configuration = 4,
		[ImplementsConstant("INFO_MODULES")] Modules = 8,
		[ImplementsConstant("INFO_ENVIRONMENT")] Environment = 16,
		[ImplementsConstant("INFO_VARIABLES")] Variables = 32,
		[ImplementsConstant("INFO_LICENSE")] License = 64,
		[ImplementsConstant("INFO_ALL")] All = -1
	}

	/// <summary>The sections of phpcredits (PHP's CREDITS_* values).</summary>
	[Flags]
	public enum PhpCreditsSections
	{
		[ImplementsConstant("CREDITS_GROUP")] Group = 1,
		[ImplementsConstant("CREDITS_GENERAL")] General = 2,
		[ImplementsConstant("CREDITS_SAPI")] SAPI = 4,
		[ImplementsConstant("CREDITS_MODULES")] Modules = 8,
		[ImplementsConstant("CREDITS_DOCS")] Docs = 16,
		[ImplementsConstant("CREDITS_FULLPAGE")] FullPage = 32,
		[ImplementsConstant("CREDITS_QA")] QA = 64,
		[ImplementsConstant("CREDITS_ALL")] All = -1
	}

	/// <summary>
	/// PHP's information functions: versions, the system, the process and the script (the running program), and the
	/// extensions: the wrappers' modules and the class library's own.
	/// </summary>
	public static class Misc
	{
		/// <summary>The version of PHP that the runtime and the library follow.</summary>
		private const string Version = "5.2.17";

		#region PhpVersion, ZendVersion, VersionCompare, PhpUName, PhpSapiName, logo GUIDs

		public static string PhpVersion() { return Version; }

		/// <summary>The version of a loaded extension; null if it is not loaded.</summary>
		public static string PhpVersion(string extension)
		{
			return ExtensionLoaded(extension) ? Version : null;
		}

		public static string ZendVersion() { return "2.2.0"; }

		/// <summary>A version in PHP's canonical form: parts split at '.', '-', '_', '+' and between digits and others.</summary>
		private static string[] VersionParts(string version)
		{
			string canonical = Regex.Replace(Regex.Replace(version, @"[-_+]|(?<!\d)[^0-9A-Za-z.]", "."), @"(?<=\d)(?=[^\d.])|(?<=[^\d.])(?=\d)", ".");
			return canonical.Split('.', StringSplitOptions.RemoveEmptyEntries);
		}

		/// <summary>The order of the special forms: dev, alpha/a, beta/b, RC/rc, # (a number), pl/p; anything else first.</summary>
		private static int SpecialForm(string part)
		{
			string[] forms = { "dev", "alpha", "a", "beta", "b", "RC", "rc", "#", "pl", "p" };
			int[] orders = { 0, 1, 1, 2, 2, 3, 3, 4, 5, 5 };
			int i = Array.FindIndex(forms, form => part.StartsWith(form, StringComparison.Ordinal));
			return i >= 0 ? orders[i] : -6;
		}

		/// <summary>-1, 0 or 1 as the first version is older than, the same as or newer than the second (PHP's rules).</summary>
		public static int VersionCompare(string version, string version2)
		{
			string[] a = VersionParts(version), b = VersionParts(version2);
			for (int i = 0; ; i++)
			{
				if (i >= a.Length || i >= b.Length)
				{
					if (a.Length == b.Length) return 0;
					string rest = i < a.Length ? a[i] : b[i];
					int sign = i < a.Length ? 1 : -1;
					return Char.IsAsciiDigit(rest[0]) ? sign : sign * Math.Sign(SpecialForm(rest) - SpecialForm("#"));
				}
				bool digitA = Char.IsAsciiDigit(a[i][0]), digitB = Char.IsAsciiDigit(b[i][0]);
				int compare = digitA && digitB ? Decimal.Parse(a[i]).CompareTo(Decimal.Parse(b[i]))
					: SpecialForm(digitA ? "#" : a[i]) - SpecialForm(digitB ? "#" : b[i]);
				if (compare != 0) return Math.Sign(compare);
			}
		}

		/// <summary>Whether the versions stand in the relation (lt, &lt;, le, &lt;=, gt, &gt;, ge, &gt;=, eq, ==, ne, !=, &lt;&gt;); null for another.</summary>
		public static object VersionCompare(string version, string version2, string relationship)
		{
			int compare = VersionCompare(version, version2);
			switch (relationship)
			{
				case "<": case "lt": return compare < 0;
				case "<=": case "le": return compare <= 0;
				case ">": case "gt": return compare > 0;
				case ">=": case "ge": return compare >= 0;
				case "==": case "eq": return compare == 0;
				case "!=": case "<>": case "ne": return compare != 0;
				default: return null;
			}
		}

		[DllImport("libc", EntryPoint = "uname")]
		private static extern int uname(byte[] buffer);

		public static string PhpUName() { return PhpUName("a"); }

		/// <summary>The system's uname: s (name), n (host), r (release), v (version), m (machine), or all of them (a).</summary>
		public static string PhpUName(string mode)
		{
			byte[] buffer = new byte[6 * 65];
			uname(buffer);
			string[] fields = Enumerable.Range(0, 5).Select(i => Encoding.UTF8.GetString(buffer, i * 65, 65).TrimEnd('\0')).ToArray();
			int field = "snrvm".IndexOf(mode.Length > 0 ? mode[0] : 'a');
			return field >= 0 ? fields[field] : String.Join(" ", fields);
		}

		public static string PhpSapiName() { return "cli"; }
		public static string PhpLogoGuid() { return "PHPE9568F34-D428-11d2-A769-00AA001ACF42"; }
		public static string ZendLogoGuid() { return "PHPE9568F35-D428-11d2-A769-00AA001ACF42"; }

		#endregion

		#region The process and the script

		public static int GetCurrentProcessId() { return Environment.ProcessId; }
		public static int MemoryGetUsage() { return (int)Math.Min(GC.GetTotalMemory(false), Int32.MaxValue); }

		public static void sleep(int sec) { Thread.Sleep(TimeSpan.FromSeconds(Math.Max(sec, 0))); }
		public static void usleep(int micro_sec) { Thread.Sleep(TimeSpan.FromTicks(Math.Max(micro_sec, 0) * 10L)); }

		/// <summary>The script, as the running program's file.</summary>
		private static string Script
		{
			get { return (Assembly.GetEntryAssembly() ?? typeof(Misc).Assembly).Location; }
		}

		private static long ScriptStat(int index)
		{
			return System.Convert.ToInt64(UnixFile.Stat(Script, false, null)[index]);
		}

		/// <summary>The time the script was last changed.</summary>
		public static int GetLastModification() { return (int)ScriptStat(9); }
		public static int GetCurrentUserId() { return (int)ScriptStat(4); }
		public static int GetMyGid() { return (int)ScriptStat(5); }
		public static int GetMyINode() { return unchecked((int)ScriptStat(1)); }

		/// <summary>The name of the script's owner (from the system's user table).</summary>
		public static string GetCurrentUser()
		{
			string uid = GetCurrentUserId().ToString();
			string[] entry = File.ReadLines("/etc/passwd").Select(line => line.Split(':')).FirstOrDefault(fields => fields.Length > 2 && fields[2] == uid);
			return entry != null ? entry[0] : Environment.UserName;
		}

		/// <summary>The files that the script has included: the script itself, as no other is included.</summary>
		public static PhpArray GetIncludedFiles() { return new PhpArray(Script); }
		public static PhpArray GetRequiredFiles() { return GetIncludedFiles(); }

		/// <summary>The MIME type of a file, as the extension host's fileinfo (libmagic) finds it; null if it can't be read.</summary>
		public static string GetMimeContentType(string filename)
		{
			object[] args = { ScriptContext.CurrentContext.ResolvePath(filename) };
			object type = Externals.InvokeFunction("php_fileinfo", "mime_content_type", ref args);
			return type as string;
		}

		#endregion

		#region Extensions

		/// <summary>The extensions of the class library's functions, by the functions' prefixes; the others are standard.</summary>
		private static readonly Dictionary<string, string> libraryExtensions = new Dictionary<string, string>
		{
			{ "preg_", "pcre" }, { "ctype_", "ctype" }, { "token_", "tokenizer" }, { "simplexml_", "SimpleXML" }, { "dom_", "dom" }
		};

		/// <summary>The modules loaded by dl().</summary>
		[ThreadStatic]
		private static List<string> loaded;

		/// <summary>The extension of a module, as PHP names it: php_zlib is zlib, php_gd2 gd, php_image standard.</summary>
		private static string ExtensionOf(string module)
		{
			string name = module.StartsWith("php_") ? module.Substring(4) : module;
			return name == "gd2" ? "gd" : name == "image" ? "standard" : name;
		}

		/// <summary>The extension of each function: its module's, or the class library's own.</summary>
		private static IEnumerable<KeyValuePair<string, string>> FunctionExtensions()
		{
			Dictionary<string, string> modules = LibraryTypes.FunctionModules;
			foreach (string function in LibraryTypes.Functions.Keys)
			{
				string module;
				string extension = modules.TryGetValue(function, out module) ? ExtensionOf(module)
					: libraryExtensions.Where(prefix => function.StartsWith(prefix.Key)).Select(prefix => prefix.Value).FirstOrDefault() ?? "standard";
				yield return new KeyValuePair<string, string>(function, extension);
			}
		}

		/// <summary>The names of the loaded extensions: the wrappers' modules, the class library's own, and those loaded by dl().</summary>
		public static PhpArray GetLoadedExtensions()
		{
			IEnumerable<string> names = FunctionExtensions().Select(item => item.Value).Concat((loaded ?? new List<string>()).Select(ExtensionOf));
			return new PhpArray(names.Distinct(StringComparer.OrdinalIgnoreCase).OrderBy(name => name, StringComparer.OrdinalIgnoreCase).ToArray());
		}

		/// <summary>Whether the extension is loaded.</summary>
		public static bool ExtensionLoaded(string name)
		{
			return GetLoadedExtensions().Any(item => String.Equals((string)item.Value, name, StringComparison.OrdinalIgnoreCase));
		}

		/// <summary>The names of the extension's functions; null if it is not loaded.</summary>
		public static PhpArray GetExtensionFunctions(string extension_name)
		{
			string[] functions = FunctionExtensions().Where(item => String.Equals(item.Value, extension_name, StringComparison.OrdinalIgnoreCase)).Select(item => item.Key.ToLowerInvariant()).OrderBy(name => name).ToArray();
			return functions.Length > 0 ? new PhpArray(functions) : null;
		}

		/// <summary>
		/// Loads a module ("zlib", "php_zlib.dll", "zlib.so") into the extension manager; false and a warning if it is not there.
		/// </summary>
		public static bool LoadExtension(string extension_name)
		{
			string name = Path.GetFileNameWithoutExtension(extension_name);
			string module = name.StartsWith("php_") ? name : "php_" + name;
			if (!Externals.LoadModule(module))
			{
				PhpException.Throw(PhpError.Warning, "dl(): Unable to load dynamic library '" + extension_name + "'");
				return false;
			}
			(loaded ?? (loaded = new List<string>())).Add(module);
			return true;
		}

		#endregion

		#region PhpInfo, PhpCredits

		private static void Print(string text)
		{
			ScriptContext.CurrentContext.Output.Write(text + "\n");
		}

		public static int PhpInfo() { return PhpInfo(PhpInfoSections.All); }

		/// <summary>Prints the sections asked for, as PHP's command line prints them: "name => value" lines under headings.</summary>
		public static int PhpInfo(PhpInfoSections what)
		{
			ScriptContext context = ScriptContext.CurrentContext;
			Print("phpinfo()");
			if ((what & PhpInfoSections.General) != 0)
			{
				Print("PHP Version => " + Version + "\n\nSystem => " + PhpUName() + "\nServer API => Command Line Interface\nZend Engine => v" + ZendVersion() + "\n");
			}
			if ((what & PhpInfoSections.Credits) != 0) PhpCredits(PhpCreditsSections.All);
			if ((what & PhpInfoSections.Configuration) != 0)
			{
				Print("Configuration\n\nDirective => Local Value => Master Value");
				foreach (KeyValuePair<string, object> option in context.Configuration.OrderBy(option => option.Key, StringComparer.Ordinal))
					Print(option.Key + " => " + Convert.ObjectToString(option.Value) + " => " + Convert.ObjectToString(ScriptContext.DefaultConfiguration[option.Key]));
				Print("");
			}
			if ((what & PhpInfoSections.Modules) != 0)
			{
				Print("Modules\n");
				foreach (KeyValuePair<object, object> extension in GetLoadedExtensions()) Print(extension.Value + "\n");
			}
			if ((what & PhpInfoSections.Environment) != 0)
			{
				Print("Environment\n\nVariable => Value");
				foreach (System.Collections.DictionaryEntry variable in Environment.GetEnvironmentVariables()) Print(variable.Key + " => " + variable.Value);
				Print("");
			}
			if ((what & PhpInfoSections.Variables) != 0)
			{
				Print("PHP Variables\n\nVariable => Value");
				foreach (KeyValuePair<object, object> variable in context.Stack.Variables) Print("$" + variable.Key + " => " + Convert.ObjectToString(variable.Value));
				Print("");
			}
			if ((what & PhpInfoSections.License) != 0)
			{
				Print("PHP License\nThis program is free software; you can redistribute it and/or modify it under the terms of the PHP License as\npublished by the PHP Group and included in the distribution in the file: LICENSE\n");
			}
			return 1;
		}

		public static void PhpCredits() { PhpCredits(PhpCreditsSections.All); }

		/// <summary>Prints the sections of the credits asked for: the group, the authors, the server API, the modules, the documentation and QA.</summary>
		public static void PhpCredits(PhpCreditsSections what)
		{
			Print("PHP Credits\n");
			if ((what & PhpCreditsSections.Group) != 0) Print("PHP Group\nThe PHP Group\n");
			if ((what & PhpCreditsSections.General) != 0) Print("Language Design & Concept\nThe PHP authors\n");
			if ((what & PhpCreditsSections.SAPI) != 0) Print("Server API (SAPI) Modules\nContribution => Authors\nCLI => The PHP authors\n");
			if ((what & PhpCreditsSections.Modules) != 0)
			{
				Print("Module Authors\nModule => Authors");
				foreach (KeyValuePair<object, object> extension in GetLoadedExtensions()) Print(extension.Value + " => The PHP authors");
				Print("");
			}
			if ((what & PhpCreditsSections.Docs) != 0) Print("PHP Documentation\nThe PHP documentation team\n");
			if ((what & PhpCreditsSections.QA) != 0) Print("PHP Quality Assurance Team\nThe PHP QA team\n");
		}

		#endregion
	}
}
