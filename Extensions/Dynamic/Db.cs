/*
 * Exposes ten functions of the "php_db" library as static methods that all share one shape. Each
 * method takes a caller instance and a PhpStack, ignores the instance, and passes the library
 * name, its own function name and the whole stack to Externals.InvokeFunctionDynamic. It returns
 * that call's result unchanged as object, so counting and converting arguments is left to that
 * call.
 */
using PHP.Core;
using PHP.Core.Reflection;



namespace PHP.Dynamic
{
  /// <summary>
  /// Dynamic wrappers for library "php_db".
  /// </summary>
  public sealed class Db
  {
    /// <summary>
    /// The private constructor stops instances from being created, since every member is static.
    /// </summary>
    private Db() { }

    public static object dbmreplace (object instance, PhpStack /*!*/ stack)
    {
      // The stack is handed over as is, so whatever arguments the caller pushed are not checked
      // here; every method passes the same trailing null.
      return PHP.Core.Externals.InvokeFunctionDynamic("php_db", "dbmreplace", stack, null);
    }

    public static object dbmclose (object instance, PhpStack /*!*/ stack)
    {
      return PHP.Core.Externals.InvokeFunctionDynamic("php_db", "dbmclose", stack, null);
    }

    public static object dbminsert (object instance, PhpStack /*!*/ stack)
    {
      return PHP.Core.Externals.InvokeFunctionDynamic("php_db", "dbminsert", stack, null);
    }

    public static object dbmdelete (object instance, PhpStack /*!*/ stack)
    {
      return PHP.Core.Externals.InvokeFunctionDynamic("php_db", "dbmdelete", stack, null);
    }

    public static object dbmfirstkey (object instance, PhpStack /*!*/ stack)
    {
      return PHP.Core.Externals.InvokeFunctionDynamic("php_db", "dbmfirstkey", stack, null);
    }

    public static object dbmnextkey (object instance, PhpStack /*!*/ stack)
    {
      return PHP.Core.Externals.InvokeFunctionDynamic("php_db", "dbmnextkey", stack, null);
    }

    public static object dbmfetch (object instance, PhpStack /*!*/ stack)
    {
      return PHP.Core.Externals.InvokeFunctionDynamic("php_db", "dbmfetch", stack, null);
    }

    public static object dbmexists (object instance, PhpStack /*!*/ stack)
    {
      return PHP.Core.Externals.InvokeFunctionDynamic("php_db", "dbmexists", stack, null);
    }

    public static object dblist (object instance, PhpStack /*!*/ stack)
    {
      return PHP.Core.Externals.InvokeFunctionDynamic("php_db", "dblist", stack, null);
    }

    public static object dbmopen (object instance, PhpStack /*!*/ stack)
    {
      return PHP.Core.Externals.InvokeFunctionDynamic("php_db", "dbmopen", stack, null);
    }
  }
}
