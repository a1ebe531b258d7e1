using System;
using System.Collections.Generic;
using System.Linq;
using PHP.Core;
using Convert = PHP.Core.Convert;

namespace PHP.Library
{
	/// <summary>
	/// How values are compared in sorting (PHP's SORT_* flags).
	/// </summary>
	public enum ComparisonMethod
	{
		Regular = 0,
		Numeric = 1,
		String = 2,
		LocaleString = 5
	}

	/// <summary>
	/// PHP's array functions. An array given by reference is changed in place.
	/// </summary>
	public static class PhpArrays
	{
		private const int SORT_DESC = 3, SORT_ASC = 4;

		#region Shift, Unshift, Reverse, Slice, Splice

		/// <summary>
		/// Removes and returns the first value; integer keys are numbered anew.
		/// </summary>
		public static object Shift(PhpArray array)
		{
			if (array.Count == 0) return null;
			List<KeyValuePair<object, object>> items = array.ToList();
			array.Clear();
			Append(array, items.Skip(1), false);
			return items[0].Value;
		}

		/// <summary>
		/// Puts the values in front; integer keys are numbered anew. Returns the new count.
		/// </summary>
		public static object Unshift(PhpArray array, params object[] values)
		{
			List<KeyValuePair<object, object>> items = array.ToList();
			array.Clear();
			foreach (object value in values) array.Add(value);
			Append(array, items, false);
			return array.Count;
		}

		public static PhpArray Reverse(PhpArray array)
		{
			return Reverse(array, false);
		}

		/// <summary>
		/// The items in reverse order; integer keys numbered anew unless <paramref name="preserveKeys"/>.
		/// </summary>
		public static PhpArray Reverse(PhpArray array, bool preserveKeys)
		{
			return Append(new PhpArray(), array.Reverse(), preserveKeys);
		}

		public static PhpArray Slice(PhpArray array, int offset)
		{
			return Slice(array, offset, Int32.MaxValue, false);
		}

		public static PhpArray Slice(PhpArray array, int offset, int length)
		{
			return Slice(array, offset, length, false);
		}

		/// <summary>
		/// The items from <paramref name="offset"/> (from the end if negative), <paramref name="length"/> of them (all but
		/// that many at the end if negative); integer keys numbered anew unless <paramref name="preserveKeys"/>.
		/// </summary>
		public static PhpArray Slice(PhpArray array, int offset, int length, bool preserveKeys)
		{
			int start, count;
			GetRange(array.Count, offset, length, out start, out count);
			return Append(new PhpArray(), array.Skip(start).Take(count), preserveKeys);
		}

		public static object Splice(PhpArray array, int offset)
		{
			return SpliceDc(array, offset, Int32.MaxValue, null);
		}

		public static object Splice(PhpArray array, int offset, int length)
		{
			return SpliceDc(array, offset, length, null);
		}

		/// <summary>
		/// Removes the items that <see cref="Slice(PhpArray,int,int,bool)"/> would give and puts the replacement (the values
		/// of an array, or a value) in their place; integer keys are numbered anew. Returns the removed items.
		/// </summary>
		public static object SpliceDc(PhpArray array, int offset, int length, object replacement)
		{
			int start, count;
			GetRange(array.Count, offset, length, out start, out count);
			List<KeyValuePair<object, object>> items = array.ToList();
			PhpArray removed = Append(new PhpArray(), items.GetRange(start, count), false);

			array.Clear();
			Append(array, items.Take(start), false);
			if (replacement is PhpArray) foreach (KeyValuePair<object, object> item in (PhpArray)replacement) array.Add(item.Value);
			else if (replacement != null) array.Add(replacement);
			Append(array, items.Skip(start + count), false);
			return removed;
		}

		/// <summary>
		/// The start and count of the items (or characters) that an offset and a length select, as PHP counts them.
		/// </summary>
		internal static void GetRange(int total, int offset, int length, out int start, out int count)
		{
			start = offset < 0 ? Math.Max(0, total + offset) : Math.Min(offset, total);
			count = length < 0 ? Math.Max(0, total - start + length) : (int)Math.Min((long)length, total - start);
		}

		/// <summary>
		/// Adds the items: string keys kept, integer keys kept if <paramref name="preserveKeys"/>, else numbered anew.
		/// </summary>
		private static PhpArray Append(PhpArray array, IEnumerable<KeyValuePair<object, object>> items, bool preserveKeys)
		{
			foreach (KeyValuePair<object, object> item in items.ToList())
			{
				if (item.Key is string || preserveKeys) array[item.Key] = item.Value;
				else array.Add(item.Value);
			}
			return array;
		}

		#endregion

		#region Current, Pos, Key, Next, Prev, End, Reset, Each, Pop, Push

		/// <summary>The value at the array's pointer; false once the pointer has left the items.</summary>
		public static object Current(IPhpEnumerable array)
		{
			KeyValuePair<object, object>? item = array.Current;
			return item.HasValue ? item.Value.Value : false;
		}

		public static object Pos(IPhpEnumerable array) { return Current(array); }

		/// <summary>The key at the array's pointer; null once the pointer has left the items.</summary>
		public static object Key(IPhpEnumerable array)
		{
			KeyValuePair<object, object>? item = array.Current;
			return item.HasValue ? item.Value.Key : null;
		}

		/// <summary>Moves the pointer to the next item and gives its value; false past the end.</summary>
		public static object Next(IPhpEnumerable array) { return array.MoveNext() ? Current(array) : false; }

		/// <summary>Moves the pointer to the previous item and gives its value; false before the start.</summary>
		public static object Prev(IPhpEnumerable array) { return array.MovePrevious() ? Current(array) : false; }

		/// <summary>Moves the pointer to the last item and gives its value; false for an empty array.</summary>
		public static object End(IPhpEnumerable array) { return array.MoveLast() ? Current(array) : false; }

		/// <summary>Moves the pointer to the first item and gives its value; false for an empty array.</summary>
		public static object Reset(IPhpEnumerable array) { return array.MoveFirst() ? Current(array) : false; }

		/// <summary>The key and value at the pointer (under 0/"key" and 1/"value"), moving it on; null at the end.</summary>
		public static PhpArray Each(IPhpEnumerable array)
		{
			KeyValuePair<object, object>? item = array.Current;
			if (!item.HasValue) return null;
			array.MoveNext();
			PhpArray pair = new PhpArray();
			pair[1] = PhpVariable.Copy(item.Value.Value, CopyReason.Assigned);
			pair["value"] = PhpVariable.Copy(item.Value.Value, CopyReason.Assigned);
			pair[0] = item.Value.Key;
			pair["key"] = item.Value.Key;
			return pair;
		}

		/// <summary>Removes and gives the last value; the next free key and the pointer start anew. Null for an empty array.</summary>
		public static object Pop(PhpArray array)
		{
			if (array.Count == 0) return null;
			List<KeyValuePair<object, object>> items = array.ToList();
			array.Clear();
			Append(array, items.Take(items.Count - 1), true);
			return items[items.Count - 1].Value;
		}

		/// <summary>Adds the values under the next free keys; the new count.</summary>
		public static int Push(PhpArray array, params object[] values)
		{
			foreach (object value in values) array.Add(value);
			return array.Count;
		}

		#endregion

		#region Shuffle, RandomKeys

		/// <summary>
		/// Puts the values in random order under the keys 0, 1, ...
		/// </summary>
		public static void Shuffle(PhpArray array)
		{
			object[] values = array.Select(item => item.Value).ToArray();
			PhpMath.Generator.Shuffle(values);
			array.Clear();
			foreach (object value in values) array.Add(value);
		}

		public static object RandomKeys(PhpArray array)
		{
			return RandomKeys(array, 1);
		}

		/// <summary>
		/// A random key, or an array of <paramref name="count"/> random keys in the array's order.
		/// </summary>
		public static object RandomKeys(PhpArray array, int count)
		{
			if (count < 1 || count > array.Count)
			{
				PhpException.Throw(PhpError.Warning, "array_rand(): Second argument has to be between 1 and the number of elements in the array");
				return null;
			}
			List<object> keys = array.Select(item => item.Key).ToList();
			if (count == 1) return keys[PhpMath.Generator.Next(keys.Count)];

			PhpArray result = new PhpArray();
			for (int i = 0, left = keys.Count; count > 0; i++, left--)
			{
				if (PhpMath.Generator.Next(left) < count)
				{
					result.Add(keys[i]);
					count--;
				}
			}
			return result;
		}

		#endregion

		#region KeyExists, InArray, Search

		/// <summary>
		/// Whether the array has the key.
		/// </summary>
		public static object KeyExists(object key, PhpArray array)
		{
			return array.ContainsKey(key);
		}

		public static object KeyExistsObsolete(object key, PhpArray array)
		{
			return KeyExists(key, array);
		}

		public static object InArray(object needle, PhpArray haystack)
		{
			return InArray(needle, haystack, false);
		}

		/// <summary>
		/// Whether a value equals the needle (is identical to it if <paramref name="strict"/>).
		/// </summary>
		public static object InArray(object needle, PhpArray haystack, bool strict)
		{
			return !false.Equals(Search(needle, haystack, strict));
		}

		public static object Search(object needle, PhpArray haystack)
		{
			return Search(needle, haystack, false);
		}

		/// <summary>
		/// The key of the first value that equals the needle (is identical to it if <paramref name="strict"/>), or false.
		/// </summary>
		public static object Search(object needle, PhpArray haystack, bool strict)
		{
			foreach (KeyValuePair<object, object> item in haystack)
			{
				if (strict ? PhpComparer.StrictEquals(item.Value, needle) : PhpComparer.Default.Compare(item.Value, needle) == 0)
					return item.Key;
			}
			return false;
		}

		#endregion

		#region Fill, Pad, Range

		/// <summary>
		/// An array of <paramref name="count"/> values from the key <paramref name="startIndex"/> on.
		/// </summary>
		public static PhpArray Fill(int startIndex, int count, object value)
		{
			if (count <= 0)
			{
				PhpException.Throw(PhpError.Warning, "array_fill(): Number of elements must be positive");
				return null;
			}
			PhpArray result = new PhpArray();
			result[startIndex] = value;
			for (int i = 1; i < count; i++) result.Add(PhpVariable.Copy(value, CopyReason.Assigned));
			return result;
		}

		/// <summary>
		/// The array padded with the value to the size (at the front if the size is negative); integer keys numbered anew.
		/// </summary>
		public static PhpArray Pad(PhpArray array, int size, object value)
		{
			int padding = Math.Abs(size) - array.Count;
			if (padding <= 0) return (PhpArray)PhpVariable.Copy(array, CopyReason.ReturnedByCopy);

			PhpArray result = new PhpArray();
			if (size < 0) for (int i = 0; i < padding; i++) result.Add(value);
			Append(result, array, false);
			if (size > 0) for (int i = 0; i < padding; i++) result.Add(value);
			return result;
		}

		public static object Range(object low, object high)
		{
			return Range(low, high, 1);
		}

		/// <summary>
		/// The values from <paramref name="low"/> to <paramref name="high"/> by the step: letters if both are non-numeric
		/// strings, doubles if either or the step is fractional, else integers.
		/// </summary>
		public static object Range(object low, object high, object step)
		{
			double by = Math.Abs(Convert.ObjectToDouble(step)), dummy;
			if (by == 0) by = 1;
			PhpArray result = new PhpArray();

			string s1 = Convert.ObjectToString(low), s2 = Convert.ObjectToString(high);
			if ((low is string || low is PhpBytes) && (high is string || high is PhpBytes) && s1.Length > 0 && s2.Length > 0
				&& !PhpComparer.IsNumeric(s1, out dummy) && !PhpComparer.IsNumeric(s2, out dummy))
			{
				int step1 = Math.Max(1, (int)by), sign = s1[0] <= s2[0] ? 1 : -1;
				for (int c = s1[0]; sign * c <= sign * s2[0]; c += sign * step1) result.Add(((char)c).ToString());
				return result;
			}

			double from = Convert.ObjectToDouble(low), to = Convert.ObjectToDouble(high);
			bool doubles = low is double || high is double || by != Math.Floor(by) || (low is string && from != Math.Floor(from)) || (high is string && to != Math.Floor(to));
			int direction = from <= to ? 1 : -1;
			for (int i = 0; direction * (from + direction * i * by) <= direction * to; i++)
			{
				double value = from + direction * i * by;
				if (doubles) result.Add(value);
				else result.Add((int)value);
			}
			return result;
		}

		#endregion

		#region Sort, AssocSort, KeySort, ReverseSort, AssocReverseSort, KeyReverseSort, user and natural sorts

		public static void Sort(PhpArray array) { Sort(array, ComparisonMethod.Regular); }
		public static void Sort(PhpArray array, ComparisonMethod cm) { SortItems(array, ByValue(Comparer(cm), 1), false); }
		public static void ReverseSort(PhpArray array) { ReverseSort(array, ComparisonMethod.Regular); }
		public static void ReverseSort(PhpArray array, ComparisonMethod cm) { SortItems(array, ByValue(Comparer(cm), -1), false); }
		public static void AssocSort(PhpArray array) { AssocSort(array, ComparisonMethod.Regular); }
		public static void AssocSort(PhpArray array, ComparisonMethod cm) { SortItems(array, ByValue(Comparer(cm), 1), true); }
		public static void AssocReverseSort(PhpArray array) { AssocReverseSort(array, ComparisonMethod.Regular); }
		public static void AssocReverseSort(PhpArray array, ComparisonMethod cm) { SortItems(array, ByValue(Comparer(cm), -1), true); }
		public static void KeySort(PhpArray array) { KeySort(array, ComparisonMethod.Regular); }
		public static void KeySort(PhpArray array, ComparisonMethod cm) { SortItems(array, (x, y) => Comparer(cm)(x.Key, y.Key), true); }
		public static void KeyReverseSort(PhpArray array) { KeyReverseSort(array, ComparisonMethod.Regular); }
		public static void KeyReverseSort(PhpArray array, ComparisonMethod cm) { SortItems(array, (x, y) => Comparer(cm)(y.Key, x.Key), true); }

		/// <summary>Sorts the values by the user's comparison function; keys are numbered anew.</summary>
		public static void UserSort(PhpArray array, PhpCallback compare)
		{
			if (ValidCallback(compare, "usort")) SortItems(array, ByValue(UserComparer(compare), 1), false);
		}

		/// <summary>Sorts the values by the user's comparison function, keeping the keys.</summary>
		public static void UserAssocSort(PhpArray array, PhpCallback compare)
		{
			if (ValidCallback(compare, "uasort")) SortItems(array, ByValue(UserComparer(compare), 1), true);
		}

		/// <summary>Sorts the keys by the user's comparison function.</summary>
		public static void UserKeySort(PhpArray array, PhpCallback compare)
		{
			if (ValidCallback(compare, "uksort")) SortItems(array, (x, y) => UserComparer(compare)(x.Key, y.Key), true);
		}

		/// <summary>Sorts the values in natural order ("img2" before "img10"), keeping the keys.</summary>
		public static void NaturalSort(PhpArray array)
		{
			SortItems(array, ByValue((x, y) => NaturalCompare(Convert.ObjectToString(x), Convert.ObjectToString(y), false), 1), true);
		}

		/// <summary>Sorts the values in natural order ignoring case, keeping the keys.</summary>
		public static void NaturalCaseInsensitiveSort(PhpArray array)
		{
			SortItems(array, ByValue((x, y) => NaturalCompare(Convert.ObjectToString(x), Convert.ObjectToString(y), true), 1), true);
		}

		/// <summary>
		/// Sorts the arrays together, as rows whose columns are the arrays: the first array first, ties by the next; each
		/// array may be followed by SORT_ASC or SORT_DESC and by a SORT_* comparison flag. String keys are kept,
		/// integer keys numbered anew.
		/// </summary>
		public static object MultiSort(PhpArray first, params object[] args)
		{
			List<PhpArray> arrays = new List<PhpArray> { first };
			List<int> orders = new List<int> { 1 };
			List<Comparison<object>> comparers = new List<Comparison<object>> { PhpComparer.Default.Compare };
			foreach (object arg in args)
			{
				PhpArray array = arg as PhpArray;
				if (array != null)
				{
					arrays.Add(array);
					orders.Add(1);
					comparers.Add(PhpComparer.Default.Compare);
				}
				else
				{
					int flag = Convert.ObjectToInteger(arg);
					if (flag == SORT_ASC || flag == SORT_DESC) orders[orders.Count - 1] = flag == SORT_ASC ? 1 : -1;
					else comparers[comparers.Count - 1] = Comparer((ComparisonMethod)flag);
				}
			}
			if (arrays.Any(array => array.Count != first.Count))
			{
				PhpException.Throw(PhpError.Warning, "array_multisort(): Array sizes are inconsistent");
				return false;
			}

			List<List<KeyValuePair<object, object>>> columns = arrays.Select(array => array.ToList()).ToList();
			int[] rows = Enumerable.Range(0, first.Count).ToArray();
			Array.Sort(rows, (a, b) =>
			{
				for (int c = 0; c < columns.Count; c++)
				{
					int result = orders[c] * comparers[c](columns[c][a].Value, columns[c][b].Value);
					if (result != 0) return result;
				}
				return a.CompareTo(b);
			});
			for (int c = 0; c < columns.Count; c++)
			{
				arrays[c].Clear();
				Append(arrays[c], rows.Select(row => columns[c][row]), false);
			}
			return true;
		}

		/// <summary>
		/// Sorts the items (stably) and puts them back, with their keys or under the keys 0, 1, ...
		/// </summary>
		private static void SortItems(PhpArray array, Comparison<KeyValuePair<object, object>> comparison, bool keepKeys)
		{
			List<KeyValuePair<object, object>> items = array.OrderBy(item => item, Comparer<KeyValuePair<object, object>>.Create(comparison)).ToList();
			array.Clear();
			foreach (KeyValuePair<object, object> item in items)
			{
				if (keepKeys) array[item.Key] = item.Value;
				else array.Add(item.Value);
			}
		}

		private static Comparison<KeyValuePair<object, object>> ByValue(Comparison<object> comparison, int order)
		{
			return (x, y) => order * comparison(x.Value, y.Value);
		}

		private static Comparison<object> Comparer(ComparisonMethod method)
		{
			switch (method)
			{
				case ComparisonMethod.Numeric: return (x, y) => Convert.ObjectToDouble(x).CompareTo(Convert.ObjectToDouble(y));
				case ComparisonMethod.String: return (x, y) => Math.Sign(String.CompareOrdinal(Convert.ObjectToString(x), Convert.ObjectToString(y)));
				case ComparisonMethod.LocaleString: return (x, y) => String.Compare(Convert.ObjectToString(x), Convert.ObjectToString(y), StringComparison.CurrentCulture);
				default: return PhpComparer.Default.Compare;
			}
		}

		private static Comparison<object> UserComparer(PhpCallback compare)
		{
			return (x, y) => Convert.ObjectToInteger(compare.Invoke(x, y));
		}

		private static bool ValidCallback(PhpCallback callback, string function)
		{
			if (callback == null) PhpException.Throw(PhpError.Warning, String.Format(PHP.Core.Resources.ManagedResources.InvalidCallback, function));
			return callback != null;
		}

		/// <summary>
		/// Compares strings in natural order: runs of digits as numbers, the rest by characters, white space skipped.
		/// </summary>
		private static int NaturalCompare(string x, string y, bool ignoreCase)
		{
			int i = 0, j = 0;
			while (true)
			{
				while (i < x.Length && Char.IsWhiteSpace(x[i])) i++;
				while (j < y.Length && Char.IsWhiteSpace(y[j])) j++;
				if (i == x.Length || j == y.Length) return (x.Length - i).CompareTo(y.Length - j);

				if (Char.IsAsciiDigit(x[i]) && Char.IsAsciiDigit(y[j]))
				{
					int si = i, sj = j;
					while (i < x.Length && Char.IsAsciiDigit(x[i])) i++;
					while (j < y.Length && Char.IsAsciiDigit(y[j])) j++;
					string a = x.Substring(si, i - si).TrimStart('0'), b = y.Substring(sj, j - sj).TrimStart('0');
					int result = a.Length != b.Length ? a.Length.CompareTo(b.Length) : String.CompareOrdinal(a, b);
					if (result != 0) return Math.Sign(result);
				}
				else
				{
					char a = ignoreCase ? Char.ToLowerInvariant(x[i]) : x[i], b = ignoreCase ? Char.ToLowerInvariant(y[j]) : y[j];
					if (a != b) return a.CompareTo(b);
					i++;
					j++;
				}
			}
		}

		#endregion

		#region Diff, Intersect

		/// <summary>
		/// The items of the array whose values (as strings) are in none of the others; keys are kept.
		/// </summary>
		public static PhpArray Diff(PhpArray array, params PhpArray[] others)
		{
			return Filter(array, others, (value, other) => !other.Contains(value));
		}

		/// <summary>
		/// The items of the array whose values (as strings) are in all of the others; keys are kept.
		/// </summary>
		public static PhpArray Intersect(PhpArray array, params PhpArray[] others)
		{
			return Filter(array, others, (value, other) => other.Contains(value));
		}

		private static PhpArray Filter(PhpArray array, PhpArray[] others, Func<string, HashSet<string>, bool> keep)
		{
			List<HashSet<string>> sets = others.Select(other => new HashSet<string>(other.Select(item => Convert.ObjectToString(item.Value)))).ToList();
			PhpArray result = new PhpArray();
			foreach (KeyValuePair<object, object> item in array)
			{
				string value = Convert.ObjectToString(item.Value);
				if (sets.All(set => keep(value, set))) result[item.Key] = item.Value;
			}
			return result;
		}

		#endregion
	}
}
