/*
 * Exercises the GD image functions through Php.Call, drawing into true-colour images and checking
 * what comes back: a PNG written and read again, text boxes from TrueType and Type 1 fonts, and
 * WBMP bytes converted from an image or a PNG file. The resource returned by each create or load
 * call is passed as the first argument to every later call on that image. Files go into a fresh
 * temporary directory, and warnings are read from captured script output.
 */
using System.IO;
using PHP.Core;
using Xunit;
using Gd = PHP.Dynamic.Gd;

namespace PHP.Tests
{
	public class GdTests
	{
		[Fact]
		public void DrawWriteAndReadBackAPng()
		{
			string path = Path.Combine(Php.TempDirectory(), "red.png");
			object image = Php.Call(Gd.imagecreatetruecolor, 40, 20);
			object red = Php.Call(Gd.imagecolorallocate, image, 255, 0, 0);
			// The rectangle spans columns 0 to 39 and rows 0 to 9, so it covers the full width but
			// only the top half of the 20-row image.
			Assert.Equal(true, Php.Call(Gd.imagefilledrectangle, image, 0, 0, 39, 9, red));
			Assert.Equal(true, Php.Call(Gd.imagepng, image, path));

			object read = Php.Call(Gd.imagecreatefrompng, path);
			Assert.Equal(40, Php.Call(Gd.imagesx, read));
			Assert.Equal(20, Php.Call(Gd.imagesy, read));
			// On a true-colour image imagecolorat returns packed RGB, so the allocated 255,0,0
			// reads back as 0xff0000 at row 5. Row 15 lies below the rectangle's bottom edge at
			// row 9 and reads as 0, the fill of a fresh image.
			Assert.Equal(0xff0000, Php.Call(Gd.imagecolorat, read, 5, 5));
			Assert.Equal(0, Php.Call(Gd.imagecolorat, read, 5, 15));
		}

		[Fact]
		public void TextInTrueTypeAndType1Fonts()
		{
			object image = Php.Call(Gd.imagecreatetruecolor, 200, 60);
			object white = Php.Call(Gd.imagecolorallocate, image, 255, 255, 255);
			// imagettftext returns the text box as eight numbers, four x,y corner pairs. Index 2
			// is an x on the right-hand side, so it must pass 60 once "Hello" starts at x=10 with
			// size 20.
			PhpArray box = (PhpArray)Php.Call(Gd.imagettftext, image, 20, 0, 10, 40, white, "/usr/share/fonts/truetype/dejavu/DejaVuSans.ttf", "Hello");
			Assert.Equal(8, box.Count);
			Assert.True((int)box[2] > 60);

			object font = Php.Call(Gd.imagepsloadfont, "/usr/share/fonts/type1/urw-base35/NimbusSans-Regular.t1");
			Assert.Equal("gd PS font", ((PhpResource)font).TypeName);
			Assert.Equal(true, Php.Call(Gd.imagepsslantfont, font, 0.2));
			// imagepstext returns four numbers. The difference between index 2 and index 0 is the
			// rendered width, and it must equal the width imagepsbbox reports for the same text,
			// font and size.
			PhpArray psBox = (PhpArray)Php.Call(Gd.imagepstext, image, "Hello", font, 20, white, 0, 10, 40);
			Assert.Equal(4, psBox.Count);
			Assert.True((int)psBox[2] > (int)psBox[0]);
			PhpArray bbox = (PhpArray)Php.Call(Gd.imagepsbbox, "Hello", font, 20);
			Assert.Equal((int)psBox[2] - (int)psBox[0], (int)bbox[2] - (int)bbox[0]);
			Assert.Equal(true, Php.Call(Gd.imagepsfreefont, font));
		}

		[Fact]
		public void ImageToWbmp()
		{
			string path = Path.Combine(Php.TempDirectory(), "image.wbmp");
			object image = Php.Call(Gd.imagecreatetruecolor, 16, 8);
			Php.Call(Gd.imagefilledrectangle, image, 0, 0, 7, 7, Php.Call(Gd.imagecolorallocate, image, 255, 255, 255));
			// With threshold 128 the white left half maps to set bits and the untouched right half
			// to clear bits. After the four header bytes (0, 0, width 16, height 8), the first
			// 16-pixel row is one 0xff byte followed by one 0x00 byte.
			Assert.Equal(true, Php.Call(Gd.image2wbmp, image, path, 128));

			byte[] wbmp = File.ReadAllBytes(path);
			Assert.Equal(new byte[] { 0, 0, 16, 8, 0xff, 0x00 }, wbmp[..6]);

			string png = Path.Combine(Path.GetDirectoryName(path), "green.png");
			Php.Call(Gd.imagefilledrectangle, image, 0, 0, 7, 7, Php.Call(Gd.imagecolorallocate, image, 0, 255, 0));
			Php.Call(Gd.imagepng, image, png);
			// The three numbers are target height 4, target width 8 and threshold 4. The header
			// therefore lists width 8 then height 4, followed by four one-byte rows.
			Assert.Equal(true, Php.Call(Gd.png2wbmp, png, path, 4, 8, 4));
			Assert.Equal(new byte[] { 0, 0, 8, 4, 0x00, 0x00, 0x00, 0x00 }, File.ReadAllBytes(path));

			StringWriter output = Php.CaptureOutput();
			// Threshold 9 is rejected, so the call returns false and only a warning is written.
			Assert.Equal(false, Php.Call(Gd.png2wbmp, png, path, 4, 8, 9));
			Assert.Contains("Warning: png2wbmp(): Invalid threshold value '9'", output.ToString());
		}
	}
}
