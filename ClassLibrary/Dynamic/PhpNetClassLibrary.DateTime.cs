/*
 * Binds PHP date and time functions to the PhpDateTime library by unpacking arguments from a
 * PhpStack. Every binder follows the same path: switch on the argument count, peek each argument
 * by its 1-based position, convert it to the parameter type, remove the call frame, then call the
 * matching library overload and return its result as an object. Arities can only be added or
 * removed by editing these switch blocks. Any argument count without a case is reported through
 * PhpException.InvalidArgumentCount under the PHP function name, and the binder then returns null.
 */
namespace PHP.Dynamic
{
	public sealed partial class PhpNetClassLibrary
	{
		/// <summary>
		/// Picks the MakeUtcTime overload whose parameter count equals the number of PHP arguments,
		/// from zero up to seven, always in the order hour, minute, second, month, day, year,
		/// daylightSaving. For example, gmmktime(10, 30) converts only hour and minute, so the call
		/// is MakeUtcTime(10, 30) and the overload decides the missing fields.
		/// </summary>
		public static object gmmktime(object instance, PHP.Core.PhpStack stack)
		{
			// Each case has its own braces so the repeated local names hour, minute and so on do
			// not clash between cases.
			switch (stack.ArgCount - 0)
			{
				case 0:
				{
					// With no arguments there is nothing to read, so the frame can be removed at
					// once.
					stack.RemoveFrame();
					int __result = PHP.Library.PhpDateTime.MakeUtcTime();
					return __result;
				}
				case 1:
				{
					// Position 1 is the first PHP argument. ObjectToInteger turns the raw stack
					// value into an int before any overload is chosen.
					int hour = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(1));
					// RemoveFrame comes only after every argument has been peeked, so all reads
					// happen while this call's frame is still on the stack. Keep this order when
					// adding a parameter.
					stack.RemoveFrame();
					// The int result is boxed when it is returned as object.
					int __result = PHP.Library.PhpDateTime.MakeUtcTime(hour);
					return __result;
				}
				case 2:
				{
					int hour = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(1));
					int minute = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(2));
					stack.RemoveFrame();
					int __result = PHP.Library.PhpDateTime.MakeUtcTime(hour, minute);
					return __result;
				}
				case 3:
				{
					int hour = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(1));
					int minute = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(2));
					int second = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(3));
					stack.RemoveFrame();
					int __result = PHP.Library.PhpDateTime.MakeUtcTime(hour, minute, second);
					return __result;
				}
				case 4:
				{
					int hour = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(1));
					int minute = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(2));
					int second = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(3));
					int month = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(4));
					stack.RemoveFrame();
					int __result = PHP.Library.PhpDateTime.MakeUtcTime(hour, minute, second, month);
					return __result;
				}
				case 5:
				{
					int hour = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(1));
					int minute = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(2));
					int second = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(3));
					int month = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(4));
					int day = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(5));
					stack.RemoveFrame();
					int __result = PHP.Library.PhpDateTime.MakeUtcTime(hour, minute, second, month, day);
					return __result;
				}
				case 6:
				{
					int hour = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(1));
					int minute = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(2));
					int second = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(3));
					int month = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(4));
					int day = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(5));
					int year = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(6));
					stack.RemoveFrame();
					int __result = PHP.Library.PhpDateTime.MakeUtcTime(hour, minute, second, month, day, year);
					return __result;
				}
				case 7:
				{
					int hour = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(1));
					int minute = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(2));
					int second = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(3));
					int month = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(4));
					int day = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(5));
					int year = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(6));
					// daylightSaving is read like the other fields, as an integer, and passed
					// through unchanged to the seven-parameter overload.
					int daylightSaving = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(7));
					stack.RemoveFrame();
					int __result = PHP.Library.PhpDateTime.MakeUtcTime(hour, minute, second, month, day, year, daylightSaving);
					return __result;
				}
				default:
				{
					// An argument count above seven lands here. The string passed is the PHP
					// function name used when the error is reported.
					PHP.Core.PhpException.InvalidArgumentCount(null, "gmmktime");
					// Null is the value the caller receives after the argument-count error has
					// been raised.
					return null;
				}
			}
		}


		/// <summary>
		/// Mirrors gmmktime exactly but calls MakeTime instead of MakeUtcTime. Argument positions
		/// and the zero-to-seven arity range are the same, so any change to one binder's parameter
		/// order should be made in both.
		/// </summary>
		public static object mktime(object instance, PHP.Core.PhpStack stack)
		{
			// Case numbers must match the parameter counts of the MakeTime overloads one for one.
			// For example, four arguments (hour, minute, second, month) reach MakeTime(hour,
			// minute, second, month).
			switch (stack.ArgCount - 0)
			{
				case 0:
				{
					stack.RemoveFrame();
					int __result = PHP.Library.PhpDateTime.MakeTime();
					return __result;
				}
				case 1:
				{
					int hour = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(1));
					stack.RemoveFrame();
					int __result = PHP.Library.PhpDateTime.MakeTime(hour);
					return __result;
				}
				case 2:
				{
					int hour = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(1));
					int minute = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(2));
					stack.RemoveFrame();
					int __result = PHP.Library.PhpDateTime.MakeTime(hour, minute);
					return __result;
				}
				case 3:
				{
					int hour = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(1));
					int minute = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(2));
					int second = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(3));
					stack.RemoveFrame();
					int __result = PHP.Library.PhpDateTime.MakeTime(hour, minute, second);
					return __result;
				}
				case 4:
				{
					int hour = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(1));
					int minute = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(2));
					int second = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(3));
					int month = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(4));
					stack.RemoveFrame();
					int __result = PHP.Library.PhpDateTime.MakeTime(hour, minute, second, month);
					return __result;
				}
				case 5:
				{
					int hour = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(1));
					int minute = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(2));
					int second = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(3));
					int month = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(4));
					int day = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(5));
					stack.RemoveFrame();
					int __result = PHP.Library.PhpDateTime.MakeTime(hour, minute, second, month, day);
					return __result;
				}
				case 6:
				{
					int hour = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(1));
					int minute = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(2));
					int second = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(3));
					int month = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(4));
					int day = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(5));
					int year = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(6));
					stack.RemoveFrame();
					int __result = PHP.Library.PhpDateTime.MakeTime(hour, minute, second, month, day, year);
					return __result;
				}
				case 7:
				{
					int hour = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(1));
					int minute = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(2));
					int second = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(3));
					int month = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(4));
					int day = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(5));
					int year = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(6));
					// The seventh argument maps to the daylightSaving parameter, the last one the
					// library accepts.
					int daylightSaving = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(7));
					stack.RemoveFrame();
					int __result = PHP.Library.PhpDateTime.MakeTime(hour, minute, second, month, day, year, daylightSaving);
					return __result;
				}
				default:
				{
					// Both zero and seven are accepted, so only counts above seven, or values
					// outside the listed cases, get here.
					PHP.Core.PhpException.InvalidArgumentCount(null, "mktime");
					return null;
				}
			}
		}


		/// <summary>
		/// Accepts exactly three arguments. Any other count, including zero, goes to the default
		/// branch.
		/// </summary>
		public static object checkdate(object instance, PHP.Core.PhpStack stack)
		{
			switch (stack.ArgCount)
			{
				case 3:
				{
					// Arguments are read in the order month, day, year, which differs from the
					// hour-first order used by mktime.
					int month = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(1));
					int day = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(2));
					int year = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(3));
					stack.RemoveFrame();
					// The bool result is boxed on return, so a PHP caller receives true or false.
					bool __result = PHP.Library.PhpDateTime.CheckDate(month, day, year);
					return __result;
				}
				default:
				{
					PHP.Core.PhpException.InvalidArgumentCount(null, "checkdate");
					return null;
				}
			}
		}


		/// <summary>
		/// With no argument GetDate runs without a timestamp. With one, the timestamp is converted
		/// to int first.
		/// </summary>
		public static object getdate(object instance, PHP.Core.PhpStack stack)
		{
			switch (stack.ArgCount - 0)
			{
				case 0:
				{
					stack.RemoveFrame();
					PHP.Core.PhpArray __result = PHP.Library.PhpDateTime.GetDate();
					return __result;
				}
				case 1:
				{
					// The timestamp passes through ObjectToInteger, so a non-integer PHP value is
					// narrowed to an int before GetDate sees it.
					int timestamp = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(1));
					stack.RemoveFrame();
					PHP.Core.PhpArray __result = PHP.Library.PhpDateTime.GetDate(timestamp);
					return __result;
				}
				default:
				{
					PHP.Core.PhpException.InvalidArgumentCount(null, "getdate");
					return null;
				}
			}
		}


		/// <summary>
		/// The zero-argument overload is typed as returning PhpArray. The one-argument overload is
		/// typed as object, so the shape of the result then depends on returnFloat inside the
		/// library.
		/// </summary>
		public static object gettimeofday(object instance, PHP.Core.PhpStack stack)
		{
			switch (stack.ArgCount - 0)
			{
				case 0:
				{
					stack.RemoveFrame();
					PHP.Core.PhpArray __result = PHP.Library.PhpDateTime.GetTimeOfDay();
					return __result;
				}
				case 1:
				{
					// ObjectToBoolean applies the runtime's truthiness conversion, so for example
					// a nonzero integer becomes true.
					bool returnFloat = PHP.Core.Convert.ObjectToBoolean(stack.PeekValueUnchecked(1));
					stack.RemoveFrame();
					// The result stays untyped here, because GetTimeOfDay(bool) itself returns
					// object.
					object __result = PHP.Library.PhpDateTime.GetTimeOfDay(returnFloat);
					return __result;
				}
				default:
				{
					PHP.Core.PhpException.InvalidArgumentCount(null, "gettimeofday");
					return null;
				}
			}
		}


		/// <summary>
		/// Supports zero, one or two arguments. The second one, isAssociative, can only be given
		/// together with a timestamp.
		/// </summary>
		public static object localtime(object instance, PHP.Core.PhpStack stack)
		{
			switch (stack.ArgCount - 0)
			{
				case 0:
				{
					stack.RemoveFrame();
					PHP.Core.PhpArray __result = PHP.Library.PhpDateTime.GetLocalTime();
					return __result;
				}
				case 1:
				{
					int timestamp = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(1));
					stack.RemoveFrame();
					PHP.Core.PhpArray __result = PHP.Library.PhpDateTime.GetLocalTime(timestamp);
					return __result;
				}
				case 2:
				{
					int timestamp = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(1));
					// isAssociative goes through the boolean conversion and is passed straight to
					// GetLocalTime, which builds the array.
					bool isAssociative = PHP.Core.Convert.ObjectToBoolean(stack.PeekValueUnchecked(2));
					stack.RemoveFrame();
					PHP.Core.PhpArray __result = PHP.Library.PhpDateTime.GetLocalTime(timestamp, isAssociative);
					return __result;
				}
				default:
				{
					PHP.Core.PhpException.InvalidArgumentCount(null, "localtime");
					return null;
				}
			}
		}


		/// <summary>
		/// MicroTime without arguments is typed as returning a string. With the getFloat flag, the
		/// overload returns object and the choice of format is left to the library.
		/// </summary>
		public static object microtime(object instance, PHP.Core.PhpStack stack)
		{
			switch (stack.ArgCount - 0)
			{
				case 0:
				{
					stack.RemoveFrame();
					string __result = PHP.Library.PhpDateTime.MicroTime();
					return __result;
				}
				case 1:
				{
					// The flag is converted with ObjectToBoolean, so any truthy PHP value selects
					// the getFloat path.
					bool getFloat = PHP.Core.Convert.ObjectToBoolean(stack.PeekValueUnchecked(1));
					stack.RemoveFrame();
					object __result = PHP.Library.PhpDateTime.MicroTime(getFloat);
					return __result;
				}
				default:
				{
					PHP.Core.PhpException.InvalidArgumentCount(null, "microtime");
					return null;
				}
			}
		}


		/// <summary>
		/// Requires the text argument, so zero arguments fall to the default branch. An optional
		/// second argument supplies the base timestamp.
		/// </summary>
		public static object strtotime(object instance, PHP.Core.PhpStack stack)
		{
			switch (stack.ArgCount)
			{
				case 1:
				{
					// ObjectToString turns the first argument into the text to parse, whatever its
					// PHP type.
					string text = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
					stack.RemoveFrame();
					object __result = PHP.Library.PhpDateTime.StringToTime(text);
					return __result;
				}
				case 2:
				{
					string text = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
					// The base timestamp is the second argument and is converted to int, like
					// every other timestamp in this file.
					int timestamp = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(2));
					stack.RemoveFrame();
					object __result = PHP.Library.PhpDateTime.StringToTime(text, timestamp);
					return __result;
				}
				default:
				{
					PHP.Core.PhpException.InvalidArgumentCount(null, "strtotime");
					return null;
				}
			}
		}


		/// <summary>
		/// Only zero arguments are valid. Passing any argument reports an argument-count error
		/// instead of ignoring it.
		/// </summary>
		public static object time(object instance, PHP.Core.PhpStack stack)
		{
			switch (stack.ArgCount - 0)
			{
				case 0:
				{
					stack.RemoveFrame();
					// Time returns an int, which is boxed here like the other integer results.
					int __result = PHP.Library.PhpDateTime.Time();
					return __result;
				}
				default:
				{
					PHP.Core.PhpException.InvalidArgumentCount(null, "time");
					return null;
				}
			}
		}


		/// <summary>
		/// Accepts one to six arguments: timestamp, time format, latitude, longitude, zenith and
		/// UTC offset. Each larger arity adds the next parameter and reaches the GetSunriseTime
		/// overload of the same length.
		/// </summary>
		public static object date_sunrise(object instance, PHP.Core.PhpStack stack)
		{
			switch (stack.ArgCount)
			{
				case 1:
				{
					int timestamp = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(1));
					stack.RemoveFrame();
					object __result = PHP.Library.PhpDateTime.GetSunriseTime(timestamp);
					return __result;
				}
				case 2:
				{
					int timestamp = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(1));
					int timeformat = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(2));
					stack.RemoveFrame();
					// The format arrives as an integer and is cast directly to the TimeFormats
					// enum. The cast accepts any int value, so the value is handed on to
					// GetSunriseTime as-is.
					object __result = PHP.Library.PhpDateTime.GetSunriseTime(timestamp, (PHP.Library.PhpDateTime.TimeFormats)timeformat);
					return __result;
				}
				case 3:
				{
					int timestamp = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(1));
					int timeformat = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(2));
					// Latitude and the later geographic arguments use ObjectToDouble rather than
					// integer conversion, which keeps fractional degrees.
					double latitude = PHP.Core.Convert.ObjectToDouble(stack.PeekValueUnchecked(3));
					stack.RemoveFrame();
					object __result = PHP.Library.PhpDateTime.GetSunriseTime(timestamp, (PHP.Library.PhpDateTime.TimeFormats)timeformat, latitude);
					return __result;
				}
				case 4:
				{
					int timestamp = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(1));
					int timeformat = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(2));
					double latitude = PHP.Core.Convert.ObjectToDouble(stack.PeekValueUnchecked(3));
					double longitude = PHP.Core.Convert.ObjectToDouble(stack.PeekValueUnchecked(4));
					stack.RemoveFrame();
					object __result = PHP.Library.PhpDateTime.GetSunriseTime(timestamp, (PHP.Library.PhpDateTime.TimeFormats)timeformat, latitude, longitude);
					return __result;
				}
				case 5:
				{
					int timestamp = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(1));
					int timeformat = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(2));
					double latitude = PHP.Core.Convert.ObjectToDouble(stack.PeekValueUnchecked(3));
					double longitude = PHP.Core.Convert.ObjectToDouble(stack.PeekValueUnchecked(4));
					// zenith is the fifth argument and becomes a double like latitude and
					// longitude.
					double zenith = PHP.Core.Convert.ObjectToDouble(stack.PeekValueUnchecked(5));
					stack.RemoveFrame();
					object __result = PHP.Library.PhpDateTime.GetSunriseTime(timestamp, (PHP.Library.PhpDateTime.TimeFormats)timeformat, latitude, longitude, zenith);
					return __result;
				}
				case 6:
				{
					int timestamp = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(1));
					int timeformat = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(2));
					double latitude = PHP.Core.Convert.ObjectToDouble(stack.PeekValueUnchecked(3));
					double longitude = PHP.Core.Convert.ObjectToDouble(stack.PeekValueUnchecked(4));
					double zenith = PHP.Core.Convert.ObjectToDouble(stack.PeekValueUnchecked(5));
					// utcOffset is the sixth and last argument and is also read as a double, so a
					// fractional offset such as 5.5 is kept.
					double utcOffset = PHP.Core.Convert.ObjectToDouble(stack.PeekValueUnchecked(6));
					stack.RemoveFrame();
					object __result = PHP.Library.PhpDateTime.GetSunriseTime(timestamp, (PHP.Library.PhpDateTime.TimeFormats)timeformat, latitude, longitude, zenith, utcOffset);
					return __result;
				}
				default:
				{
					PHP.Core.PhpException.InvalidArgumentCount(null, "date_sunrise");
					return null;
				}
			}
		}


		/// <summary>
		/// Uses the same six-argument layout and conversions as date_sunrise, but calls
		/// GetSunsetTime. The two binders should change together if a parameter is added.
		/// </summary>
		public static object date_sunset(object instance, PHP.Core.PhpStack stack)
		{
			switch (stack.ArgCount)
			{
				case 1:
				{
					int timestamp = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(1));
					stack.RemoveFrame();
					object __result = PHP.Library.PhpDateTime.GetSunsetTime(timestamp);
					return __result;
				}
				case 2:
				{
					int timestamp = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(1));
					int timeformat = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(2));
					stack.RemoveFrame();
					// As in date_sunrise, the integer format is cast straight to TimeFormats
					// before the call.
					object __result = PHP.Library.PhpDateTime.GetSunsetTime(timestamp, (PHP.Library.PhpDateTime.TimeFormats)timeformat);
					return __result;
				}
				case 3:
				{
					int timestamp = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(1));
					int timeformat = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(2));
					double latitude = PHP.Core.Convert.ObjectToDouble(stack.PeekValueUnchecked(3));
					stack.RemoveFrame();
					object __result = PHP.Library.PhpDateTime.GetSunsetTime(timestamp, (PHP.Library.PhpDateTime.TimeFormats)timeformat, latitude);
					return __result;
				}
				case 4:
				{
					int timestamp = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(1));
					int timeformat = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(2));
					double latitude = PHP.Core.Convert.ObjectToDouble(stack.PeekValueUnchecked(3));
					double longitude = PHP.Core.Convert.ObjectToDouble(stack.PeekValueUnchecked(4));
					stack.RemoveFrame();
					object __result = PHP.Library.PhpDateTime.GetSunsetTime(timestamp, (PHP.Library.PhpDateTime.TimeFormats)timeformat, latitude, longitude);
					return __result;
				}
				case 5:
				{
					int timestamp = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(1));
					int timeformat = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(2));
					double latitude = PHP.Core.Convert.ObjectToDouble(stack.PeekValueUnchecked(3));
					double longitude = PHP.Core.Convert.ObjectToDouble(stack.PeekValueUnchecked(4));
					double zenith = PHP.Core.Convert.ObjectToDouble(stack.PeekValueUnchecked(5));
					stack.RemoveFrame();
					object __result = PHP.Library.PhpDateTime.GetSunsetTime(timestamp, (PHP.Library.PhpDateTime.TimeFormats)timeformat, latitude, longitude, zenith);
					return __result;
				}
				case 6:
				{
					int timestamp = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(1));
					int timeformat = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(2));
					double latitude = PHP.Core.Convert.ObjectToDouble(stack.PeekValueUnchecked(3));
					double longitude = PHP.Core.Convert.ObjectToDouble(stack.PeekValueUnchecked(4));
					double zenith = PHP.Core.Convert.ObjectToDouble(stack.PeekValueUnchecked(5));
					// With all six arguments given, every optional parameter of GetSunsetTime is
					// supplied by the caller.
					double utcOffset = PHP.Core.Convert.ObjectToDouble(stack.PeekValueUnchecked(6));
					stack.RemoveFrame();
					object __result = PHP.Library.PhpDateTime.GetSunsetTime(timestamp, (PHP.Library.PhpDateTime.TimeFormats)timeformat, latitude, longitude, zenith, utcOffset);
					return __result;
				}
				default:
				{
					// Zero arguments, or more than six, are reported under the PHP name
					// date_sunset.
					PHP.Core.PhpException.InvalidArgumentCount(null, "date_sunset");
					return null;
				}
			}
		}
	}
}
