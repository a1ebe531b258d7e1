/*
 * Exposes the filePro functions to PHP code with typed signatures, each marked by
 * ImplementsFunction with its PHP name. A method boxes its arguments into an object array and
 * calls Externals.InvokeFunction on the "php_filepro" module with the same function name. It then
 * converts the returned object to the declared int, string or bool through PHP.Core.Convert.
 */
using System;

using PHP.Core;
using Convert = PHP.Core.Convert;

namespace PHP.Library
{
	public sealed class Filepro
	{
		private Filepro(){ }

		[ImplementsFunction("filepro_fieldcount")]
		public static int filepro_fieldcount()
		{
			// Functions without arguments pass a null array instead of an empty one.
			object[] native_params = null;
			return Convert.ObjectToInteger(Externals.InvokeFunction("php_filepro", "filepro_fieldcount", ref native_params, null));
		}

		[ImplementsFunction("filepro_fieldwidth")]
		public static int filepro_fieldwidth(int field_number)
		{
			object[] native_params = {field_number};
			return Convert.ObjectToInteger(Externals.InvokeFunction("php_filepro", "filepro_fieldwidth", ref native_params, null));
		}

		[ImplementsFunction("filepro_rowcount")]
		public static int filepro_rowcount()
		{
			object[] native_params = null;
			return Convert.ObjectToInteger(Externals.InvokeFunction("php_filepro", "filepro_rowcount", ref native_params, null));
		}

		[ImplementsFunction("filepro_fieldname")]
		public static string filepro_fieldname(int fieldnumber)
		{
			object[] native_params = {fieldnumber};
			return Convert.ObjectToString(Externals.InvokeFunction("php_filepro", "filepro_fieldname", ref native_params, null));
		}

		[ImplementsFunction("filepro")]
		public static bool filepro(string directory)
		{
			object[] native_params = {directory};
			return Convert.ObjectToBoolean(Externals.InvokeFunction("php_filepro", "filepro", ref native_params, null));
		}

		[ImplementsFunction("filepro_retrieve")]
		public static string filepro_retrieve(int row_number, int field_number)
		{
			// Row comes before field in the array, so their order here sets the positions the
			// native call receives.
			object[] native_params = {row_number, field_number};
			return Convert.ObjectToString(Externals.InvokeFunction("php_filepro", "filepro_retrieve", ref native_params, null));
		}

		[ImplementsFunction("filepro_fieldtype")]
		public static string filepro_fieldtype(int field_number)
		{
			object[] native_params = {field_number};
			return Convert.ObjectToString(Externals.InvokeFunction("php_filepro", "filepro_fieldtype", ref native_params, null));
		}

	}
}
