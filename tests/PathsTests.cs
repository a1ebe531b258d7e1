/*
 * Checks path splitting, real paths and temporary files, wildcard matching and globbing, the ctype
 * functions, and uuencoding. File tests work inside a new directory from Php.TempDirectory. The
 * glob test changes the context's working directory and restores it afterwards.
 */
using System.IO;
using System.Linq;
using PHP.Core;
using Xunit;

namespace PHP.Tests
{
	public class PathsTests
	{
		private const int PATHINFO_EXTENSION = 4, FNM_PATHNAME = 1, FNM_PERIOD = 4, FNM_CASEFOLD = 16, GLOB_MARK = 2, GLOB_BRACE = 1024, GLOB_ONLYDIR = 8192;

		[Fact]
		public void PartsOfPaths()
		{
			// A suffix is cut only when it is not the whole name, so "x.txt" stays. A trailing
			// slash is ignored, which gives "b".
			Assert.Equal("file|b|x.txt", Php.Call("basename", "/a/b/file.txt", ".txt") + "|" + Php.Call("basename", "/a/b/") + "|" + Php.Call("basename", "x.txt", "x.txt"));
			// dirname ignores a trailing slash, gives "." when there is no slash, and gives "/"
			// for a child of the root.
			Assert.Equal("/a|.|/|a", Php.Call("dirname", "/a/b/") + "|" + Php.Call("dirname", "a") + "|" + Php.Call("dirname", "/a") + "|" + Php.Call("dirname", "a/b"));
			// The extension follows the last dot only, so filename keeps "lib.inc".
			Assert.Equal("dirname=/www/htdocs/inc basename=lib.inc.php extension=php filename=lib.inc", Php.Dump(Php.Call("pathinfo", "/www/htdocs/inc/lib.inc.php")));
			// With no dot the extension key is absent, not empty.
			Assert.Equal("dirname=/a basename=b filename=b", Php.Dump(Php.Call("pathinfo", "/a/b")));
			// With PATHINFO_EXTENSION only a string comes back: "gz", or empty when there is no
			// extension.
			Assert.Equal("gz|", Php.Call("pathinfo", "/x/y.tar.gz", PATHINFO_EXTENSION) + "|" + Php.Call("pathinfo", "/x/y", PATHINFO_EXTENSION));
		}

		[Fact]
		public void RealPathsAndTemporaryFiles()
		{
			string directory = Php.TempDirectory();
			Directory.CreateDirectory(Path.Combine(directory, "a", "target"));
			Directory.CreateDirectory(Path.Combine(directory, "b"));
			File.CreateSymbolicLink(Path.Combine(directory, "b", "link"), "../a/target");
			// The link resolves to a/target before ".." is applied, so the result is the a
			// directory, not b.
			Assert.Equal(Path.Combine(directory, "a"), Php.Call("realpath", directory + "/b/link/.."));
			// A component that does not exist gives false, even though ".." would cancel it.
			Assert.Equal(false, Php.Call("realpath", directory + "/none/.."));

			// tempnam creates the file under the prefix, and a second call gets a different name.
			string temporary = (string)Php.Call("tempnam", directory, "pre");
			Assert.StartsWith(Path.Combine(directory, "pre"), temporary);
			Assert.True(File.Exists(temporary));
			Assert.NotEqual(temporary, Php.Call("tempnam", directory, "pre"));
		}

		[Fact]
		public void WildcardsAndGlobs()
		{
			// Matching is case-sensitive unless FNM_CASEFOLD is set. FNM_PATHNAME stops * from
			// crossing "/", and FNM_PERIOD stops it from matching a leading dot.
			Assert.Equal(new object[] { true, false, true, false, false }, new[]
			{
				Php.Call("fnmatch", "*.txt", "a.txt"), Php.Call("fnmatch", "*.TXT", "a.txt"), Php.Call("fnmatch", "*.TXT", "a.txt", FNM_CASEFOLD),
				Php.Call("fnmatch", "*", "a/b", FNM_PATHNAME), Php.Call("fnmatch", "*", ".hidden", FNM_PERIOD)
			});

			string directory = Php.TempDirectory();
			foreach (string name in new[] { "a.txt", "b.txt", "c.log" }) File.WriteAllText(Path.Combine(directory, name), "");
			Directory.CreateDirectory(Path.Combine(directory, "sub"));
			// Matches come back as full paths; c.log and the sub directory fall outside *.txt.
			Assert.Equal("0=" + directory + "/a.txt 1=" + directory + "/b.txt", Php.Dump(Php.Call("glob", directory + "/*.txt")));
			// GLOB_ONLYDIR keeps only sub, and GLOB_MARK appends a slash to it.
			Assert.Equal("0=" + directory + "/sub/", Php.Dump(Php.Call("glob", directory + "/*", GLOB_ONLYDIR | GLOB_MARK)));

			string previous = ScriptContext.CurrentContext.WorkingDirectory;
			Php.Call("chdir", directory);
			// A relative pattern is resolved against the context's working directory and returns
			// relative names. The braces select a.txt and c.log.
			Assert.Equal("0=a.txt 1=c.log", Php.Dump(Php.Call("glob", "{a,c}.*", GLOB_BRACE)));
			// No match gives an empty array, which Dump prints as an empty string.
			Assert.Equal("", Php.Dump(Php.Call("glob", "*.none")));
			Php.Call("chdir", previous);
		}

		[Fact]
		public void CharacterTypes()
		{
			string[,] cases =
			{
				{ "ctype_alnum", "ab1", "a b" }, { "ctype_alpha", "ab", "a1" }, { "ctype_cntrl", "\t\n", "a" }, { "ctype_digit", "123", "1.5" },
				{ "ctype_lower", "abc", "aBc" }, { "ctype_upper", "ABC", "AbC" }, { "ctype_punct", "!?", "a!" }, { "ctype_space", " \n\t", " a" },
				{ "ctype_xdigit", "fF09", "fg" }, { "ctype_graph", "a!", "a b" }, { "ctype_print", "a b", "a\t" }
			};
			// Each function gets one string that must pass, one that must fail, and the empty
			// string, which always fails.
			for (int i = 0; i < cases.GetLength(0); i++)
			{
				Assert.Equal(true, Php.Call(cases[i, 0], cases[i, 1]));
				Assert.Equal(false, Php.Call(cases[i, 0], cases[i, 2]));
				Assert.Equal(false, Php.Call(cases[i, 0], ""));
			}
			// Integers count too: 53 and 1000 pass ctype_digit, while -191 and the float 1.5 fail
			// their checks.
			Assert.Equal(true, Php.Call("ctype_digit", 53));
			Assert.Equal(true, Php.Call("ctype_digit", 1000));
			Assert.Equal(false, Php.Call("ctype_alpha", -191));
			Assert.Equal(false, Php.Call("ctype_digit", 1.5));
		}

		[Fact]
		public void UuencodeRoundTrip()
		{
			// The expected text is one encoded line followed by the closing line the format ends
			// with.
			Assert.Equal("5=&5S=`IT97AT('1E>'0@=&5X=`T*\n`\n", Php.Call("convert_uuencode", "test\ntext text text\r\n"));
			// All 256 byte values must survive a round trip as PhpBytes.
			byte[] data = Enumerable.Range(0, 256).Select(i => (byte)i).ToArray();
			object encoded = Php.Call("convert_uuencode", new PhpBytes(data));
			Assert.Equal(data, ((PhpBytes)Php.Call("convert_uudecode", encoded)).Data);

			StringWriter output = Php.CaptureOutput();
			// A truncated input gives false and a warning instead of partial data.
			Assert.Equal(false, Php.Call("convert_uudecode", "M" + "abc"));
			Assert.Contains("Warning: convert_uudecode(): The given parameter is not a valid uuencoded string", output.ToString());
		}
	}
}
