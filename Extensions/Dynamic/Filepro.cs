/*
 * Forwards filePro calls from the dynamic calling path to the external "php_filepro" module. Every
 * method passes its PhpStack unchanged to Externals.InvokeFunctionDynamic under the function name
 * it shares, and returns the raw object result without conversion.
 */
using PHP.Core;

namespace PHP.Dynamic
{
	public sealed class Filepro
	{
		/// <summary>
		/// The private constructor keeps the class a static-only holder.
		/// </summary>
		private Filepro(){ }

		/// <summary>
		/// The instance argument is not read; only the stack, which holds the caller's arguments,
		/// is passed on.
		/// </summary>
		public static object filepro_fieldcount(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_filepro", "filepro_fieldcount", stack, null);
		}

		public static object filepro_fieldwidth(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_filepro", "filepro_fieldwidth", stack, null);
		}

		public static object filepro_rowcount(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_filepro", "filepro_rowcount", stack, null);
		}

		public static object filepro_fieldname(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_filepro", "filepro_fieldname", stack, null);
		}

		public static object filepro(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_filepro", "filepro", stack, null);
		}

		public static object filepro_retrieve(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_filepro", "filepro_retrieve", stack, null);
		}

		public static object filepro_fieldtype(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_filepro", "filepro_fieldtype", stack, null);
		}

	}
}
