/*
 * Tests class-table queries and the error functions against the thread's ScriptContext. Declare
 * adds this file's user types to that context, skipping any name it already holds, so tests can
 * call it repeatedly. Functions registered with DeclareFunction read their arguments by peeking
 * the stack and must call RemoveFrame before they return. Warnings and fatal errors are checked in
 * captured output.
 */
using System;
using System.Collections.Generic;
using System.IO;
using PHP.Core;
using PHP.Core.Reflection;
using PHP.Library;
using Xunit;

namespace PHP.Tests
{
	/// <summary>An interface, a class and its child declared by a script.</summary>
	public interface IUserThing { }

	/// <summary>
	/// A PhpObject subclass that Declare adds to the class table. get_parent_class and
	/// class_parents report it as UserChild's parent.
	/// </summary>
	public class UserBase : PhpObject
	{
		public UserBase(ScriptContext context, bool newInstance)
			: base(context, newInstance)
		{
		}
	}

	public class UserChild : UserBase, IUserThing
	{
		public UserChild(ScriptContext context, bool newInstance)
			: base(context, newInstance)
		{
		}
	}

	public class ClassesAndErrorsTests
	{
		/// <summary>Declares the user types into this thread's context, as a script's start declares them.</summary>
		internal static void Declare(params Type[] types)
		{
			// The lookup before declaring lets Declare be called again on the same thread without
			// declaring a type twice.
			foreach (Type type in types)
				if (ScriptContext.CurrentContext.GetDeclaredType(type.Name) == null) ScriptContext.CurrentContext.DeclareType(type);
		}

		[Fact]
		public void ClassTable()
		{
			Declare(typeof(IUserThing), typeof(UserBase), typeof(UserChild));
			// class_exists finds library classes by any letter case. The false second argument
			// skips autoloading. An interface does not count as a class, and a class does not
			// count as an interface.
			Assert.Equal(new object[] { true, true, true, false, false, true, false }, new[]
			{
				Php.Call("class_exists", "Directory"), Php.Call("class_exists", "domelement"), Php.Call("class_exists", "UserChild", false),
				Php.Call("class_exists", "Nothing"), Php.Call("class_exists", "IUserThing"), Php.Call("interface_exists", "iuserthing"), Php.Call("interface_exists", "UserBase")
			});

			DomElement element = new DomElement(ScriptContext.CurrentContext, true);
			UserChild child = new UserChild(ScriptContext.CurrentContext, true);
			// For library classes, get_parent_class gives the .NET base, PhpDomNode.
			Assert.Equal("DomElement PhpDomNode UserChild UserBase", Php.Call("get_class", element) + " " + Php.Call("get_parent_class", element) + " " + Php.Call("get_class", child) + " " + Php.Call("get_parent_class", child));
			// A class with no user parent yields false.
			Assert.Equal(false, Php.Call("get_parent_class", "UserBase"));
			Assert.Equal("UserBase=UserBase", Php.Dump(Php.Call("class_parents", child)));
			// class_parents accepts an object or a class name in any case, and keys each parent by
			// its name.
			Assert.Equal("UserBase=UserBase", Php.Dump(Php.Call("class_parents", "userchild")));
			Assert.Equal("IUserThing=IUserThing", Php.Dump(Php.Call("class_implements", child)));
			// is_a ignores case and also matches implemented interfaces.
			Assert.Equal(new object[] { true, true, false }, new[] { Php.Call("is_a", child, "userbase"), Php.Call("is_a", child, "IUserThing"), Php.Call("is_a", element, "UserBase") });

			StringWriter output = Php.CaptureOutput();
			Assert.Equal(false, Php.Call("get_class", "text"));
			Assert.Contains("Warning: get_class() expects parameter 1 to be object, string given", output.ToString());
			Assert.Equal(false, Php.Call("class_implements", "Nothing"));
			Assert.Contains("Warning: class_implements(): Class Nothing does not exist and could not be loaded", output.ToString());
		}

		[Fact]
		public void UserErrorsReachTheHandlerOrPrint()
		{
			StringWriter output = Php.CaptureOutput();
			Php.Call("trigger_error", "careful", 512);
			Php.Call("user_error", "note");
			Php.Call("trigger_error", "wrong level", 2);
			// Level 512 prints as a Warning, and user_error defaults to a Notice. An unsupported
			// level, 2, is rejected with its own warning.
			Assert.Equal("\nWarning: careful\n\nNotice: note\n\nWarning: trigger_error(): Invalid error type specified\n", output.ToString().Replace("\r", ""));

			// Level 256 prints "Fatal error" and then throws PhpException carrying
			// PhpError.UserError.
			PhpException fatal = Assert.Throws<PhpException>(() => Php.Call("trigger_error", "stop", 256));
			Assert.Equal(PhpError.UserError, fatal.Error);
			Assert.Contains("Fatal error: stop", output.ToString());

			List<string> heard = new List<string>();
			// The random suffix gives each run a fresh function name.
			string handler = "errors" + Guid.NewGuid().ToString("N");
			ScriptContext.CurrentContext.DeclareFunction(handler, (instance, stack) =>
			{
				// The handler receives the level at stack position 1 and the message at position
				// 2.
				heard.Add(stack.PeekValueUnchecked(1) + ":" + stack.PeekValueUnchecked(2));
				stack.RemoveFrame();
				return true;
			});
			Php.Call("set_error_handler", handler);
			// With a handler set, even level 256 goes to the handler instead of throwing. The
			// plain call arrives as level 1024.
			Php.Call("trigger_error", "handled", 256);
			Php.Call("trigger_error", "noticed");
			Php.Call("restore_error_handler");
			Assert.Equal(new[] { "256:handled", "1024:noticed" }, heard);
		}

		[Fact]
		public void ErrorLogAndBacktraces()
		{
			string directory = Php.TempDirectory(), log = Path.Combine(directory, "app.log"), ini = Path.Combine(directory, "php.log");
			// Type 3 appends the message to the given file with no newline, so two calls leave
			// "onetwo".
			Assert.Equal(true, Php.Call("error_log", "one", 3, log));
			Assert.Equal(true, Php.Call("error_log", "two", 3, log));
			Assert.Equal("onetwo", File.ReadAllText(log));
			Php.Call("ini_set", "error_log", ini);
			// With no type, the message goes to the file named by the error_log setting, with a
			// bracketed timestamp before it and a newline after. The setting is restored so later
			// tests are not affected.
			Assert.Equal(true, Php.Call("error_log", "to the ini file"));
			Php.Call("ini_restore", "error_log");
			Assert.Matches(@"^\[\d\d-\w{3}-\d{4} \d\d:\d\d:\d\d\] to the ini file\n$", File.ReadAllText(ini));

			PhpArray trace = null;
			StringWriter output = Php.CaptureOutput();
			string traced = "traced" + Guid.NewGuid().ToString("N");
			ScriptContext.CurrentContext.DeclareFunction(traced, (instance, stack) =>
			{
				// The frame is removed first, yet the backtrace still lists this call with its two
				// arguments.
				stack.RemoveFrame();
				trace = (PhpArray)Php.Call("debug_backtrace");
				Php.Call("debug_print_backtrace");
				return null;
			});
			new PhpCallback(traced).Invoke(1, "two");
			Assert.Equal(1, trace.Count);
			Assert.Equal(traced, ((PhpArray)trace[0])["function"]);
			Assert.Equal("0=1 1=two", Php.Dump(((PhpArray)trace[0])["args"]));
			Assert.Equal("#0  " + traced + "(1, two)\n", output.ToString());
			// Outside any PHP call, the backtrace is empty.
			Assert.Equal(0, ((PhpArray)Php.Call("debug_backtrace")).Count);
		}
	}
}
