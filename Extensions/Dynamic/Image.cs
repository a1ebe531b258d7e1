/*
 * Forwards each image call and its argument stack to the same-named function in the php_image
 * external module, ignoring the instance argument. Null results become false, except from
 * image_type_to_mime_type.
 */
using PHP.Core;
using PHP.Core.Reflection;

namespace PHP.Dynamic
{
	#region Image

	public sealed class Image
	{
		private Image()
		{
		}

		public static object iptcparse(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_image", "iptcparse", stack, null) ?? false;
		}
		public static object iptcembed(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_image", "iptcembed", stack, null) ?? false;
		}
		public static object image_type_to_mime_type(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_image", "image_type_to_mime_type", stack, null);
		}
		public static object getimagesize(object instance, PhpStack stack)
		{
			// The index list here names positions 0 and 1, whereas the typed getimagesize wrapper
			// passes only 1.
			return Externals.InvokeFunctionDynamic("php_image", "getimagesize", stack, new int[] { 0, 1 }) ?? false;
		}
	}

	#endregion
}
