/*
 * Exposes EXIF functions to PHP scripts by forwarding each call to the external "php_exif" module
 * through Externals. The PHP.Library class offers typed overloads: each packs its parameters into
 * an object array, calls InvokeFunction by name, and converts the returned object to int, string
 * or PhpArray. The PHP.Dynamic class offers the same function names for late-bound calls, handing
 * a PhpStack to InvokeFunctionDynamic and returning the raw result. Neither class holds state, and
 * private constructors leave only the static members usable.
 */
using System;
using System.Reflection.Emit;
using PHP.Core;

namespace PHP.Library
{
	#region Exif

	public sealed class Exif
	{
		[ImplementsConstant("EXIF_USE_MBSTRING")]
		public const int EXIF_USE_MBSTRING = 0;

		private Exif() {}

		// Functions

		[ImplementsFunction("exif_imagetype")]
		public static int exif_imagetype(string filename)
		{
			// Array order must match the external function's parameter order; the array goes by
			// ref because the call can write values back into it.
			object[] args = new object[] { filename};
			return Core.Convert.ObjectToInteger(Externals.InvokeFunction("php_exif", "exif_imagetype", ref args, null));
		}

		[ImplementsFunction("exif_read_data")]
		public static PhpArray exif_read_data(string filename, string sections, bool arrays, bool thumbnails)
		{
			object[] args = new object[] { filename, sections, arrays, thumbnails};
			// The as cast turns any result that is not a PhpArray, such as a boolean, into null
			// instead of throwing.
			return Externals.InvokeFunction("php_exif", "exif_read_data", ref args, null) as PhpArray;
		}
		
		[ImplementsFunction("exif_read_data")]
		public static PhpArray exif_read_data(string filename, string sections, bool arrays)
		{
			// Shorter overloads leave omitted trailing arguments out of the array rather than
			// filling them with values here.
			object[] args = new object[] { filename, sections, arrays};
			return Externals.InvokeFunction("php_exif", "exif_read_data", ref args, null) as PhpArray;
		}
		
		[ImplementsFunction("exif_read_data")]
		public static PhpArray exif_read_data(string filename, string sections)
		{
			object[] args = new object[] { filename, sections};
			return Externals.InvokeFunction("php_exif", "exif_read_data", ref args, null) as PhpArray;
		}
		
		[ImplementsFunction("exif_read_data")]
		public static PhpArray exif_read_data(string filename)
		{
			object[] args = new object[] { filename};
			return Externals.InvokeFunction("php_exif", "exif_read_data", ref args, null) as PhpArray;
		}

		[ImplementsFunction("exif_tagname")]
		public static object exif_tagname(object index)
		{
			object[] args = new object[] { index};
			return Externals.InvokeFunction("php_exif", "exif_tagname", ref args, null);
		}

		[ImplementsFunction("exif_thumbnail")]
		public static string exif_thumbnail(string filename, out int width, out int height, out int imagetype)
		{
			// Slots 1 to 3 start null and are listed in the index array {1, 2, 3}. After the call
			// the same slots are read back as width, height and imagetype, so the indices must
			// stay in step with the out parameters.
			object[] args = new object[] { filename, null, null, null};
			object result = Externals.InvokeFunction("php_exif", "exif_thumbnail", ref args, new int[] { 1, 2, 3});
			width = Core.Convert.ObjectToInteger(args[1]);
			height = Core.Convert.ObjectToInteger(args[2]);
			imagetype = Core.Convert.ObjectToInteger(args[3]);
			return Core.Convert.ObjectToString(result);
		}
		
		[ImplementsFunction("exif_thumbnail")]
		public static string exif_thumbnail(string filename, out int width, out int height)
		{
			object[] args = new object[] { filename, null, null};
			// Same scheme with two reference slots, so only width and height are read back.
			object result = Externals.InvokeFunction("php_exif", "exif_thumbnail", ref args, new int[] { 1, 2});
			width = Core.Convert.ObjectToInteger(args[1]);
			height = Core.Convert.ObjectToInteger(args[2]);
			return Core.Convert.ObjectToString(result);
		}
		
		[ImplementsFunction("exif_thumbnail")]
		public static string exif_thumbnail(string filename, out int width)
		{
			object[] args = new object[] { filename, null};
			object result = Externals.InvokeFunction("php_exif", "exif_thumbnail", ref args, new int[] { 1});
			width = Core.Convert.ObjectToInteger(args[1]);
			return Core.Convert.ObjectToString(result);
		}
		
		[ImplementsFunction("exif_thumbnail")]
		public static string exif_thumbnail(string filename)
		{
			// With no out parameters, null is passed for the reference-index list.
			object[] args = new object[] { filename};
			return Core.Convert.ObjectToString(Externals.InvokeFunction("php_exif", "exif_thumbnail", ref args, null));
		}

		[ImplementsFunction("read_exif_data")]
		public static PhpArray read_exif_data(string filename, string sections, bool arrays, bool thumbnails)
		{
			object[] args = new object[] { filename, sections, arrays, thumbnails};
			// The call goes out under the name read_exif_data itself, not mapped to
			// exif_read_data.
			return Externals.InvokeFunction("php_exif", "read_exif_data", ref args, null) as PhpArray;
		}
		
		[ImplementsFunction("read_exif_data")]
		public static PhpArray read_exif_data(string filename, string sections, bool arrays)
		{
			object[] args = new object[] { filename, sections, arrays};
			return Externals.InvokeFunction("php_exif", "read_exif_data", ref args, null) as PhpArray;
		}
		
		[ImplementsFunction("read_exif_data")]
		public static PhpArray read_exif_data(string filename, string sections)
		{
			object[] args = new object[] { filename, sections};
			return Externals.InvokeFunction("php_exif", "read_exif_data", ref args, null) as PhpArray;
		}
		
		[ImplementsFunction("read_exif_data")]
		public static PhpArray read_exif_data(string filename)
		{
			object[] args = new object[] { filename};
			return Externals.InvokeFunction("php_exif", "read_exif_data", ref args, null) as PhpArray;
		}
	}

	#endregion
}

namespace PHP.Dynamic
{
	#region Exif

	public sealed class Exif
	{
		private Exif() {}

		// Functions
		
		public static object exif_imagetype(object instance, PhpStack stack)
		{
			// The stack is handed over whole, so no argument counting or conversion happens here
			// and the raw object result is returned.
			return Externals.InvokeFunctionDynamic("php_exif", "exif_imagetype", stack, null);
		}

		public static object exif_read_data(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_exif", "exif_read_data", stack, null);
		}

		public static object exif_tagname(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_exif", "exif_tagname", stack, null);
		}

		public static object exif_thumbnail(object instance, PhpStack stack)
		{
			// Unlike the index lists in the typed overloads, this array has one entry per
			// parameter position: 0 for the first (filename) and 1 for the next three, the
			// positions the typed overloads expose as width, height and imagetype.
			return Externals.InvokeFunctionDynamic("php_exif", "exif_thumbnail", stack, new int[] { 0, 1, 1, 1 });
		}

		public static object read_exif_data(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_exif", "read_exif_data", stack, null);
		}
	}

	#endregion
}
