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
			string functionName = "php_filepro";
			string name = "filepro_fieldcount";
			object[] native_params = null;

return Convert.ObjectToInteger(Externals.InvokeFunction(functionName, name, ref native_params, null));
		}

		[ImplementsFunction("filepro_fieldwidth")]
		public static int filepro_fieldwidth(int field_number)
		{
			string functionName = "php_filepro";
			string name = "filepro_fieldwidth";
			object[] native_params = {field_number};

return Convert.ObjectToInteger(Externals.InvokeFunction(functionName, name, ref native_params, null));
		}

		[ImplementsFunction("filepro_rowcount")]
		public static int filepro_rowcount()
		{
			string functionName = "php_filepro";
			string name = "filepro_rowcount";
			object[] native_params = null;

return Convert.ObjectToInteger(Externals.InvokeFunction(functionName, name, ref native_params, null));
		}

		[ImplementsFunction("filepro_fieldname")]
		public static string filepro_fieldname(int fieldnumber)
		{
			string functionName = "php_filepro";
			string name = "filepro_fieldname";
			object[] native_params = {fieldnumber};

return Convert.ObjectToString(Externals.InvokeFunction(functionName, name, ref native_params, null));
		}

		[ImplementsFunction("filepro")]
		public static bool filepro(string directory)
		{
			string functionName = "php_filepro";
			string name = "filepro";
			object[] native_params = {directory};

return Convert.ObjectToBoolean(Externals.InvokeFunction(functionName, name, ref native_params, null));
		}

		[ImplementsFunction("filepro_retrieve")]
		public static string filepro_retrieve(int row_number, int field_number)
		{
			string functionName = "php_filepro";
			string name = "filepro_retrieve";
			object[] native_params = {row_number, field_number};

return Convert.ObjectToString(Externals.InvokeFunction(functionName, name, ref native_params, null));
		}

		[ImplementsFunction("filepro_fieldtype")]
		public static string filepro_fieldtype(int field_number)
		{
			string functionName = "php_filepro";
			string name = "filepro_fieldtype";
			object[] native_params = {field_number};

return Convert.ObjectToString(Externals.InvokeFunction(functionName, name, ref native_params, null));
		}

	}
}
