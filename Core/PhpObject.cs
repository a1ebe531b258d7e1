using System;
using System.Runtime.Serialization;
using PHP.Core.Reflection;

namespace PHP.Core.Reflection
{
	/// <summary>
	/// The base of the objects that PHP code uses.
	/// </summary>
	[Serializable]
	public abstract class DObject
	{
		protected DObject(ScriptContext context, bool newInstance)
		{
		}

		protected DObject(SerializationInfo info, StreamingContext context)
		{
		}

		/// <summary>
		/// Runs the PHP constructor, the method named like the class, with the arguments of the top frame of the
		/// context's stack.
		/// </summary>
		public void InvokeConstructor(ScriptContext context, DTypeDesc caller)
		{
			PhpTypeDesc desc = PhpTypeDesc.Get(GetType());
			RoutineDelegate constructor = desc.GetMethod("__construct") ?? (desc.ClassName != null ? desc.GetMethod(desc.ClassName) : null);
			if (constructor != null) constructor(this, context.Stack);
		}
	}
}

namespace PHP.Core
{
	/// <summary>
	/// A PHP object; the classes that wrap an extension's PHP class derive from it, their object living in the extension.
	/// </summary>
	[Serializable]
	public class PhpObject : DObject
	{
		protected PhpObject(ScriptContext context, bool newInstance)
			: base(context, newInstance)
		{
		}

		protected PhpObject(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}

		/// <summary>The number of the object in the extension manager that holds it, or 0.</summary>
		internal int ExternalId;
	}

	/// <summary>
	/// PHP's stdClass: an object of properties alone (an extension's stdClass objects come back as these, by value).
	/// </summary>
	[Serializable, ImplementsType]
	public class stdClass : PhpObject
	{
		public stdClass(ScriptContext context, bool newInstance)
			: base(context, newInstance)
		{
		}

		public stdClass()
			: this(ScriptContext.CurrentContext, true)
		{
		}

		/// <summary>The properties by name.</summary>
		public PhpArray RuntimeFields = new PhpArray();
	}
}
