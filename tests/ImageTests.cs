/*
 * Checks getimagesize on a generated PNG and JPEG, IPTC embedding and parsing, and the
 * type-to-MIME mapping. Each function is called both directly on the library class and through its
 * dynamic stub, and the two paths must agree. getimagesize's optional second argument collects the
 * raw APP marker segments. That is how the IPTC block written by iptcembed is found again for
 * iptcparse.
 */
using System.IO;
using PHP.Core;
using Xunit;
using Gd = PHP.Dynamic.Gd;
using Image = PHP.Library.Image;
using ImageStubs = PHP.Dynamic.Image;

namespace PHP.Tests
{
	public class ImageTests
	{
		[Fact]
		public void SizesOfPngAndJpeg()
		{
			string directory = Php.TempDirectory(), png = Path.Combine(directory, "image.png");
			Php.Call(Gd.imagepng, Php.Call(Gd.imagecreatetruecolor, 30, 10), png);
			PhpArray size = Image.getimagesize(png);
			// Entries 0 and 1 are width and height, and entry 3 is the ready-made HTML attribute
			// string. Type 3 is the code that image_type_to_mime_type maps to image/png further
			// down.
			Assert.Equal(new object[] { 30, 10, 3, "width=\"30\" height=\"10\"" }, new[] { size[0], size[1], size[2], size[3] });

			PhpArray info = new PhpArray();
			size = Image.getimagesize(ExifTests.Jpeg(directory, "image.jpg", 8, 6), info);
			Assert.Equal("image/jpeg", size["mime"]);
			Assert.True(info.ContainsKey("APP0"));
			// Passing null for the info array is allowed and still yields the size, with height 6
			// at index 1.
			Assert.Equal(6, Image.getimagesize(Path.Combine(directory, "image.jpg"), null)[1]);

			// The stub fills its info argument through a PhpReference, so the collected segments
			// appear in stubInfo.value after the call.
			PhpReference stubInfo = new PhpReference();
			Assert.Equal(6, ((PhpArray)Php.Call(ImageStubs.getimagesize, Path.Combine(directory, "image.jpg"), stubInfo))[1]);
			Assert.True(((PhpArray)stubInfo.value).ContainsKey("APP0"));
		}

		[Fact]
		public void IptcEmbedThenParse()
		{
			string directory = Php.TempDirectory(), jpeg = ExifTests.Jpeg(directory, "image.jpg", 8, 6), tagged = Path.Combine(directory, "tagged.jpg");
			// The record built here is what iptcparse later returns under key "2#005" with the
			// value "Title".
			PhpBytes iptc = new PhpBytes(new byte[] { 0x1c, 2, 5, 0, 5, (byte)'T', (byte)'i', (byte)'t', (byte)'l', (byte)'e' });
			File.WriteAllBytes(tagged, ((PhpBytes)Php.Call(ImageStubs.iptcembed, iptc, jpeg)).Data);
			// iptcembed with mode 0 returns the new file bytes instead of printing them, and they
			// must match what the stub produced.
			Assert.Equal(File.ReadAllBytes(tagged), ((PhpBytes)Image.iptcembed(iptc.ToString(), jpeg, 0)).Data);

			PhpArray info = new PhpArray();
			Image.getimagesize(tagged, info);
			// getimagesize exposes the IPTC block as the APP13 segment. Direct iptcparse takes it
			// as a string, while the stub accepts the segment object itself.
			PhpArray tags = Image.iptcparse(Convert.ObjectToString(info["APP13"]));
			Assert.Equal("Title", ((PhpArray)tags["2#005"])[0]);
			Assert.Equal("Title", ((PhpArray)((PhpArray)Php.Call(ImageStubs.iptcparse, info["APP13"]))["2#005"])[0]);
		}

		[Fact]
		public void MimeTypeOfImageType()
		{
			Assert.Equal("image/png", Image.image_type_to_mime_type(3));
			Assert.Equal("image/gif", Php.Call(ImageStubs.image_type_to_mime_type, 1));
		}
	}
}
