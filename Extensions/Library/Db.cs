/*
 * Binds ten "php_db" library functions, each marked with its PHP name by ImplementsFunction, to
 * typed static methods. Each method packs its parameters into an object array in declaration
 * order. It then calls Externals.InvokeFunction with the library name, the function name and that
 * array by reference. The returned object is converted to the method's declared type through
 * PHP.Core.Convert. The class keeps no state between calls.
 */
using System;

using PHP.Core;
using PHP.Core.Reflection;



namespace PHP.Library
{
	/// <summary>
	/// Direct wrappers for library "php_db".
	/// </summary>
	public sealed class Db
	{
		/// <summary>
		/// The private constructor stops instances from being created, since every member is
		/// static.
		/// </summary>
		private Db() { }

    [ImplementsFunction("dbmreplace")]
    public static int dbmreplace (int dbm_identifier, string key, string value)
    {
      // Values go into the array in the same order as this method's parameters: identifier, then
      // key, then value.
      object[] args = new object[] { dbm_identifier, key, value };
      // The raw result is converted to int, so callers always receive the declared type instead of
      // an object.
      return PHP.Core.Convert.ObjectToInteger(PHP.Core.Externals.InvokeFunction("php_db", "dbmreplace", ref args, null));
    }

    [ImplementsFunction("dbmclose")]
    public static bool dbmclose (int dbm_identifier)
    {
      object[] args = new object[] { dbm_identifier };
      // This is the only method here that converts its result with ObjectToBoolean.
      return PHP.Core.Convert.ObjectToBoolean(PHP.Core.Externals.InvokeFunction("php_db", "dbmclose", ref args, null));
    }

    [ImplementsFunction("dbminsert")]
    public static int dbminsert (int dbm_identifier, string key, string value)
    {
      object[] args = new object[] { dbm_identifier, key, value };
      return PHP.Core.Convert.ObjectToInteger(PHP.Core.Externals.InvokeFunction("php_db", "dbminsert", ref args, null));
    }

    [ImplementsFunction("dbmdelete")]
    public static int dbmdelete (int dbm_identifier, string key)
    {
      object[] args = new object[] { dbm_identifier, key };
      // dbmdelete, dbmnextkey, dbmfetch and dbmexists all build the same two-element array of
      // identifier and key.
      return PHP.Core.Convert.ObjectToInteger(PHP.Core.Externals.InvokeFunction("php_db", "dbmdelete", ref args, null));
    }

    [ImplementsFunction("dbmfirstkey")]
    public static string dbmfirstkey (int dbm_identifier)
    {
      object[] args = new object[] { dbm_identifier };
      // The result is converted with ObjectToString, as it is for dbmnextkey, dbmfetch and dblist.
      return PHP.Core.Convert.ObjectToString(PHP.Core.Externals.InvokeFunction("php_db", "dbmfirstkey", ref args, null));
    }

    [ImplementsFunction("dbmnextkey")]
    public static string dbmnextkey (int dbm_identifier, string key)
    {
      object[] args = new object[] { dbm_identifier, key };
      return PHP.Core.Convert.ObjectToString(PHP.Core.Externals.InvokeFunction("php_db", "dbmnextkey", ref args, null));
    }

    [ImplementsFunction("dbmfetch")]
    public static string dbmfetch (int dbm_identifier, string key)
    {
      object[] args = new object[] { dbm_identifier, key };
      return PHP.Core.Convert.ObjectToString(PHP.Core.Externals.InvokeFunction("php_db", "dbmfetch", ref args, null));
    }

    [ImplementsFunction("dbmexists")]
    public static int dbmexists (int dbm_identifier, string key)
    {
      object[] args = new object[] { dbm_identifier, key };
      return PHP.Core.Convert.ObjectToInteger(PHP.Core.Externals.InvokeFunction("php_db", "dbmexists", ref args, null));
    }

    [ImplementsFunction("dblist")]
    public static string dblist ()
    {
      // With no parameters, args is left null rather than an empty array, and it is still passed
      // by ref because InvokeFunction takes it that way.
      object[] args = null;
      return PHP.Core.Convert.ObjectToString(PHP.Core.Externals.InvokeFunction("php_db", "dblist", ref args, null));
    }

    [ImplementsFunction("dbmopen")]
    public static int dbmopen (string filename, string mode)
    {
      object[] args = new object[] { filename, mode };
      // This is the only method whose array starts with a filename instead of dbm_identifier, and
      // it is followed by the mode string.
      return PHP.Core.Convert.ObjectToInteger(PHP.Core.Externals.InvokeFunction("php_db", "dbmopen", ref args, null));
    }
	}

}
