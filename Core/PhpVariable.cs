using System;
using System.Collections.Generic;

namespace PHP.Core
{
	/// <summary>
	/// Why a value is copied.
	/// </summary>
	public enum CopyReason
	{
		Unknown,
		Assigned,
		PassedByCopy,
		ReturnedByCopy
	}

	/// <summary>
	/// Operations on any PHP value.
	/// </summary>
	public static class PhpVariable
	{
		/// <summary>
		/// Copies a value as PHP does on assignment: an array is copied with its nested arrays; other values are shared.
		/// </summary>
		public static object Copy(object value, CopyReason reason)
		{
			PhpArray array = value as PhpArray;
			if (array == null) return value;

			PhpArray copy = new PhpArray();
			foreach (KeyValuePair<object, object> item in array) copy[item.Key] = Copy(item.Value, reason);
			return copy;
		}

		/// <summary>
		/// An integer as the runtime holds it: an int where it fits, else a long.
		/// </summary>
		public static object Integer(long value)
		{
			return value >= Int32.MinValue && value <= Int32.MaxValue ? (object)(int)value : value;
		}

		/// <summary>
		/// The name of a value's type as PHP's gettype tells it.
		/// </summary>
		public static string GetTypeName(object value)
		{
			if (value == null) return "NULL";
			if (value is bool) return "boolean";
			if (value is int || value is long) return "integer";
			if (value is double) return "double";
			if (value is string || value is PhpBytes) return "string";
			if (value is PhpArray) return "array";
			if (value is PhpResource) return "resource";
			return "object";
		}
	}
}
