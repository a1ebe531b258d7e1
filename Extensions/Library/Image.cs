using System;

using PHP.Core;
using PHP.Core.Reflection;

namespace PHP.Library
{
	#region Image

	/// <summary>
	/// Holds only constants and static wrappers. The private constructor keeps it from being
	/// instantiated.
	/// </summary>
	public sealed class Image
	{
		private Image()
		{
		}

		#region Type Constants

		[ImplementsConstant("IMAGETYPE_IFF")]
		public const int IMAGETYPE_IFF = 14;

		[ImplementsConstant("IMAGETYPE_BMP")]
		public const int IMAGETYPE_BMP = 6;

		[ImplementsConstant("IMAGETYPE_JPEG")]
		public const int IMAGETYPE_JPEG = 2;

		[ImplementsConstant("IMAGETYPE_PNG")]
		public const int IMAGETYPE_PNG = 3;

		[ImplementsConstant("IMAGETYPE_JB2")]
		public const int IMAGETYPE_JB2 = 12;

		[ImplementsConstant("IMAGETYPE_JPC")]
		public const int IMAGETYPE_JPC = 9;

		[ImplementsConstant("IMAGETYPE_SWF")]
		public const int IMAGETYPE_SWF = 4;

		[ImplementsConstant("IMAGETYPE_PSD")]
		public const int IMAGETYPE_PSD = 5;

		[ImplementsConstant("IMAGETYPE_TIFF_II")]
		public const int IMAGETYPE_TIFF_II = 7;

		[ImplementsConstant("IMAGETYPE_TIFF_MM")]
		public const int IMAGETYPE_TIFF_MM = 8;

		/// <summary>
		/// Shares the value 9 with IMAGETYPE_JPC, so a type number alone cannot tell these two
		/// names apart.
		/// </summary>
		[ImplementsConstant("IMAGETYPE_JPEG2000")]
		public const int IMAGETYPE_JPEG2000 = 9;

		[ImplementsConstant("IMAGETYPE_JPX")]
		public const int IMAGETYPE_JPX = 11;

		[ImplementsConstant("IMAGETYPE_JP2")]
		public const int IMAGETYPE_JP2 = 10;

		[ImplementsConstant("IMAGETYPE_GIF")]
		public const int IMAGETYPE_GIF = 1;

		[ImplementsConstant("IMAGETYPE_SWC")]
		public const int IMAGETYPE_SWC = 13;

		[ImplementsConstant("IMAGETYPE_XBM")]
		public const int IMAGETYPE_XBM = 16;

		[ImplementsConstant("IMAGETYPE_WBMP")]
		public const int IMAGETYPE_WBMP = 15;

		#endregion

		#region Functions

		/// <summary>
		/// Decodes a binary iptc data into associative array.
		/// </summary>
		/// <param name="iptcblock">A string containing the iptc data.</param>
		/// <returns>An array with iptc tags as keys.</returns>
		[ImplementsFunction("iptcparse")]
		[return: CastToFalse]
		public static PhpArray iptcparse(string iptcblock)
		{
			// Arguments are positional and must follow the PHP signature of iptcparse. The null
			// last argument flags no argument as by-reference.
			object[] args = new object[] { iptcblock };
			// The as cast turns any result that is not a PhpArray into null.
			return Externals.InvokeFunction("php_image", "iptcparse", ref args, null) as PhpArray;
		}

		/// <summary>
		/// Create an embedded profile.
		/// </summary>
		/// <param name="iptcdata">The data to be inserted (in binary form).</param>
		/// <param name="jpeg_file_name">Path to the JPEG image.</param>
		/// <param name="spool">
		/// <c>True</c> to return the adapted file as string,
		/// <c>False</c> (default) writes directly to the stdout or any other default destination specified in php.ini.
		/// </param>
		/// <returns>If <paramref name="spool"/> is true then the jpeg file is returned as a string.</returns>
		[ImplementsFunction("iptcembed")]
		[return: CastToFalse]
		public static object iptcembed(string iptcdata, string jpeg_file_name, int spool)
		{
			object[] args = new object[] { iptcdata, jpeg_file_name, spool };
			// The result is passed back unconverted, because with spool set it carries the adapted
			// image as a string.
			return Externals.InvokeFunction("php_image", "iptcembed", ref args, null);
		}

		/// <summary>
		/// Create an embedded profile.
		/// </summary>
		/// <param name="iptcdata">The data to be inserted (in binary form).</param>
		/// <param name="jpeg_file_name">Path to the JPEG image.</param>
		[ImplementsFunction("iptcembed")]
		[return: CastToFalse]
		public static object iptcembed(string iptcdata, string jpeg_file_name)
		{
			// Omitting spool leaves its default to the external function rather than choosing one
			// here.
			object[] args = new object[] { iptcdata, jpeg_file_name };
			return Externals.InvokeFunction("php_image", "iptcembed", ref args, null);
		}

		/// <summary>
		/// Returns the MIME type of the file.
		/// </summary>
		[ImplementsFunction("image_type_to_mime_type")]
		public static string image_type_to_mime_type(int imagetype)
		{
			object[] args = new object[] { imagetype };
			// This wrapper has no CastToFalse. Whatever comes back, including a failure value, is
			// turned into a string.
			return PHP.Core.Convert.ObjectToString(Externals.InvokeFunction("php_image", "image_type_to_mime_type", ref args, null));
		}

		/// <summary>
		/// Get the size of an image.
		/// </summary>
		/// <param name="filename">Path to the image.</param>
		/// <param name="imageinfo">Output.</param>
		/// <returns>
		/// Array with up to 6 elements or <c>FALSE</c> on failure.
		/// Index 0 and 1 contains respectively the width and the height of the image.
		/// Index 2 is one of the IMAGETYPE_XXX constants indicating the type of image.
		/// Index 3 is a text string with the correct "height=yyy width=xxx" string that can be used directly in an IMG tag.
		/// "bits" is the number of bits per sample.
		/// "channels" is the number for color components.
		/// If the image contains a valid IPTC or Exif block (Exif being valid only for JPEG) then these informations are
		/// returned in an array in index 9 and 10 respectivly.
		/// </returns>
		[ImplementsFunction("getimagesize")]
		[return: CastToFalse]
		public static PhpArray getimagesize(string filename, PhpArray imageinfo)
		{
			object[] args = new object[] { filename, imageinfo };
			// Index 1 is flagged by-reference so the external call may write a filled array back
			// into args[1].
			PhpArray result = Externals.InvokeFunction("php_image", "getimagesize", ref args, new int[] { 1 }) as PhpArray;
			PhpArray info = args[1] as PhpArray;
			// If a different array came back, its entries are copied into the caller's array,
			// because the caller holds only the original reference. Matching keys are overwritten
			// and other keys are kept. Nothing is copied when either array is null or both are the
			// same instance.
			if (info != null && imageinfo != null && info != imageinfo) foreach (System.Collections.Generic.KeyValuePair<object, object> item in info) imageinfo[item.Key] = item.Value;
			return result;
		}

		/// <summary>
		/// Get the size of an image.
		/// </summary>
		/// <param name="filename">Path to the image.</param>
		/// <returns>
		/// Array with up to 6 elements or <c>FALSE</c> on failure.
		/// Index 0 and 1 contains respectively the width and the height of the image.
		/// Index 2 is one of the IMAGETYPE_XXX constants indicating the type of image.
		/// Index 3 is a text string with the correct "height=yyy width=xxx" string that can be used directly in an IMG tag.
		/// "bits" is the number of bits per sample.
		/// "channels" is the number for color components.
		/// If the image contains a valid IPTC or Exif block (Exif being valid only for JPEG) then these informations are
		/// returned in an array in index 9 and 10 respectivly.
		/// </returns>
		[ImplementsFunction("getimagesize")]
		[return: CastToFalse]
		public static PhpArray getimagesize(string filename)
		{
			object[] args = new object[] { filename };
			return Externals.InvokeFunction("php_image", "getimagesize", ref args, null) as PhpArray;
		}

		#endregion
	}

	#endregion
}
