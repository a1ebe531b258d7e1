/*
 * Declares the statically typed PHP bindings for the php_mssql module. Each ImplementsFunction
 * method packs its parameters into an object array in declaration order and passes it to
 * Externals.InvokeFunction with the module and function name, then coerces the returned object to
 * the declared return type. A PHP function with optional parameters is covered by several
 * overloads, each building an array of exactly the arguments it received, so the external side
 * gets only as many as the script supplied. Resource results use an as-cast plus the CastToFalse
 * return marker, while bool, int and string results go through the matching Convert method.
 */
using PHP.Core;

namespace PHP.Library
{
    /// <summary>
    /// Holds the module's constants and functions as statics; the ImplementsConstant and
    /// ImplementsFunction attributes carry the PHP-visible names, which match the C# member names
    /// here.
    /// </summary>
    public sealed class Mssql
    {
        /// <summary>
        /// Column type codes published to PHP under the same names; the values are plain ints and
        /// nothing in this class interprets them.
        /// </summary>
        [ImplementsConstant("SQLINT1")]
        public const int SQLINT1 = 48;
        [ImplementsConstant("SQLINT2")]
        public const int SQLINT2 = 52;
        [ImplementsConstant("SQLINT4")]
        public const int SQLINT4 = 56;
        [ImplementsConstant("SQLBIT")]
        public const int SQLBIT = 50;
        [ImplementsConstant("SQLFLT4")]
        public const int SQLFLT4 = 59;
        [ImplementsConstant("SQLFLT8")]
        public const int SQLFLT8 = 62;
        [ImplementsConstant("SQLFLTN")]
        public const int SQLFLTN = 109;
        [ImplementsConstant("SQLTEXT")]
        public const int SQLTEXT = 35;
        [ImplementsConstant("SQLVARCHAR")]
        public const int SQLVARCHAR = 39;
        [ImplementsConstant("SQLCHAR")]
        public const int SQLCHAR = 47;

        /// <summary>
        /// Result-type constants; MSSQL_BOTH's value 3 equals MSSQL_ASSOC | MSSQL_NUM (1 | 2).
        /// </summary>
        [ImplementsConstant("MSSQL_ASSOC")]
        public const int MSSQL_ASSOC = 1;
        [ImplementsConstant("MSSQL_NUM")]
        public const int MSSQL_NUM = 2;
        [ImplementsConstant("MSSQL_BOTH")]
        public const int MSSQL_BOTH = 3;

        /// <summary>
        /// Private so the class cannot be instantiated; every member is static.
        /// </summary>
        private Mssql()
        {
        }

        /// <summary>
        /// Full form with maxlen; the three shorter overloads below drop parameters from the end,
        /// so args has 7, 6, 5 or 4 elements.
        /// </summary>
        [ImplementsFunction("mssql_bind")]
        public static bool mssql_bind(PhpResource stmt, string param_name, PhpReference @var, int type, bool is_output, bool is_null, int maxlen)
        {
            // @var is placed in args as the PhpReference itself, not its value, so index 2 holds
            // the reference object.
            object[] args = new object[] { stmt, param_name, @var, type, is_output, is_null, maxlen };
            // The int array {2} names that reference's index for InvokeFunction; ref args lets the
            // call hand back a different array, and the object result is reduced to bool by
            // Convert.ObjectToBoolean.
            return Convert.ObjectToBoolean(Externals.InvokeFunction("php_mssql", "mssql_bind", ref args, new int[] { 2 }));
        }

        [ImplementsFunction("mssql_bind")]
        public static bool mssql_bind(PhpResource stmt, string param_name, PhpReference @var, int type, bool is_output, bool is_null)
        {
            object[] args = new object[] { stmt, param_name, @var, type, is_output, is_null };
            return Convert.ObjectToBoolean(Externals.InvokeFunction("php_mssql", "mssql_bind", ref args, new int[] { 2 }));
        }

        [ImplementsFunction("mssql_bind")]
        public static bool mssql_bind(PhpResource stmt, string param_name, PhpReference @var, int type, bool is_output)
        {
            object[] args = new object[] { stmt, param_name, @var, type, is_output };
            return Convert.ObjectToBoolean(Externals.InvokeFunction("php_mssql", "mssql_bind", ref args, new int[] { 2 }));
        }

        /// <summary>
        /// Shortest bind form: four elements, with the reference still at index 2.
        /// </summary>
        [ImplementsFunction("mssql_bind")]
        public static bool mssql_bind(PhpResource stmt, string param_name, PhpReference @var, int type)
        {
            object[] args = new object[] { stmt, param_name, @var, type };
            return Convert.ObjectToBoolean(Externals.InvokeFunction("php_mssql", "mssql_bind", ref args, new int[] { 2 }));
        }

        [ImplementsFunction("mssql_close")]
        public static bool mssql_close(PhpResource link_identifier)
        {
            // link_identifier is wrapped in a one-element array; the zero-argument overload below
            // sends no link at all.
            object[] args = new object[] { link_identifier };
            return Convert.ObjectToBoolean(Externals.InvokeFunction("php_mssql", "mssql_close", ref args, null));
        }

        /// <summary>
        /// No-argument overload: args is null rather than an empty array, as in every
        /// zero-parameter wrapper here (mssql_connect, mssql_get_last_message, mssql_pconnect).
        /// </summary>
        [ImplementsFunction("mssql_close")]
        public static bool mssql_close()
        {
            object[] args = null;
            return Convert.ObjectToBoolean(Externals.InvokeFunction("php_mssql", "mssql_close", ref args, null));
        }

        /// <summary>
        /// The as-cast turns any result that is not a PhpResource, null included, into null;
        /// together with the CastToFalse return marker this parallels the dynamic wrapper's
        /// null-to-false substitution.
        /// </summary>
        [ImplementsFunction("mssql_connect")]
        [return: CastToFalse]
        public static PhpResource mssql_connect(string servername, string username, string password)
        {
            object[] args = new object[] { servername, username, password };
            return Externals.InvokeFunction("php_mssql", "mssql_connect", ref args, null) as PhpResource;
        }

        [ImplementsFunction("mssql_connect")]
        [return: CastToFalse]
        public static PhpResource mssql_connect(string servername, string username)
        {
            object[] args = new object[] { servername, username };
            return Externals.InvokeFunction("php_mssql", "mssql_connect", ref args, null) as PhpResource;
        }

        [ImplementsFunction("mssql_connect")]
        [return: CastToFalse]
        public static PhpResource mssql_connect(string servername)
        {
            object[] args = new object[] { servername };
            return Externals.InvokeFunction("php_mssql", "mssql_connect", ref args, null) as PhpResource;
        }

        [ImplementsFunction("mssql_connect")]
        [return: CastToFalse]
        public static PhpResource mssql_connect()
        {
            object[] args = null;
            return Externals.InvokeFunction("php_mssql", "mssql_connect", ref args, null) as PhpResource;
        }

        [ImplementsFunction("mssql_data_seek")]
        public static bool mssql_data_seek(PhpResource result_identifier, int row_number)
        {
            object[] args = new object[] { result_identifier, row_number };
            // row_number is boxed as an int in args; the bool result follows the same
            // ObjectToBoolean coercion as the other status-returning wrappers.
            return Convert.ObjectToBoolean(Externals.InvokeFunction("php_mssql", "mssql_data_seek", ref args, null));
        }

        /// <summary>
        /// Both mssql_execute overloads return the raw object from the external call without
        /// converting it.
        /// </summary>
        [ImplementsFunction("mssql_execute")]
        public static object mssql_execute(PhpResource stmt, bool skip_results)
        {
            object[] args = new object[] { stmt, skip_results };
            object result = Externals.InvokeFunction("php_mssql", "mssql_execute", ref args, null);
            // Runs after InvokeFunction returns and before the result is handed back, so the
            // statement has already executed when bound variables are marshalled.
            Externals.MarshalBoundVariables("php_mssql", false);
            return result;
        }

        [ImplementsFunction("mssql_execute")]
        public static object mssql_execute(PhpResource stmt)
        {
            object[] args = new object[] { stmt };
            object result = Externals.InvokeFunction("php_mssql", "mssql_execute", ref args, null);
            Externals.MarshalBoundVariables("php_mssql", false);
            return result;
        }

        /// <summary>
        /// The as-cast yields null whenever the external result is not a PhpArray, so any non-array
        /// value collapses to null here.
        /// </summary>
        [ImplementsFunction("mssql_fetch_array")]
        public static PhpArray mssql_fetch_array(PhpResource result, int result_type)
        {
            object[] args = new object[] { result, result_type };
            return Externals.InvokeFunction("php_mssql", "mssql_fetch_array", ref args, null) as PhpArray;
        }

        [ImplementsFunction("mssql_fetch_array")]
        public static PhpArray mssql_fetch_array(PhpResource result)
        {
            object[] args = new object[] { result };
            return Externals.InvokeFunction("php_mssql", "mssql_fetch_array", ref args, null) as PhpArray;
        }

        [ImplementsFunction("mssql_fetch_assoc")]
        public static PhpArray mssql_fetch_assoc(PhpResource result_id)
        {
            object[] args = new object[] { result_id };
            return Externals.InvokeFunction("php_mssql", "mssql_fetch_assoc", ref args, null) as PhpArray;
        }

        [ImplementsFunction("mssql_fetch_batch")]
        public static int mssql_fetch_batch(PhpResource result_index)
        {
            object[] args = new object[] { result_index };
            // Convert.ObjectToInteger coerces whatever object comes back into an int.
            return Convert.ObjectToInteger(Externals.InvokeFunction("php_mssql", "mssql_fetch_batch", ref args, null));
        }

        [ImplementsFunction("mssql_fetch_field")]
        public static PhpObject mssql_fetch_field(PhpResource result, int field_offset)
        {
            object[] args = new object[] { result, field_offset };
            // PhpObject result via as-cast, so any non-object return becomes null; the
            // one-argument overload below omits field_offset.
            return Externals.InvokeFunction("php_mssql", "mssql_fetch_field", ref args, null) as PhpObject;
        }

        [ImplementsFunction("mssql_fetch_field")]
        public static PhpObject mssql_fetch_field(PhpResource result)
        {
            object[] args = new object[] { result };
            return Externals.InvokeFunction("php_mssql", "mssql_fetch_field", ref args, null) as PhpObject;
        }

        [ImplementsFunction("mssql_fetch_object")]
        public static PhpObject mssql_fetch_object(PhpResource result)
        {
            object[] args = new object[] { result };
            return Externals.InvokeFunction("php_mssql", "mssql_fetch_object", ref args, null) as PhpObject;
        }

        [ImplementsFunction("mssql_fetch_row")]
        public static PhpArray mssql_fetch_row(PhpResource result)
        {
            object[] args = new object[] { result };
            // Same handling as mssql_fetch_assoc: only a PhpArray survives the as-cast, anything
            // else becomes null.
            return Externals.InvokeFunction("php_mssql", "mssql_fetch_row", ref args, null) as PhpArray;
        }

        [ImplementsFunction("mssql_field_length")]
        public static int mssql_field_length(PhpResource result, int offset)
        {
            object[] args = new object[] { result, offset };
            return Convert.ObjectToInteger(Externals.InvokeFunction("php_mssql", "mssql_field_length", ref args, null));
        }

        [ImplementsFunction("mssql_field_length")]
        public static int mssql_field_length(PhpResource result)
        {
            object[] args = new object[] { result };
            return Convert.ObjectToInteger(Externals.InvokeFunction("php_mssql", "mssql_field_length", ref args, null));
        }

        /// <summary>
        /// String results go through Convert.ObjectToString, so a non-string return from the
        /// extension is converted rather than passed on in its own type.
        /// </summary>
        [ImplementsFunction("mssql_field_name")]
        public static string mssql_field_name(PhpResource result, int offset)
        {
            object[] args = new object[] { result, offset };
            return Convert.ObjectToString(Externals.InvokeFunction("php_mssql", "mssql_field_name", ref args, null));
        }

        [ImplementsFunction("mssql_field_name")]
        public static string mssql_field_name(PhpResource result)
        {
            object[] args = new object[] { result };
            return Convert.ObjectToString(Externals.InvokeFunction("php_mssql", "mssql_field_name", ref args, null));
        }

        [ImplementsFunction("mssql_field_seek")]
        public static bool mssql_field_seek(PhpResource result, int field_offset)
        {
            object[] args = new object[] { result, field_offset };
            return Convert.ObjectToBoolean(Externals.InvokeFunction("php_mssql", "mssql_field_seek", ref args, null));
        }

        [ImplementsFunction("mssql_field_type")]
        public static string mssql_field_type(PhpResource result, int offset)
        {
            object[] args = new object[] { result, offset };
            return Convert.ObjectToString(Externals.InvokeFunction("php_mssql", "mssql_field_type", ref args, null));
        }

        [ImplementsFunction("mssql_field_type")]
        public static string mssql_field_type(PhpResource result)
        {
            object[] args = new object[] { result };
            return Convert.ObjectToString(Externals.InvokeFunction("php_mssql", "mssql_field_type", ref args, null));
        }

        [ImplementsFunction("mssql_free_result")]
        public static bool mssql_free_result(PhpResource result)
        {
            object[] args = new object[] { result };
            return Convert.ObjectToBoolean(Externals.InvokeFunction("php_mssql", "mssql_free_result", ref args, null));
        }

        [ImplementsFunction("mssql_free_statement")]
        public static bool mssql_free_statement(PhpResource statement)
        {
            object[] args = new object[] { statement };
            return Convert.ObjectToBoolean(Externals.InvokeFunction("php_mssql", "mssql_free_statement", ref args, null));
        }

        /// <summary>
        /// Takes no arguments and sends a null args array.
        /// </summary>
        [ImplementsFunction("mssql_get_last_message")]
        public static string mssql_get_last_message()
        {
            object[] args = null;
            return Convert.ObjectToString(Externals.InvokeFunction("php_mssql", "mssql_get_last_message", ref args, null));
        }

        /// <summary>
        /// short_format is declared int and sent as an int; the one-argument overload leaves it out
        /// of args entirely instead of sending a default.
        /// </summary>
        [ImplementsFunction("mssql_guid_string")]
        public static string mssql_guid_string(string binary, int short_format)
        {
            object[] args = new object[] { binary, short_format };
            return Convert.ObjectToString(Externals.InvokeFunction("php_mssql", "mssql_guid_string", ref args, null));
        }

        [ImplementsFunction("mssql_guid_string")]
        public static string mssql_guid_string(string binary)
        {
            object[] args = new object[] { binary };
            return Convert.ObjectToString(Externals.InvokeFunction("php_mssql", "mssql_guid_string", ref args, null));
        }

        /// <summary>
        /// conn_id is optional: the one-argument overload sends only sp_name; resource handling
        /// matches mssql_connect.
        /// </summary>
        [ImplementsFunction("mssql_init")]
        [return: CastToFalse]
        public static PhpResource mssql_init(string sp_name, PhpResource conn_id)
        {
            object[] args = new object[] { sp_name, conn_id };
            return Externals.InvokeFunction("php_mssql", "mssql_init", ref args, null) as PhpResource;
        }

        [ImplementsFunction("mssql_init")]
        [return: CastToFalse]
        public static PhpResource mssql_init(string sp_name)
        {
            object[] args = new object[] { sp_name };
            return Externals.InvokeFunction("php_mssql", "mssql_init", ref args, null) as PhpResource;
        }

        /// <summary>
        /// Declared void: the external result is discarded, so nothing of it reaches the caller;
        /// mssql_min_message_severity does the same.
        /// </summary>
        [ImplementsFunction("mssql_min_error_severity")]
        public static void mssql_min_error_severity(int severity)
        {
            object[] args = new object[] { severity };
            Externals.InvokeFunction("php_mssql", "mssql_min_error_severity", ref args, null);
        }

        [ImplementsFunction("mssql_min_message_severity")]
        public static void mssql_min_message_severity(int severity)
        {
            object[] args = new object[] { severity };
            Externals.InvokeFunction("php_mssql", "mssql_min_message_severity", ref args, null);
        }

        [ImplementsFunction("mssql_next_result")]
        public static bool mssql_next_result(PhpResource result_id)
        {
            object[] args = new object[] { result_id };
            return Convert.ObjectToBoolean(Externals.InvokeFunction("php_mssql", "mssql_next_result", ref args, null));
        }

        [ImplementsFunction("mssql_num_fields")]
        public static int mssql_num_fields(PhpResource result)
        {
            object[] args = new object[] { result };
            return Convert.ObjectToInteger(Externals.InvokeFunction("php_mssql", "mssql_num_fields", ref args, null));
        }

        [ImplementsFunction("mssql_num_rows")]
        public static int mssql_num_rows(PhpResource result)
        {
            object[] args = new object[] { result };
            return Convert.ObjectToInteger(Externals.InvokeFunction("php_mssql", "mssql_num_rows", ref args, null));
        }

        /// <summary>
        /// Same overload ladder and resource handling as mssql_connect, down to the null-args form.
        /// </summary>
        [ImplementsFunction("mssql_pconnect")]
        [return: CastToFalse]
        public static PhpResource mssql_pconnect(string servername, string username, string password)
        {
            object[] args = new object[] { servername, username, password };
            return Externals.InvokeFunction("php_mssql", "mssql_pconnect", ref args, null) as PhpResource;
        }

        [ImplementsFunction("mssql_pconnect")]
        [return: CastToFalse]
        public static PhpResource mssql_pconnect(string servername, string username)
        {
            object[] args = new object[] { servername, username };
            return Externals.InvokeFunction("php_mssql", "mssql_pconnect", ref args, null) as PhpResource;
        }

        [ImplementsFunction("mssql_pconnect")]
        [return: CastToFalse]
        public static PhpResource mssql_pconnect(string servername)
        {
            object[] args = new object[] { servername };
            return Externals.InvokeFunction("php_mssql", "mssql_pconnect", ref args, null) as PhpResource;
        }

        [ImplementsFunction("mssql_pconnect")]
        [return: CastToFalse]
        public static PhpResource mssql_pconnect()
        {
            object[] args = null;
            return Externals.InvokeFunction("php_mssql", "mssql_pconnect", ref args, null) as PhpResource;
        }

        /// <summary>
        /// Returns the raw object without coercion; the shorter overloads drop batch_size, then
        /// link_identifier, from the end.
        /// </summary>
        [ImplementsFunction("mssql_query")]
        public static object mssql_query(string query, PhpResource link_identifier, int batch_size)
        {
            object[] args = new object[] { query, link_identifier, batch_size };
            return Externals.InvokeFunction("php_mssql", "mssql_query", ref args, null);
        }

        [ImplementsFunction("mssql_query")]
        public static object mssql_query(string query, PhpResource link_identifier)
        {
            object[] args = new object[] { query, link_identifier };
            return Externals.InvokeFunction("php_mssql", "mssql_query", ref args, null);
        }

        [ImplementsFunction("mssql_query")]
        public static object mssql_query(string query)
        {
            object[] args = new object[] { query };
            return Externals.InvokeFunction("php_mssql", "mssql_query", ref args, null);
        }

        /// <summary>
        /// field is typed object, so the script's value goes into args without conversion; with a
        /// single overload, all three arguments are always sent.
        /// </summary>
        [ImplementsFunction("mssql_result")]
        public static string mssql_result(PhpResource result, int row, object @field)
        {
            object[] args = new object[] { result, row, @field };
            return Convert.ObjectToString(Externals.InvokeFunction("php_mssql", "mssql_result", ref args, null));
        }

        /// <summary>
        /// Passes the connection resource and coerces the returned count with ObjectToInteger.
        /// </summary>
        [ImplementsFunction("mssql_rows_affected")]
        public static int mssql_rows_affected(PhpResource conn_id)
        {
            object[] args = new object[] { conn_id };
            return Convert.ObjectToInteger(Externals.InvokeFunction("php_mssql", "mssql_rows_affected", ref args, null));
        }

        [ImplementsFunction("mssql_select_db")]
        public static bool mssql_select_db(string database_name, PhpResource link_identifier)
        {
            object[] args = new object[] { database_name, link_identifier };
            return Convert.ObjectToBoolean(Externals.InvokeFunction("php_mssql", "mssql_select_db", ref args, null));
        }

        /// <summary>
        /// Without link_identifier only database_name is sent.
        /// </summary>
        [ImplementsFunction("mssql_select_db")]
        public static bool mssql_select_db(string database_name)
        {
            object[] args = new object[] { database_name };
            return Convert.ObjectToBoolean(Externals.InvokeFunction("php_mssql", "mssql_select_db", ref args, null));
        }
    }
}
