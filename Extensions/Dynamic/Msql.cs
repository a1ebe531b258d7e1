/*
 * Exposes functions of the php_msql native module as static C# methods that all share one
 * signature: an object and a PHP.Core.PhpStack in, an object out. Each method passes the stack to
 * PHP.Core.Externals.InvokeFunctionDynamic along with the module name and its own function name.
 * It returns that call's result without checking or converting it. No state is held between calls,
 * so the wrappers themselves impose no call order. Sequencing such as connecting before querying
 * or freeing a result after fetching is left to the external module and the PHP script that drives
 * it.
 */
namespace PHP.Dynamic {
	/// <summary>
	/// This class provides an interface to functions of 'php_msql' module.
	/// The PHP.Core.Externals class is used to invoke external functions.
	/// </summary>
	public sealed class Msql
	{
		/// <summary>
		/// The private constructor stops instances from being created; every member is static, so
		/// the class only serves as a holder of entry points.
		/// </summary>
		private Msql() {}

		
		/// <summary>
		/// The script's arguments travel inside stack and are not read or validated here, so any
		/// checks on argument count and types happen past the external call. There is no try or
		/// catch, so an exception thrown by InvokeFunctionDynamic reaches the caller unchanged.
		/// </summary>
		public static object msql_listtables(object instance, PHP.Core.PhpStack stack) {
			// The module string "php_msql" is written out again in every method, so renaming the
			// module means editing each call.
			return PHP.Core.Externals.InvokeFunctionDynamic("php_msql", "msql_listtables", stack, null);
		}
		
		
		/// <summary>
		/// The function name passed as the second argument must match the external module's
		/// spelling exactly, because it is the only thing that selects which native function runs.
		/// </summary>
		public static object msql_affected_rows(object instance, PHP.Core.PhpStack stack) {
			return PHP.Core.Externals.InvokeFunctionDynamic("php_msql", "msql_affected_rows", stack, null);
		}
		
		
		public static object msql_fetch_row(object instance, PHP.Core.PhpStack stack) {
			return PHP.Core.Externals.InvokeFunctionDynamic("php_msql", "msql_fetch_row", stack, null);
		}
		
		
		public static object msql_fieldtype(object instance, PHP.Core.PhpStack stack) {
			return PHP.Core.Externals.InvokeFunctionDynamic("php_msql", "msql_fieldtype", stack, null);
		}
		
		
		public static object msql_num_fields(object instance, PHP.Core.PhpStack stack) {
			return PHP.Core.Externals.InvokeFunctionDynamic("php_msql", "msql_num_fields", stack, null);
		}
		
		
		public static object msql_listdbs(object instance, PHP.Core.PhpStack stack) {
			return PHP.Core.Externals.InvokeFunctionDynamic("php_msql", "msql_listdbs", stack, null);
		}
		
		
		/// <summary>
		/// msql_free_result here and msql_freeresult below forward two different name strings, so
		/// each spelling needs its own wrapper; deleting one leaves scripts that use that spelling
		/// without a route.
		/// </summary>
		public static object msql_free_result(object instance, PHP.Core.PhpStack stack) {
			return PHP.Core.Externals.InvokeFunctionDynamic("php_msql", "msql_free_result", stack, null);
		}
		
		
		public static object msql_drop_db(object instance, PHP.Core.PhpStack stack) {
			return PHP.Core.Externals.InvokeFunctionDynamic("php_msql", "msql_drop_db", stack, null);
		}
		
		
		/// <summary>
		/// msql_list_fields and msql_listfields send different name strings, and the same holds for
		/// msql_list_tables with msql_listtables and msql_list_dbs with msql_listdbs; whether the
		/// pairs behave the same is decided in the module.
		/// </summary>
		public static object msql_list_fields(object instance, PHP.Core.PhpStack stack) {
			return PHP.Core.Externals.InvokeFunctionDynamic("php_msql", "msql_list_fields", stack, null);
		}
		
		
		public static object msql_pconnect(object instance, PHP.Core.PhpStack stack) {
			return PHP.Core.Externals.InvokeFunctionDynamic("php_msql", "msql_pconnect", stack, null);
		}
		
		
		public static object msql_freeresult(object instance, PHP.Core.PhpStack stack) {
			return PHP.Core.Externals.InvokeFunctionDynamic("php_msql", "msql_freeresult", stack, null);
		}
		
		
		public static object msql_fetch_array(object instance, PHP.Core.PhpStack stack) {
			return PHP.Core.Externals.InvokeFunctionDynamic("php_msql", "msql_fetch_array", stack, null);
		}
		
		
		/// <summary>
		/// The method named msql forwards the bare name "msql". It differs from msql_query and
		/// msql_db_query only in that string, and any difference in expected parameters lives in
		/// the external module.
		/// </summary>
		public static object msql(object instance, PHP.Core.PhpStack stack) {
			return PHP.Core.Externals.InvokeFunctionDynamic("php_msql", "msql", stack, null);
		}
		
		
		public static object msql_listfields(object instance, PHP.Core.PhpStack stack) {
			return PHP.Core.Externals.InvokeFunctionDynamic("php_msql", "msql_listfields", stack, null);
		}
		
		
		public static object msql_field_len(object instance, PHP.Core.PhpStack stack) {
			return PHP.Core.Externals.InvokeFunctionDynamic("php_msql", "msql_field_len", stack, null);
		}
		
		
		public static object msql_fetch_field(object instance, PHP.Core.PhpStack stack) {
			return PHP.Core.Externals.InvokeFunctionDynamic("php_msql", "msql_fetch_field", stack, null);
		}
		
		
		public static object msql_list_tables(object instance, PHP.Core.PhpStack stack) {
			return PHP.Core.Externals.InvokeFunctionDynamic("php_msql", "msql_list_tables", stack, null);
		}
		
		
		public static object msql_field_type(object instance, PHP.Core.PhpStack stack) {
			return PHP.Core.Externals.InvokeFunctionDynamic("php_msql", "msql_field_type", stack, null);
		}
		
		
		public static object msql_fieldflags(object instance, PHP.Core.PhpStack stack) {
			return PHP.Core.Externals.InvokeFunctionDynamic("php_msql", "msql_fieldflags", stack, null);
		}
		
		
		public static object msql_fetch_object(object instance, PHP.Core.PhpStack stack) {
			return PHP.Core.Externals.InvokeFunctionDynamic("php_msql", "msql_fetch_object", stack, null);
		}
		
		
		/// <summary>
		/// The query text and any connection value arrive through stack like every other argument.
		/// The result object returned is whatever the external call produced, and it is handed back
		/// without inspection.
		/// </summary>
		public static object msql_query(object instance, PHP.Core.PhpStack stack) {
			return PHP.Core.Externals.InvokeFunctionDynamic("php_msql", "msql_query", stack, null);
		}
		
		
		public static object msql_fieldname(object instance, PHP.Core.PhpStack stack) {
			return PHP.Core.Externals.InvokeFunctionDynamic("php_msql", "msql_fieldname", stack, null);
		}
		
		
		public static object msql_db_query(object instance, PHP.Core.PhpStack stack) {
			return PHP.Core.Externals.InvokeFunctionDynamic("php_msql", "msql_db_query", stack, null);
		}
		
		
		public static object msql_connect(object instance, PHP.Core.PhpStack stack) {
			return PHP.Core.Externals.InvokeFunctionDynamic("php_msql", "msql_connect", stack, null);
		}
		
		
		/// <summary>
		/// The field and row seek calls, this one and msql_data_seek, rely on cursor state kept
		/// inside the external module, since this class holds no position of its own.
		/// </summary>
		public static object msql_field_seek(object instance, PHP.Core.PhpStack stack) {
			return PHP.Core.Externals.InvokeFunctionDynamic("php_msql", "msql_field_seek", stack, null);
		}
		
		
		public static object msql_numfields(object instance, PHP.Core.PhpStack stack) {
			return PHP.Core.Externals.InvokeFunctionDynamic("php_msql", "msql_numfields", stack, null);
		}
		
		
		public static object msql_num_rows(object instance, PHP.Core.PhpStack stack) {
			return PHP.Core.Externals.InvokeFunctionDynamic("php_msql", "msql_num_rows", stack, null);
		}
		
		
		/// <summary>
		/// Closing is forwarded like any other call; the wrapper releases nothing itself, so any
		/// resource cleanup depends entirely on the external function.
		/// </summary>
		public static object msql_close(object instance, PHP.Core.PhpStack stack) {
			return PHP.Core.Externals.InvokeFunctionDynamic("php_msql", "msql_close", stack, null);
		}
		
		
		public static object msql_field_table(object instance, PHP.Core.PhpStack stack) {
			return PHP.Core.Externals.InvokeFunctionDynamic("php_msql", "msql_field_table", stack, null);
		}
		
		
		/// <summary>
		/// Although it takes no result or connection, msql_regcase still goes through the same
		/// php_msql module rather than a separate string library.
		/// </summary>
		public static object msql_regcase(object instance, PHP.Core.PhpStack stack) {
			return PHP.Core.Externals.InvokeFunctionDynamic("php_msql", "msql_regcase", stack, null);
		}
		
		
		public static object msql_select_db(object instance, PHP.Core.PhpStack stack) {
			return PHP.Core.Externals.InvokeFunctionDynamic("php_msql", "msql_select_db", stack, null);
		}
		
		
		public static object msql_create_db(object instance, PHP.Core.PhpStack stack) {
			return PHP.Core.Externals.InvokeFunctionDynamic("php_msql", "msql_create_db", stack, null);
		}
		
		
		public static object msql_field_flags(object instance, PHP.Core.PhpStack stack) {
			return PHP.Core.Externals.InvokeFunctionDynamic("php_msql", "msql_field_flags", stack, null);
		}
		
		
		public static object msql_result(object instance, PHP.Core.PhpStack stack) {
			return PHP.Core.Externals.InvokeFunctionDynamic("php_msql", "msql_result", stack, null);
		}
		
		
		/// <summary>
		/// msql_numrows and msql_num_rows forward separate names, like msql_numfields and
		/// msql_num_fields.
		/// </summary>
		public static object msql_numrows(object instance, PHP.Core.PhpStack stack) {
			return PHP.Core.Externals.InvokeFunctionDynamic("php_msql", "msql_numrows", stack, null);
		}
		
		
		public static object msql_data_seek(object instance, PHP.Core.PhpStack stack) {
			return PHP.Core.Externals.InvokeFunctionDynamic("php_msql", "msql_data_seek", stack, null);
		}
		
		
		public static object msql_selectdb(object instance, PHP.Core.PhpStack stack) {
			return PHP.Core.Externals.InvokeFunctionDynamic("php_msql", "msql_selectdb", stack, null);
		}
		
		
		/// <summary>
		/// A false or null result from the external function is returned as is and is not turned
		/// into an exception here.
		/// </summary>
		public static object msql_error(object instance, PHP.Core.PhpStack stack) {
			return PHP.Core.Externals.InvokeFunctionDynamic("php_msql", "msql_error", stack, null);
		}
		
		
		public static object msql_fieldlen(object instance, PHP.Core.PhpStack stack) {
			return PHP.Core.Externals.InvokeFunctionDynamic("php_msql", "msql_fieldlen", stack, null);
		}
		
		
		public static object msql_dbname(object instance, PHP.Core.PhpStack stack) {
			return PHP.Core.Externals.InvokeFunctionDynamic("php_msql", "msql_dbname", stack, null);
		}
		
		
		public static object msql_tablename(object instance, PHP.Core.PhpStack stack) {
			return PHP.Core.Externals.InvokeFunctionDynamic("php_msql", "msql_tablename", stack, null);
		}
		
		
		public static object msql_fieldtable(object instance, PHP.Core.PhpStack stack) {
			return PHP.Core.Externals.InvokeFunctionDynamic("php_msql", "msql_fieldtable", stack, null);
		}
		
		
		public static object msql_list_dbs(object instance, PHP.Core.PhpStack stack) {
			return PHP.Core.Externals.InvokeFunctionDynamic("php_msql", "msql_list_dbs", stack, null);
		}
		
		
		public static object msql_createdb(object instance, PHP.Core.PhpStack stack) {
			return PHP.Core.Externals.InvokeFunctionDynamic("php_msql", "msql_createdb", stack, null);
		}
		
		
		public static object msql_field_name(object instance, PHP.Core.PhpStack stack) {
			return PHP.Core.Externals.InvokeFunctionDynamic("php_msql", "msql_field_name", stack, null);
		}
		
		
		/// <summary>
		/// Like the methods above, msql_dropdb adds nothing beyond its forwarded name. Another
		/// module function can be exposed by copying this pattern with that function's exact
		/// external name.
		/// </summary>
		public static object msql_dropdb(object instance, PHP.Core.PhpStack stack) {
			return PHP.Core.Externals.InvokeFunctionDynamic("php_msql", "msql_dropdb", stack, null);
		}
	}
}
