/*
 * Checks the math functions by looking each one up by name in the current context's function table
 * through Php.Call. The tests cover base conversion, rounding, arithmetic on mixed argument types,
 * trigonometric and logarithmic functions, and seeded shuffles. Assert.Equal on object values
 * compares types as well as values. So an int, long, double or string result must be exactly the
 * type the test expects.
 */
using System;
using PHP.Core;
using Xunit;

namespace PHP.Tests
{
	public class MathTests
	{
		[Fact]
		public void BaseConversions()
		{
			// decbin of 10 gives the string "1010", and bindec turns that string back into the
			// integer 10.
			Assert.Equal("1010", Php.Call("decbin", 10));
			Assert.Equal(10, Php.Call("bindec", "1010"));
			Assert.Equal("10", Php.Call("decoct", 8));
			Assert.Equal(511, Php.Call("octdec", "777"));
			Assert.Equal("ff", Php.Call("dechex", 255));
			// The expected 255 shows that characters other than hex digits are skipped, which
			// leaves FF = 15*16 + 15.
			Assert.Equal(255, Php.Call("hexdec", "xFFz"));
			// "zz" in base 36 is 35*36 + 35 = 1295, which is 1024 + 256 + 15, or 10100001111 in
			// binary.
			Assert.Equal("10100001111", Php.Call("base_convert", "zz", 36, 2));
			Assert.Equal("zz", Php.Call("base_convert", "10100001111", 2, 36));
			// Twenty f's are 2^80 - 1, past the 64-bit range. The expected digits are not that
			// exact value, so this pins the library's inexact result for such input, and hexdec
			// below returns a double.
			Assert.Equal("1208925819614629446642046", Php.Call("base_convert", "ffffffffffffffffffff", 16, 10));
			Assert.Equal(1.2089258196146292E+24, Php.Call("hexdec", "ffffffffffffffffffff"));
		}

		[Fact]
		public void RoundingAndArithmetic()
		{
			// 1.955 has no exact binary form, yet the test expects the half-way digit to round up
			// to 1.96.
			Assert.Equal(1.96, Php.Call("round", 1.955, 2));
			// A negative precision rounds to the left of the point, so 1234.5678 becomes 1200.
			Assert.Equal(1200.0, Php.Call("round", 1234.5678, -2));
			// Halves round away from zero, giving -3; the default of .NET's Math.Round would give
			// -2.
			Assert.Equal(-3.0, Php.Call("round", -2.5));
			Assert.Equal(-2.0, Php.Call("floor", -1.5));
			Assert.Equal(5.0, Php.Call("ceil", "4.1"));
			// abs keeps an int for int input but gives a double for a numeric string with a
			// fraction.
			Assert.Equal(5, Php.Call("abs", -5));
			Assert.Equal(2.5, Php.Call("abs", "-2.5"));
			Assert.Equal(1.0, Php.Call("fmod", 10, 3));
			// The result takes the sign of the dividend: -7.5 = -3*2 - 1.5.
			Assert.Equal(-1.5, Php.Call("fmod", -7.5, 2));

			// The arguments compare as numbers, but the winner comes back as the original string
			// "5".
			Assert.Equal("5", Php.Call("max", 1, "5", 3.5));
			Assert.Equal("banana", Php.Call("max", "apple", "banana"));
			// "9a" is not numeric, so the two compare as strings, and '9' sorts after '1'.
			Assert.Equal("9a", Php.Call("max", "10", "9a"));
			// A single array argument makes max and min work over its elements.
			Assert.Equal(7, Php.Call("max", new PhpArray(1, 7, 3)));
			Assert.Equal(-1, Php.Call("min", new PhpArray(4, -1, 3)));

			// pow keeps an integer result while it fits: 1024 as int and 2^40 as long. 2^64
			// overflows into a double, and a negative exponent gives the double 0.5.
			Assert.Equal(1024, Php.Call("pow", 2, 10));
			Assert.Equal(1L << 40, Php.Call("pow", 2, 40));
			Assert.Equal(1.8446744073709552E+19, Php.Call("pow", 2, 64));
			Assert.Equal(-8, Php.Call("pow", "-2", 3));
			Assert.Equal(0.5, Php.Call("pow", 2, -1));
		}

		[Fact]
		public void TrigonometricHyperbolicAndLogarithmicFunctions()
		{
			// The third argument of Assert.Equal sets the precision to 12 decimal places, which
			// absorbs rounding in each round trip.
			Assert.Equal(1.0, (double)Php.Call("sin", (double)Php.Call("pi") / 2), 12);
			Assert.Equal(0.5, (double)Php.Call("cos", Php.Call("acos", 0.5)), 12);
			Assert.Equal(0.3, (double)Php.Call("tan", Php.Call("atan", 0.3)), 12);
			Assert.Equal(0.7, (double)Php.Call("sin", Php.Call("asin", 0.7)), 12);
			Assert.Equal(Math.PI / 4, (double)Php.Call("atan2", 1, 1), 12);
			Assert.Equal(2.0, (double)Php.Call("cosh", Php.Call("acosh", 2)), 12);
			Assert.Equal(2.0, (double)Php.Call("sinh", Php.Call("asinh", 2)), 12);
			Assert.Equal(0.5, (double)Php.Call("tanh", Php.Call("atanh", 0.5)), 12);
			Assert.Equal(3.0, (double)Php.Call("log", 8, 2), 12);
			Assert.Equal(1.0, (double)Php.Call("log", Php.Call("exp", 1)), 12);
			Assert.Equal(3.0, (double)Php.Call("log10", 1000), 12);
			// For x = 1e-10, x + x²/2 = 1.00000000005e-10 lies inside this range. Computing exp(x)
			// - 1 directly would lose those digits.
			Assert.InRange((double)Php.Call("expm1", 1e-10), 1.00000000004e-10, 1.00000000006e-10);
			// Likewise x - x²/2 = 0.99999999995e-10 lies inside this range for log1p.
			Assert.InRange((double)Php.Call("log1p", 1e-10), 0.99999999994e-10, 0.99999999996e-10);
			Assert.Equal(5.0, Php.Call("hypot", 3, 4));
			Assert.Equal(3.0, Php.Call("sqrt", 9));
			// acos(2) is outside its domain and gives NaN, while log(0) gives an infinity that is
			// not finite.
			Assert.Equal(true, Php.Call("is_nan", Php.Call("acos", 2)));
			Assert.Equal(true, Php.Call("is_infinite", Php.Call("log", 0)));
			Assert.Equal(false, Php.Call("is_finite", Php.Call("log", 0)));
			Assert.Equal(Math.PI, Php.Call("deg2rad", 180));
			Assert.Equal(180.0, Php.Call("rad2deg", Math.PI));
		}

		[Fact]
		public void SeedRepeatsTheSequence()
		{
			PhpArray first = (PhpArray)Php.Call("range", 1, 30), second = (PhpArray)Php.Call("range", 1, 30);
			// Seeding with the same value before each shuffle must give the same permutation of
			// the two equal ranges.
			Php.Call("mt_srand", 42);
			Php.Call("shuffle", first);
			Php.Call("mt_srand", 42);
			Php.Call("shuffle", second);
			Assert.Equal(Php.Dump(first), Php.Dump(second));
			// Because the seed fixes the permutation, the check that the shuffle changed the order
			// is deterministic.
			Assert.NotEqual(Php.Dump(Php.Call("range", 1, 30)), Php.Dump(first));
		}
	}
}
