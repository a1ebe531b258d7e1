/*
 * Writes a two-entry archive with System.IO.Compression, then reads it back through the zip
 * functions, both directly and through Php.Call stubs. Entries are read in order until zip_read
 * returns false. A missing archive gives null directly but an integer through the stub.
 */
using System.IO;
using System.IO.Compression;
using PHP.Core;
using Xunit;
using Zip = PHP.Library.Zip;
using ZipStubs = PHP.Dynamic.Zip;

namespace PHP.Tests
{
	public class ZipTests
	{
		[Fact]
		public void ArchiveIsRead()
		{
			string path = Path.Combine(Php.TempDirectory(), "test.zip");
			using (ZipArchive archive = ZipFile.Open(path, ZipArchiveMode.Create))
			{
				using (StreamWriter writer = new StreamWriter(archive.CreateEntry("a.txt").Open())) writer.Write("hello zip hello zip");
				using (StreamWriter writer = new StreamWriter(archive.CreateEntry("b.txt").Open())) writer.Write("second");
			}

			PhpResource zip = Zip.zip_open(path);
			PhpResource entry = Zip.zip_read(zip);
			Assert.Equal("a.txt", Zip.zip_entry_name(entry));
			// 19 is the length of "hello zip hello zip".
			Assert.Equal(19, Zip.zip_entry_filesize(entry));
			// ZipArchive deflates entries by default.
			Assert.Equal("deflated", Zip.zip_entry_compressionmethod(entry));
			Assert.True(Zip.zip_entry_open(zip, entry, "rb"));
			Assert.Equal("hello", Zip.zip_entry_read(entry, 5));
			Zip.zip_entry_close(entry);

			object second = Php.Call(ZipStubs.zip_read, zip);
			Assert.Equal("b.txt", Php.Call(ZipStubs.zip_entry_name, second));
			// Without a length argument, the read returns all six bytes of the entry.
			Assert.Equal("second", Php.Call(ZipStubs.zip_entry_read, second));
			Assert.Equal(false, Php.Call(ZipStubs.zip_read, zip));
			Zip.zip_close(zip);
		}

		[Fact]
		public void MissingFileGivesPhpsErrorResult()
		{
			Assert.Null(Zip.zip_open("/nonexistent/archive.zip"));
			Assert.Equal(9, Php.Call(ZipStubs.zip_open, "/nonexistent/archive.zip"));
		}
	}
}
