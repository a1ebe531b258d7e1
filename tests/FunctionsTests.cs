extern alias classlib;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using PHP.Core;
using PHP.Core.Reflection;
using Xunit;
using ClrObject = classlib::PHP.Library.ClrObject;
using Convert = PHP.Core.Convert;

namespace PHP.Tests
{
	public class FunctionsTests
	{
		/// <summary>An object whose method a callback names, as a compiled class declares it.</summary>
		private sealed class Greeter : PhpObject
		{
			public Greeter()
				: base(ScriptContext.CurrentContext, true)
			{
			}

			private static void __PopulateTypeDesc(PhpTypeDesc desc)
			{
				desc.AddMethod("greet", PhpMemberAttributes.Public, (instance, stack) =>
				{
					string name = Convert.ObjectToString(stack.PeekValueUnchecked(1));
					stack.RemoveFrame();
					return "hello " + name;
				});
			}
		}

		/// <summary>Declares a user function of a new name that gives what the routine makes of its arguments.</summary>
		private static string Declare(Func<object> body)
		{
			string name = "user" + Guid.NewGuid().ToString("N");
			ScriptContext.CurrentContext.DeclareFunction(name, (instance, stack) =>
			{
				stack.RemoveFrame();
				return body();
			});
			return name;
		}

		[Fact]
		public void CallingThroughCallbacks()
		{
			Assert.Equal("abab", Php.Call("call_user_func", "str_repeat", "ab", 2));
			string args = Declare(() => Php.Dump(Php.Call("func_get_args")) + " n=" + Php.Call("func_num_args") + " second=" + Php.Call("func_get_arg", 1));
			Assert.Equal("0=1 1=two 2=3 n=3 second=two", Php.Call("call_user_func", args, 1, "two", 3));
			Assert.Equal("0=4 1=5 n=2 second=5", Php.Call("call_user_func_array", args, new PhpArray(4, 5)));
			Assert.Equal("hello ann", Php.Call("call_user_func", new PhpArray(new Greeter(), "greet"), "ann"));

			string generic = Declare(() => Php.Call("func_num_generic_args") + " " + Php.Call("func_get_generic_arg", 1) + " " + Php.Dump(Php.Call("func_get_generic_args")));
			PhpStack stack = ScriptContext.CurrentContext.Stack;
			stack.AddFrame();
			stack.AddTypeFrame(typeof(string), typeof(int));
			Assert.Equal("2 System.Int32 0=System.String 1=System.Int32", ScriptContext.CurrentContext.GetFunction(generic)(null, stack));

			Assert.Equal(new object[] { true, true, false }, new[] { Php.Call("function_exists", "STR_REPEAT"), Php.Call("function_exists", args), Php.Call("function_exists", "nothing") });
			PhpArray functions = (PhpArray)Php.Call("get_defined_functions");
			Assert.Contains("=str_repeat", Php.Dump(functions["internal"]));
			Assert.Contains("=" + args, Php.Dump(functions["user"]));

			StringWriter output = Php.CaptureOutput();
			Assert.Equal(-1, Php.Call("func_num_args"));
			Assert.Contains("Warning: func_num_args(): Called from the global scope - no function context", output.ToString());
			Php.Call("call_user_func", "nothing");
			Assert.Contains("Warning: Call to undefined function nothing()", output.ToString());
		}

		[Fact]
		public void CreatedFunctionsRunTheirBodies()
		{
			string name = (string)Php.Call("create_function", "$a,$b", "return $a*$b;");
			Assert.StartsWith("\0lambda_", name);
			Assert.Equal(42, Php.Call("call_user_func", name, 6, 7));
			Assert.Equal(true, Php.Call("function_exists", name));

			StringWriter output = Php.CaptureOutput();
			Assert.Null(Php.Call("create_function", "$a", "return $a +;"));
			Assert.Contains("Warning: create_function(): syntax error", output.ToString());
		}

		[Fact]
		public void ShutdownAndTickFunctions()
		{
			List<string> calls = new List<string>();
			Thread script = new Thread(() =>
			{
				ScriptContext context = ScriptContext.CurrentContext;
				context.DeclareFunction("on_shutdown", (instance, stack) =>
				{
					calls.Add("shutdown " + stack.PeekValueUnchecked(1) + " " + stack.PeekValueUnchecked(2));
					stack.RemoveFrame();
					return null;
				});
				Php.Call("register_shutdown_function", "on_shutdown", "a", 2);
				calls.Add("running");
				context.End();
			});
			script.Start();
			script.Join();
			Assert.Equal(new[] { "running", "shutdown a 2" }, calls);

			string tick = "tick" + Guid.NewGuid().ToString("N");
			ScriptContext.CurrentContext.DeclareFunction(tick, (instance, stack) =>
			{
				calls.Add("tick " + stack.PeekValueUnchecked(1));
				stack.RemoveFrame();
				return null;
			});
			Php.Call("register_tick_function", tick, "x");
			ScriptContext.CurrentContext.Tick();
			Php.Call("unregister_tick_function", tick);
			ScriptContext.CurrentContext.Tick();
			Assert.Equal("tick x", calls[calls.Count - 1]);
			Assert.Equal(3, calls.Count);
		}

		[Fact]
		public void Constants()
		{
			string name = "MY_" + Guid.NewGuid().ToString("N").ToUpperInvariant();
			Assert.Equal(true, Php.Call("define", name, 5));
			Assert.Equal(new object[] { 5, true, false }, new[] { Php.Call("constant", name), Php.Call("defined", name), Php.Call("defined", name.ToLowerInvariant()) });
			Assert.Equal(true, Php.Call("define", name + "_ci", "v", true));
			Assert.Equal("v", Php.Call("constant", name.ToLowerInvariant() + "_CI"));
			PhpArray constants = (PhpArray)Php.Call("get_defined_constants");
			Assert.Equal(5, constants[name]);
			Assert.Equal(0, constants["CAL_GREGORIAN"]);
			Assert.Equal(2, constants["E_WARNING"]);

			StringWriter output = Php.CaptureOutput();
			Assert.Equal(false, Php.Call("define", name, 6));
			Assert.Contains("Notice: Constant " + name + " already defined", output.ToString());
			Assert.Equal(false, Php.Call("define", "E_WARNING", 6));
			Assert.Null(Php.Call("constant", "NOPE_NOT_DEFINED"));
			Assert.Contains("Warning: constant(): Couldn't find constant NOPE_NOT_DEFINED", output.ToString());
		}

		[Fact]
		public void Processes()
		{
			PhpResource pipe = (PhpResource)Php.Call("popen", "echo hi", "r");
			Assert.Equal("hi\n", Php.Call("fgets", pipe));
			Assert.Equal(0, Php.Call("pclose", pipe));
			string file = Path.Combine(Php.TempDirectory(), "out.txt");
			pipe = (PhpResource)Php.Call("popen", "cat > '" + file + "'; exit 4", "w");
			Php.Call("fwrite", pipe, "written");
			Assert.Equal(4, Php.Call("pclose", pipe));
			Assert.Equal("written", File.ReadAllText(file));

			PhpArray spec = Php.Map(0, new PhpArray("pipe", "r"), 1, new PhpArray("pipe", "w"), 2, new PhpArray("pipe", "w"));
			PhpReference pipes = new PhpReference();
			PhpResource process = (PhpResource)Php.Call("proc_open", "read x; echo out:$x; echo err:$x >&2; exit 3", spec, pipes);
			PhpArray ends = (PhpArray)pipes.value;
			Php.Call("fwrite", ends[0], "data\n");
			Php.Call("fclose", ends[0]);
			Assert.Equal("out:data\n", Php.Call("fgets", ends[1]));
			Assert.Equal("err:data\n", Php.Call("fgets", ends[2]));
			Assert.Equal(3, Php.Call("proc_close", process));

			process = (PhpResource)Php.Call("proc_open", "echo into the file", Php.Map(1, new PhpArray("file", file, "a")), pipes);
			Assert.Equal(0, Php.Call("proc_close", process));
			Assert.Equal("writteninto the file\n", File.ReadAllText(file));

			process = (PhpResource)Php.Call("proc_open", "sleep 30", new PhpArray(), pipes);
			PhpArray status = (PhpArray)Php.Call("proc_get_status", process);
			Assert.Equal(new object[] { "sleep 30", true, -1 }, new[] { status["command"], status["running"], status["exitcode"] });
			Assert.Equal(1, Php.Call("proc_terminate", process, 15));
			for (int i = 0; i < 50 && (bool)((PhpArray)Php.Call("proc_get_status", process))["running"]; i++) Thread.Sleep(100);
			status = (PhpArray)Php.Call("proc_get_status", process);
			Assert.Equal(new object[] { false, true, 15 }, new[] { status["running"], status["signaled"], status["termsig"] });
			Assert.Equal(-1, Php.Call("proc_close", process));
			Assert.Equal(true, Php.Call("proc_nice", 1));
		}

		[Fact]
		public void AcceptAndDatagrams()
		{
			PhpResource server = (PhpResource)Php.Call("stream_socket_server", "tcp://127.0.0.1:0");
			PhpResource client = (PhpResource)Php.Call("stream_socket_client", "tcp://" + Php.Call("stream_socket_get_name", server, false));
			PhpReference peer = new PhpReference();
			PhpResource accepted = (PhpResource)Php.Call("stream_socket_accept", server, 5, peer);
			Assert.Equal(Php.Call("stream_socket_get_name", client, false), peer.value);
			Php.Call("fwrite", client, "ping\n");
			Assert.Equal("ping\n", Php.Call("fgets", accepted));

			PhpResource udpServer = (PhpResource)Php.Call("stream_socket_server", "udp://127.0.0.1:0", new PhpReference(), new PhpReference(), 60.0, 4);
			PhpResource udpClient = (PhpResource)Php.Call("stream_socket_client", "udp://" + Php.Call("stream_socket_get_name", udpServer, false));
			Assert.Equal(5, Php.Call("stream_socket_sendto", udpClient, "hello"));
			Assert.Equal("hello", Php.Call("stream_socket_recvfrom", udpServer, 100, 0, peer));
			Assert.Equal(Php.Call("stream_socket_get_name", udpClient, false), peer.value);
			Assert.Equal(4, Php.Call("stream_socket_sendto", udpServer, "back", 0, peer.value));
			Assert.Equal("back", Php.Call("stream_socket_recvfrom", udpClient, 100));

			StringWriter output = Php.CaptureOutput();
			Assert.Null(Php.Call("stream_socket_accept", server, 0));
			Assert.Contains("Warning: stream_socket_accept(): accept failed: Connection timed out", output.ToString());
		}

		[Fact]
		public void ClrThreadsAndTypes()
		{
			List<string> seen = new List<string>();
			int creator = Thread.CurrentThread.ManagedThreadId;
			string worker = "worker" + Guid.NewGuid().ToString("N");
			ScriptContext.CurrentContext.DeclareFunction(worker, (instance, stack) =>
			{
				lock (seen) seen.Add(stack.PeekValueUnchecked(1) + " " + stack.PeekValueUnchecked(2) + " " + (Thread.CurrentThread.ManagedThreadId != creator));
				stack.RemoveFrame();
				return null;
			});
			ClrObject thread = (ClrObject)Php.Call("clr_create_thread", worker, "x", 2);
			((Thread)thread.RealObject).Join();
			Assert.Equal(new[] { "x 2 True" }, seen);

			string failing = "failing" + Guid.NewGuid().ToString("N");
			ScriptContext.CurrentContext.DeclareFunction(failing, (instance, stack) =>
			{
				stack.RemoveFrame();
				Php.CaptureOutput();
				ScriptContext.CurrentContext.ShutdownCalls.Add(() => { lock (seen) seen.Add("ended"); });
				PhpException.Throw(PhpError.UserError, "stop");
				return null;
			});
			thread = (ClrObject)Php.Call("clr_create_thread", failing);
			((Thread)thread.RealObject).Join();
			Assert.Equal(new[] { "x 2 True", "ended" }, seen);

			Assert.Equal(typeof(string), ((ClrObject)Php.Call("clr_typeof", "System.String")).RealObject);
			PhpStack stack = ScriptContext.CurrentContext.Stack;
			stack.NamingContext = new NamingContext("System:::Text");
			Assert.Equal(typeof(System.Text.StringBuilder), ((ClrObject)Php.Call("clr_typeof", "StringBuilder")).RealObject);
			stack.NamingContext = null;

			StringWriter output = Php.CaptureOutput();
			Assert.Null(Php.Call("clr_typeof", "No.Such.Type"));
			Assert.Contains("Warning: clr_typeof(): Type 'No.Such.Type' could not be found", output.ToString());
		}
	}
}
