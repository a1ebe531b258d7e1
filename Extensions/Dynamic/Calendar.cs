/*
 * Forwards PHP calendar function calls to the external "php_calendar" module by handing the
 * caller's PhpStack unchanged to Externals.InvokeFunctionDynamic. Every method has the same
 * one-line shape: it passes the module name, a lower-case function name and the stack, plus a null
 * final argument, and returns the result unconverted. None of the methods reads its instance
 * parameter. Argument count and types are not checked here, so whatever is on the stack travels
 * through as it is.
 */
using PHP.Core;
using PHP.Core.Reflection;

namespace PHP.Dynamic
{
  #region Calendar

  public sealed class Calendar
  {
    /// <summary>
    /// The private constructor keeps the class from being instantiated outside itself, so its
    /// members are reached only as static methods.
    /// </summary>
    private Calendar()
    {
    }

    /// <summary>
    /// The stack is passed through untouched, so the callee receives however many arguments the PHP
    /// caller pushed, including too few or too many.
    /// </summary>
    public static object cal_days_in_month(object instance, PhpStack stack)
    {
      return Externals.InvokeFunctionDynamic("php_calendar", "cal_days_in_month", stack, null);
    }

    public static object cal_from_jd(object instance, PhpStack stack)
    {
      return Externals.InvokeFunctionDynamic("php_calendar", "cal_from_jd", stack, null);
    }

    public static object cal_info(object instance, PhpStack stack)
    {
      return Externals.InvokeFunctionDynamic("php_calendar", "cal_info", stack, null);
    }

    public static object cal_to_jd(object instance, PhpStack stack)
    {
      return Externals.InvokeFunctionDynamic("php_calendar", "cal_to_jd", stack, null);
    }

    public static object easter_date(object instance, PhpStack stack)
    {
      return Externals.InvokeFunctionDynamic("php_calendar", "easter_date", stack, null);
    }

    public static object easter_days(object instance, PhpStack stack)
    {
      return Externals.InvokeFunctionDynamic("php_calendar", "easter_days", stack, null);
    }

    /// <summary>
    /// The string literal, not the C# method name, selects the external function. Here "FrenchToJD"
    /// forwards to "frenchtojd", so renaming the method changes nothing, but editing the literal
    /// redirects the call.
    /// </summary>
    public static object FrenchToJD(object instance, PhpStack stack)
    {
      return Externals.InvokeFunctionDynamic("php_calendar", "frenchtojd", stack, null);
    }

    public static object GregorianToJD(object instance, PhpStack stack)
    {
      return Externals.InvokeFunctionDynamic("php_calendar", "gregoriantojd", stack, null);
    }

    public static object JDDayOfWeek(object instance, PhpStack stack)
    {
      return Externals.InvokeFunctionDynamic("php_calendar", "jddayofweek", stack, null);
    }

    public static object JDMonthName(object instance, PhpStack stack)
    {
      return Externals.InvokeFunctionDynamic("php_calendar", "jdmonthname", stack, null);
    }

    public static object JDToFrench(object instance, PhpStack stack)
    {
      return Externals.InvokeFunctionDynamic("php_calendar", "jdtofrench", stack, null);
    }

    public static object JDToGregorian(object instance, PhpStack stack)
    {
      return Externals.InvokeFunctionDynamic("php_calendar", "jdtogregorian", stack, null);
    }

    public static object jdtojewish(object instance, PhpStack stack)
    {
      return Externals.InvokeFunctionDynamic("php_calendar", "jdtojewish", stack, null);
    }

    public static object JDToJulian(object instance, PhpStack stack)
    {
      return Externals.InvokeFunctionDynamic("php_calendar", "jdtojulian", stack, null);
    }

    /// <summary>
    /// Both names are lower-case here, unlike most neighbours, and the result comes back as a plain
    /// object.
    /// </summary>
    public static object jdtounix(object instance, PhpStack stack)
    {
      return Externals.InvokeFunctionDynamic("php_calendar", "jdtounix", stack, null);
    }

    public static object JewishToJD(object instance, PhpStack stack)
    {
      return Externals.InvokeFunctionDynamic("php_calendar", "jewishtojd", stack, null);
    }

    public static object JulianToJD(object instance, PhpStack stack)
    {
      return Externals.InvokeFunctionDynamic("php_calendar", "juliantojd", stack, null);
    }

    public static object unixtojd(object instance, PhpStack stack)
    {
      return Externals.InvokeFunctionDynamic("php_calendar", "unixtojd", stack, null);
    }
  }
  #endregion
}
