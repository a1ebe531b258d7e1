/*
 * Checks printf-style formatting and nested output buffering. Echo writes straight to the
 * context's Output, so its text lands in the topmost buffer. CaptureOutput swaps Output for a
 * StringWriter, so the captured text is only what leaves the last buffer.
 */
using System.IO;
using PHP.Core;
using Xunit;

namespace PHP.Tests
{
	public class OutputTests
	{
		private static void Echo(string text)
		{
			ScriptContext.CurrentContext.Output.Write(text);
		}

		[Fact]
		public void PrintfFormats()
		{
			StringWriter output = Php.CaptureOutput();
			// Some worked cases: %05.1f of 3.14159 gives "003.1", and %2$s %1$s reuses arguments 2
			// and 1 as "42 a". %'*8s pads with '*', and %-05d left-justifies without zeros as "12
			// ". %05d counts the sign in its width, giving "-0012".
			Php.Call("printf", "[%s|%5d|%-5s|%05.1f|%x|%X|%o|%b|%c|%%|%u|%e|%F|%2$s %1$s|%+d|%'*8s|%-05d|%05d]", "a", 42, "ab", 3.14159, 255, 255, 8, 5, 65, 3, 1234.5, 1.5, -3, "x", 12, -12);
			Assert.Equal("[a|   42|ab   |003.1|ff|FF|10|101|A|%|3|1.234500e+3|1.500000|42 a|-3|*******x|12   |-0012]", output.ToString());

			// %g picks the shorter notation, so 1000000.0 prints as "1.0e+6" while 123456.0 stays
			// plain.
			Php.Call("printf", "|%g|%G|%g|%g|%g|", 0.00001234, 0.00001234, 1234567.0, 1000000.0, 123456.0);
			Assert.EndsWith("|1.234e-5|1.234E-5|1.23457e+6|1.0e+6|123456|", output.ToString());

			Php.Call("vprintf", "%2$s-%1$04d-%3$u", new PhpArray(7, "x", -1));
			// %u reads -1 as unsigned 64-bit, 2^64 - 1.
			Assert.EndsWith("x-0007-18446744073709551615", output.ToString());

			// A missing argument produces a warning in the output.
			Php.Call("printf", "%s %s", "only one");
			Assert.Contains("Warning: Too few arguments", output.ToString());
		}

		[Fact]
		public void NestedBuffers()
		{
			StringWriter output = Php.CaptureOutput();
			Assert.Equal(0, Php.Call("ob_get_level"));
			Php.Call("ob_start");
			Echo("outer ");
			Php.Call("ob_start");
			Echo("inner");
			Assert.Equal(2, Php.Call("ob_get_level"));
			Assert.Equal("inner", Php.Call("ob_get_contents"));
			// ob_get_flush returns the inner text and passes it to the outer buffer, which then
			// holds "outer inner".
			Assert.Equal("inner", Php.Call("ob_get_flush"));
			Assert.Equal("outer inner", Php.Call("ob_get_contents"));

			// The outer buffer is emptied, "dropped" dies with ob_end_clean, and ob_get_clean
			// returns "taken" and removes its level. Only "kept" reaches the writer when the outer
			// level is flushed.
			Php.Call("ob_clean");
			Echo("kept");
			Php.Call("ob_start");
			Echo("dropped");
			Assert.Equal(true, Php.Call("ob_end_clean"));
			Php.Call("ob_start");
			Echo("taken");
			Assert.Equal("taken", Php.Call("ob_get_clean"));
			Assert.Equal(true, Php.Call("ob_end_flush"));
			Assert.Equal(0, Php.Call("ob_get_level"));
			Assert.Equal("kept", output.ToString());
		}

		[Fact]
		public void HandlerMakesWhatGoesOut()
		{
			ScriptContext context = ScriptContext.CurrentContext;
			// The name carries the context's hash code, so each context declares its own handler.
			string handler = "upper_" + context.GetHashCode();
			context.DeclareFunction(handler, (instance, stack) =>
			{
				// Argument 1 is the buffered text, and the handler removes its frame itself before
				// returning.
				string buffer = Convert.ObjectToString(stack.PeekValueUnchecked(1));
				stack.RemoveFrame();
				return buffer.ToUpperInvariant();
			});

			StringWriter output = Php.CaptureOutput();
			Php.Call("ob_start", handler);
			Echo("shout");
			Php.Call("ob_end_flush");
			Assert.Equal("SHOUT", output.ToString());

			// With a chunk size of 4, the 6 bytes of "abcdef" pass through the handler before the
			// buffer ends, so ob_end_clean has nothing left to drop.
			Php.Call("ob_start", handler, 4);
			Echo("abcdef");
			Assert.Equal("SHOUTABCDEF", output.ToString());
			Php.Call("ob_end_clean");
		}

		[Fact]
		public void EndingWithoutABufferIsANotice()
		{
			StringWriter output = Php.CaptureOutput();
			// With no buffer, these calls give false, and ob_end_clean also writes a notice.
			Assert.Equal(false, Php.Call("ob_end_clean"));
			Assert.Contains("Notice: ob_end_clean(): failed to delete buffer. No buffer to delete", output.ToString());
			Assert.Equal(false, Php.Call("ob_get_clean"));
			Assert.Equal(false, Php.Call("ob_get_contents"));
		}
	}
}
