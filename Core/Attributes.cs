using System;

namespace PHP.Core
{
	#region ImplementsFunction, ImplementsConstant, ImplementsType, CastToFalse

	/// <summary>
	/// Marks a static method that implements the PHP function of the given name.
	/// </summary>
	[AttributeUsage(AttributeTargets.Method, AllowMultiple = false, Inherited = false)]
	public sealed class ImplementsFunctionAttribute : Attribute
	{
		public ImplementsFunctionAttribute(string name)
		{
			this.Name = name;
		}

		/// <summary>The PHP name of the function.</summary>
		public string Name { get; private set; }
	}

	/// <summary>
	/// Marks a constant field that implements the PHP constant of the given name.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field, AllowMultiple = false, Inherited = false)]
	public sealed class ImplementsConstantAttribute : Attribute
	{
		public ImplementsConstantAttribute(string name)
		{
			this.Name = name;
		}

		/// <summary>The PHP name of the constant.</summary>
		public string Name { get; private set; }

		/// <summary>Whether the constant's name is case-insensitive.</summary>
		public bool CaseInsensitive { get; set; }
	}

	/// <summary>
	/// Marks a class that implements a PHP class.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
	public sealed class ImplementsTypeAttribute : Attribute
	{
	}

	/// <summary>
	/// Marks a return value whose <B>null</B> (or -1) means PHP's <B>false</B>.
	/// </summary>
	[AttributeUsage(AttributeTargets.ReturnValue, AllowMultiple = false, Inherited = false)]
	public sealed class CastToFalseAttribute : Attribute
	{
	}

	#endregion
}
