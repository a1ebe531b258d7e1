/*
 * Checks zlib round trips (compress/uncompress, deflate/inflate, gzencode) on binary data and
 * text. Encoded output is checked against the zlib header byte or the gzip magic bytes, and gzip
 * output is decoded with the framework's GZipStream. A .gz file is then written, read by lines and
 * echoed. Both the direct functions and the Php.Call stubs are compared, including how they differ
 * on bad input.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using PHP.Core;
using Xunit;
using Zlib = PHP.Library.Zlib;
using ZlibStubs = PHP.Dynamic.Zlib;

namespace PHP.Tests
{
	public class ZlibTests
	{
		/// <summary>
		/// Every byte value 0..255 appears once, so any byte lost or altered in a string or
		/// PhpBytes conversion breaks equality.
		/// </summary>
		private static readonly byte[] allBytes = Enumerable.Range(0, 256).Select(i => (byte)i).ToArray();

		[Fact]
		public void CompressAndDeflateRoundTripBinaryData()
		{
			string data = new PhpBytes(allBytes).ToString();
			Assert.Equal(allBytes, new PhpBytes(Zlib.gzuncompress(Zlib.gzcompress(data, 9))).Data);
			Assert.Equal(allBytes, new PhpBytes(Zlib.gzinflate(Zlib.gzdeflate(data))).Data);

			object compressed = Php.Call(ZlibStubs.gzcompress, new PhpBytes(allBytes));
			// 0x78 is the first byte of a zlib stream header.
			Assert.Equal(0x78, ((PhpBytes)compressed).Data[0]);
			Assert.Equal(allBytes, ((PhpBytes)Php.Call(ZlibStubs.gzuncompress, compressed)).Data);
			Assert.Equal(allBytes, ((PhpBytes)Php.Call(ZlibStubs.gzinflate, Php.Call(ZlibStubs.gzdeflate, new PhpBytes(allBytes), 1))).Data);
		}

		[Fact]
		public void EncodeMakesGzipData()
		{
			byte[] encoded = new PhpBytes(Zlib.gzencode("Phalanger", 9)).Data;
			// 0x1f 0x8b is the gzip magic number.
			Assert.Equal(new byte[] { 0x1f, 0x8b }, encoded.Take(2));
			Assert.Equal("Phalanger", new StreamReader(new GZipStream(new MemoryStream(encoded), CompressionMode.Decompress)).ReadToEnd());

			encoded = ((PhpBytes)Php.Call(ZlibStubs.gzencode, new PhpBytes(allBytes))).Data;
			MemoryStream decoded = new MemoryStream();
			new GZipStream(new MemoryStream(encoded), CompressionMode.Decompress).CopyTo(decoded);
			Assert.Equal(allBytes, decoded.ToArray());
		}

		[Fact]
		public void EncodeTakesPhp4Encodings()
		{
			byte[] gzip = new PhpBytes(Zlib.gzencode("Phalanger", 9, Zlib.FORCE_GZIP)).Data;
			Assert.Equal("Phalanger", new StreamReader(new GZipStream(new MemoryStream(gzip), CompressionMode.Decompress)).ReadToEnd());

			// FORCE_DEFLATE yields zlib-format data, which gzuncompress accepts.
			object deflated = Php.Call(ZlibStubs.gzencode, "Phalanger", 9, Zlib.FORCE_DEFLATE);
			Assert.Equal(0x78, ((PhpBytes)deflated).Data[0]);
			Assert.Equal("Phalanger", Php.Call(ZlibStubs.gzuncompress, deflated));
		}

		[Fact]
		public void GzFileWrittenAndReadBack()
		{
			string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".gz");
			try
			{
				PhpResource zp = Zlib.gzopen(path, "w9");
				// 13 is the length of "<b>first</b>\n": 3 + 5 + 4 + 1.
				Assert.Equal(13, Zlib.gzwrite(zp, "<b>first</b>\n"));
				Assert.Equal(7, Php.Call(ZlibStubs.gzwrite, zp, "second\n"));
				Assert.Equal(1, Zlib.gzclose(zp));

				PhpArray lines = Zlib.gzfile(path);
				Assert.Equal(2, lines.Count);
				Assert.Equal("second\n", lines[1]);
				Assert.Equal("<b>first</b>\n", ((PhpArray)Php.Call(ZlibStubs.gzfile, path))[0]);

				StringWriter output = Php.CaptureOutput();
				// readgzfile echoes the content and returns its length, 13 + 7 = 20.
				Assert.Equal(20, Zlib.readgzfile(path));
				Assert.Equal("<b>first</b>\nsecond\n", output.ToString());

				zp = (PhpResource)Php.Call(ZlibStubs.gzopen, path, "r");
				// gzgetss strips the tags from the line.
				Assert.Equal("first\n", Zlib.gzgetss(zp, 100));
				Assert.Equal("second\n", Php.Call(ZlibStubs.gzgets, zp, 100));
				// After the last line, gzeof reports 1.
				Assert.Equal(1, Zlib.gzeof(zp));
			}
			finally
			{
				File.Delete(path);
			}
		}

		[Fact]
		public void UncompressOfGarbageWarnsAndGivesFalse()
		{
			StringWriter output = Php.CaptureOutput();
			Assert.Equal(false, Php.Call(ZlibStubs.gzuncompress, "not compressed"));
			Assert.Contains("Warning: gzuncompress(): data error", output.ToString());
			// The direct method gives an empty string where the stub gives false with a warning.
			Assert.Equal("", Zlib.gzuncompress("still not compressed"));
		}
	}
}
