/*
 * Compiles a translation catalogue with the system msgfmt tool, binds it as domain "test", and
 * checks lookups both through the library methods and through the dynamic stubs called by name.
 * The compiled file must sit at <directory>/C.UTF-8/LC_MESSAGES/test.mo for the bound directory to
 * resolve it.
 */
using System.IO;
using Xunit;
using Gettext = PHP.Library.Gettext;
using GettextStubs = PHP.Dynamic.Gettext;

namespace PHP.Tests
{
	public class GettextTests
	{
		/// <summary>
		/// The header's Plural-Forms rule picks msgstr[0] when n is 1 and msgstr[1] otherwise,
		/// which the ngettext checks with counts 2 and 1 rely on.
		/// </summary>
		private const string Catalogue = @"msgid """"
msgstr """"
""Content-Type: text/plain; charset=UTF-8\n""
""Plural-Forms: nplurals=2; plural=(n != 1);\n""

msgid ""Hello""
msgstr ""Hallo""

msgid ""file""
msgid_plural ""files""
msgstr[0] ""Datei""
msgstr[1] ""Dateien""
";

		[Fact]
		public void CatalogueTranslates()
		{
			string directory = Php.TempDirectory(), messages = Path.Combine(directory, "C.UTF-8", "LC_MESSAGES");
			Directory.CreateDirectory(messages);
			File.WriteAllText(Path.Combine(directory, "test.po"), Catalogue);
			// msgfmt must produce the binary .mo file before bindtextdomain and the lookups run,
			// because the .po text itself is not what gets read.
			Php.Run("msgfmt", "-o", Path.Combine(messages, "test.mo"), Path.Combine(directory, "test.po"));

			Assert.Equal(directory, Gettext.bindtextdomain("test", directory));
			Assert.Equal("test", Php.Call(GettextStubs.textdomain, "test"));
			Assert.Equal("Hallo", Gettext.gettext("Hello"));
			Assert.Equal("Hallo", Php.Call(GettextStubs._, "Hello"));
			Assert.Equal("Dateien", Gettext.ngettext("file", "files", 2));
			Assert.Equal("Datei", Php.Call(GettextStubs.ngettext, "file", "files", 1));
			Assert.Equal("Hallo", Gettext.dgettext("test", "Hello"));
			// A msgid missing from the catalogue comes back unchanged.
			Assert.Equal("Goodbye", Gettext.gettext("Goodbye"));
		}
	}
}
