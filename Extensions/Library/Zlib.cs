using System;

using PHP.Core;
using PHP.Core.Reflection;
using PHP;

#pragma warning disable 1591

namespace PHP.Library
{
	#region ExtZlib

	/// <summary>
	/// Direct wrappers of functions from the standard PHP library (in <B>php_Zlib.dll</B>).
	/// Class cannot be inherited or instantiated.
	/// </summary>
    /// <threadsafety static="true"/>
	public sealed class Zlib
	{

		/// <summary>
		/// The private constructor blocks instances and sealed blocks subclasses, so this class
		/// only holds static wrappers. Each wrapper packs its arguments into an object array in the
		/// native function's parameter order. It then forwards the call by name to the php_zlib
		/// module.
		/// </summary>
		private Zlib() { }

		/// <summary>
		/// PHP constant <B>FORCE_DEFLATE</B>.
		/// </summary>
        [ImplementsConstant("FORCE_DEFLATE")]
        public const int FORCE_DEFLATE = 2;

        /// <summary>
        /// PHP constant <B>FORCE_GZIP</B>.
        /// </summary>
		[ImplementsConstant("FORCE_GZIP")]
		public const int FORCE_GZIP = 1;


		/// <summary>
        /// Direct wrapper for PHP function <B>gzclose</B>.
		/// </summary>
        /// <param name="zp">The resource</param>
		[ImplementsFunction("gzclose")]
		public static int gzclose(PhpResource zp)
		{
			// Element order is the native parameter order. Nothing here matches arguments by name,
			// so reordering the array sends values to the wrong native parameters.
			object[] args = new object[] { zp };
			// The native result is narrowed to int here. The script gets the converted value, not
			// the object the native function produced.
			return Core.Convert.ObjectToInteger(Externals.InvokeFunction("php_zlib", "gzclose", ref args, null));
		}

		/// <summary>
        /// Direct wrapper for PHP function <B>gzcompress</B>.
		/// </summary>
        /// <param name="data">The data.</param>
        /// <param name="level">The level.</param>
		[ImplementsFunction("gzcompress")]
		public static string gzcompress(string data, int level)
		{
			// level is forwarded as a plain int with no range check on this side. An out-of-range
			// level is left to the native function to accept or reject.
			object[] args = new object[] { data, level };
			return Core.Convert.ObjectToString(Externals.InvokeFunction("php_zlib", "gzcompress", ref args, null));
		}

		/// <summary>
        /// Direct wrapper for PHP function <B>gzcompress</B>.
		/// </summary>
        /// <param name="data">The data.</param>
		[ImplementsFunction("gzcompress")]
		public static string gzcompress(string data)
		{
			// This overload leaves level out of the array rather than passing a default, so the
			// native function applies its own default. Keep both overloads in step if the native
			// signature changes.
			object[] args = new object[] { data };
			return Core.Convert.ObjectToString(Externals.InvokeFunction("php_zlib", "gzcompress", ref args, null));
		}

		/// <summary>
        /// Direct wrapper for PHP function <B>gzdeflate</B>.
		/// </summary>
        /// <param name="data">The data.</param>
        /// <param name="level">The level.</param>
		[ImplementsFunction("gzdeflate")]
		public static string gzdeflate(string data, int level)
		{
			// level is forwarded unchecked, as in gzcompress.
			object[] args = new object[] { data, level };
			return Core.Convert.ObjectToString(Externals.InvokeFunction("php_zlib", "gzdeflate", ref args, null));
		}

		/// <summary>
        /// Direct wrapper for PHP function <B>gzdeflate</B>.
		/// </summary>
        /// <param name="data">The data.</param>
		[ImplementsFunction("gzdeflate")]
		public static string gzdeflate(string data)
		{
			// level is left out, not defaulted, so the native side picks the level.
			object[] args = new object[] { data };
			return Core.Convert.ObjectToString(Externals.InvokeFunction("php_zlib", "gzdeflate", ref args, null));
		}

		/// <summary>
        /// Direct wrapper for PHP function <B>gzencode</B>.
		/// </summary>
        /// <param name="data">The data.</param>
        /// <param name="level">The level.</param>
        /// <param name="encoding_mode">The encoding_mode.</param>
		[ImplementsFunction("gzencode")]
		public static string gzencode(string data, int level, int encoding_mode)
		{
			// encoding_mode is passed through unchanged. In PHP scripts this takes FORCE_GZIP (1)
			// or FORCE_DEFLATE (2), so those constant values must equal what the native module
			// expects.
			object[] args = new object[] { data, level, encoding_mode };
			return Core.Convert.ObjectToString(Externals.InvokeFunction("php_zlib", "gzencode", ref args, null));
		}

		/// <summary>
        /// Direct wrapper for PHP function <B>gzencode</B>.
		/// </summary>
        /// <param name="data">The data.</param>
        /// <param name="level">The level.</param>
		[ImplementsFunction("gzencode")]
		public static string gzencode(string data, int level)
		{
			// encoding_mode is absent from the array, so the native default applies.
			object[] args = new object[] { data, level };
			return Core.Convert.ObjectToString(Externals.InvokeFunction("php_zlib", "gzencode", ref args, null));
		}

		/// <summary>
        /// Direct wrapper for PHP function <B>gzencode</B>.
		/// </summary>
        /// <param name="data">The data.</param>
		[ImplementsFunction("gzencode")]
		public static string gzencode(string data)
		{
			// Both level and encoding_mode are absent, so the native side supplies both.
			object[] args = new object[] { data };
			return Core.Convert.ObjectToString(Externals.InvokeFunction("php_zlib", "gzencode", ref args, null));
		}

		/// <summary>
        /// Direct wrapper for PHP function <B>gzeof</B>.
		/// </summary>
        /// <param name="zp">The resource</param>
		[ImplementsFunction("gzeof")]
		public static int gzeof(PhpResource zp)
		{
			// The end-of-file flag comes back narrowed to int, like the other resource calls.
			object[] args = new object[] { zp };
			return Core.Convert.ObjectToInteger(Externals.InvokeFunction("php_zlib", "gzeof", ref args, null));
		}

		/// <summary>
        /// Direct wrapper for PHP function <B>gzfile</B>.
		/// </summary>
        /// <param name="filename">The filename.</param>
        /// <param name="use_include_path">The use_include_path.</param>
		[ImplementsFunction("gzfile")]
		public static Core.PhpArray gzfile(string filename, int use_include_path)
		{
			// use_include_path is an int here, not a bool, and is passed unchanged.
			object[] args = new object[] { filename, use_include_path };
			// `as` yields null when the native result is not a PhpArray. A failed read therefore
			// reaches the caller as null rather than as an exception.
			return Externals.InvokeFunction("php_zlib", "gzfile", ref args, null) as Core.PhpArray;
		}

		/// <summary>
        /// Direct wrapper for PHP function <B>gzfile</B>.
		/// </summary>
        /// <param name="filename">The filename.</param>
		[ImplementsFunction("gzfile")]
		public static Core.PhpArray gzfile(string filename)
		{
			// use_include_path is left out of the array; the same null-on-non-array rule applies.
			object[] args = new object[] { filename };
			return Externals.InvokeFunction("php_zlib", "gzfile", ref args, null) as Core.PhpArray;
		}

		/// <summary>
        /// Direct wrapper for PHP function <B>gzgetc</B>.
		/// </summary>
        /// <param name="zp">The resource</param>
		[ImplementsFunction("gzgetc")]
		public static string gzgetc(PhpResource zp)
		{
			// The native result is converted to string before it is returned.
			object[] args = new object[] { zp };
			return Core.Convert.ObjectToString(Externals.InvokeFunction("php_zlib", "gzgetc", ref args, null));
		}

		/// <summary>
        /// Direct wrapper for PHP function <B>gzgets</B>.
		/// </summary>
        /// <param name="zp">The resource</param>
        /// <param name="length">The length.</param>
		[ImplementsFunction("gzgets")]
		public static string gzgets(PhpResource zp, int length)
		{
			// length is forwarded unchecked; only the native side decides what a zero or negative
			// length means.
			object[] args = new object[] { zp, length };
			return Core.Convert.ObjectToString(Externals.InvokeFunction("php_zlib", "gzgets", ref args, null));
		}

		/// <summary>
        /// Direct wrapper for PHP function <B>gzgetss</B>.
		/// </summary>
        /// <param name="zp">The resource</param>
        /// <param name="length">The length.</param>
        /// <param name="allowable_tags">The allowable_tags.</param>
		[ImplementsFunction("gzgetss")]
		public static string gzgetss(PhpResource zp, int length, string allowable_tags)
		{
			// allowable_tags goes through as given, including null.
			object[] args = new object[] { zp, length, allowable_tags };
			return Core.Convert.ObjectToString(Externals.InvokeFunction("php_zlib", "gzgetss", ref args, null));
		}

		/// <summary>
        /// Direct wrapper for PHP function <B>gzgetss</B>.
		/// </summary>
        /// <param name="zp">The resource</param>
        /// <param name="length">The length.</param>
		[ImplementsFunction("gzgetss")]
		public static string gzgetss(PhpResource zp, int length)
		{
			// allowable_tags is left out entirely, so the native side uses its own default.
			object[] args = new object[] { zp, length };
			return Core.Convert.ObjectToString(Externals.InvokeFunction("php_zlib", "gzgetss", ref args, null));
		}

		/// <summary>
        /// Direct wrapper for PHP function <B>gzinflate</B>.
		/// </summary>
        /// <param name="data">The data.</param>
        /// <param name="length">The length.</param>
		[ImplementsFunction("gzinflate")]
		public static string gzinflate(string data, int length)
		{
			// length is forwarded unchecked to the native function.
			object[] args = new object[] { data, length };
			return Core.Convert.ObjectToString(Externals.InvokeFunction("php_zlib", "gzinflate", ref args, null));
		}

		/// <summary>
        /// Direct wrapper for PHP function <B>gzinflate</B>.
		/// </summary>
        /// <param name="data">The data.</param>
		[ImplementsFunction("gzinflate")]
		public static string gzinflate(string data)
		{
			// The length argument is left out, so the native side picks its own limit.
			object[] args = new object[] { data };
			return Core.Convert.ObjectToString(Externals.InvokeFunction("php_zlib", "gzinflate", ref args, null));
		}

		/// <summary>
        /// Direct wrapper for PHP function <B>gzopen</B>.
		/// </summary>
        /// <param name="filename">The filename.</param>
        /// <param name="mode">The mode.</param>
        /// <param name="use_include_path">The use_include_path.</param>
		[ImplementsFunction("gzopen")]
        [return: CastToFalse]
		public static PhpResource gzopen(string filename, string mode, int use_include_path)
		{
			// mode is required in both gzopen overloads; only use_include_path is optional.
			object[] args = new object[] { filename, mode, use_include_path };
			// `as` turns any non-resource result into null. CastToFalse on the return value then
			// lets the script see false instead of null, matching the `?? false` in the dynamic
			// gzopen.
			return Externals.InvokeFunction("php_zlib", "gzopen", ref args, null) as PhpResource;
		}

		/// <summary>
        /// Direct wrapper for PHP function <B>gzopen</B>.
		/// </summary>
        /// <param name="filename">The filename.</param>
        /// <param name="mode">The mode.</param>
		[ImplementsFunction("gzopen")]
        [return: CastToFalse]
		public static PhpResource gzopen(string filename, string mode)
		{
			// use_include_path is left out of the array, not passed as zero.
			object[] args = new object[] { filename, mode };
			return Externals.InvokeFunction("php_zlib", "gzopen", ref args, null) as PhpResource;
		}

		/// <summary>
        /// Direct wrapper for PHP function <B>gzpassthru</B>.
		/// </summary>
        /// <param name="zp">The resource</param>
		[ImplementsFunction("gzpassthru")]
		public static int gzpassthru(PhpResource zp)
		{
			// The native result is narrowed to int.
			object[] args = new object[] { zp };
			return Core.Convert.ObjectToInteger(Externals.InvokeFunction("php_zlib", "gzpassthru", ref args, null));
		}

		/// <summary>
        /// Direct wrapper for PHP function <B>gzputs</B>.
		/// </summary>
        /// <param name="zp">The resource</param>
        /// <param name="string">The string.</param>
        /// <param name="length">The length.</param>
		[ImplementsFunction("gzputs")]
		public static int gzputs(PhpResource zp, string @string, int length)
		{
			// gzputs and gzwrite share this argument layout, and length is forwarded unchecked.
			object[] args = new object[] { zp, @string, length };
			return Core.Convert.ObjectToInteger(Externals.InvokeFunction("php_zlib", "gzputs", ref args, null));
		}

		/// <summary>
        /// Direct wrapper for PHP function <B>gzputs</B>.
		/// </summary>
        /// <param name="zp">The resource</param>
        /// <param name="string">The string.</param>
		[ImplementsFunction("gzputs")]
		public static int gzputs(PhpResource zp, string @string)
		{
			// length is left out, so the native side decides how much of the string to write.
			object[] args = new object[] { zp, @string };
			return Core.Convert.ObjectToInteger(Externals.InvokeFunction("php_zlib", "gzputs", ref args, null));
		}

		/// <summary>
        /// Direct wrapper for PHP function <B>gzread</B>.
		/// </summary>
        /// <param name="zp">The resource</param>
        /// <param name="length">The length.</param>
		[ImplementsFunction("gzread")]
		public static string gzread(PhpResource zp, int length)
		{
			// The data read is returned as a string after conversion.
			object[] args = new object[] { zp, length };
			return Core.Convert.ObjectToString(Externals.InvokeFunction("php_zlib", "gzread", ref args, null));
		}

		/// <summary>
        /// Direct wrapper for PHP function <B>gzrewind</B>.
		/// </summary>
        /// <param name="zp">The resource</param>
		[ImplementsFunction("gzrewind")]
		public static int gzrewind(PhpResource zp)
		{
			// The result is narrowed to int like the other resource calls.
			object[] args = new object[] { zp };
			return Core.Convert.ObjectToInteger(Externals.InvokeFunction("php_zlib", "gzrewind", ref args, null));
		}

		/// <summary>
        /// Direct wrapper for PHP function <B>gzseek</B>.
		/// </summary>
        /// <param name="zp">The resource</param>
        /// <param name="offset">The offset.</param>
		[ImplementsFunction("gzseek")]
		public static int gzseek(PhpResource zp, int offset)
		{
			// offset is an Int32, so offsets beyond that range cannot be expressed through this
			// wrapper. No whence argument is ever sent.
			object[] args = new object[] { zp, offset };
			return Core.Convert.ObjectToInteger(Externals.InvokeFunction("php_zlib", "gzseek", ref args, null));
		}

		/// <summary>
        /// Direct wrapper for PHP function <B>gztell</B>.
		/// </summary>
        /// <param name="zp">The resource</param>
		[ImplementsFunction("gztell")]
		public static int gztell(PhpResource zp)
		{
			// The position comes back narrowed to int.
			object[] args = new object[] { zp };
			return Core.Convert.ObjectToInteger(Externals.InvokeFunction("php_zlib", "gztell", ref args, null));
		}

		/// <summary>
        /// Direct wrapper for PHP function <B>gzuncompress</B>.
		/// </summary>
        /// <param name="data">The data.</param>
        /// <param name="length">The length.</param>
		[ImplementsFunction("gzuncompress")]
		public static string gzuncompress(string data, int length)
		{
			// length is forwarded unchecked to the native function.
			object[] args = new object[] { data, length };
			return Core.Convert.ObjectToString(Externals.InvokeFunction("php_zlib", "gzuncompress", ref args, null));
		}

		/// <summary>
        /// Direct wrapper for PHP function <B>gzuncompress</B>.
		/// </summary>
        /// <param name="data">The data.</param>
		[ImplementsFunction("gzuncompress")]
		public static string gzuncompress(string data)
		{
			// length is left out, so the native side applies its own limit.
			object[] args = new object[] { data };
			return Core.Convert.ObjectToString(Externals.InvokeFunction("php_zlib", "gzuncompress", ref args, null));
		}

		/// <summary>
        /// Direct wrapper for PHP function <B>gzwrite</B>.
		/// </summary>
        /// <param name="zp">The resource</param>
        /// <param name="string">The string.</param>
        /// <param name="length">The length.</param>
		[ImplementsFunction("gzwrite")]
		public static int gzwrite(PhpResource zp, string @string, int length)
		{
			// This has the same layout as gzputs; length is forwarded unchecked.
			object[] args = new object[] { zp, @string, length };
			return Core.Convert.ObjectToInteger(Externals.InvokeFunction("php_zlib", "gzwrite", ref args, null));
		}

		/// <summary>
        /// Direct wrapper for PHP function <B>gzwrite</B>.
		/// </summary>
        /// <param name="zp">The resource</param>
        /// <param name="string">The string.</param>
		[ImplementsFunction("gzwrite")]
		public static int gzwrite(PhpResource zp, string @string)
		{
			// length is left out, not defaulted.
			object[] args = new object[] { zp, @string };
			return Core.Convert.ObjectToInteger(Externals.InvokeFunction("php_zlib", "gzwrite", ref args, null));
		}

		/// <summary>
        /// Direct wrapper for PHP function <B>readgzfile</B>.
		/// </summary>
        /// <param name="filename">The filename.</param>
        /// <param name="use_include_path">The use_include_path.</param>
		[ImplementsFunction("readgzfile")]
		public static int readgzfile(string filename, int use_include_path)
		{
			// use_include_path is an int and is passed through unchanged.
			object[] args = new object[] { filename, use_include_path };
			return Core.Convert.ObjectToInteger(Externals.InvokeFunction("php_zlib", "readgzfile", ref args, null));
		}

		/// <summary>
        /// Direct wrapper for PHP function <B>readgzfile</B>.
		/// </summary>
        /// <param name="filename">The filename.</param>
		[ImplementsFunction("readgzfile")]
		public static int readgzfile(string filename)
		{
			// use_include_path is left out of the array.
			object[] args = new object[] { filename };
			return Core.Convert.ObjectToInteger(Externals.InvokeFunction("php_zlib", "readgzfile", ref args, null));
		}

		/// <summary>
        /// Direct wrapper for PHP function <B>zlib_get_coding_type</B>.
		/// </summary>
		[ImplementsFunction("zlib_get_coding_type")]
		public static string zlib_get_coding_type()
		{
			// args is null rather than an empty array because this function takes no arguments. It
			// is still passed by ref, as the InvokeFunction call needs.
			object[] args = null;
			return Core.Convert.ObjectToString(Externals.InvokeFunction("php_zlib", "zlib_get_coding_type", ref args, null));
		}
	}

	#endregion
}


namespace PHP.Dynamic
{
	#region ExtZlib

	/// <summary>
	/// Direct wrappers (dynamic version) of functions from the standard PHP library.
	/// </summary>
	/// <threadsafety static="true"/>
	public sealed class Zlib
	{
		/// <summary>
		/// This class only holds static entry points. Each one hands the caller's PhpStack
		/// unchanged to InvokeFunctionDynamic, so argument count and conversion are handled there
		/// rather than by overloads as in PHP.Library.Zlib. The instance parameter is never read,
		/// because these are plain functions.
		/// </summary>
		private Zlib () { }

		// DYNAMIC WRAPPERS

        /// <summary>
        /// Direct wrapper for <see cref="Zlib.gzclose"/>.
        /// </summary>
		public static object gzclose(object instance, PhpStack stack)
		{ 	
			// The result is returned as the raw object, unlike the static gzclose, which narrows
			// it to int.
			return Externals.InvokeFunctionDynamic("php_zlib", "gzclose", stack, null);
		}

        /// <summary>
        /// Direct wrapper for <see cref="Zlib.gzcompress"/>.
        /// </summary>
		public static object gzcompress(object instance, PhpStack stack)
		{ 	
			return Externals.InvokeFunctionDynamic("php_zlib", "gzcompress", stack, null);
		}

        /// <summary>
        /// Direct wrapper for <see cref="Zlib.gzdeflate"/>.
        /// </summary>
		public static object gzdeflate(object instance, PhpStack stack)
		{ 	
			return Externals.InvokeFunctionDynamic("php_zlib", "gzdeflate", stack, null);
		}

        /// <summary>
        /// Direct wrapper for <see cref="Zlib.gzencode"/>.
        /// </summary>
		public static object gzencode(object instance, PhpStack stack)
		{ 	
			return Externals.InvokeFunctionDynamic("php_zlib", "gzencode", stack, null);
		}

        /// <summary>
        /// Direct wrapper for <see cref="Zlib.gzeof"/>.
        /// </summary>
		public static object gzeof(object instance, PhpStack stack)
		{ 	
			return Externals.InvokeFunctionDynamic("php_zlib", "gzeof", stack, null);
		}

        /// <summary>
        /// Direct wrapper for <see cref="Zlib.gzfile"/>.
        /// </summary>
		public static object gzfile(object instance, PhpStack stack)
		{ 	
			return Externals.InvokeFunctionDynamic("php_zlib", "gzfile", stack, null);
		}

        /// <summary>
        /// Direct wrapper for <see cref="Zlib.gzgetc"/>.
        /// </summary>
		public static object gzgetc(object instance, PhpStack stack)
		{ 	
			return Externals.InvokeFunctionDynamic("php_zlib", "gzgetc", stack, null);
		}

        /// <summary>
        /// Direct wrapper for <see cref="Zlib.gzgets"/>.
        /// </summary>
		public static object gzgets(object instance, PhpStack stack)
		{ 	
			return Externals.InvokeFunctionDynamic("php_zlib", "gzgets", stack, null);
		}

        /// <summary>
        /// Direct wrapper for <see cref="Zlib.gzgetss"/>.
        /// </summary>
		public static object gzgetss(object instance, PhpStack stack)
		{ 	
			return Externals.InvokeFunctionDynamic("php_zlib", "gzgetss", stack, null);
		}

        /// <summary>
        /// Direct wrapper for <see cref="Zlib.gzinflate"/>.
        /// </summary>
		public static object gzinflate(object instance, PhpStack stack)
		{ 	
			return Externals.InvokeFunctionDynamic("php_zlib", "gzinflate", stack, null);
		}

        /// <summary>
        /// Direct wrapper for <see cref="Zlib.gzopen"/>.
        /// </summary>
		public static object gzopen(object instance, PhpStack stack)
		{ 	
			// `?? false` turns a null result into PHP false, the same outcome the static gzopen
			// gets from CastToFalse. Without it, a dynamic call would hand the script null.
			return Externals.InvokeFunctionDynamic("php_zlib", "gzopen", stack, null) ?? false;
		}

        /// <summary>
        /// Direct wrapper for <see cref="Zlib.gzpassthru"/>.
        /// </summary>
		public static object gzpassthru(object instance, PhpStack stack)
		{ 	
			return Externals.InvokeFunctionDynamic("php_zlib", "gzpassthru", stack, null);
		}

        /// <summary>
        /// Direct wrapper for <see cref="Zlib.gzputs"/>.
        /// </summary>
		public static object gzputs(object instance, PhpStack stack)
		{ 	
			return Externals.InvokeFunctionDynamic("php_zlib", "gzputs", stack, null);
		}

        /// <summary>
        /// Direct wrapper for <see cref="Zlib.gzread"/>.
        /// </summary>
		public static object gzread(object instance, PhpStack stack)
		{ 	
			return Externals.InvokeFunctionDynamic("php_zlib", "gzread", stack, null);
		}

        /// <summary>
        /// Direct wrapper for <see cref="Zlib.gzrewind"/>.
        /// </summary>
		public static object gzrewind(object instance, PhpStack stack)
		{ 	
			return Externals.InvokeFunctionDynamic("php_zlib", "gzrewind", stack, null);
		}

        /// <summary>
        /// Direct wrapper for <see cref="Zlib.gzseek"/>.
        /// </summary>
		public static object gzseek(object instance, PhpStack stack)
		{ 	
			return Externals.InvokeFunctionDynamic("php_zlib", "gzseek", stack, null);
		}

        /// <summary>
        /// Direct wrapper for <see cref="Zlib.gztell"/>.
        /// </summary>
		public static object gztell(object instance, PhpStack stack)
		{ 	
			return Externals.InvokeFunctionDynamic("php_zlib", "gztell", stack, null);
		}

        /// <summary>
        /// Direct wrapper for <see cref="Zlib.gzuncompress"/>.
        /// </summary>
		public static object gzuncompress(object instance, PhpStack stack)
		{ 	
			return Externals.InvokeFunctionDynamic("php_zlib", "gzuncompress", stack, null);
		}

        /// <summary>
        /// Direct wrapper for <see cref="Zlib.gzwrite"/>.
        /// </summary>
		public static object gzwrite(object instance, PhpStack stack)
		{ 	
			return Externals.InvokeFunctionDynamic("php_zlib", "gzwrite", stack, null);
		}

        /// <summary>
        /// Direct wrapper for <see cref="Zlib.readgzfile"/>.
        /// </summary>
		public static object readgzfile(object instance, PhpStack stack)
		{ 	
			return Externals.InvokeFunctionDynamic("php_zlib", "readgzfile", stack, null);
		}

        /// <summary>
        /// Direct wrapper for <see cref="Zlib.zlib_get_coding_type"/>.
        /// </summary>
		public static object zlib_get_coding_type(object instance, PhpStack stack)
		{ 	
			// This function takes no arguments, but the stack is still passed so the dynamic call
			// has the same form as every other.
			return Externals.InvokeFunctionDynamic("php_zlib", "zlib_get_coding_type", stack, null);
		}
	}

	#endregion
}
