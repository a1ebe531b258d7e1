using PHP.Core;

namespace PHP.Library
{
	public sealed class Msql
	{
		#region result_types 

		[ImplementsConstantAttribute("MSQL_ASSOC")]
		public const int MSQL_ASSOC = 1;

		[ImplementsConstantAttribute("MSQL_NUM")]
		public const int MSQL_NUM = 2;

		[ImplementsConstantAttribute("MSQL_BOTH")]
		public const int MSQL_BOTH = 3;

		#endregion
		
		
		// do not construct
		private Msql() { }

		[ImplementsFunctionAttribute("msql_listtables")]
		public static int msql_listtables(string database_name, int link_identifier) {
			string __ext_name = "php_msql";
			string __func_name = "msql_listtables";
			object[] __arguments = new object[]{ database_name, link_identifier };
			return Convert.ObjectToInteger(Externals.InvokeFunction(__ext_name, __func_name, ref __arguments, null));
		}
		[ImplementsFunctionAttribute("msql_listtables")]
		public static int msql_listtables(string database_name) {
			string __ext_name = "php_msql";
			string __func_name = "msql_listtables";
			object[] __arguments = new object[]{ database_name };
			return Convert.ObjectToInteger(Externals.InvokeFunction(__ext_name, __func_name, ref __arguments, null));
		}
	
		[ImplementsFunctionAttribute("msql_affected_rows")]
		public static int msql_affected_rows(int query) {
			string __ext_name = "php_msql";
			string __func_name = "msql_affected_rows";
			object[] __arguments = new object[]{ query };
			return Convert.ObjectToInteger(Externals.InvokeFunction(__ext_name, __func_name, ref __arguments, null));
		}

		[ImplementsFunctionAttribute("msql_fetch_row")]
		public static PhpArray msql_fetch_row(int query) {
			string __ext_name = "php_msql";
			string __func_name = "msql_fetch_row";
			object[] __arguments = new object[]{ query };
			return Externals.InvokeFunction(__ext_name, __func_name, ref __arguments, null) as PhpArray;
		}

		[ImplementsFunctionAttribute("msql_fieldtype")]
		public static string msql_fieldtype(int query, int field_offset) {
			string __ext_name = "php_msql";
			string __func_name = "msql_fieldtype";
			object[] __arguments = new object[]{ query, field_offset };
			return Convert.ObjectToString(Externals.InvokeFunction(__ext_name, __func_name, ref __arguments, null));
		}

		[ImplementsFunctionAttribute("msql_num_fields")]
		public static int msql_num_fields(int query) {
			string __ext_name = "php_msql";
			string __func_name = "msql_num_fields";
			object[] __arguments = new object[]{ query };
			return Convert.ObjectToInteger(Externals.InvokeFunction(__ext_name, __func_name, ref __arguments, null));
		}

		[ImplementsFunctionAttribute("msql_listdbs")]
		public static int msql_listdbs(int link_identifier) {
			string __ext_name = "php_msql";
			string __func_name = "msql_listdbs";
			object[] __arguments = new object[]{ link_identifier };
			return Convert.ObjectToInteger(Externals.InvokeFunction(__ext_name, __func_name, ref __arguments, null));
		}
		[ImplementsFunctionAttribute("msql_listdbs")]
		public static int msql_listdbs() {
			string __ext_name = "php_msql";
			string __func_name = "msql_listdbs";
			object[] __arguments = null;
			return Convert.ObjectToInteger(Externals.InvokeFunction(__ext_name, __func_name, ref __arguments, null));
		}

		[ImplementsFunctionAttribute("msql_free_result")]
		public static int msql_free_result(int query) {
			string __ext_name = "php_msql";
			string __func_name = "msql_free_result";
			object[] __arguments = new object[]{ query };
			return Convert.ObjectToInteger(Externals.InvokeFunction(__ext_name, __func_name, ref __arguments, null));
		}

		[ImplementsFunctionAttribute("msql_drop_db")]
		public static int msql_drop_db(string database_name, int link_identifier) {
			string __ext_name = "php_msql";
			string __func_name = "msql_drop_db";
			object[] __arguments = new object[]{ database_name, link_identifier };
			return Convert.ObjectToInteger(Externals.InvokeFunction(__ext_name, __func_name, ref __arguments, null));
		}
		[ImplementsFunctionAttribute("msql_drop_db")]
		public static int msql_drop_db(string database_name) {
			string __ext_name = "php_msql";
			string __func_name = "msql_drop_db";
			object[] __arguments = new object[]{ database_name };
			return Convert.ObjectToInteger(Externals.InvokeFunction(__ext_name, __func_name, ref __arguments, null));
		}
	
		[ImplementsFunctionAttribute("msql_list_fields")]
		public static int msql_list_fields(string database_name, string table_name, int link_identifier) {
			string __ext_name = "php_msql";
			string __func_name = "msql_list_fields";
			object[] __arguments = new object[]{ database_name, table_name, link_identifier };
			return Convert.ObjectToInteger(Externals.InvokeFunction(__ext_name, __func_name, ref __arguments, null));
		}
		[ImplementsFunctionAttribute("msql_list_fields")]
		public static int msql_list_fields(string database_name, string table_name) {
			string __ext_name = "php_msql";
			string __func_name = "msql_list_fields";
			object[] __arguments = new object[]{ database_name, table_name };
			return Convert.ObjectToInteger(Externals.InvokeFunction(__ext_name, __func_name, ref __arguments, null));
		}
	
		[ImplementsFunctionAttribute("msql_pconnect")]
		public static int msql_pconnect(string hostname, string username, string password) {
			string __ext_name = "php_msql";
			string __func_name = "msql_pconnect";
			object[] __arguments = new object[]{ hostname, username, password };
			return Convert.ObjectToInteger(Externals.InvokeFunction(__ext_name, __func_name, ref __arguments, null));
		}
		[ImplementsFunctionAttribute("msql_pconnect")]
		public static int msql_pconnect(string hostname, string username) {
			string __ext_name = "php_msql";
			string __func_name = "msql_pconnect";
			object[] __arguments = new object[]{ hostname, username };
			return Convert.ObjectToInteger(Externals.InvokeFunction(__ext_name, __func_name, ref __arguments, null));
		}
		[ImplementsFunctionAttribute("msql_pconnect")]
		public static int msql_pconnect(string hostname) {
			string __ext_name = "php_msql";
			string __func_name = "msql_pconnect";
			object[] __arguments = new object[]{ hostname };
			return Convert.ObjectToInteger(Externals.InvokeFunction(__ext_name, __func_name, ref __arguments, null));
		}
		[ImplementsFunctionAttribute("msql_pconnect")]
		public static int msql_pconnect() {
			string __ext_name = "php_msql";
			string __func_name = "msql_pconnect";
			object[] __arguments = null;
			return Convert.ObjectToInteger(Externals.InvokeFunction(__ext_name, __func_name, ref __arguments, null));
		}
	
		[ImplementsFunctionAttribute("msql_freeresult")]
		public static int msql_freeresult(int query) {
			string __ext_name = "php_msql";
			string __func_name = "msql_freeresult";
			object[] __arguments = new object[]{ query };
			return Convert.ObjectToInteger(Externals.InvokeFunction(__ext_name, __func_name, ref __arguments, null));
		}

		[ImplementsFunctionAttribute("msql_fetch_array")]
		public static PhpArray msql_fetch_array(int query, int result_type) {
			string __ext_name = "php_msql";
			string __func_name = "msql_fetch_array";
			object[] __arguments = new object[]{ query, result_type };
			return Externals.InvokeFunction(__ext_name, __func_name, ref __arguments, null) as PhpArray;
		}
		[ImplementsFunctionAttribute("msql_fetch_array")]
		public static PhpArray msql_fetch_array(int query) {
			string __ext_name = "php_msql";
			string __func_name = "msql_fetch_array";
			object[] __arguments = new object[]{ query };
			return Externals.InvokeFunction(__ext_name, __func_name, ref __arguments, null) as PhpArray;
		}

		[ImplementsFunctionAttribute("msql")]
		public static int msql(string database_name, string query, int link_identifier) {
			string __ext_name = "php_msql";
			string __func_name = "msql";
			object[] __arguments = new object[]{ database_name, query, link_identifier };
			return Convert.ObjectToInteger(Externals.InvokeFunction(__ext_name, __func_name, ref __arguments, null));
		}
		[ImplementsFunctionAttribute("msql")]
		public static int msql(string database_name, string query) {
			string __ext_name = "php_msql";
			string __func_name = "msql";
			object[] __arguments = new object[]{ database_name, query };
			return Convert.ObjectToInteger(Externals.InvokeFunction(__ext_name, __func_name, ref __arguments, null));
		}

		[ImplementsFunctionAttribute("msql_listfields")]
		public static int msql_listfields(string database_name, string table_name, int link_identifier) {
			string __ext_name = "php_msql";
			string __func_name = "msql_listfields";
			object[] __arguments = new object[]{ database_name, table_name, link_identifier };
			return Convert.ObjectToInteger(Externals.InvokeFunction(__ext_name, __func_name, ref __arguments, null));
		}
		[ImplementsFunctionAttribute("msql_listfields")]
		public static int msql_listfields(string database_name, string table_name) {
			string __ext_name = "php_msql";
			string __func_name = "msql_listfields";
			object[] __arguments = new object[]{ database_name, table_name };
			return Convert.ObjectToInteger(Externals.InvokeFunction(__ext_name, __func_name, ref __arguments, null));
		}

		[ImplementsFunctionAttribute("msql_field_len")]
		public static int msql_field_len(int query, int field_offet) {
			string __ext_name = "php_msql";
			string __func_name = "msql_field_len";
			object[] __arguments = new object[]{ query, field_offet };
			return Convert.ObjectToInteger(Externals.InvokeFunction(__ext_name, __func_name, ref __arguments, null));
		}

		[ImplementsFunctionAttribute("msql_fetch_field")]
		public static PhpObject msql_fetch_field(int query, int field_offset) {
			string __ext_name = "php_msql";
			string __func_name = "msql_fetch_field";
			object[] __arguments = new object[]{ query, field_offset };
			return Externals.InvokeFunction(__ext_name, __func_name, ref __arguments, null) as PhpObject;
		}
		[ImplementsFunctionAttribute("msql_fetch_field")]
		public static PhpObject msql_fetch_field(int query) {
			string __ext_name = "php_msql";
			string __func_name = "msql_fetch_field";
			object[] __arguments = new object[]{ query };
			return Externals.InvokeFunction(__ext_name, __func_name, ref __arguments, null) as PhpObject;
		}

		[ImplementsFunctionAttribute("msql_list_tables")]
		public static int msql_list_tables(string database_name, int link_identifier) {
			string __ext_name = "php_msql";
			string __func_name = "msql_list_tables";
			object[] __arguments = new object[]{ database_name, link_identifier };
			return Convert.ObjectToInteger(Externals.InvokeFunction(__ext_name, __func_name, ref __arguments, null));
		}
		[ImplementsFunctionAttribute("msql_list_tables")]
		public static int msql_list_tables(string database_name) {
			string __ext_name = "php_msql";
			string __func_name = "msql_list_tables";
			object[] __arguments = new object[]{ database_name };
			return Convert.ObjectToInteger(Externals.InvokeFunction(__ext_name, __func_name, ref __arguments, null));
		}

		[ImplementsFunctionAttribute("msql_field_type")]
		public static string msql_field_type(int query, int field_offset) {
			string __ext_name = "php_msql";
			string __func_name = "msql_field_type";
			object[] __arguments = new object[]{ query, field_offset };
			return Convert.ObjectToString(Externals.InvokeFunction(__ext_name, __func_name, ref __arguments, null));
		}

		[ImplementsFunctionAttribute("msql_fieldflags")]
		public static string msql_fieldflags(int query, int field_offset) {
			string __ext_name = "php_msql";
			string __func_name = "msql_fieldflags";
			object[] __arguments = new object[]{ query, field_offset };
			return Convert.ObjectToString(Externals.InvokeFunction(__ext_name, __func_name, ref __arguments, null));
		}

		[ImplementsFunctionAttribute("msql_fetch_object")]
		public static PhpObject msql_fetch_object(int query, int result_type) {
			string __ext_name = "php_msql";
			string __func_name = "msql_fetch_object";
			object[] __arguments = new object[]{ query, result_type };
			return Externals.InvokeFunction(__ext_name, __func_name, ref __arguments, null) as PhpObject;
		}
		[ImplementsFunctionAttribute("msql_fetch_object")]
		public static PhpObject msql_fetch_object(int query) {
			string __ext_name = "php_msql";
			string __func_name = "msql_fetch_object";
			object[] __arguments = new object[]{ query };
			return Externals.InvokeFunction(__ext_name, __func_name, ref __arguments, null) as PhpObject;
		}

		[ImplementsFunctionAttribute("msql_query")]
		public static int msql_query(string query, int link_identifier) {
			string __ext_name = "php_msql";
			string __func_name = "msql_query";
			object[] __arguments = new object[]{ query, link_identifier };
			return Convert.ObjectToInteger(Externals.InvokeFunction(__ext_name, __func_name, ref __arguments, null));
		}
		[ImplementsFunctionAttribute("msql_query")]
		public static int msql_query(string query) {
			string __ext_name = "php_msql";
			string __func_name = "msql_query";
			object[] __arguments = new object[]{ query };
			return Convert.ObjectToInteger(Externals.InvokeFunction(__ext_name, __func_name, ref __arguments, null));
		}

		[ImplementsFunctionAttribute("msql_fieldname")]
		public static string msql_fieldname(int query, int field_index) {
			string __ext_name = "php_msql";
			string __func_name = "msql_fieldname";
			object[] __arguments = new object[]{ query, field_index };
			return Convert.ObjectToString(Externals.InvokeFunction(__ext_name, __func_name, ref __arguments, null));
		}

		[ImplementsFunctionAttribute("msql_db_query")]
		public static int msql_db_query(string database_name, string query, int link_identifier) {
			string __ext_name = "php_msql";
			string __func_name = "msql_db_query";
			object[] __arguments = new object[]{ database_name, query, link_identifier };
			return Convert.ObjectToInteger(Externals.InvokeFunction(__ext_name, __func_name, ref __arguments, null));
		}
		[ImplementsFunctionAttribute("msql_db_query")]
		public static int msql_db_query(string database_name, string query) {
			string __ext_name = "php_msql";
			string __func_name = "msql_db_query";
			object[] __arguments = new object[]{ database_name, query };
			return Convert.ObjectToInteger(Externals.InvokeFunction(__ext_name, __func_name, ref __arguments, null));
		}

		[ImplementsFunctionAttribute("msql_connect")]
		public static int msql_connect(string hostname, string username, string password) {
			string __ext_name = "php_msql";
			string __func_name = "msql_connect";
			object[] __arguments = new object[]{ hostname, username, password };
			return Convert.ObjectToInteger(Externals.InvokeFunction(__ext_name, __func_name, ref __arguments, null));
		}
		[ImplementsFunctionAttribute("msql_connect")]
		public static int msql_connect(string hostname, string username) {
			string __ext_name = "php_msql";
			string __func_name = "msql_connect";
			object[] __arguments = new object[]{ hostname, username };
			return Convert.ObjectToInteger(Externals.InvokeFunction(__ext_name, __func_name, ref __arguments, null));
		}
		[ImplementsFunctionAttribute("msql_connect")]
		public static int msql_connect(string hostname) {
			string __ext_name = "php_msql";
			string __func_name = "msql_connect";
			object[] __arguments = new object[]{ hostname };
			return Convert.ObjectToInteger(Externals.InvokeFunction(__ext_name, __func_name, ref __arguments, null));
		}
		[ImplementsFunctionAttribute("msql_connect")]
		public static int msql_connect() {
			string __ext_name = "php_msql";
			string __func_name = "msql_connect";
			object[] __arguments = null;
			return Convert.ObjectToInteger(Externals.InvokeFunction(__ext_name, __func_name, ref __arguments, null));
		}

		[ImplementsFunctionAttribute("msql_field_seek")]
		public static int msql_field_seek(int query, int field_offset) {
			string __ext_name = "php_msql";
			string __func_name = "msql_field_seek";
			object[] __arguments = new object[]{ query, field_offset };
			return Convert.ObjectToInteger(Externals.InvokeFunction(__ext_name, __func_name, ref __arguments, null));
		}

		[ImplementsFunctionAttribute("msql_numfields")]
		public static int msql_numfields(int query) {
			string __ext_name = "php_msql";
			string __func_name = "msql_numfields";
			object[] __arguments = new object[]{ query };
			return Convert.ObjectToInteger(Externals.InvokeFunction(__ext_name, __func_name, ref __arguments, null));
		}

		[ImplementsFunctionAttribute("msql_num_rows")]
		public static int msql_num_rows(int query) {
			string __ext_name = "php_msql";
			string __func_name = "msql_num_rows";
			object[] __arguments = new object[]{ query };
			return Convert.ObjectToInteger(Externals.InvokeFunction(__ext_name, __func_name, ref __arguments, null));
		}

		[ImplementsFunctionAttribute("msql_close")]
		public static int msql_close(int link_identifier) {
			string __ext_name = "php_msql";
			string __func_name = "msql_close";
			object[] __arguments = new object[]{ link_identifier };
			return Convert.ObjectToInteger(Externals.InvokeFunction(__ext_name, __func_name, ref __arguments, null));
		}
		[ImplementsFunctionAttribute("msql_close")]
		public static int msql_close() {
			string __ext_name = "php_msql";
			string __func_name = "msql_close";
			object[] __arguments = null;
			return Convert.ObjectToInteger(Externals.InvokeFunction(__ext_name, __func_name, ref __arguments, null));
		}

		[ImplementsFunctionAttribute("msql_field_table")]
		public static string msql_field_table(int query, int field_offset) {
			string __ext_name = "php_msql";
			string __func_name = "msql_field_table";
			object[] __arguments = new object[]{ query, field_offset };
			return Convert.ObjectToString(Externals.InvokeFunction(__ext_name, __func_name, ref __arguments, null));
		}

		[ImplementsFunctionAttribute("msql_regcase")]
		public static string msql_regcase(string @string) {
			string __ext_name = "php_msql";
			string __func_name = "msql_regcase";
			object[] __arguments = new object[]{ @string };
			return Convert.ObjectToString(Externals.InvokeFunction(__ext_name, __func_name, ref __arguments, null));
		}
	
		[ImplementsFunctionAttribute("msql_select_db")]
		public static int msql_select_db(string database_name, int link_identifier) {
			string __ext_name = "php_msql";
			string __func_name = "msql_select_db";
			object[] __arguments = new object[]{ database_name, link_identifier };
			return Convert.ObjectToInteger(Externals.InvokeFunction(__ext_name, __func_name, ref __arguments, null));
		}
		[ImplementsFunctionAttribute("msql_select_db")]
		public static int msql_select_db(string database_name) {
			string __ext_name = "php_msql";
			string __func_name = "msql_select_db";
			object[] __arguments = new object[]{ database_name };
			return Convert.ObjectToInteger(Externals.InvokeFunction(__ext_name, __func_name, ref __arguments, null));
		}
	
		[ImplementsFunctionAttribute("msql_create_db")]
		public static int msql_create_db(string database_name, int link_identifier) {
			string __ext_name = "php_msql";
			string __func_name = "msql_create_db";
			object[] __arguments = new object[]{ database_name, link_identifier };
			return Convert.ObjectToInteger(Externals.InvokeFunction(__ext_name, __func_name, ref __arguments, null));
		}
		[ImplementsFunctionAttribute("msql_create_db")]
		public static int msql_create_db(string database_name) {
			string __ext_name = "php_msql";
			string __func_name = "msql_create_db";
			object[] __arguments = new object[]{ database_name };
			return Convert.ObjectToInteger(Externals.InvokeFunction(__ext_name, __func_name, ref __arguments, null));
		}
	
		[ImplementsFunctionAttribute("msql_field_flags")]
		public static string msql_field_flags(int query, int field_offset) {
			string __ext_name = "php_msql";
			string __func_name = "msql_field_flags";
			object[] __arguments = new object[]{ query, field_offset };
			return Convert.ObjectToString(Externals.InvokeFunction(__ext_name, __func_name, ref __arguments, null));
		}

		[ImplementsFunctionAttribute("msql_result")]
		public static string msql_result(int query, int row, object field) {
			string __ext_name = "php_msql";
			string __func_name = "msql_result";
			object[] __arguments = new object[]{ query, row, field };
			return Convert.ObjectToString(Externals.InvokeFunction(__ext_name, __func_name, ref __arguments, null));
		}
		[ImplementsFunctionAttribute("msql_result")]
		public static string msql_result(int query, int row) {
			string __ext_name = "php_msql";
			string __func_name = "msql_result";
			object[] __arguments = new object[]{ query, row };
			return Convert.ObjectToString(Externals.InvokeFunction(__ext_name, __func_name, ref __arguments, null));
		}

		[ImplementsFunctionAttribute("msql_numrows")]
		public static int msql_numrows(int query) {
			string __ext_name = "php_msql";
			string __func_name = "msql_numrows";
			object[] __arguments = new object[]{ query };
			return Convert.ObjectToInteger(Externals.InvokeFunction(__ext_name, __func_name, ref __arguments, null));
		}

		[ImplementsFunctionAttribute("msql_data_seek")]
		public static int msql_data_seek(int query, int row_number) {
			string __ext_name = "php_msql";
			string __func_name = "msql_data_seek";
			object[] __arguments = new object[]{ query, row_number };
			return Convert.ObjectToInteger(Externals.InvokeFunction(__ext_name, __func_name, ref __arguments, null));
		}

		[ImplementsFunctionAttribute("msql_selectdb")]
		public static int msql_selectdb(string database_name, int link_identifier) {
			string __ext_name = "php_msql";
			string __func_name = "msql_selectdb";
			object[] __arguments = new object[]{ database_name, link_identifier };
			return Convert.ObjectToInteger(Externals.InvokeFunction(__ext_name, __func_name, ref __arguments, null));
		}
		[ImplementsFunctionAttribute("msql_selectdb")]
		public static int msql_selectdb(string database_name) {
			string __ext_name = "php_msql";
			string __func_name = "msql_selectdb";
			object[] __arguments = new object[]{ database_name };
			return Convert.ObjectToInteger(Externals.InvokeFunction(__ext_name, __func_name, ref __arguments, null));
		}

		[ImplementsFunctionAttribute("msql_error")]
		public static string msql_error(int link_identifier) {
			string __ext_name = "php_msql";
			string __func_name = "msql_error";
			object[] __arguments = new object[]{ link_identifier };
			return Convert.ObjectToString(Externals.InvokeFunction(__ext_name, __func_name, ref __arguments, null));
		}
		[ImplementsFunctionAttribute("msql_error")]
		public static string msql_error() {
			string __ext_name = "php_msql";
			string __func_name = "msql_error";
			object[] __arguments = null;
			return Convert.ObjectToString(Externals.InvokeFunction(__ext_name, __func_name, ref __arguments, null));
		}

		[ImplementsFunctionAttribute("msql_fieldlen")]
		public static int msql_fieldlen(int query, int field_offet) {
			string __ext_name = "php_msql";
			string __func_name = "msql_fieldlen";
			object[] __arguments = new object[]{ query, field_offet };
			return Convert.ObjectToInteger(Externals.InvokeFunction(__ext_name, __func_name, ref __arguments, null));
		}

		[ImplementsFunctionAttribute("msql_dbname")]
		public static string msql_dbname(int query, int row, object field) {
			string __ext_name = "php_msql";
			string __func_name = "msql_dbname";
			object[] __arguments = new object[]{ query, row, field };
			return Convert.ObjectToString(Externals.InvokeFunction(__ext_name, __func_name, ref __arguments, null));
		}
		[ImplementsFunctionAttribute("msql_dbname")]
		public static string msql_dbname(int query, int row) {
			string __ext_name = "php_msql";
			string __func_name = "msql_dbname";
			object[] __arguments = new object[]{ query, row };
			return Convert.ObjectToString(Externals.InvokeFunction(__ext_name, __func_name, ref __arguments, null));
		}

		[ImplementsFunctionAttribute("msql_tablename")]
		public static string msql_tablename(int query, int row, object field) {
			string __ext_name = "php_msql";
			string __func_name = "msql_tablename";
			object[] __arguments = new object[]{ query, row, field };
			return Convert.ObjectToString(Externals.InvokeFunction(__ext_name, __func_name, ref __arguments, null));
		}
		[ImplementsFunctionAttribute("msql_tablename")]
		public static string msql_tablename(int query, int row) {
			string __ext_name = "php_msql";
			string __func_name = "msql_tablename";
			object[] __arguments = new object[]{ query, row };
			return Convert.ObjectToString(Externals.InvokeFunction(__ext_name, __func_name, ref __arguments, null));
		}

		[ImplementsFunctionAttribute("msql_fieldtable")]
		public static string msql_fieldtable(int query, int field_offset) {
			string __ext_name = "php_msql";
			string __func_name = "msql_fieldtable";
			object[] __arguments = new object[]{ query, field_offset };
			return Convert.ObjectToString(Externals.InvokeFunction(__ext_name, __func_name, ref __arguments, null));
		}

		[ImplementsFunctionAttribute("msql_list_dbs")]
		public static int msql_list_dbs(int link_identifier) {
			string __ext_name = "php_msql";
			string __func_name = "msql_list_dbs";
			object[] __arguments = new object[]{ link_identifier };
			return Convert.ObjectToInteger(Externals.InvokeFunction(__ext_name, __func_name, ref __arguments, null));
		}
		[ImplementsFunctionAttribute("msql_list_dbs")]
		public static int msql_list_dbs() {
			string __ext_name = "php_msql";
			string __func_name = "msql_list_dbs";
			object[] __arguments = null;
			return Convert.ObjectToInteger(Externals.InvokeFunction(__ext_name, __func_name, ref __arguments, null));
		}

		[ImplementsFunctionAttribute("msql_createdb")]
		public static int msql_createdb(string database_name, int link_identifier) {
			string __ext_name = "php_msql";
			string __func_name = "msql_createdb";
			object[] __arguments = new object[]{ database_name, link_identifier };
			return Convert.ObjectToInteger(Externals.InvokeFunction(__ext_name, __func_name, ref __arguments, null));
		}
		[ImplementsFunctionAttribute("msql_createdb")]
		public static int msql_createdb(string database_name) {
			string __ext_name = "php_msql";
			string __func_name = "msql_createdb";
			object[] __arguments = new object[]{ database_name };
			return Convert.ObjectToInteger(Externals.InvokeFunction(__ext_name, __func_name, ref __arguments, null));
		}

		[ImplementsFunctionAttribute("msql_field_name")]
		public static string msql_field_name(int query, int field_index) {
			string __ext_name = "php_msql";
			string __func_name = "msql_field_name";
			object[] __arguments = new object[]{ query, field_index };
			return Convert.ObjectToString(Externals.InvokeFunction(__ext_name, __func_name, ref __arguments, null));
		}

		[ImplementsFunctionAttribute("msql_dropdb")]
		public static int msql_dropdb(string database_name, int link_identifier) {
			string __ext_name = "php_msql";
			string __func_name = "msql_dropdb";
			object[] __arguments = new object[]{ database_name, link_identifier };
			return Convert.ObjectToInteger(Externals.InvokeFunction(__ext_name, __func_name, ref __arguments, null));
		}
		[ImplementsFunctionAttribute("msql_dropdb")]
		public static int msql_dropdb(string database_name) {
			string __ext_name = "php_msql";
			string __func_name = "msql_dropdb";
			object[] __arguments = new object[]{ database_name };
			return Convert.ObjectToInteger(Externals.InvokeFunction(__ext_name, __func_name, ref __arguments, null));
		}
	}
}
