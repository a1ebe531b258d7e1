/*
 * Tests the date and time functions with Europe/Prague set as the default time zone in the
 * constructor, and the context's TimeZone cleared in Dispose. xUnit creates a new instance for
 * each test, so every test starts in that zone. PhpDateTime's formatters, reached through the
 * classlib alias, are called directly alongside Php.Call. The fixed expected timestamps depend on
 * Prague's offset of one hour in winter and two in summer.
 */
extern alias classlib;
using System;
using System.IO;
using System.Text.RegularExpressions;
using PHP.Core;
using Xunit;
using PhpDateTime = classlib::PHP.Library.PhpDateTime;

namespace PHP.Tests
{
	/// <summary>Date and time functions in the time zone of Prague, which each test sets.</summary>
	public class DateTimeTests : IDisposable
	{
		private const int Summer = 1087302645; // 2004-06-15 14:30:45 CEST

		public DateTimeTests()
		{
			Assert.Equal(true, Php.Call("date_default_timezone_set", "Europe/Prague"));
		}

		public void Dispose()
		{
			ScriptContext.CurrentContext.TimeZone = null;
		}

		[Fact]
		public void MakingTimes()
		{
			string[] parts = { "H", "i", "s", "m", "d", "Y" };
			int time = (int)Php.Call("time");
			// Each list holds the current hour, minute, second, month, day and year, in mktime's
			// argument order.
			object[] local = Array.ConvertAll(parts, part => (object)PhpDateTime.GetDatePart(part, time));
			object[] utc = Array.ConvertAll(parts, part => (object)Int32.Parse(PhpDateTime.FormatUtcDate(part, time)));
			for (int count = 0; count <= 6; count++)
			{
				// Missing arguments are taken from the current time, so every prefix of the
				// current parts rebuilds about "now". The range allows the clock to move between
				// calls.
				Assert.InRange((int)Php.Call("mktime", local[..count]) - time, -2, 2);
				Assert.InRange((int)Php.Call("gmmktime", utc[..count]) - time, -2, 2);
			}
			Assert.Equal(1074166200, Php.Call("mktime", 12, 30, 0, 1, 15, 2004));
			// Month 13 rolls over into January of the following year.
			Assert.Equal(1072911600, Php.Call("mktime", 0, 0, 0, 13, 1, 2003));
			// Day 0 is the last day of the previous month.
			Assert.Equal(1072825200, Php.Call("mktime", 0, 0, 0, 1, 0, 2004));
			// The two-digit year 70 maps to the epoch's year, whose local midnight is 3600 seconds
			// before timestamp 0.
			Assert.Equal(-3600, Php.Call("mktime", 0, 0, 0, 1, 1, 70));
			Assert.Equal(1104534000, Php.Call("mktime", 0, 0, 0, 1, 1, 5));
			// The seventh argument is the daylight-saving flag. 1 in summer matches the real
			// offset, 0 moves the result an hour later, and 1 in winter moves it an hour earlier.
			Assert.Equal(1087295400, Php.Call("mktime", 12, 30, 0, 6, 15, 2004, 1));
			Assert.Equal(1087295400 + 3600, Php.Call("mktime", 12, 30, 0, 6, 15, 2004, 0));
			Assert.Equal(1074166200 - 3600, Php.Call("mktime", 12, 30, 0, 1, 15, 2004, 1));
			Assert.Equal(1072915200, Php.Call("gmmktime", 0, 0, 0, 13, 1, 2003));
			Assert.Equal(1072915200 - 3600, Php.Call("gmmktime", 0, 0, 0, 13, 1, 2003, 1));

			Assert.Equal(new object[] { true, false, false, false }, new[] { Php.Call("checkdate", 2, 29, 2004), Php.Call("checkdate", 2, 29, 2003), Php.Call("checkdate", 13, 1, 2004), Php.Call("checkdate", 4, 31, 2004) });

			double before = (double)Php.Call("microtime", true);
			// The string form is the fraction of a second, then the whole seconds.
			Assert.Matches(new Regex(@"^0\.\d{8} \d{10}$"), (string)Php.Call("microtime"));
			System.Threading.Thread.Sleep(20);
			Assert.True((double)Php.Call("gettimeofday", true) > before);
			PhpArray day = (PhpArray)Php.Call("gettimeofday");
			// time is read after gettimeofday, so sec can trail it by at most one second.
			Assert.InRange((int)day["sec"] - (int)Php.Call("time"), -1, 0);
			// minuteswest is the negated UTC offset Z converted to minutes.
			Assert.Equal(-PhpDateTime.GetDatePart("Z", time) / 60, day["minuteswest"]);
			Assert.Equal(PhpDateTime.GetDatePart("I", time), day["dsttime"]);
		}

		[Fact]
		public void ReadingTimes()
		{
			Assert.Equal("seconds=45 minutes=30 hours=14 mday=15 wday=2 mon=6 year=2004 yday=166 weekday=Tuesday month=June 0=1087302645", Php.Dump(Php.Call("getdate", Summer)));
			// Months count from 0 and years from 1900, giving 5 and 104.
			Assert.Equal("0=45 1=30 2=14 3=15 4=5 5=104 6=2 7=166 8=1", Php.Dump(Php.Call("localtime", Summer)));
			Assert.Equal("tm_sec=45 tm_min=30 tm_hour=14 tm_mday=15 tm_mon=5 tm_year=104 tm_wday=2 tm_yday=166 tm_isdst=1", Php.Dump(Php.Call("localtime", Summer, true)));
		}

		[Fact]
		public void Formatting()
		{
			const string format = "d D j l N S w z W F m M n t L o Y y a A B g G h H i s u e I O P T Z c r U \\Y\\-\\m";
			// Backslashes print the next letter literally. B is the same in both lines because it
			// does not depend on the zone.
			Assert.Equal("15 Tue 15 Tuesday 2 th 2 166 25 June 06 Jun 6 30 1 2004 2004 04 pm PM 563 2 14 02 14 30 45 000000 Europe/Prague 1 +0200 +02:00 CEST 7200 2004-06-15T14:30:45+02:00 Tue, 15 Jun 2004 14:30:45 +0200 1087302645 Y-m",
				PhpDateTime.FormatDate(format, Summer));
			Assert.Equal("15 Tue 15 Tuesday 2 th 2 166 25 June 06 Jun 6 30 1 2004 2004 04 pm PM 563 12 12 12 12 30 45 000000 UTC 0 +0000 +00:00 GMT 0 2004-06-15T12:30:45+00:00 Tue, 15 Jun 2004 12:30:45 +0000 1087302645 Y-m",
				PhpDateTime.FormatUtcDate(format, Summer));
			// The ISO year o and week W 53 still belong to the previous year, while Y already
			// shows the new one.
			Assert.Equal("01 Sat 1 Saturday 6 st 6 0 53 January 01 Jan 1 31 0 2004 2005 05 am AM 041 1 1 01 01 00 00 000000 Europe/Prague 0 +0100 +01:00 CET 3600 2005-01-01T01:00:00+01:00 Sat, 01 Jan 2005 01:00:00 +0100 1104537600 Y-m",
				PhpDateTime.FormatDate(format, 1104537600));
			Assert.Equal(2004166, PhpDateTime.GetDatePart("Y", Summer) * 1000 + PhpDateTime.GetDatePart("z", Summer));
			// strftime's %j counts days from 1, so it reads 167 where date's z, counting from 0,
			// gives 166.
			Assert.Equal("Tue Tuesday Jun June 15 15 14 02 167 06 30 PM 45 24 25 2 24 04 2004 CEST +0200 %",
				PhpDateTime.FormatTime("%a %A %b %B %d %e %H %I %j %m %M %p %S %U %V %w %W %y %Y %Z %z %%", Summer));
			Assert.Equal("2004-06-15 12:30:45 GMT", PhpDateTime.FormatUtcTime("%Y-%m-%d %H:%M:%S %Z", Summer));

			StringWriter output = Php.CaptureOutput();
			// An unknown letter makes GetDatePart warn under idate's name.
			PhpDateTime.GetDatePart("Q", Summer);
			Assert.Contains("Warning: idate(): Unrecognized date format token.", output.ToString());
		}

		[Fact]
		public void ParsingAbsoluteAndRelativeTimes()
		{
			// Relative texts are resolved against this fixed base time instead of the current one.
			object thursday = Php.Call("mktime", 10, 20, 30, 3, 10, 2005);
			string[] texts = { "2004-02-29 13:45:00", "10 September 2000", "@1234567890", "+1 week 2 days", "next Thursday", "last Monday",
				"tomorrow", "yesterday noon", "Thursday", "September 2000", "2005-03-10T08:00:00+0100", "3 hours ago", "next month", "1pm" };
			int[] expected = { 1078058700, 968536800, 1234567890, 1111224030, 1111014000, 1110150000,
				1110495600, 1110366000, 1110409200, 967759200, 1110438000, 1110435630, 1113121230, 1110456000 };
			for (int i = 0; i < texts.Length; i++) Assert.Equal(texts[i] + " " + expected[i], texts[i] + " " + Php.Call("strtotime", texts[i], thursday));
			// Unparsable and empty texts give false.
			Assert.Equal(false, Php.Call("strtotime", "garbage", thursday));
			Assert.Equal(false, Php.Call("strtotime", ""));
			Assert.InRange((int)Php.Call("strtotime", "now") - (int)Php.Call("time"), 0, 1);
		}

		[Fact]
		public void SunriseAndSunset()
		{
			// Prague, 21 June 2024: the sun rises at 4:52 and sets at 21:15 (CEST).
			object noon = Php.Call("mktime", 12, 0, 0, 6, 21, 2024);
			// Converts "HH:MM" into minutes since midnight.
			Func<string, int> minutes = text => Int32.Parse(text.Substring(0, 2)) * 60 + Int32.Parse(text.Substring(3));
			// Format 1 returns text, 2 a fractional hour and 0 a timestamp. The latitude,
			// longitude, zenith and two-hour offset are passed as given.
			Assert.InRange(minutes((string)Php.Call("date_sunrise", noon, 1, 50.0875, 14.4214, 90.583333, 2)), 4 * 60 + 51, 4 * 60 + 53);
			Assert.InRange(minutes((string)Php.Call("date_sunset", noon, 1, 50.0875, 14.4214, 90.583333, 2)), 21 * 60 + 14, 21 * 60 + 16);
			Assert.InRange((double)Php.Call("date_sunrise", noon, 2, 50.0875, 14.4214, 90.583333, 2), 4 + 51 / 60.0, 4 + 53 / 60.0);
			int rise = (int)Php.Call("date_sunrise", noon, 0, 50.0875, 14.4214, 90.583333);
			Assert.InRange(minutes(PhpDateTime.FormatDate("H:i", rise)), 4 * 60 + 51, 4 * 60 + 53);
			// At latitude 80 there is no sunset time on this day, so the result is false.
			Assert.Equal(false, Php.Call("date_sunset", noon, 1, 80.0, 14.4214));
			StringWriter output = Php.CaptureOutput();
			// Formats other than the three listed are rejected with a warning and false.
			Assert.Equal(false, Php.Call("date_sunrise", noon, 7, 50.0875, 14.4214));
			Assert.Equal("Warning: date_sunrise(): Wrong return format given, pick one of SUNFUNCS_RET_TIMESTAMP, SUNFUNCS_RET_STRING or SUNFUNCS_RET_DOUBLE", output.ToString().Trim());
		}
	}
}
