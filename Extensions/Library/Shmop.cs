/*
 * Exposes PHP's shmop shared-memory functions by forwarding each call by name to the external
 * "php_shmop" module through Externals. PHP.Library.Shmop offers typed static methods tagged with
 * ImplementsFunction: each one packs its parameters into an object array, invokes the module, and
 * converts the result to its declared return type. PHP.Dynamic.Shmop mirrors the same six
 * functions but takes its arguments from a PhpStack and returns the raw result object.
 */
namespace PHP.Library
{
	using PHP.Core;

	#region AUTO-GENERATED PHP WRAPPERS

	public sealed class Shmop
	{
		/// <summary>
		/// The private constructor keeps the class from being instantiated, since all its members
		/// are static.
		/// </summary>
		private Shmop() { }

		/// <summary>
		/// args is passed by ref, so the callee may replace its entries, but nothing reads them
		/// after the call.
		/// </summary>
		[ImplementsFunction("shmop_read")]
		public static string shmop_read(int shmid, int start, int count) { object[] args = new object[] { shmid, start, count }; return Convert.ObjectToString(Externals.InvokeFunction("php_shmop", "shmop_read", ref args, null)); }

		[ImplementsFunction("shmop_open")]
		public static int shmop_open(int key, string flags, int mode, int size) { object[] args = new object[] { key, flags, mode, size }; return Convert.ObjectToInteger(Externals.InvokeFunction("php_shmop", "shmop_open", ref args, null)); }

		[ImplementsFunction("shmop_size")]
		public static int shmop_size(int shmid) { object[] args = new object[] { shmid }; return Convert.ObjectToInteger(Externals.InvokeFunction("php_shmop", "shmop_size", ref args, null)); }

		/// <summary>
		/// The module's return value is discarded here.
		/// </summary>
		[ImplementsFunction("shmop_close")]
		public static void shmop_close(int shmid) { object[] args = new object[] { shmid }; Externals.InvokeFunction("php_shmop", "shmop_close", ref args, null); }

		[ImplementsFunction("shmop_delete")]
		public static bool shmop_delete(int shmid) { object[] args = new object[] { shmid }; return Convert.ObjectToBoolean(Externals.InvokeFunction("php_shmop", "shmop_delete", ref args, null)); }

		[ImplementsFunction("shmop_write")]
		public static int shmop_write(int shmid, string data, int offset) { object[] args = new object[] { shmid, data, offset }; return Convert.ObjectToInteger(Externals.InvokeFunction("php_shmop", "shmop_write", ref args, null)); }
	}

	#endregion

}

namespace PHP.Dynamic
{
	using PHP.Core;

	#region AUTO-GENERATED PHP WRAPPERS

	public sealed class Shmop
	{
		private Shmop() { }

		/// <summary>
		/// The instance parameter is ignored, and no conversion is applied to the result.
		/// </summary>
		public static object shmop_read(object instance, PhpStack stack) { return Externals.InvokeFunctionDynamic("php_shmop", "shmop_read", stack, null); }

		public static object shmop_open(object instance, PhpStack stack) { return Externals.InvokeFunctionDynamic("php_shmop", "shmop_open", stack, null); }

		public static object shmop_size(object instance, PhpStack stack) { return Externals.InvokeFunctionDynamic("php_shmop", "shmop_size", stack, null); }

		public static object shmop_close(object instance, PhpStack stack) { return Externals.InvokeFunctionDynamic("php_shmop", "shmop_close", stack, null); }

		public static object shmop_delete(object instance, PhpStack stack) { return Externals.InvokeFunctionDynamic("php_shmop", "shmop_delete", stack, null); }

		public static object shmop_write(object instance, PhpStack stack) { return Externals.InvokeFunctionDynamic("php_shmop", "shmop_write", stack, null); }
	}

	#endregion

}
