/*
 * Tests the calendar functions both by calling PHP.Library.Calendar directly and by passing the
 * PHP.Dynamic.Calendar stubs to Php.Call, so each case covers the typed call and the path that
 * goes through the argument stack.
 */
using PHP.Core;
using Xunit;
using Calendar = PHP.Library.Calendar;
using CalendarStubs = PHP.Dynamic.Calendar;

namespace PHP.Tests
{
	public class CalendarTests
	{
		[Fact]
		public void DaysInMonth()
		{
			// February has 29 days in a leap year and 28 otherwise.
			Assert.Equal(29, Calendar.cal_days_in_month(Calendar.CAL_GREGORIAN, 2, 2024));
			Assert.Equal(28, Php.Call(CalendarStubs.cal_days_in_month, Calendar.CAL_GREGORIAN, 2, 2023));
		}

		[Fact]
		public void GregorianToJulianDayAndBack()
		{
			int jd = Calendar.GregorianToJD(12, 10, 2026);
			Assert.Equal(2461385, jd);
			Assert.Equal("12/10/2026", Calendar.JDToGregorian(jd));
			// A Julian day made from a leap day turns back into the same "month/day/year" text.
			Assert.Equal("2/29/2024", Php.Call(CalendarStubs.JDToGregorian, Php.Call(CalendarStubs.GregorianToJD, 2, 29, 2024)));
		}

		[Fact]
		public void EasterDays()
		{
			Assert.Equal(7, Calendar.easter_days(2027));
			Assert.Equal(30, Php.Call(CalendarStubs.easter_days, 2025));
		}

		[Fact]
		public void CalendarInfo()
		{
			PhpArray info = Calendar.cal_info(Calendar.CAL_GREGORIAN);
			Assert.Equal("Gregorian", info["calname"]);
			Assert.Equal("February", ((PhpArray)info["months"])[2]);

			PhpArray all = (PhpArray)Php.Call(CalendarStubs.cal_info);
			// Called without a calendar, cal_info returns one entry for each of the four
			// calendars, keyed by the calendar constant.
			Assert.Equal(4, all.Count);
			Assert.Equal("CAL_JEWISH", ((PhpArray)all[Calendar.CAL_JEWISH])["calsymbol"]);
		}

		[Fact]
		public void NonNumericArgumentWarnsAndHostStaysUsable()
		{
			var output = Php.CaptureOutput();
			// A non-numeric string where an int is required warns and returns null. The next call
			// shows the host still works afterwards.
			Assert.Null(Php.Call(CalendarStubs.cal_days_in_month, "gregorian", 2, 2024));
			Assert.Contains("Warning: cal_days_in_month(): Argument #1 ($calendar) must be of type int, string given", output.ToString());

			Assert.Equal(31, Php.Call(CalendarStubs.cal_days_in_month, Calendar.CAL_GREGORIAN, 1, 2024));
		}
	}
}
