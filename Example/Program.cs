/*
 * Prints the results of calendar and zlib calls made through the extension wrappers, then ends the
 * thread's script context.
 */
using System;
using PHP.Core;
using PHP.Library;

namespace PHP.Example
{
	/// <summary>
	/// Calls PHP's calendar and zlib modules through the extension wrappers and prints what comes back.
	/// </summary>
	internal static class Program
	{
		private static void Main()
		{
			Console.WriteLine("Days in February 2024: " + Calendar.cal_days_in_month(Calendar.CAL_GREGORIAN, 2, 2024));

			int jd = Calendar.GregorianToJD(12, 10, 2026);
			// The Julian day is converted back to a Gregorian date and looked up for its day name.
			Console.WriteLine("Julian day of 2026-12-10: " + jd + ", back: " + Calendar.JDToGregorian(jd) + ", a " + Calendar.cal_from_jd(jd, Calendar.CAL_GREGORIAN)["dayname"]);
			Console.WriteLine("Easter 2027 is " + Calendar.easter_days(2027) + " days after March 21");

			string text = "Phalanger runs PHP on .NET. PHP on .NET, PHP on .NET.";
			string compressed = Zlib.gzcompress(text, 9);
			Console.WriteLine("gzcompress: " + text.Length + " characters -> " + new PhpBytes(compressed).Length + " bytes; gzuncompress: " + Zlib.gzuncompress(compressed));
			// Runs the shutdown calls, flushes the output buffers and the output, and closes the
			// context's extension manager.
			ScriptContext.CurrentContext.End();
		}
	}
}
