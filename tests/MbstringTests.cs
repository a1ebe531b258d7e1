/*
 * Calls the multibyte string functions through the delegates of PHP.Dynamic.Mbstring rather than
 * by name. The second names mbstrlen, mberegi and i18n_convert are expected to give the same
 * results as the first.
 */
using PHP.Core;
using Xunit;
using Mbstring = PHP.Dynamic.Mbstring;

namespace PHP.Tests
{
	public class MbstringTests
	{
		[Fact]
		public void MultibyteStringFunctions()
		{
			// mb_strlen counts characters: "héllo" has 5, though é takes two bytes in UTF-8.
			Assert.Equal(5, Php.Call(Mbstring.mb_strlen, "héllo", "UTF-8"));
			Assert.Equal("éll", Php.Call(Mbstring.mb_substr, "héllo", 1, 3, "UTF-8"));
			Assert.Equal("HÉLLO", Php.Call(Mbstring.mb_strtoupper, "héllo", "UTF-8"));
			Assert.Equal(5, Php.Call(Mbstring.mbstrlen, "héllo", "UTF-8"));
			// mb_parse_str stores the parsed array in the reference, and the percent-escaped value
			// must come back as the string "hé".
			PhpReference parsed = new PhpReference();
			Php.Call(Mbstring.mb_parse_str, "a=h%C3%A9&b[]=1", parsed);
			Assert.Equal("hé", ((PhpArray)parsed.value)["a"]);
		}

		[Fact]
		public void ConvertEncodingRoundTrip()
		{
			// Latin-1 uses one byte per character, so the four characters become four bytes,
			// returned as PhpBytes.
			PhpBytes latin1 = (PhpBytes)Php.Call(Mbstring.mb_convert_encoding, "café", "ISO-8859-1", "UTF-8");
			Assert.Equal(new byte[] { 0x63, 0x61, 0x66, 0xe9 }, latin1.Data);
			Assert.Equal("café", Php.Call(Mbstring.mb_convert_encoding, latin1, "UTF-8", "ISO-8859-1"));
			Assert.Equal("café", Php.Call(Mbstring.i18n_convert, latin1, "UTF-8", "ISO-8859-1"));
		}

		[Fact]
		public void ConvertVariablesChangesEachByReference()
		{
			PhpReference first = new PhpReference(new PhpBytes(new byte[] { 0x63, 0x61, 0x66, 0xe9 }));
			PhpReference second = new PhpReference(new PhpBytes(new byte[] { 0xfc }));
			// The return value is the source encoding, and each reference is rewritten in place to
			// a UTF-8 string.
			Assert.Equal("ISO-8859-1", Php.Call(Mbstring.mb_convert_variables, "UTF-8", "ISO-8859-1", first, second));
			Assert.Equal("café", first.value);
			Assert.Equal("ü", second.value);
		}

		[Fact]
		public void RegularExpressionFillsRegs()
		{
			PhpReference regs = new PhpReference();
			Assert.Equal(true, Php.Call(Mbstring.mb_ereg, "(l+)(o)", "héllo", regs));
			Assert.Equal("ll", ((PhpArray)regs.value)[1]);

			regs = new PhpReference();
			// mberegi ignores case, so "É" matches, and the group holds the subject's own "é".
			Assert.Equal(true, Php.Call(Mbstring.mberegi, "H(É)", "héllo", regs));
			Assert.Equal("é", ((PhpArray)regs.value)[1]);
		}
	}
}
