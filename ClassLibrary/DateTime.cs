/*
 * Turns Unix timestamps into wall-clock times of the default zone or of UTC and back, and builds
 * PHP's date functions on that: the current time, mktime, date and idate, strftime through the
 * system C library, strtotime, and sunrise and sunset. A timestamp goes through ToLocal to a
 * zone's local time. Parts are rolled over by Compose, and ToTimestamp turns the local time back
 * into seconds. Format and FormatTime both take zone abbreviations from Abbreviation, whose cache
 * is shared by all callers under a lock. strtotime walks the text with an ordered table of
 * patterns and gathers absolute and relative parts before composing them once.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using PHP.Core;
using PHP.Core.Text;
using Convert = PHP.Core.Convert;

namespace PHP.Library
{
	/// <summary>
	/// PHP's date and time functions, in the default time zone (<see cref="PhpTimeZone.CurrentTimeZone"/>) or, for the gm*
	/// functions, in UTC.
	/// </summary>
	public static class PhpDateTime
	{
		/// <summary>The forms of the results of date_sunrise and date_sunset.</summary>
		public enum TimeFormats
		{
			/// <summary>
			/// The numbers are the ones PHP scripts pass; GetSunTime rejects any other value with a
			/// warning before doing any work.
			/// </summary>
			[ImplementsConstant("SUNFUNCS_RET_TIMESTAMP")] Integer = 0,
			[ImplementsConstant("SUNFUNCS_RET_STRING")] String = 1,
			[ImplementsConstant("SUNFUNCS_RET_DOUBLE")] Double = 2
		}

		/// <summary>
		/// Every timestamp here counts seconds from this instant, and epoch.AddSeconds yields a
		/// UTC-kind DateTime that the TimeZoneInfo conversions accept.
		/// </summary>
		private static readonly DateTime epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
		/// <summary>
		/// Digits, the "00" padding and the English month and day names must not follow the
		/// thread's culture.
		/// </summary>
		private static readonly CultureInfo invariant = CultureInfo.InvariantCulture;

		#region Conversions

		/// <summary>The local time of a timestamp in the zone.</summary>
		private static DateTime ToLocal(long timestamp, TimeZoneInfo zone)
		{
			// AddSeconds keeps the UTC kind, which ConvertTimeFromUtc needs. A timestamp outside
			// DateTime's years 1 to 9999 makes AddSeconds throw.
			return TimeZoneInfo.ConvertTimeFromUtc(epoch.AddSeconds(timestamp), zone);
		}

		/// <summary>The timestamp of a local time in the zone; a time that the change to summer time skips is taken an hour later.</summary>
		private static long ToTimestamp(DateTime local, TimeZoneInfo zone)
		{
			// ConvertTimeToUtc throws for a Local or Utc kind that doesn't match the zone, so the
			// time is marked Unspecified and read as a wall-clock time of that zone.
			local = DateTime.SpecifyKind(local, DateTimeKind.Unspecified);
			// ConvertTimeToUtc throws for a time inside the spring-forward gap, so such a time is
			// shifted. For a zone that jumps from 02:00 to 03:00, 02:30 becomes 03:30. An
			// ambiguous autumn time is read by ConvertTimeToUtc as standard time.
			if (zone.IsInvalidTime(local)) local = local.AddHours(1);
			// The cast truncates toward zero, so any fraction of a second is dropped.
			return (long)(TimeZoneInfo.ConvertTimeToUtc(local, zone) - epoch).TotalSeconds;
		}

		/// <summary>The time of the parts, each rolling over into the larger ones as PHP's mktime rolls them (month 13, day 0 …).</summary>
		private static DateTime Compose(int year, long month, long day, long hour, long minute, long second)
		{
			// Starting from the 1st means AddMonths never clamps a day, and the days are added
			// afterwards. Month 13, day 0 of 2023 gives 2024-01-01 minus one day, which is
			// 2023-12-31. Month 2, day 31 of 2023 gives Feb 1 plus 30 days, which is Mar 3. A year
			// outside 1 to 9999 makes the constructor throw.
			return new DateTime(year, 1, 1).AddMonths((int)(month - 1)).AddDays(day - 1).AddHours(hour).AddMinutes(minute).AddSeconds(second);
		}

		private static string Two(int value)
		{
			// Pads to at least two digits: 5 gives "05", 123 stays "123" and -5 gives "-05".
			return value.ToString("00", invariant);
		}

		#endregion

		#region Time, MicroTime, GetTimeOfDay

		/// <summary>The current timestamp.</summary>
		public static int Time()
		{
			// Whole seconds since the epoch; any fraction of the current second is dropped.
			return (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
		}

		/// <summary>The current time as "fraction seconds" ("0.12345600 1234567890").</summary>
		public static string MicroTime()
		{
			// One tick is 100 ns, so the fraction has seven significant digits and its eighth
			// decimal is always 0: 1234567890.1234567 s prints as "0.12345670 1234567890".
			long ticks = (DateTime.UtcNow - epoch).Ticks;
			return (ticks % TimeSpan.TicksPerSecond / (double)TimeSpan.TicksPerSecond).ToString("F8", invariant) + " " + ticks / TimeSpan.TicksPerSecond;
		}

		/// <summary>The current time in seconds as a float, or as <see cref="MicroTime()"/>'s string.</summary>
		public static object MicroTime(bool getFloat)
		{
			// The float form keeps the tick resolution, e.g. 1234567890.5.
			return getFloat ? (object)((DateTime.UtcNow - epoch).Ticks / (double)TimeSpan.TicksPerSecond) : MicroTime();
		}

		/// <summary>The current time: sec, usec, minuteswest and dsttime of the default zone.</summary>
		public static PhpArray GetTimeOfDay()
		{
			// A single reading of the clock feeds every field, so they describe the same instant.
			DateTime now = DateTime.UtcNow;
			long ticks = (now - epoch).Ticks;
			TimeZoneInfo zone = PhpTimeZone.CurrentTimeZone;
			PhpArray result = new PhpArray();
			result["sec"] = (int)(ticks / TimeSpan.TicksPerSecond);
			// Ten ticks make a microsecond, so the remainder of the second divided by 10 gives
			// usec.
			result["usec"] = (int)(ticks % TimeSpan.TicksPerSecond / 10);
			// The sign is turned around: a zone at UTC+1 gives -60 and one at UTC-5 gives 300.
			result["minuteswest"] = -(int)zone.GetUtcOffset(now).TotalMinutes;
			result["dsttime"] = zone.IsDaylightSavingTime(now) ? 1 : 0;
			return result;
		}

		public static object GetTimeOfDay(bool returnFloat)
		{
			// The float form is microtime(true); otherwise the array.
			return returnFloat ? MicroTime(true) : GetTimeOfDay();
		}

		#endregion

		#region MakeTime, MakeUtcTime, CheckDate

		/// <summary>
		/// A daylightSaving of -1 is neither 1 nor 0, so Make keeps the computed hour; false picks
		/// the default zone.
		/// </summary>
		public static int MakeTime() { return Make(null, null, null, null, null, null, -1, false); }
		public static int MakeTime(int hour) { return Make(hour, null, null, null, null, null, -1, false); }
		public static int MakeTime(int hour, int minute) { return Make(hour, minute, null, null, null, null, -1, false); }
		public static int MakeTime(int hour, int minute, int second) { return Make(hour, minute, second, null, null, null, -1, false); }
		public static int MakeTime(int hour, int minute, int second, int month) { return Make(hour, minute, second, month, null, null, -1, false); }
		public static int MakeTime(int hour, int minute, int second, int month, int day) { return Make(hour, minute, second, month, day, null, -1, false); }
		public static int MakeTime(int hour, int minute, int second, int month, int day, int year) { return Make(hour, minute, second, month, day, year, -1, false); }
		public static int MakeTime(int hour, int minute, int second, int month, int day, int year, int daylightSaving) { return Make(hour, minute, second, month, day, year, daylightSaving, false); }

		/// <summary>
		/// The same overloads, with true picking UTC as the zone.
		/// </summary>
		public static int MakeUtcTime() { return Make(null, null, null, null, null, null, -1, true); }
		public static int MakeUtcTime(int hour) { return Make(hour, null, null, null, null, null, -1, true); }
		public static int MakeUtcTime(int hour, int minute) { return Make(hour, minute, null, null, null, null, -1, true); }
		public static int MakeUtcTime(int hour, int minute, int second) { return Make(hour, minute, second, null, null, null, -1, true); }
		public static int MakeUtcTime(int hour, int minute, int second, int month) { return Make(hour, minute, second, month, null, null, -1, true); }
		public static int MakeUtcTime(int hour, int minute, int second, int month, int day) { return Make(hour, minute, second, month, day, null, -1, true); }
		public static int MakeUtcTime(int hour, int minute, int second, int month, int day, int year) { return Make(hour, minute, second, month, day, year, -1, true); }
		public static int MakeUtcTime(int hour, int minute, int second, int month, int day, int year, int daylightSaving) { return Make(hour, minute, second, month, day, year, daylightSaving, true); }

		/// <summary>
		/// The timestamp of the local (or UTC) time of the parts given, the others being the current time's; years 0-69 are
		/// 2000-2069 and 70-100 1970-2000. A daylightSaving of 1 or 0 that the time contradicts moves it by an hour.
		/// </summary>
		private static int Make(int? hour, int? minute, int? second, int? month, int? day, int? year, int daylightSaving, bool utc)
		{
			// The current wall-clock time of the chosen zone fills every part the caller left out.
			TimeZoneInfo zone = utc ? TimeZoneInfo.Utc : PhpTimeZone.CurrentTimeZone;
			DateTime now = ToLocal(Time(), zone);
			int y = year ?? now.Year;
			// Only a given year is mapped: 5 becomes 2005, 69 becomes 2069, 70 becomes 1970 and
			// 100 becomes 2000. A year of 101 and above is kept as it is.
			if (year.HasValue && y >= 0 && y < 70) y += 2000;
			else if (year.HasValue && y >= 70 && y <= 100) y += 1900;

			// Out-of-range parts roll over in Compose: hour 0, month 2, day 30, year 2024 gives
			// 2024-03-01 00:00, since February 2024 has 29 days.
			long timestamp = ToTimestamp(Compose(y, month ?? now.Month, day ?? now.Day, hour ?? now.Hour, minute ?? now.Minute, second ?? now.Second), zone);
			// Summer time is judged at the instant found, not at the parts the caller asked for.
			bool dst = zone.IsDaylightSavingTime(epoch.AddSeconds(timestamp));
			// A caller claiming summer time for a date in standard time gets an hour less; a claim
			// of standard time during summer time gets an hour more.
			if (daylightSaving == 1 && !dst) timestamp -= 3600;
			else if (daylightSaving == 0 && dst) timestamp += 3600;
			// The long timestamp is narrowed to the int that the public overloads return.
			return (int)timestamp;
		}

		/// <summary>Whether the date is a date of the Gregorian calendar (years 1 to 32767).</summary>
		public static bool CheckDate(int month, int day, int year)
		{
			// DateTime.DaysInMonth accepts only years 1 to 9999. Later years are mapped into
			// 2000–2399, which has the same leap pattern because the Gregorian calendar repeats
			// every 400 years. Year 10000 maps to 2000 (leap) and 10100 maps to 2100 (not leap).
			return month >= 1 && month <= 12 && year >= 1 && year <= 32767 && day >= 1 && day <= DateTime.DaysInMonth(year <= 9999 ? year : 2000 + year % 400, month);
		}

		#endregion

		#region GetDate, GetLocalTime

		public static PhpArray GetDate() { return GetDate(Time()); }

		/// <summary>The parts of the timestamp's local time: seconds, minutes, hours, mday, wday, mon, year, yday, weekday, month and 0.</summary>
		public static PhpArray GetDate(int timestamp)
		{
			DateTime t = ToLocal(timestamp, PhpTimeZone.CurrentTimeZone);
			PhpArray result = new PhpArray();
			result["seconds"] = t.Second;
			result["minutes"] = t.Minute;
			result["hours"] = t.Hour;
			result["mday"] = t.Day;
			// The DayOfWeek enum counts from Sunday as 0, as PHP's wday does.
			result["wday"] = (int)t.DayOfWeek;
			result["mon"] = t.Month;
			result["year"] = t.Year;
			// yday counts from 0, so January 1st gives 0.
			result["yday"] = t.DayOfYear - 1;
			// The enum's name gives the English weekday, e.g. "Monday".
			result["weekday"] = t.DayOfWeek.ToString();
			result["month"] = t.ToString("MMMM", invariant);
			// Key 0 holds the timestamp itself, next to the named parts.
			result[0] = timestamp;
			return result;
		}

		public static PhpArray GetLocalTime() { return GetLocalTime(Time(), false); }
		public static PhpArray GetLocalTime(int timestamp) { return GetLocalTime(timestamp, false); }

		/// <summary>The fields of C's struct tm of the timestamp's local time, indexed or by their names (tm_sec …).</summary>
		public static PhpArray GetLocalTime(int timestamp, bool isAssociative)
		{
			TimeZoneInfo zone = PhpTimeZone.CurrentTimeZone;
			DateTime t = ToLocal(timestamp, zone);
			string[] names = { "tm_sec", "tm_min", "tm_hour", "tm_mday", "tm_mon", "tm_year", "tm_wday", "tm_yday", "tm_isdst" };
			// Values follow struct tm: months 0–11, years since 1900 (2024 gives 124), and isdst
			// taken from the instant.
			int[] values = { t.Second, t.Minute, t.Hour, t.Day, t.Month - 1, t.Year - 1900, (int)t.DayOfWeek, t.DayOfYear - 1, zone.IsDaylightSavingTime(epoch.AddSeconds(timestamp)) ? 1 : 0 };
			PhpArray result = new PhpArray();
			// Without isAssociative, the keys are 0 to 8 in the order of names.
			for (int i = 0; i < values.Length; i++) result[isAssociative ? (object)names[i] : i] = values[i];
			return result;
		}

		#endregion

		#region FormatDate, FormatUtcDate, GetDatePart

		/// <summary>
		/// date works in the default zone; gmdate below works in UTC with gmt set, so 'T' prints
		/// GMT.
		/// </summary>
		public static string FormatDate(string format) { return Format(format, Time(), PhpTimeZone.CurrentTimeZone, false); }
		public static string FormatDate(string format, int timestamp) { return Format(format, timestamp, PhpTimeZone.CurrentTimeZone, false); }
		public static string FormatUtcDate(string format) { return Format(format, Time(), TimeZoneInfo.Utc, true); }
		public static string FormatUtcDate(string format, int timestamp) { return Format(format, timestamp, TimeZoneInfo.Utc, true); }

		/// <summary>
		/// The time formatted as date's format says, in the zone (gmdate's zone is UTC and its abbreviation GMT); a letter
		/// after a backslash stands for itself.
		/// </summary>
		private static string Format(string format, long timestamp, TimeZoneInfo zone, bool gmt)
		{
			// The offset and the summer-time flag are taken at the UTC instant, so they agree with
			// the local time t.
			DateTime utc = epoch.AddSeconds(timestamp), t = TimeZoneInfo.ConvertTimeFromUtc(utc, zone);
			TimeSpan offset = zone.GetUtcOffset(utc);
			bool dst = zone.IsDaylightSavingTime(utc);
			// A 12-hour clock that shows 12 rather than 0: hour 0 gives 12, 12 gives 12 and 13
			// gives 1.
			int hour12 = t.Hour % 12 == 0 ? 12 : t.Hour % 12;
			StringBuilder result = new StringBuilder();
			for (int i = 0; i < format.Length; i++)
			{
				switch (format[i])
				{
					case 'd': result.Append(Two(t.Day)); break;
					case 'D': result.Append(t.ToString("ddd", invariant)); break;
					case 'j': result.Append(t.Day); break;
					case 'l': result.Append(t.DayOfWeek); break;
					case 'N': result.Append(t.DayOfWeek == DayOfWeek.Sunday ? 7 : (int)t.DayOfWeek); break;
					// English ordinal suffix: 1, 21 and 31 give "st", 2 and 22 give "nd", 3 and 23
					// give "rd", and 11, 12 and 13 give "th".
					case 'S': result.Append(t.Day % 10 == 1 && t.Day != 11 ? "st" : t.Day % 10 == 2 && t.Day != 12 ? "nd" : t.Day % 10 == 3 && t.Day != 13 ? "rd" : "th"); break;
					case 'w': result.Append((int)t.DayOfWeek); break;
					case 'z': result.Append(t.DayOfYear - 1); break;
					// ISO-8601 week number, padded to two digits, e.g. "01".
					case 'W': result.Append(Two(ISOWeek.GetWeekOfYear(t))); break;
					case 'F': result.Append(t.ToString("MMMM", invariant)); break;
					case 'm': result.Append(Two(t.Month)); break;
					case 'M': result.Append(t.ToString("MMM", invariant)); break;
					case 'n': result.Append(t.Month); break;
					case 't': result.Append(DateTime.DaysInMonth(t.Year, t.Month)); break;
					case 'L': result.Append(DateTime.IsLeapYear(t.Year) ? 1 : 0); break;
					// The ISO year can differ from 'Y' near New Year: 2021-01-01 belongs to week
					// 53 of 2020, so 'o' gives 2020 there.
					case 'o': result.Append(ISOWeek.GetYear(t)); break;
					case 'Y': result.Append(t.Year); break;
					// The last two digits: 2024 gives "24" and 2005 gives "05".
					case 'y': result.Append(Two(t.Year % 100)); break;
					case 'a': result.Append(t.Hour < 12 ? "am" : "pm"); break;
					case 'A': result.Append(t.Hour < 12 ? "AM" : "PM"); break;
					case 'B':
						// The seconds of the UTC day, shifted by an hour to UTC+1 and counted in
						// beats of 86.4 s: 864000 tenths make a day. A timestamp of 0 gives 36000
						// / 864 = 41, printed as "041". Negative timestamps are lifted by a day,
						// and % 1000 wraps the hour's shift past midnight.
						long beat = (timestamp % 86400 + 3600) * 10;
						result.Append(((beat < 0 ? beat + 864000 : beat) / 864 % 1000).ToString("000", invariant));
						break;
					case 'g': result.Append(hour12); break;
					case 'G': result.Append(t.Hour); break;
					case 'h': result.Append(Two(hour12)); break;
					case 'H': result.Append(Two(t.Hour)); break;
					case 'i': result.Append(Two(t.Minute)); break;
					case 's': result.Append(Two(t.Second)); break;
					// Timestamps here are whole seconds, so microseconds are always zero.
					case 'u': result.Append("000000"); break;
					// The TimeZoneInfo's Id exactly as the system names the zone.
					case 'e': result.Append(zone.Id); break;
					case 'I': result.Append(dst ? 1 : 0); break;
					case 'O': result.Append(Offset(offset, "")); break;
					case 'P': result.Append(Offset(offset, ":")); break;
					case 'T': result.Append(gmt ? "GMT" : Abbreviation(zone, dst, offset)); break;
					// The offset in seconds, negative west of UTC: UTC-5 gives -18000.
					case 'Z': result.Append((int)offset.TotalSeconds); break;
					// 'c' and 'r' recurse with fixed formats. In "\\T" the backslash makes the T a
					// literal letter rather than the zone abbreviation.
					case 'c': result.Append(Format("Y-m-d\\TH:i:sP", timestamp, zone, gmt)); break;
					case 'r': result.Append(Format("D, d M Y H:i:s O", timestamp, zone, gmt)); break;
					case 'U': result.Append(timestamp); break;
					// The next character is copied as it is. A backslash at the very end of the
					// format prints nothing.
					case '\\': if (i + 1 < format.Length) result.Append(format[++i]); break;
					// Characters without a meaning, such as '-', ':' or 'x', pass through
					// unchanged.
					default: result.Append(format[i]); break;
				}
			}
			return result.ToString();
		}

		/// <summary>The offset as "+hhmm", or with a separator "+hh:mm".</summary>
		private static string Offset(TimeSpan offset, string separator)
		{
			// The sign is picked from the whole offset and the parts are printed as absolute
			// values: -5:30 gives "-05:30", or "-0530" without a separator.
			return (offset < TimeSpan.Zero ? "-" : "+") + Two(Math.Abs(offset.Hours)) + separator + Two(Math.Abs(offset.Minutes));
		}

		/// <summary>
		/// Maps a zone Id to its standard and summer abbreviations. A null value records that none
		/// was found, so the file is not read again for that zone.
		/// </summary>
		private static readonly Dictionary<string, string[]> abbreviations = new Dictionary<string, string[]>();

		/// <summary>
		/// The zone's abbreviation (CET, CEST …) for standard or summer time, from the rule that ends the zone's file in the
		/// system's zoneinfo; the offset where the zone has no file.
		/// </summary>
		private static string Abbreviation(TimeZoneInfo zone, bool dst, TimeSpan offset)
		{
			string[] names;
			lock (abbreviations)
			{
				if (!abbreviations.TryGetValue(zone.Id, out names))
				{
					// The zone's file in the system zoneinfo tree is looked up by the zone's Id; a
					// zone without a file keeps an empty rule, which the pattern below fails to
					// match.
					string path = Path.Combine("/usr/share/zoneinfo", zone.Id), rule = "";
					if (File.Exists(path))
					{
						// In the TZif format the file ends with a newline-framed POSIX TZ string.
						// The final newline is trimmed so that LastIndexOf finds the one before
						// the rule. With no newline at all, LastIndexOf gives -1 and the whole
						// text is taken.
						string text = Encoding.ASCII.GetString(File.ReadAllBytes(path)).TrimEnd('\n');
						rule = text.Substring(text.LastIndexOf('\n') + 1);
					}
					// For "CET-1CEST,M3.5.0,M10.5.0/3" group 1 is "CET" and group 2 is "CEST". For
					// "<+03>-3" group 1 is "+03" and there is no group 2.
					Match match = Regex.Match(rule, @"^<?([A-Za-z]+|[-+]\d+)>?[-+\d:]+(?:<?([A-Za-z]+|[-+]\d+)>?)?");
					// A zone without summer time repeats its standard name in both slots.
					abbreviations[zone.Id] = names = match.Success ? new[] { match.Groups[1].Value, match.Groups[2].Success ? match.Groups[2].Value : match.Groups[1].Value } : null;
				}
			}
			// With no names found, the numeric "+hh:mm" offset stands in for the abbreviation.
			return names != null ? names[dst ? 1 : 0] : Offset(offset, ":");
		}

		public static int GetDatePart(string format) { return GetDatePart(format, Time()); }

		/// <summary>The part of the local time that a letter of date's format names (B d h H i I L m s t U w W y Y z Z), as an integer.</summary>
		public static int GetDatePart(string format, int timestamp)
		{
			// Only one of these letters yields digits alone, so the formatted text always parses
			// as an integer.
			if (format.Length != 1 || "BdhHiILmstUwWyYzZ".IndexOf(format[0]) < 0)
			{
				PhpException.Throw(PhpError.Warning, format.Length != 1 ? "idate(): idate format is one char" : "idate(): Unrecognized date format token.");
				return 0;
			}
			// Leading zeros disappear in the conversion: 'y' for 2005 formats as "05" and returns
			// 5, and 'B' "041" returns 41.
			return Convert.ObjectToInteger(Format(format, timestamp, PhpTimeZone.CurrentTimeZone, false));
		}

		#endregion

		#region FormatTime, FormatUtcTime

		/// <summary>C's struct tm (glibc's, with tm_gmtoff and tm_zone).</summary>
		[StructLayout(LayoutKind.Sequential)]
		private struct Tm
		{
			/// <summary>
			/// The native call reads the fields in place, so their order and types follow the C
			/// struct; tm_gmtoff is a C long, held here as a 64-bit long.
			/// </summary>
			public int Second, Minute, Hour, Day, Month, Year, WeekDay, YearDay, IsDst;
			public long GmtOffset;
			public IntPtr Zone;
		}

		/// <summary>
		/// strftime returns the number of bytes written without the closing NUL, or 0 when the
		/// result did not fit.
		/// </summary>
		[DllImport("libc", EntryPoint = "strftime")]
		private static extern UIntPtr strftime(byte[] buffer, UIntPtr size, byte[] format, ref Tm tm);

		public static string FormatTime(string format) { return FormatTime(format, Time(), PhpTimeZone.CurrentTimeZone, false); }
		public static string FormatTime(string format, int timestamp) { return FormatTime(format, timestamp, PhpTimeZone.CurrentTimeZone, false); }
		public static string FormatUtcTime(string format) { return FormatTime(format, Time(), TimeZoneInfo.Utc, true); }
		public static string FormatUtcTime(string format, int timestamp) { return FormatTime(format, timestamp, TimeZoneInfo.Utc, true); }

		/// <summary>The time formatted by the system's strftime(3) in the locale that setlocale has set (C to begin with).</summary>
		private static string FormatTime(string format, long timestamp, TimeZoneInfo zone, bool gmt)
		{
			DateTime utc = epoch.AddSeconds(timestamp), t = TimeZoneInfo.ConvertTimeFromUtc(utc, zone);
			TimeSpan offset = zone.GetUtcOffset(utc);
			bool dst = zone.IsDaylightSavingTime(utc);
			// The abbreviation is copied to unmanaged UTF-8 memory so the pointer in tm stays
			// valid during the native call; the finally block frees it.
			IntPtr name = Marshal.StringToCoTaskMemUTF8(gmt ? "GMT" : Abbreviation(zone, dst, offset));
			try
			{
				// Months count from 0 and years from 1900, as struct tm requires.
				Tm tm = new Tm
				{
					Second = t.Second, Minute = t.Minute, Hour = t.Hour, Day = t.Day, Month = t.Month - 1, Year = t.Year - 1900,
					WeekDay = (int)t.DayOfWeek, YearDay = t.DayOfYear - 1, IsDst = dst ? 1 : 0, GmtOffset = (long)offset.TotalSeconds, Zone = name
				};
				// strftime reads a NUL-terminated C string, so the format is given its terminator.
				byte[] pattern = BinaryEncoding.GetBytes(format + "\0");
				// A return of 0 means either "too small" or a truly empty result, so the buffer is
				// retried at 256, 1024, 4096, 16384, 65536 and 262144 bytes. After the 262144-byte
				// try the loop returns whatever was written, which may be empty.
				for (int size = 256; ; size *= 4)
				{
					byte[] buffer = new byte[size];
					int length = (int)strftime(buffer, (UIntPtr)size, pattern, ref tm);
					if (length > 0 || size > 65536) return BinaryEncoding.GetString(buffer[..length]);
				}
			}
			finally
			{
				Marshal.FreeCoTaskMem(name);
			}
		}

		#endregion

		#region StringToTime

		/// <summary>
		/// Every name is three letters plus '|', so IndexOf / 4 gives its position: "mar" is at 8,
		/// which gives index 2 and month 3. The same strings also serve as regex alternations.
		/// </summary>
		private const string Months = "jan|feb|mar|apr|may|jun|jul|aug|sep|oct|nov|dec", Days = "sun|mon|tue|wed|thu|fri|sat",
			Units = "sec|second|min|minute|hour|day|week|fortnight|month|year";

		/// <summary>
		/// Each pattern is tried in this order at the current position, and \G anchors it there;
		/// the first one that matches wins. The switch below uses the array index as the case
		/// label, so entries must keep their positions. The input is lowercased before matching, so
		/// the patterns are lowercase.
		/// </summary>
		private static readonly Regex[] tokens =
		{
			new Regex(@"\G@(-?\d+)"),
			new Regex(@"\G(\d{4})[-/](\d{1,2})[-/](\d{1,2})(?!\d)"),
			new Regex(@"\G(\d{1,2})/(\d{1,2})/(\d{4})"),
			new Regex(@"\G(\d{1,2})[-.](\d{1,2})[-.](\d{4})"),
			new Regex(@"\Gt?(\d{1,2}):(\d{2})(?::(\d{2}))?(?:\.\d+)?(?:\s*([ap])\.?m\.?)?"),
			new Regex(@"\G(\d{1,2})\s*([ap])\.?m\.?\b"),
			new Regex(@"\G(\d{1,2})(?:st|nd|rd|th)?[ .-]*(" + Months + @")[a-z]*\.?(?:[ .,-]*(\d{4}))?"),
			new Regex(@"\G(" + Months + @")[a-z]*\.?[ .-]*(\d{4})\b"),
			new Regex(@"\G(" + Months + @")[a-z]*\.?[ .-]*(\d{1,2})(?:st|nd|rd|th)?\b(?:[ ,]*(\d{4}))?"),
			new Regex(@"\G([+-]?)\s*(\d+)\s*(" + Units + @")s?\b(\s+ago\b)?"),
			new Regex(@"\G(next|last|previous|this)\s+(?:(" + Units + @")s?\b|(" + Days + @")[a-z]*)"),
			new Regex(@"\G(" + Days + @")[a-z]*\b"),
			new Regex(@"\G(now|today|midnight|noon|tomorrow|yesterday)\b"),
			new Regex(@"\G(?:(utc|gmt|z)\b|([+-])(\d{2}):?(\d{2})\b)")
		};

		/// <summary>
		/// Relative texts are taken relative to the current time.
		/// </summary>
		public static object StringToTime(string text) { return StringToTime(text, Time()); }

		/// <summary>
		/// The timestamp of an English text of a time: absolute ("2004-02-29 13:45:00", "10 September 2000", "@1234567890"),
		/// relative to <paramref name="timestamp"/> ("+1 week 2 days", "next Thursday", "last Monday", "yesterday noon"),
		/// or both; a date or weekday without a time is at midnight. False if the text can't be read.
		/// </summary>
		public static object StringToTime(string text, int timestamp)
		{
			TimeZoneInfo zone = PhpTimeZone.CurrentTimeZone;
			DateTime now = ToLocal(timestamp, zone);
			// A null part means "not given". relative holds years, months, days, hours, minutes
			// and seconds in that order; at comes from "@seconds" and offset from an explicit
			// zone.
			int? year = null, month = null, day = null, hour = null, minute = null, second = null, weekday = null;
			int direction = 0;
			long[] relative = new long[6];
			long? at = null;
			TimeSpan? offset = null;

			// Matching works on the trimmed, lowercased text; an empty text is rejected at once.
			string s = text.Trim().ToLowerInvariant();
			if (s.Length == 0) return false;
			for (int i = 0; i < s.Length; )
			{
				// Blanks and commas only separate tokens.
				if (Char.IsWhiteSpace(s[i]) || s[i] == ',') { i++; continue; }
				int kind = 0;
				Match m = null;
				while (kind < tokens.Length && !(m = tokens[kind].Match(s, i)).Success) kind++;
				// If no pattern matches at this position, the whole text is rejected.
				if (kind == tokens.Length) return false;
				i += m.Length;

				Func<int, int> number = g => Int32.Parse(m.Groups[g].Value, invariant);
				Func<int, int> monthOf = g => Months.IndexOf(m.Groups[g].Value, StringComparison.Ordinal) / 4 + 1;
				switch (kind)
				{
					// An "@" timestamp later replaces every date and time part.
					case 0: at = Int64.Parse(m.Groups[1].Value, invariant); break;
					// "2004-02-29" or "2004/2/29"; the next two cases read m/d/y and d-m-y or
					// d.m.y.
					case 1: year = number(1); month = number(2); day = number(3); break;
					case 2: month = number(1); day = number(2); year = number(3); break;
					case 3: day = number(1); month = number(2); year = number(3); break;
					case 4:
					case 5:
						// With am/pm the hour is taken modulo 12, plus 12 for pm: "12am" gives 0,
						// "12pm" gives 12 and "5pm" gives 17. Without a marker the hour is taken
						// modulo 24, so "24:00" gives 0.
						hour = number(1) % (m.Groups[kind == 4 ? 4 : 2].Success ? 12 : 24) + (m.Groups[kind == 4 ? 4 : 2].Value == "p" ? 12 : 0);
						// "5pm" sets minutes and seconds to 0, and "13:45" without seconds sets
						// seconds to 0.
						minute = kind == 4 ? number(2) : 0;
						second = kind == 4 && m.Groups[3].Success ? number(3) : 0;
						break;
					// "10 september 2000" or "10th sep"; the year is kept only if present.
					case 6: day = number(1); month = monthOf(2); if (m.Groups[3].Success) year = number(3); break;
					// "march 2024" means the first of that month.
					case 7: month = monthOf(1); year = number(2); day = 1; break;
					// "september 10, 2000"; the year is optional.
					case 8: month = monthOf(1); day = number(2); if (m.Groups[3].Success) year = number(3); break;
					case 9:
						// A minus sign and "ago" each flip the sign, so together they cancel: "-2
						// days ago" adds two days.
						AddRelative(relative, m.Groups[3].Value, (m.Groups[1].Value == "-") != m.Groups[4].Success ? -number(2) : number(2));
						break;
					case 10:
						// "next" gives 1, "this" gives 0, and "last" or "previous" gives -1.
						int n = m.Groups[1].Value == "next" ? 1 : m.Groups[1].Value == "this" ? 0 : -1;
						// A unit shifts by one of it ("next week" adds 7 days, "this month" adds
						// nothing); a weekday is kept together with its direction.
						if (m.Groups[2].Success) AddRelative(relative, m.Groups[2].Value, n);
						else { weekday = Days.IndexOf(m.Groups[3].Value, StringComparison.Ordinal) / 4; direction = n; }
						break;
					// A bare weekday means today if it is that day, else the coming one.
					case 11: weekday = Days.IndexOf(m.Groups[1].Value, StringComparison.Ordinal) / 4; direction = 0; break;
					case 12:
						string word = m.Groups[1].Value;
						// "now" keeps the time of the base timestamp.
						if (word == "now") break;
						// "today" and "midnight" set 00:00:00 and "noon" sets 12:00:00. "tomorrow"
						// and "yesterday" also move the day by one, at midnight.
						hour = word == "noon" ? 12 : 0;
						minute = second = 0;
						if (word == "tomorrow") relative[2]++;
						if (word == "yesterday") relative[2]--;
						break;
					case 13:
						// utc, gmt or z set a zero offset; "+0530" gives 330 minutes and "-05:00"
						// gives -300.
						offset = m.Groups[1].Success ? TimeSpan.Zero : TimeSpan.FromMinutes((m.Groups[2].Value == "-" ? -1 : 1) * (number(3) * 60 + number(4)));
						break;
				}
			}
			// Only given parts are checked, and only against 1–31. "2023-04-31" passes here and
			// rolls over in Compose to May 1st.
			if ((month.HasValue && (month < 1 || month > 12)) || (day.HasValue && (day < 1 || day > 31))) return false;

			if (at.HasValue)
			{
				// An "@" time is in UTC, and filling every part from it lets later relative tokens
				// apply: "@0 +1 day" gives 86400.
				zone = TimeZoneInfo.Utc;
				DateTime t = epoch.AddSeconds(at.Value);
				year = t.Year; month = t.Month; day = t.Day; hour = t.Hour; minute = t.Minute; second = t.Second;
			}
			// Once a date or weekday is given without a time, the time falls to 00:00:00; "+1 day"
			// alone keeps the current clock time.
			bool midnight = year.HasValue || month.HasValue || day.HasValue || weekday.HasValue;
			DateTime result = Compose(year ?? now.Year, month ?? now.Month, day ?? now.Day,
				hour ?? (midnight ? 0 : now.Hour), minute ?? (midnight ? 0 : now.Minute), second ?? (midnight ? 0 : now.Second));
			if (weekday.HasValue)
			{
				// Days forward to the weekday, from 0 to 6. On a Thursday, "monday" gives (1 - 4 +
				// 7) % 7 = 4. "next thursday" turns 0 into +7, and "last" moves back a week: "last
				// monday" gives -3 and "last thursday" gives -7.
				int days = (weekday.Value - (int)result.DayOfWeek + 7) % 7;
				if (direction > 0 && days == 0) days = 7;
				if (direction < 0) days -= 7;
				result = result.AddDays(days);
			}
			// All relative parts are applied in one Compose, with years counted as 12 months.
			// January 31st plus one month becomes February 1st plus 30 days, which is March 3rd in
			// 2023.
			result = Compose(result.Year, result.Month + relative[1] + 12 * relative[0], result.Day + relative[2],
				result.Hour + relative[3], result.Minute + relative[4], result.Second + relative[5]);
			// With an explicit zone the composed wall-clock time is read at that offset; otherwise
			// it is converted in the default zone, or in UTC after "@".
			return (int)(offset.HasValue ? (long)(result - epoch).TotalSeconds - (long)offset.Value.TotalSeconds : ToTimestamp(result, zone));
		}

		/// <summary>Adds a count of the unit to the relative parts (years, months, days, hours, minutes, seconds).</summary>
		private static void AddRelative(long[] relative, string unit, int count)
		{
			// The pattern strips a plural "s", so "weeks" arrives as "week". "sec" and "second"
			// fall to the default case and count seconds.
			switch (unit)
			{
				case "year": relative[0] += count; break;
				case "month": relative[1] += count; break;
				case "fortnight": relative[2] += 14 * count; break;
				case "week": relative[2] += 7 * count; break;
				case "day": relative[2] += count; break;
				case "hour": relative[3] += count; break;
				case "min": case "minute": relative[4] += count; break;
				default: relative[5] += count; break;
			}
		}

		#endregion

		#region GetSunriseTime, GetSunsetTime

		/// <summary>
		/// The shortest overloads return the "hh:mm" string; any argument left out is later read
		/// from the ini settings.
		/// </summary>
		public static object GetSunriseTime(int timestamp) { return GetSunTime(timestamp, TimeFormats.String, null, null, null, null, true); }
		public static object GetSunriseTime(int timestamp, TimeFormats timeformat) { return GetSunTime(timestamp, timeformat, null, null, null, null, true); }
		public static object GetSunriseTime(int timestamp, TimeFormats timeformat, double latitude) { return GetSunTime(timestamp, timeformat, latitude, null, null, null, true); }
		public static object GetSunriseTime(int timestamp, TimeFormats timeformat, double latitude, double longitude) { return GetSunTime(timestamp, timeformat, latitude, longitude, null, null, true); }
		public static object GetSunriseTime(int timestamp, TimeFormats timeformat, double latitude, double longitude, double zenith) { return GetSunTime(timestamp, timeformat, latitude, longitude, zenith, null, true); }
		public static object GetSunriseTime(int timestamp, TimeFormats timeformat, double latitude, double longitude, double zenith, double utcOffset) { return GetSunTime(timestamp, timeformat, latitude, longitude, zenith, utcOffset, true); }

		public static object GetSunsetTime(int timestamp) { return GetSunTime(timestamp, TimeFormats.String, null, null, null, null, false); }
		public static object GetSunsetTime(int timestamp, TimeFormats timeformat) { return GetSunTime(timestamp, timeformat, null, null, null, null, false); }
		public static object GetSunsetTime(int timestamp, TimeFormats timeformat, double latitude) { return GetSunTime(timestamp, timeformat, latitude, null, null, null, false); }
		public static object GetSunsetTime(int timestamp, TimeFormats timeformat, double latitude, double longitude) { return GetSunTime(timestamp, timeformat, latitude, longitude, null, null, false); }
		public static object GetSunsetTime(int timestamp, TimeFormats timeformat, double latitude, double longitude, double zenith) { return GetSunTime(timestamp, timeformat, latitude, longitude, zenith, null, false); }
		public static object GetSunsetTime(int timestamp, TimeFormats timeformat, double latitude, double longitude, double zenith, double utcOffset) { return GetSunTime(timestamp, timeformat, latitude, longitude, zenith, utcOffset, false); }

		/// <summary>
		/// The sunrise or sunset of the timestamp's local day at the place (ini date.default_latitude/longitude) with the
		/// zenith (ini date.sunrise_zenith/sunset_zenith): its timestamp, "hh:mm" or hours at the UTC offset (the zone's);
		/// false where the sun does not rise or set that day.
		/// </summary>
		private static object GetSunTime(int timestamp, TimeFormats format, double? latitude, double? longitude, double? zenith, double? utcOffset, bool rise)
		{
			// The enum parameter can hold any integer, so only the three named values are
			// accepted.
			if (format != TimeFormats.Integer && format != TimeFormats.String && format != TimeFormats.Double)
			{
				PhpException.Throw(PhpError.Warning, (rise ? "date_sunrise" : "date_sunset") + "(): Wrong return format given, pick one of SUNFUNCS_RET_TIMESTAMP, SUNFUNCS_RET_STRING or SUNFUNCS_RET_DOUBLE");
				return false;
			}
			Dictionary<string, object> options = ScriptContext.CurrentContext.Configuration;
			TimeZoneInfo zone = PhpTimeZone.CurrentTimeZone;
			// date is the local calendar day of the timestamp at 00:00, and the sun is computed
			// for that day.
			DateTime utc = epoch.AddSeconds(timestamp), date = TimeZoneInfo.ConvertTimeFromUtc(utc, zone).Date;
			// Zenith is measured from straight up: a zenith of 90 gives altitude 0 and a zenith of
			// 96 gives -6.
			double altitude = 90 - (zenith ?? Convert.ObjectToDouble(options[rise ? "date.sunrise_zenith" : "date.sunset_zenith"]));
			double? hours = SunTime(date, latitude ?? Convert.ObjectToDouble(options["date.default_latitude"]),
				longitude ?? Convert.ObjectToDouble(options["date.default_longitude"]), altitude, rise);
			if (hours == null) return false;

			// Hours of UT shifted to the offset and wrapped into 0–24: 23.5 plus 2 gives 25.5,
			// which becomes 1.5.
			double local = hours.Value + (utcOffset ?? zone.GetUtcOffset(utc).TotalHours);
			local -= Math.Floor(local / 24) * 24;
			switch (format)
			{
				// The timestamp counts the local calendar day's 00:00 as UT and adds the UT hours,
				// so the zone offset does not enter it.
				case TimeFormats.Integer: return (int)((date - epoch).TotalSeconds + hours.Value * 3600);
				case TimeFormats.Double: return local;
				// Minutes are truncated, not rounded: 6.75 gives "06:45".
				default: return Two((int)local) + ":" + Two((int)(60 * (local - (int)local)));
			}
		}

		private static double Sin(double degrees) { return Math.Sin(degrees * Math.PI / 180); }
		private static double Cos(double degrees) { return Math.Cos(degrees * Math.PI / 180); }
		private static double Atan2(double y, double x) { return Math.Atan2(y, x) * 180 / Math.PI; }
		/// <summary>
		/// Wraps an angle into [0, 360): -30 gives 330 and 370 gives 10.
		/// </summary>
		private static double Revolution(double degrees) { return degrees - 360 * Math.Floor(degrees / 360); }

		/// <summary>
		/// The hour (UT) at which the sun's upper limb (centre, for an altitude of -1° or less) crosses the altitude on the
		/// day, from the sun's position by the usual low-precision orbital elements; null if it does not.
		/// </summary>
		private static double? SunTime(DateTime date, double latitude, double longitude, double altitude, bool rise)
		{
			// Days counted from 2000-01-01 plus 1.5, less one day per 360 degrees of east
			// longitude; every orbital element below is linear in d.
			double d = (date - new DateTime(2000, 1, 1)).TotalDays + 1.5 - longitude / 360;
			double meanAnomaly = Revolution(356.0470 + 0.9856002585 * d), perihelion = 282.9404 + 4.70935E-5 * d, e = 0.016709 - 1.151E-9 * d;
			// The eccentric anomaly comes from a first-order solution of Kepler's equation, with e
			// turned from radians into degrees.
			double eccentricAnomaly = meanAnomaly + e * 180 / Math.PI * Sin(meanAnomaly) * (1 + e * Cos(meanAnomaly));
			// x and y are the sun's position in the orbital plane, and r is its distance in units
			// of the mean distance.
			double x = Cos(eccentricAnomaly) - e, y = Math.Sqrt(1 - e * e) * Sin(eccentricAnomaly);
			double r = Math.Sqrt(x * x + y * y), sunLongitude = Revolution(Atan2(y, x) + perihelion), obliquity = 23.4393 - 3.563E-7 * d;
			// The ecliptic position is rotated by the obliquity into equatorial coordinates, which
			// give right ascension and declination in degrees.
			double ex = r * Cos(sunLongitude), ey = r * Sin(sunLongitude) * Cos(obliquity), ez = r * Sin(sunLongitude) * Sin(obliquity);
			double rightAscension = Atan2(ey, ex), declination = Atan2(ez, Math.Sqrt(ex * ex + ey * ey));

			double siderealTime = Revolution(180 + 356.0470 + 282.9404 + (0.9856002585 + 4.70935E-5) * d + 180 + longitude);
			double difference = siderealTime - rightAscension;
			// The sidereal time minus the right ascension, wrapped into [-180, 180) and divided by
			// 15 degrees per hour, gives the UT hour when the sun is due south.
			double south = 12 - (difference - 360 * Math.Floor(difference / 360 + 0.5)) / 15;
			// Above -1°, the sun's apparent radius (0.2666° at unit distance) is taken off so the
			// upper limb touches the altitude.
			if (altitude > -1) altitude -= 0.2666 / r;
			double cosine = (Sin(altitude) - Sin(latitude) * Sin(declination)) / (Cos(latitude) * Cos(declination));
			// A cosine outside (-1, 1) means the sun stays above or below the altitude all day, so
			// there is no rise or set.
			if (cosine >= 1 || cosine <= -1) return null;
			// Half the day arc in hours. Rise is the southing minus it and set is the southing
			// plus it; the result may fall below 0 or past 24 until GetSunTime wraps it.
			double half = Math.Acos(cosine) * 180 / Math.PI / 15;
			return rise ? south - half : south + half;
		}

		#endregion
	}
}
