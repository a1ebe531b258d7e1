using System;
using System.Collections;
using System.Collections.Generic;

namespace PHP.Core
{
	/// <summary>
	/// A value with an internal pointer, which current, key, next, prev, reset, end and each move (an array).
	/// </summary>
	public interface IPhpEnumerable
	{
		/// <summary>The item at the pointer, or <B>null</B> when the pointer has left the items.</summary>
		KeyValuePair<object, object>? Current { get; }

		/// <summary>Moves the pointer to the next item; whether it is on one.</summary>
		bool MoveNext();

		/// <summary>Moves the pointer to the previous item; whether it is on one.</summary>
		bool MovePrevious();

		/// <summary>Moves the pointer to the first item; whether there is one.</summary>
		bool MoveFirst();

		/// <summary>Moves the pointer to the last item; whether there is one.</summary>
		bool MoveLast();
	}

	/// <summary>
	/// PHP's array: an ordered map of integer and string keys to values, with an internal pointer.
	/// </summary>
	[Serializable]
	public class PhpArray : IEnumerable<KeyValuePair<object, object>>, IDictionary, IPhpEnumerable
	{
		private readonly OrderedDictionary<object, object> table = new OrderedDictionary<object, object>();
		private int nextFreeKey;

		/// <summary>The index of the item at the internal pointer; the count once the pointer has left the items.</summary>
		private int pointer;

		public PhpArray()
		{
		}

		/// <summary>
		/// Makes a list of the values under keys 0, 1, ...
		/// </summary>
		public PhpArray(params object[] values)
		{
			foreach (object value in values) Add(value);
		}

		/// <summary>The number of items.</summary>
		public int Count { get { return table.Count; } }

		/// <summary>
		/// Gets the value under the key (<B>null</B> if there is none), or sets it.
		/// </summary>
		public object this[object key]
		{
			get
			{
				object value;
				return table.TryGetValue(NormalizeKey(key), out value) ? value : null;
			}
			set
			{
				key = NormalizeKey(key);
				table[key] = value;
				if (key is int && (int)key >= nextFreeKey) nextFreeKey = (int)key + 1;
			}
		}

		/// <summary>
		/// Adds the value under the next free integer key.
		/// </summary>
		public void Add(object value)
		{
			this[nextFreeKey] = value;
		}

		/// <summary>Whether the array has the key.</summary>
		public bool ContainsKey(object key)
		{
			return table.ContainsKey(NormalizeKey(key));
		}

		/// <summary>Removes the key and its value; the pointer on it moves to the next item.</summary>
		public bool Remove(object key)
		{
			int index = table.IndexOf(NormalizeKey(key));
			if (index < 0) return false;
			table.RemoveAt(index);
			if (index < pointer) pointer--;
			return true;
		}

		/// <summary>
		/// Removes all items; the next free integer key is 0 again.
		/// </summary>
		public void Clear()
		{
			table.Clear();
			nextFreeKey = 0;
			pointer = 0;
		}

		/// <summary>
		/// Makes a key as PHP does: an integer, or a string that is not a canonical integer.
		/// </summary>
		public static object NormalizeKey(object key)
		{
			if (key is int) return key;
			if (key is string)
			{
				string s = (string)key;
				int i;
				if (s.Length > 0 && s.Length < 11 && Int32.TryParse(s, System.Globalization.NumberStyles.AllowLeadingSign,
					System.Globalization.CultureInfo.InvariantCulture, out i) && i.ToString(System.Globalization.CultureInfo.InvariantCulture) == s)
					return i;
				return s;
			}
			if (key is long && (long)key >= Int32.MinValue && (long)key <= Int32.MaxValue) return (int)(long)key;
			if (key is long) return key;
			if (key == null) return "";
			if (key is bool || key is double) return Convert.ObjectToInteger(key);
			return Convert.ObjectToString(key);
		}

		public IEnumerator<KeyValuePair<object, object>> GetEnumerator()
		{
			return table.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		#region IPhpEnumerable

		public KeyValuePair<object, object>? Current
		{
			get { return pointer >= 0 && pointer < table.Count ? table.GetAt(pointer) : (KeyValuePair<object, object>?)null; }
		}

		public bool MoveNext()
		{
			if (pointer < table.Count) pointer++;
			return pointer < table.Count;
		}

		public bool MovePrevious()
		{
			if (pointer >= table.Count) return false;
			pointer = pointer == 0 ? table.Count : pointer - 1;
			return pointer < table.Count;
		}

		public bool MoveFirst()
		{
			pointer = 0;
			return table.Count > 0;
		}

		public bool MoveLast()
		{
			pointer = Math.Max(table.Count - 1, 0);
			return table.Count > 0;
		}

		#endregion

		#region IDictionary

		void IDictionary.Add(object key, object value) { this[key] = value; }
		bool IDictionary.Contains(object key) { return ContainsKey(key); }
		void IDictionary.Remove(object key) { Remove(key); }
		IDictionaryEnumerator IDictionary.GetEnumerator() { return ((IDictionary)table).GetEnumerator(); }
		ICollection IDictionary.Keys { get { return ((IDictionary)table).Keys; } }
		ICollection IDictionary.Values { get { return ((IDictionary)table).Values; } }
		bool IDictionary.IsFixedSize { get { return false; } }
		bool IDictionary.IsReadOnly { get { return false; } }
		bool ICollection.IsSynchronized { get { return false; } }
		object ICollection.SyncRoot { get { return table; } }
		void ICollection.CopyTo(Array array, int index) { ((ICollection)table).CopyTo(array, index); }

		#endregion
	}
}
