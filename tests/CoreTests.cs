/*
 * Tests Convert's PHP-style conversions and the way PhpArray normalizes keys.
 */
using PHP.Core;
using Xunit;

namespace PHP.Tests
{
	public class CoreTests
	{
		[Fact]
		public void ConversionsFollowPhp()
		{
			// Integer conversion skips leading whitespace and reads the numeric prefix. An
			// exponent in that prefix counts, as "-1e3x" shows, and values too large clamp to
			// int.MaxValue.
			Assert.Equal(12, Convert.ObjectToInteger("  12abc"));
			Assert.Equal(0, Convert.ObjectToInteger("abc"));
			Assert.Equal(1, Convert.ObjectToInteger("1.9"));
			Assert.Equal(-1000, Convert.ObjectToInteger("-1e3x"));
			Assert.Equal(int.MaxValue, Convert.ObjectToInteger("99999999999"));

			Assert.False(Convert.ObjectToBoolean("0"));
			Assert.False(Convert.ObjectToBoolean(new PhpBytes(new byte[] { (byte)'0' })));
			Assert.False(Convert.ObjectToBoolean(new PhpArray()));
			// Only "0" and the empty string are false among strings, so "0.0" is true.
			Assert.True(Convert.ObjectToBoolean("0.0"));

			// Floats print with reduced precision, so 0.1 + 0.2 shows as "0.3".
			Assert.Equal("0.3", Convert.ObjectToString(0.1 + 0.2));
			Assert.Equal("1.0E+20", Convert.ObjectToString(1e20));
			Assert.Equal("1.5E-5", Convert.ObjectToString(1.5e-5));
			Assert.Equal("-INF", Convert.ObjectToString(double.NegativeInfinity));
			Assert.Equal("", Convert.ObjectToString(false));
		}

		[Fact]
		public void ArrayKeysAreNormalizedAsPhpDoes()
		{
			PhpArray array = new PhpArray();
			// "5" becomes the integer key 5, while "05" stays a string key, which is why key 0 is
			// absent.
			array["5"] = "five";
			array["05"] = "oh-five";
			array[-3] = "minus three";
			// Add uses the next integer key after the largest, 5, so "six" lands at 6.
			array.Add("six");
			// true as a key becomes the integer 1.
			array[true] = "one";

			Assert.Equal("five", array[5]);
			Assert.Equal("six", array[6]);
			Assert.Equal("minus three", array["-3"]);
			Assert.Equal("one", array[1]);
			Assert.True(array.ContainsKey("05"));
			Assert.False(array.ContainsKey(0));
		}
	}
}
