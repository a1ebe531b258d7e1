using System;

namespace PHP.Core
{
	/// <summary>
	/// A PHP reference: a variable that a function may change (an argument passed by reference).
	/// </summary>
	[Serializable]
	public sealed class PhpReference
	{
		/// <summary>The referenced value.</summary>
		public object value;

		/// <summary>
		/// A reference made this way holds null until it is assigned.
		/// </summary>
		public PhpReference()
		{
		}

		public PhpReference(object value)
		{
			this.value = value;
		}
	}
}
