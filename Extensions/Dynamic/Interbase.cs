/*
 * Exposes static entry points that each forward a call by name into the "php_interbase" extension
 * through PHP.Core.Externals.InvokeFunctionDynamic. Every method has the same signature, taking an
 * object and a PhpStack and returning object. Each one passes its own function-name literal, the
 * stack and null, so arguments reach the external function only through the stack. No state is
 * kept between calls, and the private constructor prevents instances, so only the static members
 * are used. Some of the methods replace a null result with false, while the rest return whatever
 * the external call gives back, null included.
 */
using PHP.Core;
using PHP.Core.Reflection;

namespace PHP.Dynamic
{
	/// <summary>
	/// Calling library functions dynamically.
	/// </summary>
	public sealed class Interbase
	{
		// do not allow to instantiate the class:
		private Interbase() { }

		#region Interbase extension

			/// <summary>
			/// Plain forwarder: the result of the dynamic invocation, null included, is returned as
			/// is. Every method here without a ?? step follows this same pattern.
			/// </summary>
			public static object ibase_add_user(object instance, PhpStack stack)
			{ return PHP.Core.Externals.InvokeFunctionDynamic("php_interbase", "ibase_add_user", stack, null); }

			public static object ibase_affected_rows(object instance, PhpStack stack)
			{ return PHP.Core.Externals.InvokeFunctionDynamic("php_interbase", "ibase_affected_rows", stack, null); }

			public static object ibase_blob_add(object instance, PhpStack stack)
			{ return PHP.Core.Externals.InvokeFunctionDynamic("php_interbase", "ibase_blob_add", stack, null); }

			public static object ibase_blob_cancel(object instance, PhpStack stack)
			{ return PHP.Core.Externals.InvokeFunctionDynamic("php_interbase", "ibase_blob_cancel", stack, null); }

			public static object ibase_blob_close(object instance, PhpStack stack)
			{ return PHP.Core.Externals.InvokeFunctionDynamic("php_interbase", "ibase_blob_close", stack, null); }

			/// <summary>
			/// Unlike the plain forwarders, this method replaces a null result with boolean false
			/// through the ?? operator. For example, a null from the external call comes back as
			/// false, while any non-null value passes through untouched.
			/// </summary>
			public static object ibase_blob_create(object instance, PhpStack stack)
			{ return PHP.Core.Externals.InvokeFunctionDynamic("php_interbase", "ibase_blob_create", stack, null) ?? false; }

			public static object ibase_blob_echo(object instance, PhpStack stack)
			{ return PHP.Core.Externals.InvokeFunctionDynamic("php_interbase", "ibase_blob_echo", stack, null); }

			public static object ibase_blob_get(object instance, PhpStack stack)
			{ return PHP.Core.Externals.InvokeFunctionDynamic("php_interbase", "ibase_blob_get", stack, null); }

			public static object ibase_blob_import(object instance, PhpStack stack)
			{ return PHP.Core.Externals.InvokeFunctionDynamic("php_interbase", "ibase_blob_import", stack, null); }

			public static object ibase_blob_info(object instance, PhpStack stack)
			{ return PHP.Core.Externals.InvokeFunctionDynamic("php_interbase", "ibase_blob_info", stack, null); }

			/// <summary>
			/// Follows the same null-to-false rule as ibase_blob_create, so callers receive false
			/// rather than null when the invocation yields null.
			/// </summary>
			public static object ibase_blob_open(object instance, PhpStack stack)
			{ return PHP.Core.Externals.InvokeFunctionDynamic("php_interbase", "ibase_blob_open", stack, null) ?? false; }

			public static object ibase_close(object instance, PhpStack stack)
			{ return PHP.Core.Externals.InvokeFunctionDynamic("php_interbase", "ibase_close", stack, null); }

			public static object ibase_commit_ret(object instance, PhpStack stack)
			{ return PHP.Core.Externals.InvokeFunctionDynamic("php_interbase", "ibase_commit_ret", stack, null); }

			public static object ibase_commit(object instance, PhpStack stack)
			{ return PHP.Core.Externals.InvokeFunctionDynamic("php_interbase", "ibase_commit", stack, null); }

			/// <summary>
			/// A null from the dynamic call comes back as false here, so callers testing the return
			/// see false instead of null. ibase_pconnect applies the same rule.
			/// </summary>
			public static object ibase_connect(object instance, PhpStack stack)
			{ return PHP.Core.Externals.InvokeFunctionDynamic("php_interbase", "ibase_connect", stack, null) ?? false; }

			public static object ibase_delete_user(object instance, PhpStack stack)
			{ return PHP.Core.Externals.InvokeFunctionDynamic("php_interbase", "ibase_delete_user", stack, null); }

			public static object ibase_drop_db(object instance, PhpStack stack)
			{ return PHP.Core.Externals.InvokeFunctionDynamic("php_interbase", "ibase_drop_db", stack, null); }

			public static object ibase_errcode(object instance, PhpStack stack)
			{ return PHP.Core.Externals.InvokeFunctionDynamic("php_interbase", "ibase_errcode", stack, null); }

			public static object ibase_errmsg(object instance, PhpStack stack)
			{ return PHP.Core.Externals.InvokeFunctionDynamic("php_interbase", "ibase_errmsg", stack, null); }

			/// <summary>
			/// Null results are coalesced to false. Other results, including an existing false or
			/// zero, pass through unchanged, because ?? reacts only to null.
			/// </summary>
			public static object ibase_execute(object instance, PhpStack stack)
			{ return PHP.Core.Externals.InvokeFunctionDynamic("php_interbase", "ibase_execute", stack, null) ?? false; }

			/// <summary>
			/// No coalescing here, so a null result reaches the caller as null, whereas the
			/// coalescing methods would turn it into false.
			/// </summary>
			public static object ibase_fetch_assoc(object instance, PhpStack stack)
			{ return PHP.Core.Externals.InvokeFunctionDynamic("php_interbase", "ibase_fetch_assoc", stack, null); }

			public static object ibase_fetch_object(object instance, PhpStack stack)
			{ return PHP.Core.Externals.InvokeFunctionDynamic("php_interbase", "ibase_fetch_object", stack, null); }

			public static object ibase_fetch_row(object instance, PhpStack stack)
			{ return PHP.Core.Externals.InvokeFunctionDynamic("php_interbase", "ibase_fetch_row", stack, null); }

			public static object ibase_free_event_handler(object instance, PhpStack stack)
			{ return PHP.Core.Externals.InvokeFunctionDynamic("php_interbase", "ibase_free_event_handler", stack, null); }

			public static object ibase_free_query(object instance, PhpStack stack)
			{ return PHP.Core.Externals.InvokeFunctionDynamic("php_interbase", "ibase_free_query", stack, null); }

			public static object ibase_free_result(object instance, PhpStack stack)
			{ return PHP.Core.Externals.InvokeFunctionDynamic("php_interbase", "ibase_free_result", stack, null); }

			public static object ibase_gen_id(object instance, PhpStack stack)
			{ return PHP.Core.Externals.InvokeFunctionDynamic("php_interbase", "ibase_gen_id", stack, null); }

			public static object ibase_modify_user(object instance, PhpStack stack)
			{ return PHP.Core.Externals.InvokeFunctionDynamic("php_interbase", "ibase_modify_user", stack, null); }

			public static object ibase_name_result(object instance, PhpStack stack)
			{ return PHP.Core.Externals.InvokeFunctionDynamic("php_interbase", "ibase_name_result", stack, null); }

			public static object ibase_num_fields(object instance, PhpStack stack)
			{ return PHP.Core.Externals.InvokeFunctionDynamic("php_interbase", "ibase_num_fields", stack, null); }

			public static object ibase_param_info(object instance, PhpStack stack)
			{ return PHP.Core.Externals.InvokeFunctionDynamic("php_interbase", "ibase_param_info", stack, null); }

			public static object ibase_pconnect(object instance, PhpStack stack)
			{ return PHP.Core.Externals.InvokeFunctionDynamic("php_interbase", "ibase_pconnect", stack, null) ?? false; }

			/// <summary>
			/// Coalesces null to false, as ibase_query and ibase_execute also do. The prepare,
			/// query and execute methods therefore all yield false rather than null when the call
			/// returns null.
			/// </summary>
			public static object ibase_prepare(object instance, PhpStack stack)
			{ return PHP.Core.Externals.InvokeFunctionDynamic("php_interbase", "ibase_prepare", stack, null) ?? false; }

			public static object ibase_query(object instance, PhpStack stack)
			{ return PHP.Core.Externals.InvokeFunctionDynamic("php_interbase", "ibase_query", stack, null) ?? false; }

			public static object ibase_rollback_ret(object instance, PhpStack stack)
			{ return PHP.Core.Externals.InvokeFunctionDynamic("php_interbase", "ibase_rollback_ret", stack, null); }

			public static object ibase_rollback(object instance, PhpStack stack)
			{ return PHP.Core.Externals.InvokeFunctionDynamic("php_interbase", "ibase_rollback", stack, null); }

			/// <summary>
			/// Null becomes false here, whereas ibase_free_event_handler and ibase_wait_event
			/// return the raw result without coalescing.
			/// </summary>
			public static object ibase_set_event_handler(object instance, PhpStack stack)
			{ return PHP.Core.Externals.InvokeFunctionDynamic("php_interbase", "ibase_set_event_handler", stack, null) ?? false; }

			public static object ibase_timefmt(object instance, PhpStack stack)
			{ return PHP.Core.Externals.InvokeFunctionDynamic("php_interbase", "ibase_timefmt", stack, null); }

			/// <summary>
			/// Maps null to false, while the commit and rollback methods return whatever the
			/// invocation produces, null included.
			/// </summary>
			public static object ibase_trans(object instance, PhpStack stack)
			{ return PHP.Core.Externals.InvokeFunctionDynamic("php_interbase", "ibase_trans", stack, null) ?? false; }

			public static object ibase_wait_event(object instance, PhpStack stack)
			{ return PHP.Core.Externals.InvokeFunctionDynamic("php_interbase", "ibase_wait_event", stack, null); }

			/// <summary>
			/// The string literal, not the method name, selects the external function. Renaming a
			/// method therefore leaves its call target unchanged, and a mismatched literal would
			/// silently route to a different function.
			/// </summary>
			public static object ibase_backup(object instance, PhpStack stack)
			{ return PHP.Core.Externals.InvokeFunctionDynamic("php_interbase", "ibase_backup", stack, null); }

			public static object ibase_db_info(object instance, PhpStack stack)
			{ return PHP.Core.Externals.InvokeFunctionDynamic("php_interbase", "ibase_db_info", stack, null); }

			public static object ibase_field_info(object instance, PhpStack stack)
			{ return PHP.Core.Externals.InvokeFunctionDynamic("php_interbase", "ibase_field_info", stack, null); }

			public static object ibase_maintain_db(object instance, PhpStack stack)
			{ return PHP.Core.Externals.InvokeFunctionDynamic("php_interbase", "ibase_maintain_db", stack, null); }

			public static object ibase_num_params(object instance, PhpStack stack)
			{ return PHP.Core.Externals.InvokeFunctionDynamic("php_interbase", "ibase_num_params", stack, null); }

			public static object ibase_restore(object instance, PhpStack stack)
			{ return PHP.Core.Externals.InvokeFunctionDynamic("php_interbase", "ibase_restore", stack, null); }

			public static object ibase_server_info(object instance, PhpStack stack)
			{ return PHP.Core.Externals.InvokeFunctionDynamic("php_interbase", "ibase_server_info", stack, null); }

			public static object ibase_service_attach(object instance, PhpStack stack)
			{ return PHP.Core.Externals.InvokeFunctionDynamic("php_interbase", "ibase_service_attach", stack, null); }

			/// <summary>
			/// Plain forwarder like ibase_service_attach. As in every method of the class, the last
			/// argument to InvokeFunctionDynamic is null.
			/// </summary>
			public static object ibase_service_detach(object instance, PhpStack stack)
			{ return PHP.Core.Externals.InvokeFunctionDynamic("php_interbase", "ibase_service_detach", stack, null); }

		#endregion
	}
}
