/*
 * Exposes the php_zip functions for dynamic calls. Each static method takes its arguments from the
 * PHP stack and passes that stack to Externals.InvokeFunctionDynamic, along with the module name
 * "php_zip" and the PHP function name, then returns whatever comes back. The instance parameter is
 * never read. Only zip_open and zip_read change the result, turning null into false.
 */
using PHP.Core;
using PHP.Core.Reflection;

namespace PHP.Dynamic
{
	public sealed class Zip
	{
		/// <summary>
		/// The private constructor keeps the class from being instantiated, so callers reach it
		/// only through the static stubs.
		/// </summary>
		private Zip() { }
		#region Externals 

		public static object zip_entry_compressionmethod(object instance, PhpStack stack)
		{
            return Externals.InvokeFunctionDynamic("php_zip", "zip_entry_compressionmethod", stack, null);
		}

        
		public static object zip_entry_name(object instance, PhpStack stack)
		{
            return Externals.InvokeFunctionDynamic("php_zip", "zip_entry_name", stack, null);
		}

        
		public static object zip_close(object instance, PhpStack stack)
		{
            return Externals.InvokeFunctionDynamic("php_zip", "zip_close", stack, null);
		}

        
		public static object zip_entry_filesize(object instance, PhpStack stack)
		{
            return Externals.InvokeFunctionDynamic("php_zip", "zip_entry_filesize", stack, null);
		}

        
		public static object zip_entry_close(object instance, PhpStack stack)
		{
            return Externals.InvokeFunctionDynamic("php_zip", "zip_entry_close", stack, null);
		}

        
		public static object zip_entry_read(object instance, PhpStack stack)
		{
            return Externals.InvokeFunctionDynamic("php_zip", "zip_entry_read", stack, null);
		}

        
		/// <summary>
		/// Without the null-coalescing step, a null from the external module would reach PHP as
		/// null; the typed zip_open covers the same case with CastToFalse.
		/// </summary>
		public static object zip_open(object instance, PhpStack stack)
		{
            // cast to false:
            return Externals.InvokeFunctionDynamic("php_zip", "zip_open", stack, null) ?? false;
		}

        
		public static object zip_entry_open(object instance, PhpStack stack)
		{
            return Externals.InvokeFunctionDynamic("php_zip", "zip_entry_open", stack, null);
		}

        
		public static object zip_entry_compressedsize(object instance, PhpStack stack)
		{
            return Externals.InvokeFunctionDynamic("php_zip", "zip_entry_compressedsize", stack, null);
		}

        
		public static object zip_read(object instance, PhpStack stack)
		{
            // cast to false:
            return Externals.InvokeFunctionDynamic("php_zip", "zip_read", stack, null) ?? false;
		}

        #endregion Externals
	}
}
