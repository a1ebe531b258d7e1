/*
 * Tests the PHP array functions by calling them by name through Php.Call and comparing Php.Dump's
 * space-separated "key=value" listing, which follows the array's order. Many of these functions
 * change the passed array in place, so the later asserts in a test depend on what the earlier
 * calls left behind. Warnings are checked by capturing output with Php.CaptureOutput before the
 * call that should warn, then searching the text.
 */
using System.IO;
using System.Linq;
using PHP.Core;
using Xunit;

namespace PHP.Tests
{
	public class ArraysTests
	{
		/// <summary>
		/// Flag values passed as the sort functions' optional argument; SORT_DESC goes to
		/// array_multisort and orders the column it follows in descending order.
		/// </summary>
		private const int SORT_REGULAR = 0, SORT_NUMERIC = 1, SORT_STRING = 2, SORT_DESC = 3;

		[Fact]
		public void ShiftAndUnshiftRenumberIntegerKeys()
		{
			PhpArray array = Php.Map(5, "a", "x", "b", 9, "c");
			// Shifting removes the first element, "a" under key 5, and renumbers the remaining
			// integer keys from 0, so 9 becomes 0 while the string key x stays.
			Assert.Equal("a", Php.Call("array_shift", array));
			Assert.Equal("x=b 0=c", Php.Dump(array));
			// The returned 4 is the new element count after both values are prepended, and the
			// integer keys are renumbered again after them.
			Assert.Equal(4, Php.Call("array_unshift", array, "y", "z"));
			Assert.Equal("0=y 1=z x=b 2=c", Php.Dump(array));
		}

		[Fact]
		public void SliceSpliceAndReverse()
		{
			PhpArray array = Php.Map(0, "a", 1, "b", "k", "c", 3, "d", 4, "e");
			// Offset 1 with length -1 takes everything from the second element up to, but not
			// including, the last. Integer keys come back renumbered from 0 and the string key k
			// is kept.
			Assert.Equal("0=b k=c 1=d", Php.Dump(Php.Call("array_slice", array, 1, -1)));
			// With preserve_keys true, the integer keys 3 and 4 survive instead of being
			// renumbered.
			Assert.Equal("3=d 4=e", Php.Dump(Php.Call("array_slice", array, -2, 2, true)));
			// An offset past the end yields an empty array, which dumps as an empty string.
			Assert.Equal("", Php.Dump(Php.Call("array_slice", array, 9)));
			Assert.Equal("4=e 3=d k=c 1=b 0=a", Php.Dump(Php.Call("array_reverse", array, true)));
			Assert.Equal("0=e 1=d k=c 2=b 3=a", Php.Dump(Php.Call("array_reverse", array)));

			// This removes two elements starting at position 1 and returns them with renumbered
			// keys. The three replacement values are inserted in their place, and the array's own
			// integer keys are then renumbered 0 to 5.
			Assert.Equal("0=b k=c", Php.Dump(Php.Call("array_splice", array, 1, 2, new PhpArray("X", "Y", "Z"))));
			Assert.Equal("0=a 1=X 2=Y 3=Z 4=d 5=e", Php.Dump(array));
			// A negative offset with no length removes everything from the second-to-last element
			// to the end.
			Assert.Equal("0=d 1=e", Php.Dump(Php.Call("array_splice", array, -2)));
			// Length -1 stops one element before the end, so from a, X, Y, Z starting at position
			// 2 only Y is removed.
			Assert.Equal("0=Y", Php.Dump(Php.Call("array_splice", array, 2, -1)));
			Assert.Equal("0=a 1=X 2=Z", Php.Dump(array));
		}

		[Fact]
		public void PadFillAndRange()
		{
			PhpArray array = Php.Map("k", 1, 7, 2);
			// Padding to 4 appends zeros at the end. The integer key 7 is renumbered to 0 while k
			// is kept.
			Assert.Equal("k=1 0=2 1=0 2=0", Php.Dump(Php.Call("array_pad", array, 4, 0)));
			// A negative size pads at the front instead.
			Assert.Equal("0=0 1=0 k=1 2=2", Php.Dump(Php.Call("array_pad", array, -4, 0)));
			// A size no larger than the count returns the array unchanged, keeping even the
			// integer key 7.
			Assert.Equal("k=1 7=2", Php.Dump(Php.Call("array_pad", array, 1, 0)));
			Assert.Equal("5=v 6=v 7=v", Php.Dump(Php.Call("array_fill", 5, 3, "v")));

			// When start is greater than end, range counts down.
			Assert.Equal("0=5 1=4 2=3", Php.Dump(Php.Call("range", 5, 3)));
			// A float step produces float values.
			Assert.Equal("0=0 1=2.5 2=5", Php.Dump(Php.Call("range", 0, 5, 2.5)));
			Assert.Equal("0=a 1=c 2=e", Php.Dump(Php.Call("range", "a", "e", 2)));
			// Numeric string bounds produce integer elements, not strings.
			Assert.IsType<int>(((PhpArray)Php.Call("range", "1", "3"))[2]);
		}

		[Fact]
		public void SearchLooseAndStrict()
		{
			PhpArray array = Php.Map("a", "1", "b", 1, "c", true);
			// Loose comparison matches the string "1" first, so the key a wins over b.
			Assert.Equal("a", Php.Call("array_search", 1, array));
			// Strict mode requires the same type, so only the integer under b matches.
			Assert.Equal("b", Php.Call("array_search", 1, array, true));
			Assert.Equal("c", Php.Call("array_search", true, array, true));
			// Loosely, the numeric "1.0" does not equal the non-numeric "x".
			Assert.Equal(false, Php.Call("array_search", "1.0", Php.Map(0, "x"), false));
			// "1e0" is a numeric string, so loosely it equals "1" and true. Strictly nothing in
			// the array is that exact string.
			Assert.Equal(true, Php.Call("in_array", "1e0", array));
			Assert.Equal(false, Php.Call("in_array", "1e0", array, true));
			Assert.Equal(true, Php.Call("array_key_exists", "b", array));
			Assert.Equal(false, Php.Call("key_exists", "z", array));
		}

		[Fact]
		public void DiffAndIntersectKeepTheFirstArraysKeys()
		{
			PhpArray first = Php.Map("a", "green", 0, "red", 1, "blue", 2, 1);
			PhpArray second = new PhpArray("green", "yellow", "red", "1"), third = new PhpArray("green", "blue");
			// Diff compares values as strings, so the integer 1 matches "1". With blue found in
			// the third array, nothing is left.
			Assert.Equal("", Php.Dump(Php.Call("array_diff", first, second, third)));
			Assert.Equal("1=blue", Php.Dump(Php.Call("array_diff", first, second)));
			// Intersect keeps only values present in every array, under the first array's key a.
			Assert.Equal("a=green", Php.Dump(Php.Call("array_intersect", first, second, third)));
		}

		[Fact]
		public void SortsByRegularNumericAndStringComparison()
		{
			PhpArray array = Php.Map("x", "10", "y", 9, "z", "9a", "w", 1.5);
			Php.Call("sort", array, SORT_STRING);
			// String comparison orders "1.5" < "10" < "9" < "9a" by character, and sort renumbers
			// the keys.
			Assert.Equal("0=1.5 1=10 2=9 3=9a", Php.Dump(array));
			Php.Call("rsort", array, SORT_NUMERIC);
			// In numeric mode "9a" counts as 9, so it ranks with the integer 9, below 10.
			Assert.Equal("10 9 9a 1.5", string.Join(" ", array.Select(item => Convert.ObjectToString(item.Value))));

			array = Php.Map("x", "10", "y", 9, "z", "2");
			Php.Call("asort", array);
			// Regular comparison compares numeric strings with integers by value, giving 2, 9, 10.
			Assert.Equal("z=2 y=9 x=10", Php.Dump(array));
			Php.Call("arsort", array, SORT_STRING);
			// As strings, "9" > "2" > "10".
			Assert.Equal("y=9 z=2 x=10", Php.Dump(array));
			Php.Call("ksort", array);
			Assert.Equal("x=10 y=9 z=2", Php.Dump(array));
			Php.Call("krsort", array, SORT_REGULAR);
			Assert.Equal("z=2 y=9 x=10", Php.Dump(array));

			array = Php.Map(10, "a", "9", "b", "x", "c");
			Php.Call("ksort", array, SORT_STRING);
			// With SORT_STRING the integer key 10 compares as "10", which sorts before "9".
			Assert.Equal("10=a 9=b x=c", Php.Dump(array));
		}

		[Fact]
		public void UserSortsCallTheDotNetFunction()
		{
			ScriptContext context = ScriptContext.CurrentContext;
			// The name carries the context's hash code, so each context declares the comparer
			// under its own name.
			string compare = "by_length_" + context.GetHashCode();
			context.DeclareFunction(compare, (instance, stack) =>
			{
				// Positions 1 and 2 of the stack frame hold the two values being compared. The
				// frame is removed before returning, and the length difference orders shorter
				// strings first.
				string x = Convert.ObjectToString(stack.PeekValueUnchecked(1)), y = Convert.ObjectToString(stack.PeekValueUnchecked(2));
				stack.RemoveFrame();
				return x.Length - y.Length;
			});

			PhpArray array = Php.Map("a", "ccc", "b", "a", "c", "bb");
			// uasort keeps each value's key.
			Php.Call("uasort", array, compare);
			Assert.Equal("b=a c=bb a=ccc", Php.Dump(array));
			// usort renumbers the keys.
			Php.Call("usort", array, compare);
			Assert.Equal("0=a 1=bb 2=ccc", Php.Dump(array));

			array = Php.Map("long", 1, "s", 2, "mid", 3);
			// uksort passes the keys, not the values, to the comparer.
			Php.Call("uksort", array, compare);
			Assert.Equal("s=2 mid=3 long=1", Php.Dump(array));
		}

		[Fact]
		public void NaturalOrderSorts()
		{
			PhpArray array = new PhpArray("img12", "img10", "IMG2", "img1");
			Php.Call("natsort", array);
			// natsort keeps the keys, compares digit runs as numbers so 1 < 10 < 12, and is
			// case-sensitive, so the uppercase IMG2 comes first.
			Assert.Equal("2=IMG2 3=img1 1=img10 0=img12", Php.Dump(array));
			// Ignoring case, IMG2 falls between img1 and img10.
			Php.Call("natcasesort", array);
			Assert.Equal("3=img1 2=IMG2 1=img10 0=img12", Php.Dump(array));
		}

		[Fact]
		public void MultisortSortsColumnsTogether()
		{
			PhpArray data = new PhpArray(3, 1, 3, 2), other = Php.Map(0, "c", 1, "a", "k", "b", 2, "d");
			// data sorts ascending and reorders other alongside it. Only the tie between the two
			// 3s is broken by other in descending order, so c comes before b. other's integer keys
			// are renumbered while k stays.
			Assert.Equal(true, Php.Call("array_multisort", data, other, SORT_DESC));
			Assert.Equal("0=1 1=2 2=3 3=3", Php.Dump(data));
			Assert.Equal("0=a 1=d 2=c k=b", Php.Dump(other));

			StringWriter output = Php.CaptureOutput();
			// Arrays of different sizes make array_multisort return false with a warning.
			Assert.Equal(false, Php.Call("array_multisort", data, new PhpArray(1)));
			Assert.Contains("Array sizes are inconsistent", output.ToString());
		}

		[Fact]
		public void ShuffleAndRandomKeys()
		{
			PhpArray array = Php.Map("a", 1, "b", 2, "c", 3, "d", 4);
			// The copy is shuffled so the original keeps its string keys for the array_rand
			// checks. shuffle keeps the values but renumbers the keys 0 to 3.
			PhpArray shuffled = (PhpArray)PhpVariable.Copy(array, CopyReason.Assigned);
			Php.Call("shuffle", shuffled);
			Assert.Equal(new object[] { 1, 2, 3, 4 }, shuffled.Select(item => item.Value).OrderBy(v => v));
			Assert.Equal(new object[] { 0, 1, 2, 3 }, shuffled.Select(item => item.Key));

			Assert.True(array.ContainsKey(Php.Call("array_rand", array)));
			// With a count, array_rand returns an array whose values are keys of the source.
			PhpArray keys = (PhpArray)Php.Call("array_rand", array, 3);
			Assert.Equal(3, keys.Count);
			Assert.All(keys, item => Assert.True(array.ContainsKey(item.Value)));

			StringWriter output = Php.CaptureOutput();
			// Asking for 5 keys from 4 elements returns null and warns.
			Assert.Null(Php.Call("array_rand", array, 5));
			Assert.Contains("Warning: array_rand(): Second argument has to be between 1 and the number of elements", output.ToString());
		}

		[Fact]
		public void WrongUseWarns()
		{
			StringWriter output = Php.CaptureOutput();
			// A non-array haystack warns and makes in_array return false.
			Assert.Equal(false, Php.Call("in_array", 1, "not an array"));
			Assert.Contains("Warning: in_array() expects parameter to be array, string given", output.ToString());
			// Calling with no arguments returns null and warns about the parameter count.
			Assert.Null(Php.Call("array_shift"));
			Assert.Contains("Warning: Wrong parameter count for array_shift()", output.ToString());
		}

		[Fact]
		public void InternalPointerWalksAndPushPop()
		{
			PhpArray array = Php.Map("x", 1, "y", 2, 5, 3);
			// next returns the new current value. Moving past the end gives false, key there gives
			// null, and prev cannot step back from past the end, so it also gives false.
			Assert.Equal(new object[] { 1, "x", 2, "y", 3, false, null, false }, new[]
			{
				Php.Call("current", array), Php.Call("key", array), Php.Call("next", array), Php.Call("key", array),
				Php.Call("next", array), Php.Call("next", array), Php.Call("key", array), Php.Call("prev", array)
			});
			// reset and end return the first and last values. After prev, pos reads the current
			// value 2 without moving.
			Assert.Equal(new object[] { 1, 3, 2, 2 }, new[] { Php.Call("reset", array), Php.Call("end", array), Php.Call("prev", array), Php.Call("pos", array) });
			// each returns the current pair under both 1/value and 0/key, then advances, so the
			// next call sees key 5 and the call after that gives false.
			Assert.Equal("1=2 value=2 0=y key=y", Php.Dump(Php.Call("each", array)));
			Assert.Equal("1=3 value=3 0=5 key=5", Php.Dump(Php.Call("each", array)));
			Assert.Equal(false, Php.Call("each", array));
			Assert.Equal(false, Php.Call("current", new PhpArray()));

			// array_push returns the new count. Pushed values get the integer keys after the
			// largest, 5, and the pushed array dumps as "Array".
			Assert.Equal(5, Php.Call("array_push", array, "p", new PhpArray("q")));
			Assert.Equal("x=1 y=2 5=3 6=p 7=Array", Php.Dump(array));
			Assert.Equal("0=q", Php.Dump(Php.Call("array_pop", array)));
			Assert.Equal("p", Php.Call("array_pop", array));
			// After the two pops, "r" is given key 6 again, so popping also lowers the next free
			// integer key.
			Assert.Equal(4, Php.Call("array_push", array, "r"));
			Php.Call("end", array);
			Assert.Equal(6, Php.Call("key", array));
			// Popping an empty array returns null.
			Assert.Null(Php.Call("array_pop", new PhpArray()));
		}
	}
}
