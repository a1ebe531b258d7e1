/*
 * Exposes the php_mssql module's functions through late-bound entry points that take their
 * arguments on a PhpStack and hand that stack to Externals.InvokeFunctionDynamic, together with
 * the module name and the PHP function name. Each method ignores its instance argument and returns
 * the object the external call yields, without conversion. mssql_bind is the only method that
 * marks a parameter before the call, and mssql_execute is the only one that marshals bound
 * variables afterwards, so binding involves exactly that pair. The connect, pconnect and init
 * wrappers replace a null result with false.
 */
using PHP.Core;

namespace PHP.Dynamic
{
    public sealed class Mssql
    {
        /// <summary>
        /// Private so the class cannot be instantiated; every member is static.
        /// </summary>
        private Mssql()
        {
        }

        public static object mssql_bind(object instance, PhpStack stack)
        {
            // Runs before the invocation so the mark on argument index 2 is already set when the
            // stack is handed over.
            Externals.MarkParameterForBinding(stack, 2);
            // The int array {0, 0, 1} is passed only here; every other wrapper in this class
            // passes null in that position.
            return Externals.InvokeFunctionDynamic("php_mssql", "mssql_bind", stack, new int[] { 0, 0, 1 });
        }

        public static object mssql_close(object instance, PhpStack stack)
        {
            return Externals.InvokeFunctionDynamic("php_mssql", "mssql_close", stack, null);
        }

        public static object mssql_connect(object instance, PhpStack stack)
        {
            // A null result from the external call becomes false, so PHP code receives false
            // instead of null.
            return Externals.InvokeFunctionDynamic("php_mssql", "mssql_connect", stack, null) ?? (object)false;
        }

        public static object mssql_data_seek(object instance, PhpStack stack)
        {
            return Externals.InvokeFunctionDynamic("php_mssql", "mssql_data_seek", stack, null);
        }

        public static object mssql_execute(object instance, PhpStack stack)
        {
            object result = Externals.InvokeFunctionDynamic("php_mssql", "mssql_execute", stack, null);
            // Runs after the invocation returns and before the result is handed back, so the
            // statement has already executed by the time bound variables are marshalled.
            Externals.MarshalBoundVariables("php_mssql", false);
            return result;
        }

        public static object mssql_fetch_array(object instance, PhpStack stack)
        {
            return Externals.InvokeFunctionDynamic("php_mssql", "mssql_fetch_array", stack, null);
        }

        public static object mssql_fetch_assoc(object instance, PhpStack stack)
        {
            return Externals.InvokeFunctionDynamic("php_mssql", "mssql_fetch_assoc", stack, null);
        }

        public static object mssql_fetch_batch(object instance, PhpStack stack)
        {
            return Externals.InvokeFunctionDynamic("php_mssql", "mssql_fetch_batch", stack, null);
        }

        public static object mssql_fetch_field(object instance, PhpStack stack)
        {
            return Externals.InvokeFunctionDynamic("php_mssql", "mssql_fetch_field", stack, null);
        }

        public static object mssql_fetch_object(object instance, PhpStack stack)
        {
            return Externals.InvokeFunctionDynamic("php_mssql", "mssql_fetch_object", stack, null);
        }

        public static object mssql_fetch_row(object instance, PhpStack stack)
        {
            return Externals.InvokeFunctionDynamic("php_mssql", "mssql_fetch_row", stack, null);
        }

        public static object mssql_field_length(object instance, PhpStack stack)
        {
            return Externals.InvokeFunctionDynamic("php_mssql", "mssql_field_length", stack, null);
        }

        public static object mssql_field_name(object instance, PhpStack stack)
        {
            return Externals.InvokeFunctionDynamic("php_mssql", "mssql_field_name", stack, null);
        }

        public static object mssql_field_seek(object instance, PhpStack stack)
        {
            return Externals.InvokeFunctionDynamic("php_mssql", "mssql_field_seek", stack, null);
        }

        public static object mssql_field_type(object instance, PhpStack stack)
        {
            return Externals.InvokeFunctionDynamic("php_mssql", "mssql_field_type", stack, null);
        }

        public static object mssql_free_result(object instance, PhpStack stack)
        {
            return Externals.InvokeFunctionDynamic("php_mssql", "mssql_free_result", stack, null);
        }

        public static object mssql_free_statement(object instance, PhpStack stack)
        {
            return Externals.InvokeFunctionDynamic("php_mssql", "mssql_free_statement", stack, null);
        }

        public static object mssql_get_last_message(object instance, PhpStack stack)
        {
            return Externals.InvokeFunctionDynamic("php_mssql", "mssql_get_last_message", stack, null);
        }

        public static object mssql_guid_string(object instance, PhpStack stack)
        {
            return Externals.InvokeFunctionDynamic("php_mssql", "mssql_guid_string", stack, null);
        }

        public static object mssql_init(object instance, PhpStack stack)
        {
            // Same null-to-false substitution as mssql_connect.
            return Externals.InvokeFunctionDynamic("php_mssql", "mssql_init", stack, null) ?? (object)false;
        }

        public static object mssql_min_error_severity(object instance, PhpStack stack)
        {
            return Externals.InvokeFunctionDynamic("php_mssql", "mssql_min_error_severity", stack, null);
        }

        public static object mssql_min_message_severity(object instance, PhpStack stack)
        {
            return Externals.InvokeFunctionDynamic("php_mssql", "mssql_min_message_severity", stack, null);
        }

        public static object mssql_next_result(object instance, PhpStack stack)
        {
            return Externals.InvokeFunctionDynamic("php_mssql", "mssql_next_result", stack, null);
        }

        public static object mssql_num_fields(object instance, PhpStack stack)
        {
            return Externals.InvokeFunctionDynamic("php_mssql", "mssql_num_fields", stack, null);
        }

        public static object mssql_num_rows(object instance, PhpStack stack)
        {
            return Externals.InvokeFunctionDynamic("php_mssql", "mssql_num_rows", stack, null);
        }

        public static object mssql_pconnect(object instance, PhpStack stack)
        {
            // Same null-to-false substitution as mssql_connect; the wrappers after this one return
            // a null result unchanged.
            return Externals.InvokeFunctionDynamic("php_mssql", "mssql_pconnect", stack, null) ?? (object)false;
        }

        public static object mssql_query(object instance, PhpStack stack)
        {
            return Externals.InvokeFunctionDynamic("php_mssql", "mssql_query", stack, null);
        }

        public static object mssql_result(object instance, PhpStack stack)
        {
            return Externals.InvokeFunctionDynamic("php_mssql", "mssql_result", stack, null);
        }

        public static object mssql_rows_affected(object instance, PhpStack stack)
        {
            return Externals.InvokeFunctionDynamic("php_mssql", "mssql_rows_affected", stack, null);
        }

        public static object mssql_select_db(object instance, PhpStack stack)
        {
            return Externals.InvokeFunctionDynamic("php_mssql", "mssql_select_db", stack, null);
        }
    }
}
