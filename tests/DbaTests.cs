/*
 * Tests the flatfile dba handler through direct calls and through the PHP.Dynamic stubs. Mode "n"
 * starts a new file, insert refuses a key that already exists while replace overwrites it, and
 * firstkey/nextkey walk the keys until nextkey gives false. The file is closed and reopened
 * read-only to show that the stored data persists.
 */
using System.IO;
using System.Linq;
using PHP.Core;
using Xunit;
using Dba = PHP.Library.Dba;
using DbaStubs = PHP.Dynamic.Dba;

namespace PHP.Tests
{
	public class DbaTests
	{
		[Fact]
		public void DatabaseFileKeepsWhatIsStored()
		{
			string path = Path.Combine(Php.TempDirectory(), "test.db");
			PhpResource db = Dba.dba_open(path, "n", "flatfile");
			Assert.True(Dba.dba_insert("one", "1", db));
			// Inserting an existing key fails and leaves "1" in place until the replace.
			Assert.False(Dba.dba_insert("one", "again", db));
			Assert.Equal(true, Php.Call(DbaStubs.dba_insert, "two", "2", db));
			Assert.True(Dba.dba_replace("one", "uno", db));
			Assert.Equal("uno", Dba.dba_fetch("one", db));

			Assert.Equal("two", Dba.dba_firstkey(db));
			Assert.Equal("one", Php.Call(DbaStubs.dba_nextkey, db));
			Assert.Equal(false, Php.Call(DbaStubs.dba_nextkey, db));

			Assert.True(Dba.dba_delete("one", db));
			Assert.False(Dba.dba_exists("one", db));
			Dba.dba_close(db);

			db = (PhpResource)Php.Call(DbaStubs.dba_open, path, "r", "flatfile");
			Assert.Equal("2", Php.Call(DbaStubs.dba_fetch, "two", db));
			Assert.Contains("flatfile", Dba.dba_handlers().Select(item => item.Value));
		}

		[Fact]
		public void UnknownHandlerWarns()
		{
			StringWriter output = Php.CaptureOutput();
			// An unknown handler name makes dba_open warn and return null.
			Assert.Null(Dba.dba_open(Path.Combine(Php.TempDirectory(), "x.db"), "n", "nosuch"));
			Assert.Contains("Warning: dba_open(): ", output.ToString());
		}
	}
}
