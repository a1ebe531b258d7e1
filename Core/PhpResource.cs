using System;
using System.Threading;

namespace PHP.Core
{
	/// <summary>
	/// A PHP resource: a handle of something that lives outside PHP's values (a file, a connection, ...).
	/// </summary>
	public class PhpResource
	{
		private static int lastId;

		public PhpResource(string typeName)
		{
			this.TypeName = typeName;
			this.Id = Interlocked.Increment(ref lastId);
			this.IsValid = true;
		}

		/// <summary>The resource's type as PHP's get_resource_type tells it.</summary>
		public string TypeName { get; protected set; }

		/// <summary>The resource's number, unique in the process.</summary>
		public int Id { get; private set; }

		/// <summary>Whether the resource has not been closed.</summary>
		public bool IsValid { get; protected set; }

		/// <summary>
		/// Closes the resource.
		/// </summary>
		public virtual void Close()
		{
			IsValid = false;
		}

		public override string ToString()
		{
			return "Resource id #" + Id;
		}
	}
}
