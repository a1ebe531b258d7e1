/*
 * Tests the runtime's stream functions: copying and partial reads, metadata, line splitting,
 * blocking and timeout settings on files and sockets, select, built-in and user filters, contexts,
 * and user stream wrappers. UpperFilter and VariableStream are PhpObject classes whose methods are
 * added in __PopulateTypeDesc, the way a script-declared class would get them. Each method reads
 * its arguments from the stack frame and removes that frame before returning. Both classes keep
 * static state that the tests read directly: the filter's close count and the wrapper's
 * name-to-content dictionary.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using PHP.Core;
using PHP.Core.Reflection;
using Xunit;
using Convert = PHP.Core.Convert;

namespace PHP.Tests
{
	/// <summary>A user filter that upper-cases what passes and counts its closes, as a script declares one.</summary>
	public class UpperFilter : PhpObject
	{
		/// <summary>
		/// Counts onClose calls across all instances, so a test compares the count before and after
		/// a close.
		/// </summary>
		public static int Closed;
		public string filtername;

		public UpperFilter(ScriptContext context, bool newInstance)
			: base(context, newInstance)
		{
		}

		private static void __PopulateTypeDesc(PhpTypeDesc desc)
		{
			// Upper-cases the chunk and appends "|" only when the chunk is non-empty, so "NOP"
			// read in one chunk becomes "NOP|". The result goes into the reference argument, and 2
			// is returned.
			desc.AddMethod("filter", PhpMemberAttributes.Public, (instance, stack) =>
			{
				string data = Convert.ObjectToString(stack.PeekValueUnchecked(1));
				PhpReference output = stack.PeekReferenceUnchecked(1);
				stack.RemoveFrame();
				output.value = data.ToUpperInvariant() + (data.Length > 0 ? "|" : "");
				return 2;
			});
			// Creation succeeds only for the name upper.all, so a different name that matches the
			// registered upper.* pattern, such as upper.other, is refused.
			desc.AddMethod("onCreate", PhpMemberAttributes.Public, (instance, stack) => { stack.RemoveFrame(); return ((UpperFilter)instance).filtername == "upper.all"; });
			desc.AddMethod("onClose", PhpMemberAttributes.Public, (instance, stack) => { stack.RemoveFrame(); Closed++; return null; });
		}
	}

	/// <summary>A user wrapper that keeps each stream's data under its name, as a script declares one.</summary>
	public class VariableStream : PhpObject
	{
		/// <summary>
		/// All instances share this dictionary, so content written through one stream can be read
		/// by a later stream and by the test itself.
		/// </summary>
		public static readonly Dictionary<string, string> Variables = new Dictionary<string, string>();
		public static object OpenedWith;
		public object context;
		private string name;
		private int position;

		public VariableStream(ScriptContext context, bool newInstance)
			: base(context, newInstance)
		{
		}

		private static void __PopulateTypeDesc(PhpTypeDesc desc)
		{
			desc.AddMethod("stream_open", PhpMemberAttributes.Public, (instance, stack) =>
			{
				VariableStream self = (VariableStream)instance;
				self.name = Convert.ObjectToString(stack.PeekValueUnchecked(1)).Substring(6);
				// A mode starting with w creates or empties the entry. Because the open then
				// returns whether the name exists, a read-mode open of an unknown name fails.
				if (Convert.ObjectToString(stack.PeekValueUnchecked(2)).StartsWith("w")) Variables[self.name] = "";
				stack.RemoveFrame();
				// When a context was passed, its options are recorded so a test can check what the
				// wrapper received.
				OpenedWith = self.context != null ? Php.Call("stream_context_get_options", self.context) : null;
				return Variables.ContainsKey(self.name);
			});
			desc.AddMethod("stream_read", PhpMemberAttributes.Public, (instance, stack) =>
			{
				VariableStream self = (VariableStream)instance;
				int count = Convert.ObjectToInteger(stack.PeekValueUnchecked(1));
				stack.RemoveFrame();
				string data = Variables[self.name];
				// Reads at most what remains: with hello at position 3, a request for 10 gives
				// min(10, 2) characters, which is lo.
				string part = data.Substring(self.position, Math.Min(count, data.Length - self.position));
				self.position += part.Length;
				return part;
			});
			desc.AddMethod("stream_write", PhpMemberAttributes.Public, (instance, stack) =>
			{
				VariableStream self = (VariableStream)instance;
				string data = Convert.ObjectToString(stack.PeekValueUnchecked(1));
				stack.RemoveFrame();
				Variables[self.name] += data;
				return data.Length;
			});
			desc.AddMethod("stream_eof", PhpMemberAttributes.Public, (instance, stack) =>
			{
				stack.RemoveFrame();
				// End of stream is reached once the position catches up with the stored content's
				// length.
				return ((VariableStream)instance).position >= Variables[((VariableStream)instance).name].Length;
			});
			desc.AddMethod("stream_close", PhpMemberAttributes.Public, (instance, stack) => { stack.RemoveFrame(); return null; });
		}
	}

	public class StreamFunctionsTests
	{
		private static string NewFile(string content)
		{
			string path = Path.Combine(Php.TempDirectory(), "data.txt");
			File.WriteAllText(path, content);
			return path;
		}

		[Fact]
		public void CopyLinesContentsAndMetaData()
		{
			string path = NewFile("0123456789");
			PhpResource file = (PhpResource)Php.Call("fopen", path, "r"), memory = (PhpResource)Php.Call("fopen", "php://memory", "w+");
			// Only the first four bytes are copied, and the memory stream must be rewound before
			// they can be read back.
			Assert.Equal(4, Php.Call("stream_copy_to_stream", file, memory, 4));
			Php.Call("rewind", memory);
			Assert.Equal("0123", Php.Call("fread", memory, 10));
			// With a length of 3 and an offset of 2, stream_get_contents seeks to byte 2 first and
			// gives 234. The call without limits then reads the rest, 56789, which leaves the file
			// at its end, reported below as eof=1.
			Assert.Equal("234", Php.Call("stream_get_contents", file, 3, 2));
			Assert.Equal("56789", Php.Call("stream_get_contents", file));
			Assert.Equal("timed_out= blocked=1 eof=1 wrapper_type=plainfile stream_type=STDIO mode=r unread_bytes=0 seekable=1 uri=" + path,
				Php.Dump(Php.Call("stream_get_meta_data", file)));
			Assert.Equal("MEMORY", ((PhpArray)Php.Call("stream_get_meta_data", memory))["stream_type"]);

			PhpResource lines = (PhpResource)Php.Call("fopen", NewFile("a||bc||d"), "r");
			// stream_get_line splits on the two-character delimiter without returning it, and
			// gives false once the input is used up.
			Assert.Equal(new object[] { "a", "bc", "d", false }, new[]
			{
				Php.Call("stream_get_line", lines, 100, "||"), Php.Call("stream_get_line", lines, 100, "||"),
				Php.Call("stream_get_line", lines, 100, "||"), Php.Call("stream_get_line", lines, 100, "||")
			});
		}

		[Fact]
		public void BlockingTimeoutsBuffersAndSelect()
		{
			PhpResource file = (PhpResource)Php.Call("fopen", NewFile("x"), "r");
			// On a plain file, stream_set_timeout is the only one of these settings that returns
			// false.
			Assert.Equal(new object[] { true, false, true, true }, new[]
			{
				Php.Call("stream_set_blocking", file, 1), Php.Call("stream_set_timeout", file, 1), Php.Call("set_file_buffer", file, 0), Php.Call("stream_set_write_buffer", file, 0)
			});

			// A listener on port 0 gets a free loopback port. The quiet stream's peer never sends
			// anything, while the talking stream's peer sends one byte.
			TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			int port = ((IPEndPoint)listener.LocalEndpoint).Port;
			PhpResource quiet = (PhpResource)Php.Call("fsockopen", "127.0.0.1", port);
			using (Socket quietPeer = listener.AcceptSocket())
			{
				PhpResource talking = (PhpResource)Php.Call("fsockopen", "127.0.0.1", port);
				using (Socket talkingPeer = listener.AcceptSocket())
				{
					Assert.Equal(new object[] { true, true, true, true }, new[]
					{
						Php.Call("stream_set_blocking", talking, 1), Php.Call("stream_set_timeout", talking, 2, 500), Php.Call("set_file_buffer", talking, 0), Php.Call("stream_set_write_buffer", talking, 0)
					});
					talkingPeer.Send(new byte[] { (byte)'!' });

					PhpArray read = new PhpArray(quiet, talking), write = new PhpArray(), except = new PhpArray();
					// stream_select trims the read array to the ready streams but keeps their
					// keys, so the talking stream is still found at key 1.
					Assert.Equal(true, Php.Call("stream_select", read, write, except, 2));
					Assert.Equal(1, read.Count);
					Assert.Equal("!", Php.Call("fread", read[1], 1));
					// With a timeout of 0 seconds and 200000 microseconds and nothing arriving on
					// quiet, the select reports false.
					Assert.Equal(false, Php.Call("stream_select", new PhpArray(quiet), write, except, 0, 200000));
					talkingPeer.Send(new byte[] { (byte)'?' });
					// The write and except arrays may be null, and the newly sent byte makes the
					// select succeed again.
					Assert.Equal(true, Php.Call("stream_select", new PhpArray(quiet, talking), null, null, 2));
				}
			}
			listener.Stop();
		}

		[Fact]
		public void BuiltInAndUserFilters()
		{
			PhpArray filters = (PhpArray)Php.Call("stream_get_filters");
			Assert.Contains("string.rot13", Php.Dump(filters));
			Assert.Contains("string.toupper", Php.Dump(filters));

			string path = NewFile("Hello");
			PhpResource read = (PhpResource)Php.Call("fopen", path, "r");
			// Read filters run in the order they were appended: Hello becomes HELLO, and rot13
			// then gives URYYB.
			Assert.Equal(true, Php.Call("stream_filter_append", read, "string.toupper"));
			Assert.Equal(true, Php.Call("stream_filter_append", read, "string.rot13"));
			Assert.Equal("URYYB", Php.Call("fread", read, 100));
			Php.Call("fclose", read);

			PhpResource write = (PhpResource)Php.Call("fopen", path, "w");
			// These filters act on writes. Prepending rot13 puts it ahead of toupper, so abc
			// becomes nop and then NOP in the file.
			Assert.Equal(true, Php.Call("stream_filter_append", write, "string.toupper", 2));
			Assert.Equal(true, Php.Call("stream_filter_prepend", write, "string.rot13", 2));
			Php.Call("fwrite", write, "abc");
			Php.Call("fclose", write);
			Assert.Equal("NOP", File.ReadAllText(path));

			ClassesAndErrorsTests.Declare(typeof(UpperFilter));
			// The wildcard pattern upper.* can be registered only once; a second registration of
			// the same pattern returns false.
			Assert.Equal(true, Php.Call("stream_filter_register", "upper.*", "UpperFilter"));
			Assert.Equal(false, Php.Call("stream_filter_register", "upper.*", "UpperFilter"));
			read = (PhpResource)Php.Call("fopen", path, "r");
			Assert.Equal(true, Php.Call("stream_filter_append", read, "upper.all", 1));
			// The file now holds NOP, which UpperFilter keeps upper-case and marks with |.
			Assert.Equal("NOP|", Php.Call("fread", read, 100));
			int closed = UpperFilter.Closed;
			Php.Call("fclose", read);
			Assert.Equal(closed + 1, UpperFilter.Closed);

			StringWriter output = Php.CaptureOutput();
			// upper.other matches the registered pattern but onCreate refuses it, which gives a
			// different warning from a name that no pattern matches.
			Assert.Equal(false, Php.Call("stream_filter_append", Php.Call("fopen", path, "r"), "upper.other"));
			Assert.Contains("Warning: stream_filter_append(): unable to create or locate filter \"upper.other\"", output.ToString());
			Assert.Equal(false, Php.Call("stream_filter_append", Php.Call("fopen", path, "r"), "no.such"));
			Assert.Contains("Warning: stream_filter_append(): unable to locate filter \"no.such\"", output.ToString());
		}

		[Fact]
		public void ContextsAndUserWrappers()
		{
			// Options set at creation and those added later through stream_context_set_option are
			// merged under each wrapper name. The options entry given to stream_context_set_params
			// adds the http group.
			PhpResource context = (PhpResource)Php.Call("stream_context_create", Php.Map("var", Php.Map("limit", 5)));
			Assert.Equal(true, Php.Call("stream_context_set_option", context, "var", "mode", "x"));
			Assert.Equal(true, Php.Call("stream_context_set_params", context, Php.Map("options", Php.Map("http", Php.Map("method", "POST")), "notification", "callback")));
			PhpArray options = (PhpArray)Php.Call("stream_context_get_options", context);
			Assert.Equal("limit=5 mode=x", Php.Dump(options["var"]));
			Assert.Equal("method=POST", Php.Dump(options["http"]));

			ClassesAndErrorsTests.Declare(typeof(VariableStream));
			Assert.Equal(true, Php.Call("stream_wrapper_register", "var", "VariableStream"));
			Assert.Contains("=var", Php.Dump(Php.Call("stream_get_wrappers")));

			// The context passed to fopen reaches the wrapper, which copies its options into
			// OpenedWith.
			PhpResource stream = (PhpResource)Php.Call("fopen", "var://greeting", "w", false, context);
			Assert.Equal("limit=5 mode=x", Php.Dump(((PhpArray)VariableStream.OpenedWith)["var"]));
			Assert.Equal(5, Php.Call("fwrite", stream, "hello"));
			Assert.Equal(5, Php.Call("ftell", stream));
			Php.Call("fclose", stream);
			Assert.Equal("hello", VariableStream.Variables["greeting"]);

			stream = (PhpResource)Php.Call("fopen", "var://greeting", "r");
			Assert.Equal(false, Php.Call("feof", stream));
			Assert.Equal("hel", Php.Call("fread", stream, 3));
			Assert.Equal(3, Php.Call("ftell", stream));
			Assert.Equal("lo", Php.Call("fread", stream, 10));
			Assert.Equal(true, Php.Call("feof", stream));
			Assert.Equal(true, Php.Call("fclose", stream));

			StringWriter output = Php.CaptureOutput();
			// stream_open returns false for a name that was never written, so fopen fails with a
			// warning naming the wrapper method.
			Assert.Equal(false, Php.Call("fopen", "var://missing", "r"));
			Assert.Contains("failed to open stream: \"VariableStream::stream_open\" call failed", output.ToString());
			// stream_register_wrapper refuses var because that protocol is already registered, and
			// registering over the built-in file protocol is refused as well.
			Assert.Equal(false, Php.Call("stream_register_wrapper", "var", "VariableStream"));
			Assert.Contains("Warning: stream_register_wrapper(): Protocol var:// is already defined.", output.ToString());
			Assert.Equal(false, Php.Call("stream_wrapper_register", "file", "VariableStream"));
			// sql_regcase turns each letter into a bracket pair of its upper-case and lower-case
			// forms and leaves the space as it is.
			Assert.Equal("[Ff][Oo][Oo] [Bb][Aa][Rr]", Php.Call("sql_regcase", "Foo bar"));
		}
	}
}
