/*
 * Calls into the native php_gd2 module by name, with one static wrapper per function. Each wrapper
 * passes the caller's PhpStack unchanged to Externals.InvokeFunctionDynamic, along with the module
 * name and a function name, and returns the result. The class holds no state, so the wrappers can
 * be called in any order; any order a script needs comes from the native side. The only difference
 * between wrappers is the function name and, for the image-creating ones, a rule that turns a null
 * result into false.
 */
namespace PHP.Dynamic {
	using PHP.Core;
	/// <summary>
	/// Sealed, with only static members and a private constructor, so it is never instantiated. All
	/// 92 methods share one signature, (object, PhpStack) returning object, and every body has the
	/// form InvokeFunctionDynamic("php_gd2", name, stack, null). The name string always matches the
	/// method name, so a typo in one string would send that call to a different or missing native
	/// function, while the method would still look right.
	/// </summary>
	public sealed class Gd {
		/// <summary>
		/// Private, so no code outside the class can create a Gd; the class is used only through
		/// its static wrappers.
		/// </summary>
		private Gd () {}
		/// <summary>
		/// The stack is not read, checked or changed here. Argument count and types are neither
		/// checked nor converted before the native call, so a wrong argument list reaches it as
		/// given. Whatever InvokeFunctionDynamic returns, including null, goes back to the caller
		/// unchanged.
		/// </summary>
		public static object imagerectangle (object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic ("php_gd2","imagerectangle",stack, null);
		}
		public static object imagesettile (object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic ("php_gd2","imagesettile",stack, null);
		}
		public static object imagefontheight (object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic ("php_gd2","imagefontheight",stack, null);
		}
		public static object imagesy (object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic ("php_gd2","imagesy",stack, null);
		}
		public static object imagefilledpolygon (object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic ("php_gd2","imagefilledpolygon",stack, null);
		}
		/// <summary>
		/// The eleven wrappers whose names begin with imagecreate, and only those, add "?? false"
		/// to the call. If the native call returns null, the caller gets a boxed false; any
		/// non-null result is passed through as it is. For example, a null from a failed decode
		/// becomes false, while a returned image object comes back untouched.
		/// </summary>
		public static object imagecreatefromstring (object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic ("php_gd2","imagecreatefromstring",stack, null) ?? false;
		}
		public static object imagecopy (object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic ("php_gd2","imagecopy",stack, null);
		}
		/// <summary>
		/// This wrapper applies the same null-to-false rule as the other constructors. If the "??
		/// false" were removed here, a failed creation would reach the caller as null rather than
		/// false, unlike its sibling wrappers.
		/// </summary>
		public static object imagecreate (object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic ("php_gd2","imagecreate",stack, null) ?? false;
		}
		public static object imagealphablending (object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic ("php_gd2","imagealphablending",stack, null);
		}
		public static object imagecreatefromxbm (object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic ("php_gd2","imagecreatefromxbm",stack, null) ?? false;
		}
		public static object imagearc (object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic ("php_gd2","imagearc",stack, null);
		}
		public static object imagecreatefromgif (object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic ("php_gd2","imagecreatefromgif",stack, null) ?? false;
		}
		/// <summary>
		/// Returns the raw result with no null-to-false step, unlike the imagecreate wrappers. A
		/// null from png2wbmp therefore reaches the caller as null.
		/// </summary>
		public static object png2wbmp (object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic ("php_gd2","png2wbmp",stack, null);
		}
		public static object imagegammacorrect (object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic ("php_gd2","imagegammacorrect",stack, null);
		}
		public static object imagecreatefromgd2 (object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic ("php_gd2","imagecreatefromgd2",stack, null) ?? false;
		}
		public static object imagecreatefrompng (object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic ("php_gd2","imagecreatefrompng",stack, null) ?? false;
		}
		public static object imagesetthickness (object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic ("php_gd2","imagesetthickness",stack, null);
		}
		public static object imagetruecolortopalette (object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic ("php_gd2","imagetruecolortopalette",stack, null);
		}
		public static object imagecopymergegray (object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic ("php_gd2","imagecopymergegray",stack, null);
		}
		public static object imagecolorclosest (object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic ("php_gd2","imagecolorclosest",stack, null);
		}
		public static object imagecreatefromwbmp (object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic ("php_gd2","imagecreatefromwbmp",stack, null) ?? false;
		}
		public static object imagettfbbox (object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic ("php_gd2","imagettfbbox",stack, null);
		}
		public static object imagedashedline (object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic ("php_gd2","imagedashedline",stack, null);
		}
		public static object imagecolortransparent (object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic ("php_gd2","imagecolortransparent",stack, null);
		}
		public static object imagecreatefromjpeg (object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic ("php_gd2","imagecreatefromjpeg",stack, null) ?? false;
		}
		public static object imagecolorclosestalpha (object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic ("php_gd2","imagecolorclosestalpha",stack, null);
		}
		public static object imagefilledellipse (object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic ("php_gd2","imagefilledellipse",stack, null);
		}
		/// <summary>
		/// The output wrappers (imagejpeg, imagepng, imagegif, imagewbmp, imagegd, imagegd2,
		/// imagexbm) also return the raw result with no substitution. Where the data goes, whether
		/// to a file or to output, depends only on the arguments already on the stack.
		/// </summary>
		public static object imagejpeg (object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic ("php_gd2","imagejpeg",stack, null);
		}
		/// <summary>
		/// imageloadfont returns the native result directly, even though it also yields a new
		/// handle. It does not get the "?? false" used by the imagecreate family.
		/// </summary>
		public static object imageloadfont (object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic ("php_gd2","imageloadfont",stack, null);
		}
		public static object imagewbmp (object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic ("php_gd2","imagewbmp",stack, null);
		}
		/// <summary>
		/// Colour calls such as imagecolorallocate and imagecolorresolve return whatever value the
		/// native call returns; nothing is adjusted here. An image handle returned by an earlier
		/// wrapper reaches this one only through the stack.
		/// </summary>
		public static object imagecolorallocate (object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic ("php_gd2","imagecolorallocate",stack, null);
		}
		public static object imagepolygon (object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic ("php_gd2","imagepolygon",stack, null);
		}
		public static object imagecolorresolvealpha (object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic ("php_gd2","imagecolorresolvealpha",stack, null);
		}
		public static object imageftbbox (object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic ("php_gd2","imageftbbox",stack, null);
		}
		public static object imagecolorstotal (object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic ("php_gd2","imagecolorstotal",stack, null);
		}
		public static object imagecolordeallocate (object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic ("php_gd2","imagecolordeallocate",stack, null);
		}
		public static object imagecolorsforindex (object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic ("php_gd2","imagecolorsforindex",stack, null);
		}
		public static object imagesetbrush (object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic ("php_gd2","imagesetbrush",stack, null);
		}
		public static object imagettftext (object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic ("php_gd2","imagettftext",stack, null);
		}
		public static object imagefilltoborder (object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic ("php_gd2","imagefilltoborder",stack, null);
		}
		public static object imageinterlace (object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic ("php_gd2","imageinterlace",stack, null);
		}
		public static object imagecopyresampled (object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic ("php_gd2","imagecopyresampled",stack, null);
		}
		public static object imagegd2 (object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic ("php_gd2","imagegd2",stack, null);
		}
		public static object imagecopyresized (object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic ("php_gd2","imagecopyresized",stack, null);
		}
		public static object imagepng (object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic ("php_gd2","imagepng",stack, null);
		}
		public static object imagegif (object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic ("php_gd2","imagegif",stack, null);
		}
		public static object imagefilledarc (object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic ("php_gd2","imagefilledarc",stack, null);
		}
		public static object imagechar (object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic ("php_gd2","imagechar",stack, null);
		}
		public static object imagecopymerge (object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic ("php_gd2","imagecopymerge",stack, null);
		}
		public static object imagefill (object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic ("php_gd2","imagefill",stack, null);
		}
		public static object imagestring (object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic ("php_gd2","imagestring",stack, null);
		}
		public static object imageellipse (object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic ("php_gd2","imageellipse",stack, null);
		}
		/// <summary>
		/// imagecreatetruecolor follows the same null-to-false rule as the other imagecreate
		/// wrappers. With arguments such as a width of 100 and a height of 50, a non-null native
		/// result comes back as it is, while a null comes back as false.
		/// </summary>
		public static object imagecreatetruecolor (object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic ("php_gd2","imagecreatetruecolor",stack, null) ?? false;
		}
		public static object imagetypes (object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic ("php_gd2","imagetypes",stack, null);
		}
		/// <summary>
		/// imagecreatefromgd2part is the longest name that uses "?? false". It is grouped by its
		/// imagecreate prefix, so it gets the same null-to-false rule as the others.
		/// </summary>
		public static object imagecreatefromgd2part (object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic ("php_gd2","imagecreatefromgd2part",stack, null) ?? false;
		}
		public static object imagecolorexactalpha (object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic ("php_gd2","imagecolorexactalpha",stack, null);
		}
		public static object imagecolorat (object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic ("php_gd2","imagecolorat",stack, null);
		}
		public static object image2wbmp (object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic ("php_gd2","image2wbmp",stack, null);
		}
		public static object imagegd (object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic ("php_gd2","imagegd",stack, null);
		}
		public static object imagefontwidth (object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic ("php_gd2","imagefontwidth",stack, null);
		}
		public static object imagesetstyle (object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic ("php_gd2","imagesetstyle",stack, null);
		}
		public static object imageline (object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic ("php_gd2","imageline",stack, null);
		}
		public static object imagecolorset (object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic ("php_gd2","imagecolorset",stack, null);
		}
		public static object jpeg2wbmp (object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic ("php_gd2","jpeg2wbmp",stack, null);
		}
		public static object imagecolorexact (object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic ("php_gd2","imagecolorexact",stack, null);
		}
		public static object imagesetpixel (object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic ("php_gd2","imagesetpixel",stack, null);
		}
		public static object imagepalettecopy (object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic ("php_gd2","imagepalettecopy",stack, null);
		}
		public static object imagesx (object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic ("php_gd2","imagesx",stack, null);
		}
		public static object imagecharup (object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic ("php_gd2","imagecharup",stack, null);
		}
		public static object imagestringup (object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic ("php_gd2","imagestringup",stack, null);
		}
		public static object imagecolorresolve (object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic ("php_gd2","imagecolorresolve",stack, null);
		}
		public static object imagefttext (object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic ("php_gd2","imagefttext",stack, null);
		}
		/// <summary>
		/// imagedestroy is passed through like any other call. This class tracks no handles, so it
		/// does not stop a destroyed image from being sent again to a later wrapper.
		/// </summary>
		public static object imagedestroy (object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic ("php_gd2","imagedestroy",stack, null);
		}
		/// <summary>
		/// imagecreatefromgd is the last of the eleven wrappers that turn null into false. Any new
		/// wrapper that should behave like the imagecreate family needs the same "?? false".
		/// </summary>
		public static object imagecreatefromgd (object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic ("php_gd2","imagecreatefromgd",stack, null) ?? false;
		}
		public static object imagefilledrectangle (object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic ("php_gd2","imagefilledrectangle",stack, null);
		}
		/// <summary>
		/// gd_info passes the stack even when no arguments are expected, because every wrapper
		/// forwards the stack it receives.
		/// </summary>
		public static object gd_info (object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic ("php_gd2","gd_info",stack, null);
		}
		public static object imageantialias (object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic ("php_gd2","imageantialias",stack, null);
		}
		public static object imagecolorallocatealpha (object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic ("php_gd2","imagecolorallocatealpha",stack, null);
		}
		public static object imagecolormatch (object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic ("php_gd2","imagecolormatch",stack, null);
		}
		public static object imagefilter (object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic ("php_gd2","imagefilter",stack, null);
		}
		public static object imageistruecolor (object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic ("php_gd2","imageistruecolor",stack, null);
		}
		public static object imagelayereffect (object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic ("php_gd2","imagelayereffect",stack, null);
		}
		/// <summary>
		/// The imageps wrappers (bbox, encodefont, extendfont, freefont, loadfont, slantfont, text)
		/// return raw results. A font handle from imagepsloadfont returns to the caller and goes
		/// back in through the stack on later calls.
		/// </summary>
		public static object imagepsbbox (object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic ("php_gd2","imagepsbbox",stack, null);
		}
		public static object imagepsencodefont (object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic ("php_gd2","imagepsencodefont",stack, null);
		}
		public static object imagepsextendfont (object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic ("php_gd2","imagepsextendfont",stack, null);
		}
		public static object imagepsfreefont (object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic ("php_gd2","imagepsfreefont",stack, null);
		}
		public static object imagepsloadfont (object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic ("php_gd2","imagepsloadfont",stack, null);
		}
		public static object imagepsslantfont (object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic ("php_gd2","imagepsslantfont",stack, null);
		}
		public static object imagepstext (object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic ("php_gd2","imagepstext",stack, null);
		}
		/// <summary>
		/// imagerotate returns the native result directly, with no null-to-false step, even though
		/// its result may be a new image.
		/// </summary>
		public static object imagerotate (object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic ("php_gd2","imagerotate",stack, null);
		}
		public static object imagesavealpha (object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic ("php_gd2","imagesavealpha",stack, null);
		}
		/// <summary>
		/// imagexbm is the last wrapper in the class. A new function is added by copying this
		/// pattern with the same module string and a matching name string.
		/// </summary>
		public static object imagexbm (object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic ("php_gd2","imagexbm",stack, null);
		}
	}
}
