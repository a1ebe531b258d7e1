/*
 * Checks the POSIX ereg family: matching with groups and character classes, case-insensitive
 * variants, replacement with group references, and splitting. A malformed pattern must produce a
 * warning and false.
 */
using System.IO;
using PHP.Core;
using Xunit;

namespace PHP.Tests
{
	public class PosixRegExpTests
	{
		[Fact]
		public void MatchWithGroupsClassesAndLongestAlternative()
		{
			PhpReference regs = new PhpReference();
			Assert.Equal(15, Php.Call("ereg", "([a-z]+)@([a-z]+)\\.com", "mail: joe@example.com", regs));
			Assert.Equal("0=joe@example.com 1=joe 2=example", Php.Dump(regs.value));
			// The longest leftmost match wins, so "a|ab" takes "ab" in "xabc".
			Assert.Equal(2, Php.Call("ereg", "a|ab", "xabc", regs));
			Assert.Equal("0=ab", Php.Dump(regs.value));
			// xy$ cannot match before "z", so the match falls back to "x", length 1.
			Assert.Equal(1, Php.Call("ereg", "x|xy$", "xyz", regs));
			Assert.Equal(2, Php.Call("ereg", "x(y)?(z)", "xz", regs));
			Assert.Equal("0=xz 1= 2=z", Php.Dump(regs.value));
			// An unmatched group is stored as false, which Dump shows as empty.
			Assert.Equal(false, ((PhpArray)regs.value)[1]);
			Assert.Equal(3, Php.Call("ereg", "[[:digit:]]+$", "abc 123"));
			// Inside brackets a backslash is literal and matches the one in the subject.
			Assert.Equal(1, Php.Call("ereg", "[\\]", "a\\b"));
			Assert.Equal(5, Php.Call("eregi", "HELLO", "say hello"));
			// ereg is case-sensitive and gives false when nothing matches.
			Assert.Equal(false, Php.Call("ereg", "HELLO", "say hello"));
		}

		[Fact]
		public void ReplaceAndSplit()
		{
			Assert.Equal("20-10 and 4-3", Php.Call("ereg_replace", "([0-9]+)-([0-9]+)", "\\2-\\1", "10-20 and 3-4"));
			Assert.Equal("dog dog", Php.Call("eregi_replace", "cat", "dog", "Cat cat"));
			// A limit of 3 leaves the rest, "c,d", in the last item.
			Assert.Equal("0=a 1=b 2=c,d", Php.Dump(Php.Call("split", ",", "a,b,c,d", 3)));
			Assert.Equal("0=1 1=2 2=3", Php.Dump(Php.Call("spliti", "x", "1x2X3")));
		}

		[Fact]
		public void MalformedPatternWarnsAndGivesFalse()
		{
			StringWriter output = Php.CaptureOutput();
			Assert.Equal(false, Php.Call("ereg", "a(b", "ab"));
			Assert.Contains("Warning: ereg(): ", output.ToString());
		}
	}
}
