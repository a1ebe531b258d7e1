/*
 * Exposes a set of PHP-callable functions, each marked with ImplementsFunctionAttribute, plus
 * three integer constants marked with ImplementsConstantAttribute. Every static method packs its
 * parameters into an object array in declaration order. It passes that array, the module name
 * "php_msql" and a function-name string equal to its own name to Externals.InvokeFunction. It then
 * turns the raw result into its declared return type with Convert.ObjectToInteger,
 * Convert.ObjectToString, or an as-cast to PhpArray or PhpObject. The class has no fields besides
 * the constants, so nothing is shared between calls here; an int returned by one call reaches
 * another only when the caller passes it back in.
 */
using PHP.Core;

namespace PHP.Library
{
	/// <summary>
	/// Holds only constants and static forwarding methods; several methods share one attribute name
	/// and differ only in how many trailing arguments they forward.
	/// </summary>
	public sealed class Msql
	{
		#region result_types 

		/// <summary>
		/// The result_type values are plain ints exposed to PHP code; nothing in this class reads
		/// them or checks a caller's result_type against them.
		/// </summary>
		[ImplementsConstantAttribute("MSQL_ASSOC")]
		public const int MSQL_ASSOC = 1;

		[ImplementsConstantAttribute("MSQL_NUM")]
		public const int MSQL_NUM = 2;

		/// <summary>
		/// BOTH is 3, which equals 1 | 2, the bitwise union of ASSOC and NUM.
		/// </summary>
		[ImplementsConstantAttribute("MSQL_BOTH")]
		public const int MSQL_BOTH = 3;

		#endregion
		
		
		// do not construct
		private Msql() { }

		/// <summary>
		/// The two overloads differ only in array length: with a link the array is [database_name,
		/// link_identifier], without it just [database_name]; no default link value is filled in
		/// here.
		/// </summary>
		[ImplementsFunctionAttribute("msql_listtables")]
		public static int msql_listtables(string database_name, int link_identifier) {
			// Boxing puts the ints into the array as objects, and the receiving side sees them by
			// position, so the order here must match the order the function name expects.
			object[] __arguments = new object[]{ database_name, link_identifier };
			// Because the array goes by ref, InvokeFunction may replace it, but the local is not
			// read again, so such a change is dropped; only the converted return value leaves this
			// method.
			return Convert.ObjectToInteger(Externals.InvokeFunction("php_msql", "msql_listtables", ref __arguments, null));
		}
		[ImplementsFunctionAttribute("msql_listtables")]
		public static int msql_listtables(string database_name) {
			object[] __arguments = new object[]{ database_name };
			return Convert.ObjectToInteger(Externals.InvokeFunction("php_msql", "msql_listtables", ref __arguments, null));
		}
	
		/// <summary>
		/// Forwards one int under the name "msql_affected_rows" and returns the result converted to
		/// int.
		/// </summary>
		[ImplementsFunctionAttribute("msql_affected_rows")]
		public static int msql_affected_rows(int query) {
			object[] __arguments = new object[]{ query };
			return Convert.ObjectToInteger(Externals.InvokeFunction("php_msql", "msql_affected_rows", ref __arguments, null));
		}

		/// <summary>
		/// Unlike the int and string wrappers, this one casts with as, so any result that is not a
		/// PhpArray, null included, comes back as null rather than being converted.
		/// </summary>
		[ImplementsFunctionAttribute("msql_fetch_row")]
		public static PhpArray msql_fetch_row(int query) {
			object[] __arguments = new object[]{ query };
			return Externals.InvokeFunction("php_msql", "msql_fetch_row", ref __arguments, null) as PhpArray;
		}

		/// <summary>
		/// Same shape as msql_field_type further down, but it forwards the string "msql_fieldtype",
		/// so the two can only behave alike if both names are served alike behind Externals.
		/// </summary>
		[ImplementsFunctionAttribute("msql_fieldtype")]
		public static string msql_fieldtype(int query, int field_offset) {
			object[] __arguments = new object[]{ query, field_offset };
			return Convert.ObjectToString(Externals.InvokeFunction("php_msql", "msql_fieldtype", ref __arguments, null));
		}

		[ImplementsFunctionAttribute("msql_num_fields")]
		public static int msql_num_fields(int query) {
			object[] __arguments = new object[]{ query };
			return Convert.ObjectToInteger(Externals.InvokeFunction("php_msql", "msql_num_fields", ref __arguments, null));
		}

		/// <summary>
		/// Two overloads: one forwards [link_identifier], the other forwards no array at all.
		/// </summary>
		[ImplementsFunctionAttribute("msql_listdbs")]
		public static int msql_listdbs(int link_identifier) {
			object[] __arguments = new object[]{ link_identifier };
			return Convert.ObjectToInteger(Externals.InvokeFunction("php_msql", "msql_listdbs", ref __arguments, null));
		}
		[ImplementsFunctionAttribute("msql_listdbs")]
		public static int msql_listdbs() {
			// The argument array is null here, not an empty array, so InvokeFunction has to accept
			// null; code that later adds an argument to this overload must allocate an array
			// first.
			object[] __arguments = null;
			return Convert.ObjectToInteger(Externals.InvokeFunction("php_msql", "msql_listdbs", ref __arguments, null));
		}

		/// <summary>
		/// Forwards [query] as "msql_free_result"; msql_freeresult below has the same shape but
		/// forwards a different name.
		/// </summary>
		[ImplementsFunctionAttribute("msql_free_result")]
		public static int msql_free_result(int query) {
			object[] __arguments = new object[]{ query };
			return Convert.ObjectToInteger(Externals.InvokeFunction("php_msql", "msql_free_result", ref __arguments, null));
		}

		/// <summary>
		/// The one-argument overload drops link_identifier from the end of the array rather than
		/// sending a placeholder.
		/// </summary>
		[ImplementsFunctionAttribute("msql_drop_db")]
		public static int msql_drop_db(string database_name, int link_identifier) {
			object[] __arguments = new object[]{ database_name, link_identifier };
			return Convert.ObjectToInteger(Externals.InvokeFunction("php_msql", "msql_drop_db", ref __arguments, null));
		}
		[ImplementsFunctionAttribute("msql_drop_db")]
		public static int msql_drop_db(string database_name) {
			object[] __arguments = new object[]{ database_name };
			return Convert.ObjectToInteger(Externals.InvokeFunction("php_msql", "msql_drop_db", ref __arguments, null));
		}
	
		/// <summary>
		/// Both strings go first and the optional link last, e.g. ("db", "t", 5) is sent as ["db",
		/// "t", 5] and ("db", "t") as ["db", "t"].
		/// </summary>
		[ImplementsFunctionAttribute("msql_list_fields")]
		public static int msql_list_fields(string database_name, string table_name, int link_identifier) {
			object[] __arguments = new object[]{ database_name, table_name, link_identifier };
			return Convert.ObjectToInteger(Externals.InvokeFunction("php_msql", "msql_list_fields", ref __arguments, null));
		}
		[ImplementsFunctionAttribute("msql_list_fields")]
		public static int msql_list_fields(string database_name, string table_name) {
			object[] __arguments = new object[]{ database_name, table_name };
			return Convert.ObjectToInteger(Externals.InvokeFunction("php_msql", "msql_list_fields", ref __arguments, null));
		}
	
		/// <summary>
		/// Four overloads drop trailing arguments one at a time: password first, then username,
		/// then hostname. For example, msql_pconnect("h", "u") sends ["h", "u"], a two-element
		/// array.
		/// </summary>
		[ImplementsFunctionAttribute("msql_pconnect")]
		public static int msql_pconnect(string hostname, string username, string password) {
			object[] __arguments = new object[]{ hostname, username, password };
			return Convert.ObjectToInteger(Externals.InvokeFunction("php_msql", "msql_pconnect", ref __arguments, null));
		}
		[ImplementsFunctionAttribute("msql_pconnect")]
		public static int msql_pconnect(string hostname, string username) {
			object[] __arguments = new object[]{ hostname, username };
			return Convert.ObjectToInteger(Externals.InvokeFunction("php_msql", "msql_pconnect", ref __arguments, null));
		}
		[ImplementsFunctionAttribute("msql_pconnect")]
		public static int msql_pconnect(string hostname) {
			object[] __arguments = new object[]{ hostname };
			return Convert.ObjectToInteger(Externals.InvokeFunction("php_msql", "msql_pconnect", ref __arguments, null));
		}
		/// <summary>
		/// The no-argument form sends a null array, the same as the other zero-argument overloads
		/// in this class.
		/// </summary>
		[ImplementsFunctionAttribute("msql_pconnect")]
		public static int msql_pconnect() {
			object[] __arguments = null;
			return Convert.ObjectToInteger(Externals.InvokeFunction("php_msql", "msql_pconnect", ref __arguments, null));
		}
	
		/// <summary>
		/// Forwards the name "msql_freeresult", not "msql_free_result", so it reaches whatever is
		/// registered under that exact string.
		/// </summary>
		[ImplementsFunctionAttribute("msql_freeresult")]
		public static int msql_freeresult(int query) {
			object[] __arguments = new object[]{ query };
			return Convert.ObjectToInteger(Externals.InvokeFunction("php_msql", "msql_freeresult", ref __arguments, null));
		}

		/// <summary>
		/// result_type is forwarded unchanged; a value other than 1, 2 or 3 is not rejected here.
		/// The one-argument overload sends no result_type at all.
		/// </summary>
		[ImplementsFunctionAttribute("msql_fetch_array")]
		public static PhpArray msql_fetch_array(int query, int result_type) {
			object[] __arguments = new object[]{ query, result_type };
			return Externals.InvokeFunction("php_msql", "msql_fetch_array", ref __arguments, null) as PhpArray;
		}
		[ImplementsFunctionAttribute("msql_fetch_array")]
		public static PhpArray msql_fetch_array(int query) {
			object[] __arguments = new object[]{ query };
			return Externals.InvokeFunction("php_msql", "msql_fetch_array", ref __arguments, null) as PhpArray;
		}

		/// <summary>
		/// Here database_name comes before query in the array, while msql_query puts query first;
		/// swapping them would send the wrong string into each slot.
		/// </summary>
		[ImplementsFunctionAttribute("msql")]
		public static int msql(string database_name, string query, int link_identifier) {
			object[] __arguments = new object[]{ database_name, query, link_identifier };
			return Convert.ObjectToInteger(Externals.InvokeFunction("php_msql", "msql", ref __arguments, null));
		}
		[ImplementsFunctionAttribute("msql")]
		public static int msql(string database_name, string query) {
			object[] __arguments = new object[]{ database_name, query };
			return Convert.ObjectToInteger(Externals.InvokeFunction("php_msql", "msql", ref __arguments, null));
		}

		/// <summary>
		/// Same parameters and order as msql_list_fields, but it forwards "msql_listfields" as the
		/// function name.
		/// </summary>
		[ImplementsFunctionAttribute("msql_listfields")]
		public static int msql_listfields(string database_name, string table_name, int link_identifier) {
			object[] __arguments = new object[]{ database_name, table_name, link_identifier };
			return Convert.ObjectToInteger(Externals.InvokeFunction("php_msql", "msql_listfields", ref __arguments, null));
		}
		[ImplementsFunctionAttribute("msql_listfields")]
		public static int msql_listfields(string database_name, string table_name) {
			object[] __arguments = new object[]{ database_name, table_name };
			return Convert.ObjectToInteger(Externals.InvokeFunction("php_msql", "msql_listfields", ref __arguments, null));
		}

		/// <summary>
		/// The second parameter is named field_offet; the value is forwarded as the second array
		/// element whatever its name.
		/// </summary>
		[ImplementsFunctionAttribute("msql_field_len")]
		public static int msql_field_len(int query, int field_offet) {
			object[] __arguments = new object[]{ query, field_offet };
			return Convert.ObjectToInteger(Externals.InvokeFunction("php_msql", "msql_field_len", ref __arguments, null));
		}

		/// <summary>
		/// The result is cast with as, so a result that is not a PhpObject comes back as null; the
		/// one-argument overload leaves the field offset out of the array.
		/// </summary>
		[ImplementsFunctionAttribute("msql_fetch_field")]
		public static PhpObject msql_fetch_field(int query, int field_offset) {
			object[] __arguments = new object[]{ query, field_offset };
			return Externals.InvokeFunction("php_msql", "msql_fetch_field", ref __arguments, null) as PhpObject;
		}
		[ImplementsFunctionAttribute("msql_fetch_field")]
		public static PhpObject msql_fetch_field(int query) {
			object[] __arguments = new object[]{ query };
			return Externals.InvokeFunction("php_msql", "msql_fetch_field", ref __arguments, null) as PhpObject;
		}

		/// <summary>
		/// Forwards database_name first and, when given, link_identifier second; the result is
		/// converted to int.
		/// </summary>
		[ImplementsFunctionAttribute("msql_list_tables")]
		public static int msql_list_tables(string database_name, int link_identifier) {
			object[] __arguments = new object[]{ database_name, link_identifier };
			return Convert.ObjectToInteger(Externals.InvokeFunction("php_msql", "msql_list_tables", ref __arguments, null));
		}
		[ImplementsFunctionAttribute("msql_list_tables")]
		public static int msql_list_tables(string database_name) {
			object[] __arguments = new object[]{ database_name };
			return Convert.ObjectToInteger(Externals.InvokeFunction("php_msql", "msql_list_tables", ref __arguments, null));
		}

		/// <summary>
		/// Returns the result through Convert.ObjectToString, so the caller always gets the string
		/// form of whatever came back.
		/// </summary>
		[ImplementsFunctionAttribute("msql_field_type")]
		public static string msql_field_type(int query, int field_offset) {
			object[] __arguments = new object[]{ query, field_offset };
			return Convert.ObjectToString(Externals.InvokeFunction("php_msql", "msql_field_type", ref __arguments, null));
		}

		/// <summary>
		/// Same shape as msql_field_flags further down, but it forwards the string
		/// "msql_fieldflags".
		/// </summary>
		[ImplementsFunctionAttribute("msql_fieldflags")]
		public static string msql_fieldflags(int query, int field_offset) {
			object[] __arguments = new object[]{ query, field_offset };
			return Convert.ObjectToString(Externals.InvokeFunction("php_msql", "msql_fieldflags", ref __arguments, null));
		}

		/// <summary>
		/// The two-argument form forwards result_type as the second element, unchecked; both forms
		/// cast the result to PhpObject with as.
		/// </summary>
		[ImplementsFunctionAttribute("msql_fetch_object")]
		public static PhpObject msql_fetch_object(int query, int result_type) {
			object[] __arguments = new object[]{ query, result_type };
			return Externals.InvokeFunction("php_msql", "msql_fetch_object", ref __arguments, null) as PhpObject;
		}
		[ImplementsFunctionAttribute("msql_fetch_object")]
		public static PhpObject msql_fetch_object(int query) {
			object[] __arguments = new object[]{ query };
			return Externals.InvokeFunction("php_msql", "msql_fetch_object", ref __arguments, null) as PhpObject;
		}

		/// <summary>
		/// Order is query then link_identifier, e.g. ("SELECT 1", 2) is sent as ["SELECT 1", 2];
		/// the one-argument form sends only the query string.
		/// </summary>
		[ImplementsFunctionAttribute("msql_query")]
		public static int msql_query(string query, int link_identifier) {
			object[] __arguments = new object[]{ query, link_identifier };
			return Convert.ObjectToInteger(Externals.InvokeFunction("php_msql", "msql_query", ref __arguments, null));
		}
		[ImplementsFunctionAttribute("msql_query")]
		public static int msql_query(string query) {
			object[] __arguments = new object[]{ query };
			return Convert.ObjectToInteger(Externals.InvokeFunction("php_msql", "msql_query", ref __arguments, null));
		}

		/// <summary>
		/// The index is named field_index here, unlike the field_offset of the neighbouring field
		/// methods; it is still forwarded as the second element.
		/// </summary>
		[ImplementsFunctionAttribute("msql_fieldname")]
		public static string msql_fieldname(int query, int field_index) {
			object[] __arguments = new object[]{ query, field_index };
			return Convert.ObjectToString(Externals.InvokeFunction("php_msql", "msql_fieldname", ref __arguments, null));
		}

		/// <summary>
		/// Same order as msql: database_name, query, then the optional link_identifier.
		/// </summary>
		[ImplementsFunctionAttribute("msql_db_query")]
		public static int msql_db_query(string database_name, string query, int link_identifier) {
			object[] __arguments = new object[]{ database_name, query, link_identifier };
			return Convert.ObjectToInteger(Externals.InvokeFunction("php_msql", "msql_db_query", ref __arguments, null));
		}
		[ImplementsFunctionAttribute("msql_db_query")]
		public static int msql_db_query(string database_name, string query) {
			object[] __arguments = new object[]{ database_name, query };
			return Convert.ObjectToInteger(Externals.InvokeFunction("php_msql", "msql_db_query", ref __arguments, null));
		}

		/// <summary>
		/// Mirrors the four msql_pconnect overloads in arity and argument order, but forwards the
		/// name "msql_connect".
		/// </summary>
		[ImplementsFunctionAttribute("msql_connect")]
		public static int msql_connect(string hostname, string username, string password) {
			object[] __arguments = new object[]{ hostname, username, password };
			return Convert.ObjectToInteger(Externals.InvokeFunction("php_msql", "msql_connect", ref __arguments, null));
		}
		[ImplementsFunctionAttribute("msql_connect")]
		public static int msql_connect(string hostname, string username) {
			object[] __arguments = new object[]{ hostname, username };
			return Convert.ObjectToInteger(Externals.InvokeFunction("php_msql", "msql_connect", ref __arguments, null));
		}
		[ImplementsFunctionAttribute("msql_connect")]
		public static int msql_connect(string hostname) {
			object[] __arguments = new object[]{ hostname };
			return Convert.ObjectToInteger(Externals.InvokeFunction("php_msql", "msql_connect", ref __arguments, null));
		}
		/// <summary>
		/// With no arguments the array is null, so any host or credential choice is left to
		/// whatever InvokeFunction does with a null array.
		/// </summary>
		[ImplementsFunctionAttribute("msql_connect")]
		public static int msql_connect() {
			object[] __arguments = null;
			return Convert.ObjectToInteger(Externals.InvokeFunction("php_msql", "msql_connect", ref __arguments, null));
		}

		/// <summary>
		/// Forwards [query, field_offset] and returns the result as int.
		/// </summary>
		[ImplementsFunctionAttribute("msql_field_seek")]
		public static int msql_field_seek(int query, int field_offset) {
			object[] __arguments = new object[]{ query, field_offset };
			return Convert.ObjectToInteger(Externals.InvokeFunction("php_msql", "msql_field_seek", ref __arguments, null));
		}

		/// <summary>
		/// Forwards the name "msql_numfields", distinct from "msql_num_fields" above, with the same
		/// single int argument.
		/// </summary>
		[ImplementsFunctionAttribute("msql_numfields")]
		public static int msql_numfields(int query) {
			object[] __arguments = new object[]{ query };
			return Convert.ObjectToInteger(Externals.InvokeFunction("php_msql", "msql_numfields", ref __arguments, null));
		}

		/// <summary>
		/// Forwards [query] as "msql_num_rows"; msql_numrows below forwards the same array under
		/// another name.
		/// </summary>
		[ImplementsFunctionAttribute("msql_num_rows")]
		public static int msql_num_rows(int query) {
			object[] __arguments = new object[]{ query };
			return Convert.ObjectToInteger(Externals.InvokeFunction("php_msql", "msql_num_rows", ref __arguments, null));
		}

		/// <summary>
		/// The parameterless overload sends a null array rather than a link value.
		/// </summary>
		[ImplementsFunctionAttribute("msql_close")]
		public static int msql_close(int link_identifier) {
			object[] __arguments = new object[]{ link_identifier };
			return Convert.ObjectToInteger(Externals.InvokeFunction("php_msql", "msql_close", ref __arguments, null));
		}
		[ImplementsFunctionAttribute("msql_close")]
		public static int msql_close() {
			object[] __arguments = null;
			return Convert.ObjectToInteger(Externals.InvokeFunction("php_msql", "msql_close", ref __arguments, null));
		}

		/// <summary>
		/// Forwards [query, field_offset] under "msql_field_table"; msql_fieldtable has the same
		/// shape.
		/// </summary>
		[ImplementsFunctionAttribute("msql_field_table")]
		public static string msql_field_table(int query, int field_offset) {
			object[] __arguments = new object[]{ query, field_offset };
			return Convert.ObjectToString(Externals.InvokeFunction("php_msql", "msql_field_table", ref __arguments, null));
		}

		[ImplementsFunctionAttribute("msql_regcase")]
		public static string msql_regcase(string @string) {
			object[] __arguments = new object[]{ @string };
			return Convert.ObjectToString(Externals.InvokeFunction("php_msql", "msql_regcase", ref __arguments, null));
		}
	
		/// <summary>
		/// One overload forwards [database_name, link_identifier]; the other forwards
		/// [database_name] only.
		/// </summary>
		[ImplementsFunctionAttribute("msql_select_db")]
		public static int msql_select_db(string database_name, int link_identifier) {
			object[] __arguments = new object[]{ database_name, link_identifier };
			return Convert.ObjectToInteger(Externals.InvokeFunction("php_msql", "msql_select_db", ref __arguments, null));
		}
		[ImplementsFunctionAttribute("msql_select_db")]
		public static int msql_select_db(string database_name) {
			object[] __arguments = new object[]{ database_name };
			return Convert.ObjectToInteger(Externals.InvokeFunction("php_msql", "msql_select_db", ref __arguments, null));
		}
	
		/// <summary>
		/// Same arity pattern as msql_select_db: the link, when present, is always the last
		/// element.
		/// </summary>
		[ImplementsFunctionAttribute("msql_create_db")]
		public static int msql_create_db(string database_name, int link_identifier) {
			object[] __arguments = new object[]{ database_name, link_identifier };
			return Convert.ObjectToInteger(Externals.InvokeFunction("php_msql", "msql_create_db", ref __arguments, null));
		}
		[ImplementsFunctionAttribute("msql_create_db")]
		public static int msql_create_db(string database_name) {
			object[] __arguments = new object[]{ database_name };
			return Convert.ObjectToInteger(Externals.InvokeFunction("php_msql", "msql_create_db", ref __arguments, null));
		}
	
		/// <summary>
		/// Forwards "msql_field_flags"; the result comes back converted to string.
		/// </summary>
		[ImplementsFunctionAttribute("msql_field_flags")]
		public static string msql_field_flags(int query, int field_offset) {
			object[] __arguments = new object[]{ query, field_offset };
			return Convert.ObjectToString(Externals.InvokeFunction("php_msql", "msql_field_flags", ref __arguments, null));
		}

		/// <summary>
		/// field is typed object, so an int index or a string name is forwarded as-is with no
		/// conversion here, e.g. (3, 0, "id") is sent as [3, 0, "id"].
		/// </summary>
		[ImplementsFunctionAttribute("msql_result")]
		public static string msql_result(int query, int row, object field) {
			object[] __arguments = new object[]{ query, row, field };
			return Convert.ObjectToString(Externals.InvokeFunction("php_msql", "msql_result", ref __arguments, null));
		}
		/// <summary>
		/// Omits field entirely rather than sending null, leaving a two-element array.
		/// </summary>
		[ImplementsFunctionAttribute("msql_result")]
		public static string msql_result(int query, int row) {
			object[] __arguments = new object[]{ query, row };
			return Convert.ObjectToString(Externals.InvokeFunction("php_msql", "msql_result", ref __arguments, null));
		}

		/// <summary>
		/// Forwards [query] under "msql_numrows" and converts the result to int.
		/// </summary>
		[ImplementsFunctionAttribute("msql_numrows")]
		public static int msql_numrows(int query) {
			object[] __arguments = new object[]{ query };
			return Convert.ObjectToInteger(Externals.InvokeFunction("php_msql", "msql_numrows", ref __arguments, null));
		}

		/// <summary>
		/// row_number goes second in the array; no range check is made here, negative values
		/// included.
		/// </summary>
		[ImplementsFunctionAttribute("msql_data_seek")]
		public static int msql_data_seek(int query, int row_number) {
			object[] __arguments = new object[]{ query, row_number };
			return Convert.ObjectToInteger(Externals.InvokeFunction("php_msql", "msql_data_seek", ref __arguments, null));
		}

		/// <summary>
		/// Same shape as msql_select_db but forwards the name "msql_selectdb".
		/// </summary>
		[ImplementsFunctionAttribute("msql_selectdb")]
		public static int msql_selectdb(string database_name, int link_identifier) {
			object[] __arguments = new object[]{ database_name, link_identifier };
			return Convert.ObjectToInteger(Externals.InvokeFunction("php_msql", "msql_selectdb", ref __arguments, null));
		}
		[ImplementsFunctionAttribute("msql_selectdb")]
		public static int msql_selectdb(string database_name) {
			object[] __arguments = new object[]{ database_name };
			return Convert.ObjectToInteger(Externals.InvokeFunction("php_msql", "msql_selectdb", ref __arguments, null));
		}

		/// <summary>
		/// Both overloads return the result through Convert.ObjectToString; the parameterless one
		/// sends a null array.
		/// </summary>
		[ImplementsFunctionAttribute("msql_error")]
		public static string msql_error(int link_identifier) {
			object[] __arguments = new object[]{ link_identifier };
			return Convert.ObjectToString(Externals.InvokeFunction("php_msql", "msql_error", ref __arguments, null));
		}
		[ImplementsFunctionAttribute("msql_error")]
		public static string msql_error() {
			object[] __arguments = null;
			return Convert.ObjectToString(Externals.InvokeFunction("php_msql", "msql_error", ref __arguments, null));
		}

		/// <summary>
		/// Like msql_field_len, the second parameter is named field_offet and forwarded unchanged.
		/// </summary>
		[ImplementsFunctionAttribute("msql_fieldlen")]
		public static int msql_fieldlen(int query, int field_offet) {
			object[] __arguments = new object[]{ query, field_offet };
			return Convert.ObjectToInteger(Externals.InvokeFunction("php_msql", "msql_fieldlen", ref __arguments, null));
		}

		/// <summary>
		/// Takes the same (query, row, field) shape as msql_result, with field as object, but
		/// forwards "msql_dbname".
		/// </summary>
		[ImplementsFunctionAttribute("msql_dbname")]
		public static string msql_dbname(int query, int row, object field) {
			object[] __arguments = new object[]{ query, row, field };
			return Convert.ObjectToString(Externals.InvokeFunction("php_msql", "msql_dbname", ref __arguments, null));
		}
		[ImplementsFunctionAttribute("msql_dbname")]
		public static string msql_dbname(int query, int row) {
			object[] __arguments = new object[]{ query, row };
			return Convert.ObjectToString(Externals.InvokeFunction("php_msql", "msql_dbname", ref __arguments, null));
		}

		/// <summary>
		/// Same three-argument and two-argument forms as msql_dbname, forwarding "msql_tablename".
		/// </summary>
		[ImplementsFunctionAttribute("msql_tablename")]
		public static string msql_tablename(int query, int row, object field) {
			object[] __arguments = new object[]{ query, row, field };
			return Convert.ObjectToString(Externals.InvokeFunction("php_msql", "msql_tablename", ref __arguments, null));
		}
		[ImplementsFunctionAttribute("msql_tablename")]
		public static string msql_tablename(int query, int row) {
			object[] __arguments = new object[]{ query, row };
			return Convert.ObjectToString(Externals.InvokeFunction("php_msql", "msql_tablename", ref __arguments, null));
		}

		/// <summary>
		/// Forwards [query, field_offset] under "msql_fieldtable" and returns a string.
		/// </summary>
		[ImplementsFunctionAttribute("msql_fieldtable")]
		public static string msql_fieldtable(int query, int field_offset) {
			object[] __arguments = new object[]{ query, field_offset };
			return Convert.ObjectToString(Externals.InvokeFunction("php_msql", "msql_fieldtable", ref __arguments, null));
		}

		/// <summary>
		/// The int overload forwards [link_identifier]; the parameterless one sends a null array.
		/// </summary>
		[ImplementsFunctionAttribute("msql_list_dbs")]
		public static int msql_list_dbs(int link_identifier) {
			object[] __arguments = new object[]{ link_identifier };
			return Convert.ObjectToInteger(Externals.InvokeFunction("php_msql", "msql_list_dbs", ref __arguments, null));
		}
		[ImplementsFunctionAttribute("msql_list_dbs")]
		public static int msql_list_dbs() {
			object[] __arguments = null;
			return Convert.ObjectToInteger(Externals.InvokeFunction("php_msql", "msql_list_dbs", ref __arguments, null));
		}

		/// <summary>
		/// Same arity pattern as msql_create_db, but the name forwarded is "msql_createdb".
		/// </summary>
		[ImplementsFunctionAttribute("msql_createdb")]
		public static int msql_createdb(string database_name, int link_identifier) {
			object[] __arguments = new object[]{ database_name, link_identifier };
			return Convert.ObjectToInteger(Externals.InvokeFunction("php_msql", "msql_createdb", ref __arguments, null));
		}
		[ImplementsFunctionAttribute("msql_createdb")]
		public static int msql_createdb(string database_name) {
			object[] __arguments = new object[]{ database_name };
			return Convert.ObjectToInteger(Externals.InvokeFunction("php_msql", "msql_createdb", ref __arguments, null));
		}

		/// <summary>
		/// Forwards [query, field_index] as "msql_field_name" and converts the result to string.
		/// </summary>
		[ImplementsFunctionAttribute("msql_field_name")]
		public static string msql_field_name(int query, int field_index) {
			object[] __arguments = new object[]{ query, field_index };
			return Convert.ObjectToString(Externals.InvokeFunction("php_msql", "msql_field_name", ref __arguments, null));
		}

		/// <summary>
		/// Last of the name pairs: same arguments as msql_drop_db, but it forwards "msql_dropdb".
		/// </summary>
		[ImplementsFunctionAttribute("msql_dropdb")]
		public static int msql_dropdb(string database_name, int link_identifier) {
			object[] __arguments = new object[]{ database_name, link_identifier };
			return Convert.ObjectToInteger(Externals.InvokeFunction("php_msql", "msql_dropdb", ref __arguments, null));
		}
		[ImplementsFunctionAttribute("msql_dropdb")]
		public static int msql_dropdb(string database_name) {
			object[] __arguments = new object[]{ database_name };
			return Convert.ObjectToInteger(Externals.InvokeFunction("php_msql", "msql_dropdb", ref __arguments, null));
		}
	}
}
