using System;

using PHP.Core;
using PHP.Core.Reflection;



namespace PHP.Library
{
	/// <summary>
	/// ID_wrapper for library "php_db".
	/// </summary>
	public sealed class Db
	{
		private Db() { }

    [ImplementsFunction("dbmreplace")]
    public static int dbmreplace (int dbm_identifier, string key, string value)
    {
      string l_name = "php_db";
      string m_name = "dbmreplace";
      object[] args = new object[] { dbm_identifier, key, value };
      return PHP.Core.Convert.ObjectToInteger(PHP.Core.Externals.InvokeFunction(l_name, m_name, ref args, null));
    }

    [ImplementsFunction("dbmclose")]
    public static bool dbmclose (int dbm_identifier)
    {
      string l_name = "php_db";
      string m_name = "dbmclose";
      object[] args = new object[] { dbm_identifier };
      return PHP.Core.Convert.ObjectToBoolean(PHP.Core.Externals.InvokeFunction(l_name, m_name, ref args, null));
    }

    [ImplementsFunction("dbminsert")]
    public static int dbminsert (int dbm_identifier, string key, string value)
    {
      string l_name = "php_db";
      string m_name = "dbminsert";
      object[] args = new object[] { dbm_identifier, key, value };
      return PHP.Core.Convert.ObjectToInteger(PHP.Core.Externals.InvokeFunction(l_name, m_name, ref args, null));
    }

    [ImplementsFunction("dbmdelete")]
    public static int dbmdelete (int dbm_identifier, string key)
    {
      string l_name = "php_db";
      string m_name = "dbmdelete";
      object[] args = new object[] { dbm_identifier, key };
      return PHP.Core.Convert.ObjectToInteger(PHP.Core.Externals.InvokeFunction(l_name, m_name, ref args, null));
    }

    [ImplementsFunction("dbmfirstkey")]
    public static string dbmfirstkey (int dbm_identifier)
    {
      string l_name = "php_db";
      string m_name = "dbmfirstkey";
      object[] args = new object[] { dbm_identifier };
      return PHP.Core.Convert.ObjectToString(PHP.Core.Externals.InvokeFunction(l_name, m_name, ref args, null));
    }

    [ImplementsFunction("dbmnextkey")]
    public static string dbmnextkey (int dbm_identifier, string key)
    {
      string l_name = "php_db";
      string m_name = "dbmnextkey";
      object[] args = new object[] { dbm_identifier, key };
      return PHP.Core.Convert.ObjectToString(PHP.Core.Externals.InvokeFunction(l_name, m_name, ref args, null));
    }

    [ImplementsFunction("dbmfetch")]
    public static string dbmfetch (int dbm_identifier, string key)
    {
      string l_name = "php_db";
      string m_name = "dbmfetch";
      object[] args = new object[] { dbm_identifier, key };
      return PHP.Core.Convert.ObjectToString(PHP.Core.Externals.InvokeFunction(l_name, m_name, ref args, null));
    }

    [ImplementsFunction("dbmexists")]
    public static int dbmexists (int dbm_identifier, string key)
    {
      string l_name = "php_db";
      string m_name = "dbmexists";
      object[] args = new object[] { dbm_identifier, key };
      return PHP.Core.Convert.ObjectToInteger(PHP.Core.Externals.InvokeFunction(l_name, m_name, ref args, null));
    }

    [ImplementsFunction("dblist")]
    public static string dblist ()
    {
      string l_name = "php_db";
      string m_name = "dblist";
      object[] args = null;
      return PHP.Core.Convert.ObjectToString(PHP.Core.Externals.InvokeFunction(l_name, m_name, ref args, null));
    }

    [ImplementsFunction("dbmopen")]
    public static int dbmopen (string filename, string mode)
    {
      string l_name = "php_db";
      string m_name = "dbmopen";
      object[] args = new object[] { filename, mode };
      return PHP.Core.Convert.ObjectToInteger(PHP.Core.Externals.InvokeFunction(l_name, m_name, ref args, null));
    }
	}

}
