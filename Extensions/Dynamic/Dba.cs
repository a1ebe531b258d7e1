/*
 * Static entry points forward calls for the dba_ functions to the external "php_dba" module, each
 * passing the caller's PhpStack through unchanged along with a null final argument. The instance
 * parameter is accepted by every method but never read, so the stack alone carries the arguments.
 * Only dba_open and dba_popen alter the result, turning a null into false; every other method
 * returns whatever the external call yields.
 */
namespace PHP.Dynamic
{
	public sealed class Dba
	{
		/// <summary>
		/// The private constructor stops instances from being created, since every member is
		/// static.
		/// </summary>
		private Dba()
		{
		}
		/// <summary>
		/// The function name passed on matches the method name, and the stack holds the PHP call's
		/// arguments in whatever form the caller pushed them.
		/// </summary>
		public static object dba_exists(object instance, Core.PhpStack stack)
		{
			return Core.Externals.InvokeFunctionDynamic("php_dba", "dba_exists", stack, null);
		}
		public static object dba_insert(object instance, Core.PhpStack stack)
		{
			return Core.Externals.InvokeFunctionDynamic("php_dba", "dba_insert", stack, null);
		}
		public static object dba_nextkey(object instance, Core.PhpStack stack)
		{
			return Core.Externals.InvokeFunctionDynamic("php_dba", "dba_nextkey", stack, null);
		}
		public static object dba_sync(object instance, Core.PhpStack stack)
		{
			return Core.Externals.InvokeFunctionDynamic("php_dba", "dba_sync", stack, null);
		}
		/// <summary>
		/// The result is returned as is, even though PHP callers may ignore it.
		/// </summary>
		public static object dba_close(object instance, Core.PhpStack stack)
		{
			return Core.Externals.InvokeFunctionDynamic("php_dba", "dba_close", stack, null);
		}
		public static object dba_firstkey(object instance, Core.PhpStack stack)
		{
			return Core.Externals.InvokeFunctionDynamic("php_dba", "dba_firstkey", stack, null);
		}
		public static object dba_optimize(object instance, Core.PhpStack stack)
		{
			return Core.Externals.InvokeFunctionDynamic("php_dba", "dba_optimize", stack, null);
		}
		public static object dba_popen(object instance, Core.PhpStack stack)
		{
			// A null result from the external call is replaced by the boxed false, so callers see
			// false instead of null.
			return Core.Externals.InvokeFunctionDynamic("php_dba", "dba_popen", stack, null) ?? false;
		}
		public static object dba_replace(object instance, Core.PhpStack stack)
		{
			return Core.Externals.InvokeFunctionDynamic("php_dba", "dba_replace", stack, null);
		}
		public static object dba_open(object instance, Core.PhpStack stack)
		{
			// Null becomes false here in the same way as in dba_popen.
			return Core.Externals.InvokeFunctionDynamic("php_dba", "dba_open", stack, null) ?? false;
		}
		public static object dba_delete(object instance, Core.PhpStack stack)
		{
			return Core.Externals.InvokeFunctionDynamic("php_dba", "dba_delete", stack, null);
		}
		public static object dba_fetch(object instance, Core.PhpStack stack)
		{
			return Core.Externals.InvokeFunctionDynamic("php_dba", "dba_fetch", stack, null);
		}
		public static object dba_handlers(object instance, Core.PhpStack stack)
		{
			return Core.Externals.InvokeFunctionDynamic("php_dba", "dba_handlers", stack, null);
		}
		public static object dba_key_split(object instance, Core.PhpStack stack)
		{
			return Core.Externals.InvokeFunctionDynamic("php_dba", "dba_key_split", stack, null);
		}
		public static object dba_list(object instance, Core.PhpStack stack)
		{
			// No arguments are built here; the stack is passed on even for this parameterless
			// function.
			return Core.Externals.InvokeFunctionDynamic("php_dba", "dba_list", stack, null);
		}
	}
}
