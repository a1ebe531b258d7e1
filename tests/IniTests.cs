/*
 * Tests the configuration layer: reading, setting and restoring ini options, error reporting with
 * a stack of error and exception handlers, the include path, parse_ini_file, and the default time
 * zone. Options live in the shared script context, so each test puts back what it changed with
 * ini_restore or the matching restore call.
 */
using System;
using System.Collections.Generic;
using System.IO;
using PHP.Core;
using Xunit;
using Convert = PHP.Core.Convert;

namespace PHP.Tests
{
	public class IniTests
	{
		[Fact]
		public void OptionsGetSetRestoreAndList()
		{
			Assert.Equal("14", Php.Call("ini_get", "precision"));
			// ini_set returns the previous value. Precision 5 makes float-to-string conversion
			// keep five significant digits, so 3.14159265 becomes "3.1416". ini_alter returns that
			// runtime "5", while get_cfg_var still reports the configured 14.
			Assert.Equal("14", Php.Call("ini_set", "precision", 5));
			Assert.Equal("3.1416", Convert.ObjectToString(3.14159265));
			Assert.Equal("5", Php.Call("ini_alter", "precision", "6"));
			Assert.Equal("14", Php.Call("get_cfg_var", "precision"));
			Php.Call("ini_restore", "precision");
			Assert.Equal("14", Php.Call("ini_get", "precision"));
			Assert.Equal(false, Php.Call("ini_get", "no.such.option"));
			Assert.Equal(false, Php.Call("ini_set", "no.such.option", "1"));
			Assert.Equal(false, Php.Call("get_cfg_var", "no.such.option"));

			PhpArray date = (PhpArray)Php.Call("ini_get_all", "date");
			Assert.Equal(7, ((PhpArray)date["date.timezone"])["access"]);
			Assert.True(((PhpArray)Php.Call("ini_get_all")).ContainsKey("error_reporting"));
			StringWriter output = Php.CaptureOutput();
			// ini_get_all with an unknown extension name returns false and warns.
			Assert.Equal(false, Php.Call("ini_get_all", "nothing"));
			Assert.Contains("Warning: ini_get_all(): Unable to find extension 'nothing'", output.ToString());

			Php.Call("set_time_limit", 30);
			Assert.Equal("30", Php.Call("ini_get", "max_execution_time"));
			// ignore_user_abort returns the old setting as 0 and stores the new one as the string
			// "1".
			Assert.Equal(0, Php.Call("ignore_user_abort", true));
			Assert.Equal("1", Php.Call("ini_get", "ignore_user_abort"));
			Assert.Equal(0, Php.Call("get_magic_quotes_gpc"));
			Assert.Equal(true, Php.Call("set_magic_quotes_runtime", true));
			Assert.Equal(1, Php.Call("get_magic_quotes_runtime"));
			Assert.Equal(1, Php.Call("assert_options", 1));
			// With one argument assert_options reads the value. With two it returns the old value
			// and sets the new one, which ini_get then shows as "0".
			Assert.Equal(1, Php.Call("assert_options", 1, 0));
			Assert.Equal("0", Php.Call("ini_get", "assert.active"));
			foreach (string option in new[] { "max_execution_time", "ignore_user_abort", "magic_quotes_runtime", "assert.active" }) Php.Call("ini_restore", option);
		}

		[Fact]
		public void ErrorReportingAndHandlers()
		{
			StringWriter output = Php.CaptureOutput();
			// error_reporting returns the previous level and sets 0, which silences the bad
			// pattern's warning entirely.
			Assert.Equal(2047, Php.Call("error_reporting", 0));
			Php.Call("preg_match", "/unended", "");
			Assert.Equal("", output.ToString());
			Assert.Equal(0, Php.Call("error_reporting", 2047));

			List<string> heard = new List<string>();
			string name = "handler" + Guid.NewGuid().ToString("N");
			// The handler records stack arguments 1 and 2, the error code and the message, and
			// returns true after removing its frame.
			ScriptContext.CurrentContext.DeclareFunction(name, (instance, stack) =>
			{
				heard.Add(stack.PeekValueUnchecked(1) + " " + stack.PeekValueUnchecked(2));
				stack.RemoveFrame();
				return true;
			});
			// The first set returns null because no handler was active, and it hears the first
			// warning. Re-registering with mask 8 excludes the code 2 these warnings carry, so the
			// second call is not heard. One restore re-exposes the unmasked handler, which hears
			// the third. A second restore leaves none, so the fourth warning is printed.
			Assert.Null(Php.Call("set_error_handler", name));
			Php.Call("preg_match", "/unended", "");
			Assert.Equal(name, Php.Call("set_error_handler", name, 8));
			Php.Call("preg_match", "/unended", "");
			Assert.Equal(true, Php.Call("restore_error_handler"));
			Php.Call("preg_match", "/unended", "");
			Assert.Equal(true, Php.Call("restore_error_handler"));
			Php.Call("preg_match", "/unended", "");
			Assert.Equal(new[] { "2 preg_match(): No ending delimiter '/' found", "2 preg_match(): No ending delimiter '/' found" }, heard);
			Assert.Contains("Warning: preg_match(): No ending delimiter", output.ToString());
			Php.Call("set_error_handler", name);
			// An invalid callback is refused with null. Its warning reaches the still-active
			// handler, which therefore remains on top for the next set. Two restores then pop the
			// two successful registrations.
			Assert.Null(Php.Call("set_error_handler", "no_such_fn"));
			Assert.Equal(name, Php.Call("set_error_handler", name));
			Assert.Equal("2 set_error_handler() expects the argument (no_such_fn) to be a valid callback", heard[heard.Count - 1]);
			Php.Call("restore_error_handler");
			Php.Call("restore_error_handler");

			// Exception handlers stack the same way: each set returns the previous name, and
			// restore goes back one level.
			Assert.Null(Php.Call("set_exception_handler", "first"));
			Assert.Equal("first", Php.Call("set_exception_handler", "second"));
			Assert.Equal(true, Php.Call("restore_exception_handler"));
			Assert.Equal("first", Php.Call("set_exception_handler", "third"));
			Php.Call("restore_exception_handler");
			Php.Call("restore_exception_handler");
		}

		[Fact]
		public void IncludePathFindsFiles()
		{
			string directory = Php.TempDirectory();
			File.WriteAllText(Path.Combine(directory, "found.txt"), "in the include path");
			Assert.Equal(".", Php.Call("get_include_path"));
			Assert.Equal(".", Php.Call("set_include_path", ".:" + directory));
			Assert.Equal(".:" + directory, Php.Call("get_include_path"));
			// The third fopen argument makes the lookup search the include path, which finds the
			// file in the added directory rather than ".".
			PhpResource file = (PhpResource)Php.Call("fopen", "found.txt", "r", true);
			Assert.Equal("in the include path", Php.Call("fgets", file));
			Php.Call("fclose", file);
			Php.Call("restore_include_path");
			Assert.Equal(".", Php.Call("ini_get", "include_path"));
		}

		[Fact]
		public void IniFilesParse()
		{
			string path = Path.Combine(Php.TempDirectory(), "settings.ini");
			// Quoted values keep their semicolons, and unquoted ones stop at a ';' comment. yes
			// becomes 1 while Off and null become empty. Constants such as E_WARNING resolve to
			// numbers, list[] appends and map[k] stores by key. Without the sections flag, keys
			// from all sections land in one flat array.
			File.WriteAllText(path, "; comment\n[first]\nname = \"quoted ; value\"\nenabled = yes\ndisabled = Off\nnothing = null\n"
				+ "mode = E_WARNING\nplain = some text ; trailing\n[second]\nlist[] = a\nlist[] = b\nmap[k] = v\n");
			Assert.Equal("name=quoted ; value enabled=1 disabled= nothing= mode=2 plain=some text list=Array map=Array", Php.Dump(Php.Call("parse_ini_file", path)));
			string expressions = Path.Combine(Php.TempDirectory(), "levels.ini");
			// The expected output shows E_WARNING as 2 and E_WARNING | E_NOTICE as 10. ~E_WARNING
			// is therefore -3, the & ~(...) case clears those two bits from E_ALL, and !E_ALL is
			// 0.
			File.WriteAllText(expressions, "either = E_WARNING | E_NOTICE\nnot = ~E_WARNING\nsome = E_ALL & ~(E_NOTICE | E_WARNING)\nnone = !E_ALL\n");
			Assert.Equal("either=10 not=-3 some=" + ((int)Php.Call("constant", "E_ALL") & ~10) + " none=0", Php.Dump(Php.Call("parse_ini_file", expressions)));
			PhpArray sections = (PhpArray)Php.Call("parse_ini_file", path, true);
			Assert.Equal("name=quoted ; value enabled=1 disabled= nothing= mode=2 plain=some text", Php.Dump(sections["first"]));
			Assert.Equal("0=a 1=b", Php.Dump(((PhpArray)sections["second"])["list"]));
			Assert.Equal("k=v", Php.Dump(((PhpArray)sections["second"])["map"]));

			StringWriter output = Php.CaptureOutput();
			Assert.Equal(false, Php.Call("parse_ini_file", path + ".missing"));
			Assert.Contains("Warning: parse_ini_file(): Cannot open '" + path + ".missing' for reading", output.ToString());
		}

		[Fact]
		public void DefaultTimeZone()
		{
			Php.Call("ini_set", "date.timezone", "Asia/Tokyo");
			Assert.Equal("Asia/Tokyo", Php.Call("date_default_timezone_get"));
			Assert.Equal(true, Php.Call("date_default_timezone_set", "Europe/Prague"));
			Assert.Equal("Europe/Prague", Php.Call("date_default_timezone_get"));

			StringWriter output = Php.CaptureOutput();
			// An invalid zone ID gives a notice and leaves the previous zone in place.
			Assert.Equal(false, Php.Call("date_default_timezone_set", "Mars/Base"));
			Assert.Contains("Notice: date_default_timezone_set(): Timezone ID 'Mars/Base' is invalid", output.ToString());
			Assert.Equal("Europe/Prague", Php.Call("date_default_timezone_get"));
			// The zone chosen by date_default_timezone_set is cleared from the context and the ini
			// option restored, so later tests fall back to the configured default.
			ScriptContext.CurrentContext.TimeZone = null;
			Php.Call("ini_restore", "date.timezone");
		}
	}
}
