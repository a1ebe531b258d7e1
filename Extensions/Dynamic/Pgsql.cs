/*
 * Forwards PostgreSQL extension calls from PHP code to the external "php_pgsql" module. Each
 * public static method passes its own name, the caller's PhpStack and a null last argument to
 * Externals.InvokeFunctionDynamic, then returns the result as an object. The methods keep no
 * fields and share no state, so they can be called in any order and from any caller that holds a
 * PhpStack. Most return the external result untouched, null included. A subset replace a null
 * result with boxed false, and pg_field_type_oid also turns -1 into false, so callers see
 * PHP-style false on failure there.
 */
using System;

using PHP.Core;

namespace PHP.Dynamic
{
	/// <summary>
	/// Holds one static dispatch method per extension function, all with the same (object instance,
	/// PhpStack stack) signature. Because of that shared signature, any of them can be bound
	/// through one delegate shape. Sealed and never instantiated; each entry point is reached only
	/// by its static name.
	/// </summary>
	public sealed class Pgsql
	{
		/// <summary>
		/// The private constructor is the only one, so code outside the class cannot create an
		/// instance. Every member is static and works without one.
		/// </summary>
		private Pgsql()
		{
		}
		/// <summary>
		/// Sends the stack under the exact name "pg_clientencoding", separate from
		/// pg_client_encoding below. The external module decides how the two are related. Whatever
		/// comes back, null included, is returned as is.
		/// </summary>
		public static object pg_clientencoding(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_pgsql", "pg_clientencoding", stack, null);
		}

		/// <summary>
		/// Plain pass-through: argument checking and the success value are left to the external
		/// function. The stack is passed unchanged.
		/// </summary>
		public static object pg_loexport(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_pgsql", "pg_loexport", stack, null);
		}

		public static object pg_field_prtlen(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_pgsql", "pg_field_prtlen", stack, null);
		}

		/// <summary>
		/// Unlike pg_lo_open, this method has no null-to-false step, so a null from the external
		/// call reaches the caller as null.
		/// </summary>
		public static object pg_lo_create(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_pgsql", "pg_lo_create", stack, null);
		}

		public static object pg_fieldtype(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_pgsql", "pg_fieldtype", stack, null);
		}

		public static object pg_put_line(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_pgsql", "pg_put_line", stack, null);
		}

		/// <summary>
		/// Relies only on what the external module reads from the stack; no argument count is
		/// checked here.
		/// </summary>
		public static object pg_tty(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_pgsql", "pg_tty", stack, null);
		}

		public static object pg_end_copy(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_pgsql", "pg_end_copy", stack, null);
		}

		public static object pg_field_is_null(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_pgsql", "pg_field_is_null", stack, null);
		}

		/// <summary>
		/// The ?? operator replaces only a null reference. For example, a null result becomes boxed
		/// false, while a result of 0 or an empty string comes back unchanged.
		/// </summary>
		public static object pg_lo_open(object instance, PhpStack stack)
		{
			// The null-coalescing step runs after the external call returns. It cannot affect any
			// exception thrown during the call.
			return Externals.InvokeFunctionDynamic("php_pgsql", "pg_lo_open", stack, null) ?? false;
		}

		public static object pg_lo_unlink(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_pgsql", "pg_lo_unlink", stack, null);
		}

		public static object pg_num_fields(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_pgsql", "pg_num_fields", stack, null);
		}

		public static object pg_fetch_object(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_pgsql", "pg_fetch_object", stack, null);
		}

		public static object pg_lo_close(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_pgsql", "pg_lo_close", stack, null);
		}

		public static object pg_field_num(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_pgsql", "pg_field_num", stack, null);
		}

		public static object pg_result_status(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_pgsql", "pg_result_status", stack, null);
		}

		public static object pg_host(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_pgsql", "pg_host", stack, null);
		}

		/// <summary>
		/// Follows the same null-to-false rule as pg_lo_open, under its own external name
		/// "pg_loopen".
		/// </summary>
		public static object pg_loopen(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_pgsql", "pg_loopen", stack, null) ?? false;
		}

		public static object pg_fieldnum(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_pgsql", "pg_fieldnum", stack, null);
		}

		public static object pg_escape_bytea(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_pgsql", "pg_escape_bytea", stack, null);
		}

		public static object pg_lo_seek(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_pgsql", "pg_lo_seek", stack, null);
		}

		public static object pg_copy_to(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_pgsql", "pg_copy_to", stack, null);
		}

		/// <summary>
		/// No translation is applied, so a numeric count, a false or a null result from the module
		/// all reach the caller unchanged.
		/// </summary>
		public static object pg_affected_rows(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_pgsql", "pg_affected_rows", stack, null);
		}

		public static object pg_num_rows(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_pgsql", "pg_num_rows", stack, null);
		}

		public static object pg_field_name(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_pgsql", "pg_field_name", stack, null);
		}

		public static object pg_fetch_array(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_pgsql", "pg_fetch_array", stack, null);
		}

		/// <summary>
		/// The stack is forwarded unchanged, so the string value being processed travels only
		/// through the external call and is not touched here.
		/// </summary>
		public static object pg_escape_string(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_pgsql", "pg_escape_string", stack, null);
		}

		public static object pg_result_error(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_pgsql", "pg_result_error", stack, null);
		}

		public static object pg_lowrite(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_pgsql", "pg_lowrite", stack, null);
		}

		public static object pg_lo_read_all(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_pgsql", "pg_lo_read_all", stack, null);
		}

		public static object pg_copy_from(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_pgsql", "pg_copy_from", stack, null);
		}

		public static object pg_last_notice(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_pgsql", "pg_last_notice", stack, null);
		}

		public static object pg_last_oid(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_pgsql", "pg_last_oid", stack, null);
		}

		public static object pg_loclose(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_pgsql", "pg_loclose", stack, null);
		}

		public static object pg_field_size(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_pgsql", "pg_field_size", stack, null);
		}

		/// <summary>
		/// A null from the external module is turned into false. So a caller testing for false can
		/// rely on a non-null value from this method, which is not the case for pg_send_query.
		/// </summary>
		public static object pg_query(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_pgsql", "pg_query", stack, null) ?? false;
		}

		public static object pg_locreate(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_pgsql", "pg_locreate", stack, null);
		}

		public static object pg_loread(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_pgsql", "pg_loread", stack, null);
		}

		public static object pg_port(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_pgsql", "pg_port", stack, null);
		}

		public static object pg_numrows(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_pgsql", "pg_numrows", stack, null);
		}

		public static object pg_loimport(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_pgsql", "pg_loimport", stack, null);
		}

		public static object pg_fetch_result(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_pgsql", "pg_fetch_result", stack, null);
		}

		/// <summary>
		/// Pass-through with no null handling, unlike pg_query. Code that wraps both must expect a
		/// possible null from this one.
		/// </summary>
		public static object pg_send_query(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_pgsql", "pg_send_query", stack, null);
		}

		/// <summary>
		/// Uses the same null-to-false conversion as pg_query, but dispatches under the separate
		/// name "pg_exec".
		/// </summary>
		public static object pg_exec(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_pgsql", "pg_exec", stack, null) ?? false;
		}

		public static object pg_lo_tell(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_pgsql", "pg_lo_tell", stack, null);
		}

		public static object pg_dbname(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_pgsql", "pg_dbname", stack, null);
		}

		public static object pg_last_error(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_pgsql", "pg_last_error", stack, null);
		}

		public static object pg_fieldname(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_pgsql", "pg_fieldname", stack, null);
		}

		public static object pg_fieldisnull(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_pgsql", "pg_fieldisnull", stack, null);
		}

		/// <summary>
		/// Any resource carried on the stack is handed to the external function. Its lifetime is
		/// not tracked by this class.
		/// </summary>
		public static object pg_close(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_pgsql", "pg_close", stack, null);
		}

		public static object pg_loreadall(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_pgsql", "pg_loreadall", stack, null);
		}

		public static object pg_trace(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_pgsql", "pg_trace", stack, null);
		}

		public static object pg_connection_status(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_pgsql", "pg_connection_status", stack, null);
		}

		public static object pg_client_encoding(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_pgsql", "pg_client_encoding", stack, null);
		}

		/// <summary>
		/// Null becomes false. That lets a caller's loop on the result stop on false even when the
		/// module yields null.
		/// </summary>
		public static object pg_get_result(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_pgsql", "pg_get_result", stack, null) ?? false;
		}

		public static object pg_result(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_pgsql", "pg_result", stack, null);
		}

		public static object pg_connection_reset(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_pgsql", "pg_connection_reset", stack, null);
		}

		public static object pg_free_result(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_pgsql", "pg_free_result", stack, null);
		}

		public static object pg_fieldprtlen(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_pgsql", "pg_fieldprtlen", stack, null);
		}

		public static object pg_numfields(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_pgsql", "pg_numfields", stack, null);
		}

		/// <summary>
		/// Returns false rather than null when the external call gives null, the same as pg_connect
		/// below.
		/// </summary>
		public static object pg_pconnect(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_pgsql", "pg_pconnect", stack, null) ?? false;
		}

		public static object pg_fetch_row(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_pgsql", "pg_fetch_row", stack, null);
		}

		public static object pg_lo_write(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_pgsql", "pg_lo_write", stack, null);
		}

		public static object pg_lo_read(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_pgsql", "pg_lo_read", stack, null);
		}

		public static object pg_fieldsize(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_pgsql", "pg_fieldsize", stack, null);
		}

		public static object pg_lo_export(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_pgsql", "pg_lo_export", stack, null);
		}

		public static object pg_freeresult(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_pgsql", "pg_freeresult", stack, null);
		}

		public static object pg_errormessage(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_pgsql", "pg_errormessage", stack, null);
		}

		public static object pg_setclientencoding(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_pgsql", "pg_setclientencoding", stack, null);
		}

		public static object pg_field_type(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_pgsql", "pg_field_type", stack, null);
		}

		public static object pg_getlastoid(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_pgsql", "pg_getlastoid", stack, null);
		}

		/// <summary>
		/// Same rule as pg_pconnect: a null result is replaced with boxed false before it returns.
		/// </summary>
		public static object pg_connect(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_pgsql", "pg_connect", stack, null) ?? false;
		}

		public static object pg_options(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_pgsql", "pg_options", stack, null);
		}

		public static object pg_lounlink(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_pgsql", "pg_lounlink", stack, null);
		}

		public static object pg_lo_import(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_pgsql", "pg_lo_import", stack, null);
		}

		public static object pg_cmdtuples(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_pgsql", "pg_cmdtuples", stack, null);
		}

		public static object pg_cancel_query(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_pgsql", "pg_cancel_query", stack, null);
		}

		public static object pg_untrace(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_pgsql", "pg_untrace", stack, null);
		}

		public static object pg_set_client_encoding(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_pgsql", "pg_set_client_encoding", stack, null);
		}

		public static object pg_connection_busy(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_pgsql", "pg_connection_busy", stack, null);
		}

		/// <summary>
		/// No null conversion here, while pg_fetch_all_columns and pg_fetch_assoc below apply one.
		/// The three fetch helpers differ on empty or failed results.
		/// </summary>
		public static object pg_fetch_all(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_pgsql", "pg_fetch_all", stack, null);
		}

		public static object pg_convert(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_pgsql", "pg_convert", stack, null);
		}

		public static object pg_delete(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_pgsql", "pg_delete", stack, null);
		}

		/// <summary>
		/// A null result becomes false, the same as pg_prepare and pg_query_params. The
		/// asynchronous pg_send_* counterparts further down pass null through.
		/// </summary>
		public static object pg_execute(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_pgsql", "pg_execute", stack, null) ?? false;
		}

		/// <summary>
		/// Null is replaced with false. Any other value, including an empty array, is returned as
		/// is.
		/// </summary>
		public static object pg_fetch_all_columns(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_pgsql", "pg_fetch_all_columns", stack, null) ?? false;
		}

		/// <summary>
		/// Converts only a null result to false. A returned row is handed back unchanged.
		/// </summary>
		public static object pg_fetch_assoc(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_pgsql", "pg_fetch_assoc", stack, null) ?? false;
		}

		/// <summary>
		/// The only method with two post-processing cases: null and -1 both become false.
		/// </summary>
		public static object pg_field_type_oid(object instance, PhpStack stack)
		{
			// The raw result is kept in a local so it can be checked before it returns.
			object result = Externals.InvokeFunctionDynamic("php_pgsql", "pg_field_type_oid", stack, null);
			// Null is checked first so that Equals is never called on a null reference. Equals(-1)
			// compares with a boxed Int32. A boxed int -1 turns into false, but a boxed long -1 or
			// a double -1.0 does not match and is returned as is.
			if ((result == null) || result.Equals(-1))
			{
				// Reassigning the local boxes false, so the method's object return type is
				// unchanged. For example, a result of -1 comes out as false, while a result of 23
				// comes out as 23.
				result = false;
			}

			return result;
		}

		/// <summary>
		/// A null result, from whatever cause in the external module, is reported as false.
		/// </summary>
		public static object pg_get_notify(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_pgsql", "pg_get_notify", stack, null) ?? false;
		}

		/// <summary>
		/// Pass-through with no null handling, unlike pg_get_notify just above.
		/// </summary>
		public static object pg_get_pid(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_pgsql", "pg_get_pid", stack, null);
		}

		public static object pg_insert(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_pgsql", "pg_insert", stack, null);
		}

		/// <summary>
		/// A null result becomes false, keeping this metadata call in line with
		/// pg_fetch_all_columns.
		/// </summary>
		public static object pg_meta_data(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_pgsql", "pg_meta_data", stack, null) ?? false;
		}

		/// <summary>
		/// Replaces a null result with false. A returned string, even an empty one, is kept.
		/// </summary>
		public static object pg_parameter_status(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_pgsql", "pg_parameter_status", stack, null) ?? false;
		}

		/// <summary>
		/// No conversion is done here, so the module's own return value is what the caller sees.
		/// </summary>
		public static object pg_ping(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_pgsql", "pg_ping", stack, null);
		}

		/// <summary>
		/// Null becomes false. The paired pg_send_prepare passes null through.
		/// </summary>
		public static object pg_prepare(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_pgsql", "pg_prepare", stack, null) ?? false;
		}

		/// <summary>
		/// Null becomes false, matching pg_query. The paired pg_send_query_params does not convert.
		/// </summary>
		public static object pg_query_params(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_pgsql", "pg_query_params", stack, null) ?? false;
		}

		/// <summary>
		/// Null becomes false, while pg_result_error above returns null unchanged. Callers of the
		/// two differ on how a missing value looks.
		/// </summary>
		public static object pg_result_error_field(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_pgsql", "pg_result_error_field", stack, null) ?? false;
		}

		public static object pg_result_seek(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_pgsql", "pg_result_seek", stack, null);
		}

		public static object pg_select(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_pgsql", "pg_select", stack, null);
		}

		/// <summary>
		/// Pass-through with no null handling, unlike pg_execute.
		/// </summary>
		public static object pg_send_execute(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_pgsql", "pg_send_execute", stack, null);
		}

		public static object pg_send_prepare(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_pgsql", "pg_send_prepare", stack, null);
		}

		public static object pg_send_query_params(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_pgsql", "pg_send_query_params", stack, null);
		}

		/// <summary>
		/// The setting value travels on the stack to the external function, and its return is
		/// handed back as is.
		/// </summary>
		public static object pg_set_error_verbosity(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_pgsql", "pg_set_error_verbosity", stack, null);
		}

		public static object pg_transaction_status(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_pgsql", "pg_transaction_status", stack, null);
		}

		/// <summary>
		/// No conversion is applied. Binary data in the result is returned as whatever object the
		/// external call produces.
		/// </summary>
		public static object pg_unescape_bytea(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_pgsql", "pg_unescape_bytea", stack, null);
		}

		public static object pg_update(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_pgsql", "pg_update", stack, null);
		}

		/// <summary>
		/// Converts a null result to false. This is the last of the methods that apply that rule.
		/// </summary>
		public static object pg_version(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_pgsql", "pg_version", stack, null) ?? false;
		}
	}
}
