using System;
using PHP.Core.Text;

namespace PHP.Core
{
	/// <summary>
	/// A PHP string of bytes (binary data), kept byte for byte.
	/// </summary>
	[Serializable]
	public sealed class PhpBytes
	{
		public PhpBytes(byte[] data)
		{
			this.Data = data ?? new byte[0];
		}

		public PhpBytes(string str)
			: this(BinaryEncoding.GetBytes(str))
		{
		}

		/// <summary>The bytes.</summary>
		public byte[] Data { get; private set; }

		/// <summary>The number of bytes.</summary>
		public int Length { get { return Data.Length; } }

		/// <summary>
		/// The bytes as a string (<see cref="BinaryEncoding"/>).
		/// </summary>
		public override string ToString()
		{
			return BinaryEncoding.GetString(Data);
		}
	}
}
