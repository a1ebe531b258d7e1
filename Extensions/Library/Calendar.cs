/*
 * Declares the calendar constants and typed wrappers that expose the php_calendar functions to PHP
 * code through ImplementsConstant and ImplementsFunction attributes. Each wrapper boxes its typed
 * parameters into an object array in declaration order and calls Externals.InvokeFunction by ref
 * with the module and function names. It then converts the returned object to the declared C#
 * return type. A PHP function with optional arguments appears as several overloads carrying the
 * same ImplementsFunction name, one per argument count, each sending only the arguments it was
 * given.
 */
using PHP.Core;

namespace PHP.Library
{
  #region Calendar

  public sealed class Calendar
  {
    /// <summary>
    /// Each constant carries an attribute giving the PHP-visible name, which matches the field
    /// name. Values repeat across groups, for example 4 appears as CAL_JEWISH_ADD_ALAFIM,
    /// CAL_MONTH_JEWISH and CAL_NUM_CALS, so a value alone does not identify its group.
    /// </summary>
    [ImplementsConstant("CAL_JEWISH_ADD_ALAFIM")]
    public const int CAL_JEWISH_ADD_ALAFIM = 4;
    [ImplementsConstant("CAL_DOW_SHORT")]
    public const int CAL_DOW_SHORT = 1;
    [ImplementsConstant("CAL_EASTER_ALWAYS_JULIAN")]
    public const int CAL_EASTER_ALWAYS_JULIAN = 3;
    [ImplementsConstant("CAL_EASTER_DEFAULT")]
    public const int CAL_EASTER_DEFAULT = 0;
    [ImplementsConstant("CAL_EASTER_ALWAYS_GREGORIAN")]
    public const int CAL_EASTER_ALWAYS_GREGORIAN = 2;
    [ImplementsConstant("CAL_MONTH_GREGORIAN_SHORT")]
    public const int CAL_MONTH_GREGORIAN_SHORT = 0;
    [ImplementsConstant("CAL_MONTH_FRENCH")]
    public const int CAL_MONTH_FRENCH = 5;
    [ImplementsConstant("CAL_MONTH_GREGORIAN_LONG")]
    public const int CAL_MONTH_GREGORIAN_LONG = 1;
    [ImplementsConstant("CAL_JULIAN")]
    public const int CAL_JULIAN = 1;
    /// <summary>
    /// The calendar identifiers declared here are CAL_GREGORIAN 0, CAL_JULIAN 1, CAL_JEWISH 2 and
    /// CAL_FRENCH 3: four values, matching this count of 4.
    /// </summary>
    [ImplementsConstant("CAL_NUM_CALS")]
    public const int CAL_NUM_CALS = 4;
    [ImplementsConstant("CAL_MONTH_JEWISH")]
    public const int CAL_MONTH_JEWISH = 4;
    [ImplementsConstant("CAL_FRENCH")]
    public const int CAL_FRENCH = 3;
    /// <summary>
    /// The three CAL_JEWISH_ADD_* values are 2, 4 and 8, distinct powers of two, so OR-ing any of
    /// them loses no bits; for example, 4 | 8 gives 12.
    /// </summary>
    [ImplementsConstant("CAL_JEWISH_ADD_GERESHAYIM")]
    public const int CAL_JEWISH_ADD_GERESHAYIM = 8;
    [ImplementsConstant("CAL_JEWISH")]
    public const int CAL_JEWISH = 2;
    [ImplementsConstant("CAL_DOW_DAYNO")]
    public const int CAL_DOW_DAYNO = 0;
    [ImplementsConstant("CAL_EASTER_ROMAN")]
    public const int CAL_EASTER_ROMAN = 1;
    [ImplementsConstant("CAL_JEWISH_ADD_ALAFIM_GERESH")]
    public const int CAL_JEWISH_ADD_ALAFIM_GERESH = 2;
    [ImplementsConstant("CAL_GREGORIAN")]
    public const int CAL_GREGORIAN = 0;
    [ImplementsConstant("CAL_DOW_LONG")]
    public const int CAL_DOW_LONG = 2;
    [ImplementsConstant("CAL_MONTH_JULIAN_SHORT")]
    public const int CAL_MONTH_JULIAN_SHORT = 2;
    [ImplementsConstant("CAL_MONTH_JULIAN_LONG")]
    public const int CAL_MONTH_JULIAN_LONG = 3;

    /// <summary>
    /// The private constructor prevents instantiation from outside the class, so its members are
    /// used only statically.
    /// </summary>
    private Calendar()
    {
    }

    /// <summary>
    /// The array holds calendar, month and year in that order and is passed by ref, so the callee
    /// may replace it. It is not read afterwards.
    /// </summary>
    [ImplementsFunction("cal_days_in_month")]
    public static int cal_days_in_month(int calendar, int month, int year)
    {
      object[] args = new object[] { calendar, month, year };
      // Convert.ObjectToInteger turns whatever object the external call returns into an int, so a
      // non-integer result still yields an int rather than an exception at this point.
      return Convert.ObjectToInteger(Externals.InvokeFunction("php_calendar", "cal_days_in_month", ref args, null));
    }

    [ImplementsFunction("cal_from_jd")]
    public static PhpArray cal_from_jd(int jd, int calendar)
    {
      object[] args = new object[] { jd, calendar };
      // The as cast yields null instead of throwing when the result is not a PhpArray, so callers
      // must allow for null.
      return Externals.InvokeFunction("php_calendar", "cal_from_jd", ref args, null) as PhpArray;
    }

    [ImplementsFunction("cal_info")]
    public static PhpArray cal_info(int calendar)
    {
      object[] args = new object[] { calendar };
      return Externals.InvokeFunction("php_calendar", "cal_info", ref args, null) as PhpArray;
    }
    /// <summary>
    /// With no arguments, the overload passes a null array rather than an empty one.
    /// </summary>
    [ImplementsFunction("cal_info")]
    public static PhpArray cal_info()
    {
      object[] args = null;
      return Externals.InvokeFunction("php_calendar", "cal_info", ref args, null) as PhpArray;
    }

    /// <summary>
    /// The argument order is calendar, month, day, year, with day before year, unlike
    /// cal_days_in_month.
    /// </summary>
    [ImplementsFunction("cal_to_jd")]
    public static int cal_to_jd(int calendar, int month, int day, int year)
    {
      object[] args = new object[] { calendar, month, day, year };
      return Convert.ObjectToInteger(Externals.InvokeFunction("php_calendar", "cal_to_jd", ref args, null));
    }

    [ImplementsFunction("easter_date")]
    public static int easter_date(int year)
    {
      object[] args = new object[] { year };
      return Convert.ObjectToInteger(Externals.InvokeFunction("php_calendar", "easter_date", ref args, null));
    }
    /// <summary>
    /// With no year, args is null, and the callee receives no argument array.
    /// </summary>
    [ImplementsFunction("easter_date")]
    public static int easter_date()
    {
      object[] args = null;
      return Convert.ObjectToInteger(Externals.InvokeFunction("php_calendar", "easter_date", ref args, null));
    }

    [ImplementsFunction("easter_days")]
    public static int easter_days(int year, int method)
    {
      object[] args = new object[] { year, method };
      return Convert.ObjectToInteger(Externals.InvokeFunction("php_calendar", "easter_days", ref args, null));
    }
    /// <summary>
    /// The one-argument and zero-argument overloads send one or no values, never filling in a
    /// default method value here.
    /// </summary>
    [ImplementsFunction("easter_days")]
    public static int easter_days(int year)
    {
      object[] args = new object[] { year };
      return Convert.ObjectToInteger(Externals.InvokeFunction("php_calendar", "easter_days", ref args, null));
    }
    [ImplementsFunction("easter_days")]
    public static int easter_days()
    {
      object[] args = null;
      return Convert.ObjectToInteger(Externals.InvokeFunction("php_calendar", "easter_days", ref args, null));
    }

    [ImplementsFunction("frenchtojd")]
    public static int FrenchToJD(int month, int day, int year)
    {
      object[] args = new object[] { month, day, year };
      return Convert.ObjectToInteger(Externals.InvokeFunction("php_calendar", "frenchtojd", ref args, null));
    }

    [ImplementsFunction("gregoriantojd")]
    public static int GregorianToJD(int month, int day, int year)
    {
      object[] args = new object[] { month, day, year };
      return Convert.ObjectToInteger(Externals.InvokeFunction("php_calendar", "gregoriantojd", ref args, null));
    }

    /// <summary>
    /// The external result is returned as an object with no conversion, so its runtime type is
    /// whatever the callee produced.
    /// </summary>
    [ImplementsFunction("jddayofweek")]
    public static object JDDayOfWeek(int julianday, int mode)
    {
      object[] args = new object[] { julianday, mode };
      return Externals.InvokeFunction("php_calendar", "jddayofweek", ref args, null);
    }
    [ImplementsFunction("jddayofweek")]
    public static object JDDayOfWeek(int julianday)
    {
      object[] args = new object[] { julianday };
      return Externals.InvokeFunction("php_calendar", "jddayofweek", ref args, null);
    }

    /// <summary>
    /// Convert.ObjectToString converts the external result to a string before it is returned.
    /// </summary>
    [ImplementsFunction("jdmonthname")]
    public static string JDMonthName(int julianday, int mode)
    {
      object[] args = new object[] { julianday, mode };
      return Convert.ObjectToString(Externals.InvokeFunction("php_calendar", "jdmonthname", ref args, null));
    }

    [ImplementsFunction("jdtofrench")]
    public static string JDToFrench(int juliandaycount)
    {
      object[] args = new object[] { juliandaycount };
      return Convert.ObjectToString(Externals.InvokeFunction("php_calendar", "jdtofrench", ref args, null));
    }

    [ImplementsFunction("jdtogregorian")]
    public static string JDToGregorian(int julianday)
    {
      object[] args = new object[] { julianday };
      return Convert.ObjectToString(Externals.InvokeFunction("php_calendar", "jdtogregorian", ref args, null));
    }

    /// <summary>
    /// The hebrew flag is boxed as a bool, not an int, so the callee receives the C# bool as given.
    /// The shorter overloads below omit fl, then both fl and hebrew.
    /// </summary>
    [ImplementsFunction("jdtojewish")]
    public static string jdtojewish(int juliandaycount, bool hebrew, int fl)
    {
      object[] args = new object[] { juliandaycount, hebrew, fl };
      return Convert.ObjectToString(Externals.InvokeFunction("php_calendar", "jdtojewish", ref args, null));
    }
    [ImplementsFunction("jdtojewish")]
    public static string jdtojewish(int juliandaycount, bool hebrew)
    {
      object[] args = new object[] { juliandaycount, hebrew };
      return Convert.ObjectToString(Externals.InvokeFunction("php_calendar", "jdtojewish", ref args, null));
    }
    [ImplementsFunction("jdtojewish")]
    public static string jdtojewish(int juliandaycount)
    {
      object[] args = new object[] { juliandaycount };
      return Convert.ObjectToString(Externals.InvokeFunction("php_calendar", "jdtojewish", ref args, null));
    }

    [ImplementsFunction("jdtojulian")]
    public static string JDToJulian(int julianday)
    {
      object[] args = new object[] { julianday };
      return Convert.ObjectToString(Externals.InvokeFunction("php_calendar", "jdtojulian", ref args, null));
    }

    /// <summary>
    /// The Julian day passes in as an int and the result converts back through ObjectToInteger, so
    /// both ends are limited to the int range.
    /// </summary>
    [ImplementsFunction("jdtounix")]
    public static int jdtounix(int jday)
    {
      object[] args = new object[] { jday };
      return Convert.ObjectToInteger(Externals.InvokeFunction("php_calendar", "jdtounix", ref args, null));
    }

    [ImplementsFunction("jewishtojd")]
    public static int JewishToJD(int month, int day, int year)
    {
      object[] args = new object[] { month, day, year };
      return Convert.ObjectToInteger(Externals.InvokeFunction("php_calendar", "jewishtojd", ref args, null));
    }

    [ImplementsFunction("juliantojd")]
    public static int JulianToJD(int month, int day, int year)
    {
      object[] args = new object[] { month, day, year };
      return Convert.ObjectToInteger(Externals.InvokeFunction("php_calendar", "juliantojd", ref args, null));
    }

    [ImplementsFunction("unixtojd")]
    public static int unixtojd(int timestamp)
    {
      object[] args = new object[] { timestamp };
      return Convert.ObjectToInteger(Externals.InvokeFunction("php_calendar", "unixtojd", ref args, null));
    }
    /// <summary>
    /// With no timestamp argument, args is null and no value is sent for it.
    /// </summary>
    [ImplementsFunction("unixtojd")]
    public static int unixtojd()
    {
      object[] args = null;
      return Convert.ObjectToInteger(Externals.InvokeFunction("php_calendar", "unixtojd", ref args, null));
    }
  }

  #endregion
}
