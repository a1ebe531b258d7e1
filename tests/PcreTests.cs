/*
 * Checks the preg functions: matching with groups, offsets and modifiers; replacement with
 * references, arrays, limits and callbacks; splitting, grepping and quoting; and the warnings for
 * malformed patterns. Show flattens nested result arrays to one comparable string. Callbacks are
 * declared in the current context under unique names.
 */
using System;
using System.IO;
using PHP.Core;
using Xunit;
using Convert = PHP.Core.Convert;

namespace PHP.Tests
{
	public class PcreTests
	{
		private const int PREG_SET_ORDER = 2, PREG_OFFSET_CAPTURE = 256, PREG_SPLIT_NO_EMPTY = 1, PREG_SPLIT_DELIM_CAPTURE = 2, PREG_SPLIT_OFFSET_CAPTURE = 4;

		/// <summary>An array with its nested arrays, as "[key=value ...]".</summary>
		private static string Show(object value)
		{
			// Non-arrays print as PHP strings. Arrays print their keys in order and recurse into
			// nested arrays.
			PhpArray array = value as PhpArray;
			if (array == null) return Convert.ObjectToString(value);
			string[] items = new string[array.Count];
			int i = 0;
			foreach (var item in array) items[i++] = item.Key + "=" + Show(item.Value);
			return "[" + String.Join(" ", items) + "]";
		}

		[Fact]
		public void MatchWithGroupsOffsetsAndNames()
		{
			PhpReference matches = new PhpReference();
			// Starting at offset 5 skips the first date, so the match is at 15 and "06" at 20. The
			// named group appears both by name and as 1. The unmatched trailing (x) gets no entry
			// at all.
			Assert.Equal(1, Php.Call("preg_match", "/(?P<year>\\d{4})-(\\d\\d)(x)?/", "on 2024-05 and 2025-06", matches, PREG_OFFSET_CAPTURE, 5));
			Assert.Equal("[0=[0=2025-06 1=15] year=[0=2025 1=15] 1=[0=2025 1=15] 2=[0=06 1=20]]", Show(matches.value));
			Assert.Equal(0, Php.Call("preg_match", "/b/A", "ab"));
			// Without D, $ also matches before a final newline; with D, only at the very end.
			Assert.Equal(0, Php.Call("preg_match", "/[[:upper:]][[:digit:]]+$/D", "A12\n"));
			Assert.Equal(1, Php.Call("preg_match", "/[[:upper:]][[:digit:]]+$/", "A12\n"));
			// Under /u, offsets stay in bytes: é starts at 3 and "!" is at 5, since é takes two
			// bytes.
			Assert.Equal(1, Php.Call("preg_match", "/é(.)/u", "café!", matches, PREG_OFFSET_CAPTURE));
			Assert.Equal("[0=[0=é! 1=3] 1=[0=! 1=5]]", Show(matches.value));

			Assert.Equal(3, Php.Call("preg_match_all", "/(\\w)(\\d)/", "a1 b2 c3", matches));
			Assert.Equal("[0=[0=a1 1=b2 2=c3] 1=[0=a 1=b 2=c] 2=[0=1 1=2 2=3]]", Show(matches.value));
			// In set order each match is its own array. The unmatched trailing group of "b" is
			// left out, not stored empty.
			Assert.Equal(2, Php.Call("preg_match_all", "/(\\w)(\\d)?/", "a1 b", matches, PREG_SET_ORDER));
			Assert.Equal("[0=[0=a1 1=a 2=1] 1=[0=b 1=b]]", Show(matches.value));
		}

		[Fact]
		public void ReplaceWithReferencesArraysLimitsAndCallbacks()
		{
			// "${1}x" keeps the x apart from the group number, and the doubled backslash gives a
			// literal "\1".
			Assert.Equal("world hello hellox \\1", Php.Call("preg_replace", "/(\\w+) (\\w+)/", "$2 \\1 ${1}x \\\\1", "hello world"));
			// /U swaps greediness: a+? becomes greedy and gives one X, while a+ becomes lazy and
			// replaces each a.
			Assert.Equal("X|XXX", Php.Call("preg_replace", "/a+?/U", "X", "aaa") + "|" + Php.Call("preg_replace", "/a+/U", "X", "aaa"));

			PhpReference count = new PhpReference();
			// Each pattern applies in turn to each subject, at most once per pattern. "aab"
			// becomes "bab" and then "cab", and "b" becomes "c", so count is 2 + 1 = 3.
			object replaced = Php.Call("preg_replace", new PhpArray("/a/", "/b/"), new PhpArray("b", "c"), Php.Map("x", "aab", "y", "b"), 1, count);
			Assert.Equal("[x=cab y=c]", Show(replaced));
			Assert.Equal(3, count.value);

			string name = "doubled" + Guid.NewGuid().ToString("N");
			ScriptContext.CurrentContext.DeclareFunction(name, (instance, stack) =>
			{
				// The callback gets the match array as argument 1 and returns the number doubled,
				// so "22" becomes 44.
				PhpArray groups = (PhpArray)stack.PeekValueUnchecked(1);
				stack.RemoveFrame();
				return Convert.ObjectToInteger(groups[0]) * 2;
			});
			Assert.Equal("a2 b44", Php.Call("preg_replace_callback", "/\\d+/", name, "a1 b22"));
			// A limit of 1 replaces only the first number, and count reports 1.
			Assert.Equal("a2 b22", Php.Call("preg_replace_callback", "/\\d+/", name, "a1 b22", 1, count));
			Assert.Equal(1, count.value);
		}

		[Fact]
		public void SplitGrepAndQuote()
		{
			// The pieces of "a, b,,c" are a, b, an empty piece and c, with each comma captured.
			// NO_EMPTY drops only the empty piece.
			Assert.Equal("[0=a 1=, 2=b 3=, 4=, 5=c]", Show(Php.Call("preg_split", "/(,)\\s*/", "a, b,,c", -1, PREG_SPLIT_NO_EMPTY | PREG_SPLIT_DELIM_CAPTURE)));
			// A limit of 3 leaves the rest, ",c", in the last item at offset 4.
			Assert.Equal("[0=[0=a 1=0] 1=[0=b 1=2] 2=[0=,c 1=4]]", Show(Php.Call("preg_split", "/,/", "a,b,,c", 3, PREG_SPLIT_OFFSET_CAPTURE)));
			// An empty pattern matches at both ends and between characters, which gives an empty
			// first and last item.
			Assert.Equal("[0= 1=a 2=b 3=c 4=]", Show(Php.Call("preg_split", "//", "abc")));

			PhpArray input = Php.Map("a", "1", "b", "x", "c", "22");
			// Keys are kept; flag 1 returns the entries that do not match.
			Assert.Equal("[a=1 c=22]", Show(Php.Call("preg_grep", "/^\\d+$/", input)));
			Assert.Equal("[b=x]", Show(Php.Call("preg_grep", "/^\\d+$/", input, 1)));
			// The delimiter argument makes "/" escaped as well.
			Assert.Equal("1\\.5\\*\\[a\\]\\{b\\}\\?\\/", Php.Call("preg_quote", "1.5*[a]{b}?/", "/"));
		}

		[Fact]
		public void MalformedPatternsWarnAndGiveFalse()
		{
			StringWriter output = Php.CaptureOutput();
			Assert.Equal(false, Php.Call("preg_match", "/abc", "abc"));
			Assert.Contains("Warning: preg_match(): No ending delimiter '/' found", output.ToString());
			Assert.Equal(false, Php.Call("preg_match_all", "/a(b/", "abc", new PhpReference()));
			Assert.Contains("Warning: preg_match_all(): Compilation failed: ", output.ToString());
			Assert.Equal(false, Php.Call("preg_split", "/a/q", "abc"));
			Assert.Contains("Warning: preg_split(): Unknown modifier 'q'", output.ToString());
			// preg_replace signals a bad pattern with null, where the other three give false.
			Assert.Null(Php.Call("preg_replace", "abc", "", "abc"));
			Assert.Contains("Warning: preg_replace(): Delimiter must not be alphanumeric or backslash", output.ToString());
		}
	}
}
