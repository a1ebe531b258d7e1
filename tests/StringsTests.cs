/*
 * Checks the string functions reached through Php.Call by feeding literal inputs and comparing the
 * results, captured warning text or by-reference counts with the expected PHP answers.
 * Php.CaptureOutput is called before a call that should warn, so the warning text lands in the
 * returned writer. The file hashing functions read a file written into a directory from
 * Php.TempDirectory.
 */
using System.IO;
using PHP.Core;
using Xunit;

namespace PHP.Tests
{
	public class StringsTests
	{
		/// <summary>
		/// PHP flag values passed as plain integers: the quote modes go to the HTML escape
		/// functions, and HTML_ENTITIES selects the table kind for get_html_translation_table.
		/// </summary>
		private const int ENT_NOQUOTES = 0, ENT_COMPAT = 2, ENT_QUOTES = 3, HTML_ENTITIES = 1;

		[Fact]
		public void HashesAndChecksums()
		{
			Assert.Equal("900150983cd24fb0d6963f7d28e17f72", Php.Call("md5", "abc"));
			Assert.Equal("07117fe4a1ebd544965dc19573183da2", Php.Call("md5", "café"));
			// With the raw flag, md5 returns PhpBytes, and its first four bytes match the first
			// eight hex digits of the digest above.
			Assert.Equal(new byte[] { 0x90, 0x01, 0x50, 0x98 }, ((PhpBytes)Php.Call("md5", "abc", true)).Data[..4]);
			Assert.Equal("5b101b10a702a5f4c07341f584b73626276251ac", Php.Call("sha1", new PhpBytes(new byte[] { 0xff, 0, 0x80 })));
			Assert.Equal(2892066527L, Php.Call("crc32", new PhpBytes(new byte[] { 0xff, 0, 0x80 })));
			Assert.Equal(2191738434L, Php.Call("crc32", "The quick brown fox jumped over the lazy dog."));

			string path = Path.Combine(Php.TempDirectory(), "abc.txt");
			File.WriteAllText(path, "abc");
			Assert.Equal("900150983cd24fb0d6963f7d28e17f72", Php.Call("md5_file", path));
			Assert.Equal("a9993e364706816aba3e25717850c26c9cd0d89d", Php.Call("sha1_file", path));
			Assert.Equal(20, ((PhpBytes)Php.Call("sha1_file", path, true)).Length);
		}

		[Fact]
		public void CryptChecksAgainstItself()
		{
			string des = (string)Php.Call("crypt", "secret", "ab");
			Assert.Equal(13, des.Length);
			// Passing a full hash back as the salt reproduces it, which is how a stored hash is
			// checked; a different password gives a different result.
			Assert.Equal(des, Php.Call("crypt", "secret", des));
			Assert.NotEqual(des, Php.Call("crypt", "other", des));

			string md5 = (string)Php.Call("crypt", "secret", "$1$saltsalt$");
			Assert.StartsWith("$1$saltsalt$", md5);
			Assert.Equal(md5, Php.Call("crypt", "secret", md5));

			string random = (string)Php.Call("crypt", "secret");
			Assert.StartsWith("$1$", random);
			Assert.Equal(random, Php.Call("crypt", "secret", random));
		}

		[Fact]
		public void SplittingAndJoining()
		{
			// A positive limit keeps the rest in the last piece; a negative one drops that many
			// pieces from the end, so four pieces become two.
			Assert.Equal("0=a 1=b,c,d", Php.Dump(Php.Call("explode", ",", "a,b,c,d", 2)));
			Assert.Equal("0=a 1=b", Php.Dump(Php.Call("explode", ",", "a,b,c,d", -2)));
			StringWriter output = Php.CaptureOutput();
			Assert.Equal(false, Php.Call("explode", "", "abc"));
			Assert.Contains("Warning: explode(): Empty delimiter", output.ToString());

			PhpArray pieces = new PhpArray("a", 1, true);
			Assert.Equal("a-1-1", Php.Call("implode", "-", pieces));
			// implode takes glue and pieces in either order and, with one argument, joins with
			// nothing; true prints as 1.
			Assert.Equal("a-1-1", Php.Call("implode", pieces, "-"));
			Assert.Equal("a11", Php.Call("implode", pieces));
			Assert.Equal("a+1+1", Php.Call("join", "+", pieces));
			Assert.Equal("0=ab 1=cd 2=e", Php.Dump(Php.Call("str_split", "abcde", 2)));
			Assert.Equal("abc|def|g|", Php.Call("chunk_split", "abcdefg", 3, "|"));
		}

		[Fact]
		public void Substrings()
		{
			// -4 starts at index 2 of the six characters ('cdef'), and -2 drops the last two,
			// leaving 'cd'.
			Assert.Equal("cd", Php.Call("substr", "abcdef", -4, -2));
			Assert.Equal(false, Php.Call("substr", "abc", 3));
			Assert.Equal(false, Php.Call("substr", "abc", 1, -3));
			// Offset 3 and length 10 limit the search to 'lo hello h', which holds one 'llo'.
			Assert.Equal(1, Php.Call("substr_count", "hello hello hello", "llo", 3, 10));
			Assert.Equal("aXYd", Php.Call("substr_replace", "abcd", "XY", 1, -1));
			Assert.Equal("0=aXc 1=dYfg", Php.Dump(Php.Call("substr_replace", new PhpArray("abc", "defg"), new PhpArray("X", "Y"), 1, 1)));
			Assert.Equal(0, Php.Call("substr_compare", "Hello", "HELLO", 0, 5, true));
			Assert.NotEqual(0, Php.Call("substr_compare", "Hello", "HELLO", 0, 5));
			Assert.Equal(2, Php.Call("strspn", "xx42 apples", "0123456789", 2));
			// -8 counts back to index 0, and 3 limits the scan to 'abc', which has no space.
			Assert.Equal(3, Php.Call("strcspn", "abcd efg", " ", -8, 3));
			Assert.Equal("cba", Php.Call("strrev", "abc"));
			Assert.Equal("ababab", Php.Call("str_repeat", "ab", 3));
			string shuffled = (string)Php.Call("str_shuffle", "abcdef");
			Assert.Equal("abcdef", new string(System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Order(shuffled))));
		}

		[Fact]
		public void Replacing()
		{
			PhpReference count = new PhpReference();
			Assert.Equal("Hi there, Hi", Php.Call("str_replace", new PhpArray("Hello", "world"), new PhpArray("Hi", "there"), "Hello world, Hello", count));
			Assert.Equal(3, count.value);
			Assert.Equal("0=x-b 1=x-x-", Php.Dump(Php.Call("str_replace", "a", "x-", new PhpArray("ab", "aa"))));
			Assert.Equal("[b] [B]", Php.Call("str_ireplace", new PhpArray("A", "c"), "", "[ab] [cB]", count));
			Assert.Equal(2, count.value);

			// The longest matching key wins, so 'all' becomes 'Welt' and the 'a' rule never
			// applies here.
			Assert.Equal("Hallo Welt", Php.Call("strtr", "Hi all", Php.Map("Hi", "Hallo", "all", "Welt", "a", "?")));
			// Each character is mapped once, so the 'a' that became 'b' isn't mapped again to 'c'.
			Assert.Equal("b-c", Php.Call("strtr", "a-b", "ab", "bc"));
		}

		[Fact]
		public void Escaping()
		{
			Assert.Equal("O\\'Re\\\"il\\\\ly\\0", Php.Call("addslashes", "O'Re\"il\\ly\0"));
			Assert.Equal("O'Re\"il\\ly\0", Php.Call("stripslashes", "O\\'Re\\\"il\\\\ly\\0"));
			// Only characters in the ranges are escaped: newline gets its C escape, other control
			// characters an octal one, and lowercase letters and brackets stay as they are.
			Assert.Equal("foo[bar]\\n\\001zap", Php.Call("addcslashes", "foo[bar]\n\u0001zap", "A..Z\0..\u001f!@\u007f..\u00ff"));
			Assert.Equal("a\nAA", Php.Call("stripcslashes", "a\\n\\x41\\101"));
			Assert.Equal("1\\+1 \\\\= 2\\?", Php.Call("quotemeta", "1+1 \\= 2?"));
			Assert.Equal("café next", Php.Call("quoted_printable_decode", "caf=C3=A9 =\r\nnext"));
			Assert.Equal("a<br />\r\nb<br />\nc", Php.Call("nl2br", "a\r\nb\nc"));
			Assert.Equal("Uryyb", Php.Call("str_rot13", "Hello"));
			Assert.Equal("R163 T522 P236", Php.Call("soundex", "Robert") + " " + Php.Call("soundex", "Tymczak") + " " + Php.Call("soundex", "Pfister"));
			// Letters with one code that are separated only by h count once, so s and c in
			// Ashcraft give a single 2.
			Assert.Equal("A226", Php.Call("soundex", "Ashcraft"));
		}

		[Fact]
		public void Html()
		{
			string text = "<a href='x'>\"&\"</a>";
			// Without a flag only double quotes are escaped; ENT_NOQUOTES leaves both kinds, and
			// ENT_QUOTES also escapes single ones as &#039;.
			Assert.Equal("&lt;a href='x'&gt;\"&amp;\"&lt;/a&gt;", Php.Call("htmlspecialchars", text, ENT_NOQUOTES));
			Assert.Equal("&lt;a href='x'&gt;&quot;&amp;&quot;&lt;/a&gt;", Php.Call("htmlspecialchars", text));
			string quoted = (string)Php.Call("htmlspecialchars", text, ENT_QUOTES);
			Assert.Equal("&lt;a href=&#039;x&#039;&gt;&quot;&amp;&quot;&lt;/a&gt;", quoted);
			Assert.Equal(text, Php.Call("htmlspecialchars_decode", quoted, ENT_QUOTES));
			// The default decode converts &quot; but not &#039;, and ENT_NOQUOTES converts
			// neither.
			Assert.Equal("<a href=&#039;x&#039;>\"&\"</a>", Php.Call("htmlspecialchars_decode", quoted));
			Assert.Equal("<a href=&#039;x&#039;>&quot;&&quot;</a>", Php.Call("htmlspecialchars_decode", quoted, ENT_NOQUOTES));

			Assert.Equal("caf&eacute; &copy; &hearts;", Php.Call("htmlentities", "café © ♥"));
			Assert.Equal("caf&eacute;", Php.Call("htmlentities", new PhpBytes(new byte[] { 0x63, 0x61, 0x66, 0xe9 }), ENT_QUOTES, "ISO-8859-1"));
			Assert.Equal(new byte[] { 0xe9, 0x80, 0x26, 0x6c, 0x74, 0x3b },
				new PhpBytes((string)Php.Call("htmlspecialchars", new PhpBytes(new byte[] { 0xe9, 0x80, 0x3c }), ENT_QUOTES, "ISO-8859-1")).Data);
			// Numeric entities decode in both decimal and hex, while ENT_COMPAT leaves &#039; as
			// it is.
			Assert.Equal("é♥AB\"&#039;", Php.Call("html_entity_decode", "&eacute;&hearts;&#65;&#x42;&quot;&#039;", ENT_COMPAT));
			// &hearts; stays literal because the target charset has no byte for it, while é
			// becomes the single byte 0xe9.
			Assert.Equal(new byte[] { 0xe9, 0x26, 0x68, 0x65, 0x61, 0x72, 0x74, 0x73, 0x3b },
				new PhpBytes((string)Php.Call("html_entity_decode", "&eacute;&hearts;", ENT_QUOTES, "ISO-8859-1")).Data);

			PhpArray table = (PhpArray)Php.Call("get_html_translation_table", HTML_ENTITIES, ENT_QUOTES);
			Assert.Equal("&#039;", table["'"]);
			Assert.Equal("&euro;", table["€"]);
			Assert.Equal(3, ((PhpArray)Php.Call("get_html_translation_table", 0, ENT_NOQUOTES)).Count);

			Assert.Equal("Hello <b>bold</b> x", Php.Call("strip_tags", "<p>Hello <b>bold</b> <!-- c --><i>x</i></p>", "<b>"));
			// A '>' inside a quoted attribute value doesn't end the tag.
			Assert.Equal("a > b", Php.Call("strip_tags", "<span title=\"a>b\">a</span> > b"));
			Assert.Equal("a < b and c > d", Php.Call("strip_tags", "a < b and c > d"));
			Assert.Equal("a  c|x  y", Php.Call("strip_tags", "a <<b>> c") + "|" + Php.Call("strip_tags", "x <a <b>> y"));
		}

		[Fact]
		public void WrongArgumentCountWarns()
		{
			StringWriter output = Php.CaptureOutput();
			Assert.Null(Php.Call("str_repeat", "x"));
			Assert.Contains("Warning: Wrong parameter count for str_repeat()", output.ToString());
		}
	}
}
