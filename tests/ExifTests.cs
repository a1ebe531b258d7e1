using System.IO;
using PHP.Core;
using Xunit;
using Exif = PHP.Library.Exif;
using ExifStubs = PHP.Dynamic.Exif;
using Gd = PHP.Dynamic.Gd;

namespace PHP.Tests
{
	public class ExifTests
	{
		/// <summary>
		/// Makes a JPEG of the size with GD.
		/// </summary>
		internal static string Jpeg(string directory, string name, int width, int height)
		{
			string path = Path.Combine(directory, name);
			object image = Php.Call(Gd.imagecreatetruecolor, width, height);
			Php.Call(Gd.imagefilledrectangle, image, 0, 0, width - 1, height - 1, Php.Call(Gd.imagecolorallocate, image, 200, 100, 50));
			Assert.Equal(true, Php.Call(Gd.imagejpeg, image, path));
			return path;
		}

		[Fact]
		public void ExifDataAndThumbnailOfAJpeg()
		{
			string directory = Php.TempDirectory();
			string photo = Jpeg(directory, "photo.jpg", 64, 48), thumbnail = Jpeg(directory, "thumb.jpg", 16, 12);
			// exiftool adds a Make tag and embeds the small JPEG as the thumbnail, without keeping
			// a backup copy.
			Php.Run("exiftool", "-q", "-overwrite_original", "-Make=Phalanger", "-ThumbnailImage<=" + thumbnail, photo);

			// Image type 2 is JPEG.
			Assert.Equal(2, Exif.exif_imagetype(photo));
			Assert.Equal("Phalanger", Exif.exif_read_data(photo)["Make"]);
			Assert.Equal("Phalanger", ((PhpArray)Php.Call(ExifStubs.read_exif_data, photo))["Make"]);

			int width, height, type;
			// The thumbnail comes back byte for byte as embedded.
			Assert.Equal(File.ReadAllBytes(thumbnail), new PhpBytes(Exif.exif_thumbnail(photo, out width, out height, out type)).Data);
			Assert.Equal(new[] { 16, 12, 2 }, new[] { width, height, type });

			// The dynamic stub returns the out values through references.
			PhpReference stubWidth = new PhpReference(), stubHeight = new PhpReference(), stubType = new PhpReference();
			Assert.IsType<PhpBytes>(Php.Call(ExifStubs.exif_thumbnail, photo, stubWidth, stubHeight, stubType));
			Assert.Equal(12, stubHeight.value);
		}
	}
}
