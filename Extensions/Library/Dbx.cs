/*
 * Exposes the dbx functions of an external php_dbx module to PHP code in two forms. The
 * PHP.Library class gives typed static methods: each packs its parameters into an object array in
 * declared order and forwards it by name through Externals.InvokeFunction. Close, error, compare
 * and sort convert the untyped reply to bool, string or int, while query and connect return it
 * unconverted. The PHP.Dynamic class has one method per function that hands a whole argument stack
 * to Externals.InvokeFunctionDynamic with no conversion. Both classes have only private
 * constructors, so all use goes through static members.
 */
using System;
using PHP.Core;

namespace PHP.Library
{

	#region Wrapper Class (API):

	/// <summary>External API for procedural access to php_dbx.mng.</summary>
	public sealed class Dbx
	{
		/// <summary>
		/// Private so the class is never instantiated; every constant and function is static.
		/// </summary>
		private Dbx() { }

		#region API and misc methods:


		/// <summary>Invokes DBX_CMP_NATIVE constant of php_dbx.mng.</summary>
		[ImplementsConstant("DBX_CMP_NATIVE")]
		public const int DBX_CMP_NATIVE = 1;


		/// <summary>Invokes DBX_RESULT_ASSOC constant of php_dbx.mng.</summary>
		[ImplementsConstant("DBX_RESULT_ASSOC")]
		public const int DBX_RESULT_ASSOC = 4;


		/// <summary>Invokes DBX_MYSQL constant of php_dbx.mng.</summary>
		[ImplementsConstant("DBX_MYSQL")]
		public const int DBX_MYSQL = 1;


		/// <summary>Invokes DBX_PERSISTENT constant of php_dbx.mng.</summary>
		[ImplementsConstant("DBX_PERSISTENT")]
		public const int DBX_PERSISTENT = 1;


		/// <summary>Invokes DBX_CMP_NUMBER constant of php_dbx.mng.</summary>
		[ImplementsConstant("DBX_CMP_NUMBER")]
		public const int DBX_CMP_NUMBER = 4;


		/// <summary>Invokes DBX_CMP_ASC constant of php_dbx.mng.</summary>
		[ImplementsConstant("DBX_CMP_ASC")]
		public const int DBX_CMP_ASC = 8;


		/// <summary>Invokes DBX_CMP_TEXT constant of php_dbx.mng.</summary>
		[ImplementsConstant("DBX_CMP_TEXT")]
		public const int DBX_CMP_TEXT = 2;


		/// <summary>Invokes DBX_COLNAMES_UPPERCASE constant of php_dbx.mng.</summary>
		[ImplementsConstant("DBX_COLNAMES_UPPERCASE")]
		public const int DBX_COLNAMES_UPPERCASE = 16;


		/// <summary>Invokes DBX_ODBC constant of php_dbx.mng.</summary>
		[ImplementsConstant("DBX_ODBC")]
		public const int DBX_ODBC = 2;


		/// <summary>Invokes DBX_CMP_DESC constant of php_dbx.mng.</summary>
		[ImplementsConstant("DBX_CMP_DESC")]
		public const int DBX_CMP_DESC = 16;


		/// <summary>Invokes DBX_RESULT_INDEX constant of php_dbx.mng.</summary>
		[ImplementsConstant("DBX_RESULT_INDEX")]
		public const int DBX_RESULT_INDEX = 2;


		/// <summary>Invokes DBX_SYBASECT constant of php_dbx.mng.</summary>
		[ImplementsConstant("DBX_SYBASECT")]
		public const int DBX_SYBASECT = 7;


		/// <summary>Invokes DBX_PGSQL constant of php_dbx.mng.</summary>
		[ImplementsConstant("DBX_PGSQL")]
		public const int DBX_PGSQL = 3;


		/// <summary>Invokes DBX_OCI8 constant of php_dbx.mng.</summary>
		[ImplementsConstant("DBX_OCI8")]
		public const int DBX_OCI8 = 6;


		/// <summary>Invokes DBX_COLNAMES_UNCHANGED constant of php_dbx.mng.</summary>
		[ImplementsConstant("DBX_COLNAMES_UNCHANGED")]
		public const int DBX_COLNAMES_UNCHANGED = 8;


		/// <summary>Invokes DBX_MSSQL constant of php_dbx.mng.</summary>
		[ImplementsConstant("DBX_MSSQL")]
		public const int DBX_MSSQL = 4;


		/// <summary>Invokes DBX_COLNAMES_LOWERCASE constant of php_dbx.mng.</summary>
		[ImplementsConstant("DBX_COLNAMES_LOWERCASE")]
		public const int DBX_COLNAMES_LOWERCASE = 32;


		/// <summary>Invokes DBX_RESULT_INFO constant of php_dbx.mng.</summary>
		[ImplementsConstant("DBX_RESULT_INFO")]
		public const int DBX_RESULT_INFO = 1;


		/// <summary>Invokes DBX_FBSQL constant of php_dbx.mng.</summary>
		[ImplementsConstant("DBX_FBSQL")]
		public const int DBX_FBSQL = 5;


		/// <summary>
		/// The external reply is converted with ObjectToBoolean, so callers always get a bool
		/// whatever type the module returns.
		/// </summary>
		[ImplementsFunction("dbx_close")]
		public static bool dbx_close(object dbx_link)
		{
			// The array order must match the external function's parameter order. It is built
			// fresh on each call because it is passed by ref, which lets the callee replace it.
			Object[] args = new Object[] { dbx_link };
			return PHP.Core.Convert.ObjectToBoolean(Externals.InvokeFunction("php_dbx", "dbx_close", ref args, null));
		}


		/// <summary>
		/// The flags argument can combine result bits (INFO 1, INDEX 2, ASSOC 4) with column-name
		/// bits (UNCHANGED 8, UPPERCASE 16, LOWERCASE 32), since no two share a bit; for example
		/// INDEX | ASSOC | LOWERCASE = 2 + 4 + 32 = 38.
		/// </summary>
		[ImplementsFunction("dbx_query")]
		public static object dbx_query(object dbx_link, string sql_statement, int flags)
		{
			Object[] args = new Object[] { dbx_link, sql_statement, flags };
			return Externals.InvokeFunction("php_dbx", "dbx_query", ref args, null);
		}


		/// <summary>
		/// Overload without flags: the array holds only two entries, so no flags value reaches the
		/// module.
		/// </summary>
		[ImplementsFunction("dbx_query")]
		public static object dbx_query(object dbx_link, string sql_statement)
		{
			Object[] args = new Object[] { dbx_link, sql_statement };
			return Externals.InvokeFunction("php_dbx", "dbx_query", ref args, null);
		}


		/// <summary>
		/// Converts the reply with ObjectToString.
		/// </summary>
		[ImplementsFunction("dbx_error")]
		public static string dbx_error(object dbx_link)
		{
			Object[] args = new Object[] { dbx_link };
			return PHP.Core.Convert.ObjectToString(Externals.InvokeFunction("php_dbx", "dbx_error", ref args, null));
		}


		/// <summary>
		/// Flags come from the compare family, whose values are distinct bits; for example
		/// DBX_CMP_NUMBER | DBX_CMP_DESC = 4 + 16 = 20. The reply is converted with
		/// ObjectToInteger.
		/// </summary>
		[ImplementsFunction("dbx_compare")]
		public static int dbx_compare(PhpArray row_x, PhpArray row_y, string columnname, int flags)
		{
			Object[] args = new Object[] { row_x, row_y, columnname, flags };
			return PHP.Core.Convert.ObjectToInteger(Externals.InvokeFunction("php_dbx", "dbx_compare", ref args, null));
		}


		/// <summary>
		/// Overload without flags: only three arguments are forwarded.
		/// </summary>
		[ImplementsFunction("dbx_compare")]
		public static int dbx_compare(PhpArray row_x, PhpArray row_y, string columnname)
		{
			Object[] args = new Object[] { row_x, row_y, columnname };
			return PHP.Core.Convert.ObjectToInteger(Externals.InvokeFunction("php_dbx", "dbx_compare", ref args, null));
		}


		/// <summary>
		/// The comparison function is passed by name as a string, and the module's reply is
		/// converted to int.
		/// </summary>
		[ImplementsFunction("dbx_sort")]
		public static int dbx_sort(object dbx_result, string compare_function_name)
		{
			Object[] args = new Object[] { dbx_result, compare_function_name };
			return PHP.Core.Convert.ObjectToInteger(Externals.InvokeFunction("php_dbx", "dbx_sort", ref args, null));
		}


		/// <summary>
		/// module_name is typed object, so an integer id such as DBX_PGSQL (3) is boxed into the
		/// array as is. The connection value is returned unconverted for later close, query and
		/// error calls.
		/// </summary>
		[ImplementsFunction("dbx_connect")]
		public static object dbx_connect(object module_name, string host, string db, string username, string password, bool persistent)
		{
			Object[] args = new Object[] { module_name, host, db, username, password, persistent };
			return Externals.InvokeFunction("php_dbx", "dbx_connect", ref args, null);
		}


		/// <summary>
		/// Overload without persistent: five arguments are forwarded instead of six.
		/// </summary>
		[ImplementsFunction("dbx_connect")]
		public static object dbx_connect(object module_name, string host, string db, string username, string password)
		{
			Object[] args = new Object[] { module_name, host, db, username, password };
			return Externals.InvokeFunction("php_dbx", "dbx_connect", ref args, null);
		}

		#endregion

	}

	#endregion

}

namespace PHP.Dynamic
{

	#region Dynamic API wrapper (API):

	/// <summary>External dynamic API for procedural access to php_dbx.mng.</summary>
	public sealed class Dbx
	{
		/// <summary>
		/// Private so this class is only used through its static members.
		/// </summary>
		private Dbx() { }


		/// <summary>
		/// The instance parameter is ignored and the stack is forwarded whole. Unlike the typed
		/// dbx_close, the result is returned without boolean conversion.
		/// </summary>
		public static object dbx_close(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_dbx", "dbx_close", stack, null);
		}

		public static object dbx_query(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_dbx", "dbx_query", stack, null);
		}

		public static object dbx_error(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_dbx", "dbx_error", stack, null);
		}

		/// <summary>
		/// Argument count and types are not checked here; whatever the stack holds goes to the
		/// module's dbx_compare.
		/// </summary>
		public static object dbx_compare(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_dbx", "dbx_compare", stack, null);
		}

		public static object dbx_sort(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_dbx", "dbx_sort", stack, null);
		}

		public static object dbx_connect(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_dbx", "dbx_connect", stack, null);
		}

	}

	#endregion
	
}
