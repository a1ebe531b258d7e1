using PHP.Core;

namespace PHP.Dynamic
{
	public sealed class Filepro
	{
		private Filepro(){ }

		public static object filepro_fieldcount(object instance, PhpStack stack)
		{
			string functionName = "php_filepro";
			string name = "filepro_fieldcount";

return (Externals.InvokeFunctionDynamic(functionName, name, stack, null));
		}

		public static object filepro_fieldwidth(object instance, PhpStack stack)
		{
			string functionName = "php_filepro";
			string name = "filepro_fieldwidth";

return (Externals.InvokeFunctionDynamic(functionName, name, stack, null));
		}

		public static object filepro_rowcount(object instance, PhpStack stack)
		{
			string functionName = "php_filepro";
			string name = "filepro_rowcount";

return (Externals.InvokeFunctionDynamic(functionName, name, stack, null));
		}

		public static object filepro_fieldname(object instance, PhpStack stack)
		{
			string functionName = "php_filepro";
			string name = "filepro_fieldname";

return (Externals.InvokeFunctionDynamic(functionName, name, stack, null));
		}

		public static object filepro(object instance, PhpStack stack)
		{
			string functionName = "php_filepro";
			string name = "filepro";

return (Externals.InvokeFunctionDynamic(functionName, name, stack, null));
		}

		public static object filepro_retrieve(object instance, PhpStack stack)
		{
			string functionName = "php_filepro";
			string name = "filepro_retrieve";

return (Externals.InvokeFunctionDynamic(functionName, name, stack, null));
		}

		public static object filepro_fieldtype(object instance, PhpStack stack)
		{
			string functionName = "php_filepro";
			string name = "filepro_fieldtype";

return (Externals.InvokeFunctionDynamic(functionName, name, stack, null));
		}

	}
}
