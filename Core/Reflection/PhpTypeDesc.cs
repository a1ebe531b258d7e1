using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using PHP.Core.Emit;

namespace PHP.Core.Reflection
{
	/// <summary>
	/// Attributes of a PHP class member.
	/// </summary>
	public enum PhpMemberAttributes
	{
		None = 0,
		Public = 0
	}

	/// <summary>
	/// Describes a type that PHP code uses.
	/// </summary>
	public class DTypeDesc
	{
		protected DTypeDesc(Type realType)
		{
			this.RealType = realType;
		}

		/// <summary>The .NET type described.</summary>
		public Type RealType { get; private set; }
	}

	/// <summary>
	/// Describes a PHP class implemented in .NET: its methods, each reached through its argless stub.
	/// </summary>
	public sealed class PhpTypeDesc : DTypeDesc
	{
		private static readonly Dictionary<Type, PhpTypeDesc> descs = new Dictionary<Type, PhpTypeDesc>();

		private readonly Dictionary<string, RoutineDelegate> methods = new Dictionary<string, RoutineDelegate>(StringComparer.OrdinalIgnoreCase);
		private string[] externalClass;

		private PhpTypeDesc(Type realType)
			: base(realType)
		{
		}

		/// <summary>
		/// Makes the description of a type, its method table filled by the type's <c>__PopulateTypeDesc</c>.
		/// </summary>
		public static PhpTypeDesc Create(RuntimeTypeHandle handle)
		{
			Type type = Type.GetTypeFromHandle(handle);
			lock (descs)
			{
				PhpTypeDesc desc;
				if (descs.TryGetValue(type, out desc)) return desc;
				descs[type] = desc = new PhpTypeDesc(type);

				MethodInfo populate = type.GetMethod("__PopulateTypeDesc", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
				if (populate != null) populate.Invoke(null, new object[] { desc });
				return desc;
			}
		}

		/// <summary>
		/// Gets the description of a type (made by <see cref="Create"/> when the type is first used).
		/// </summary>
		public static PhpTypeDesc Get(Type type)
		{
			RuntimeHelpers.RunClassConstructor(type.TypeHandle);
			return Create(type.TypeHandle);
		}

		/// <summary>
		/// Adds a method reached through its argless stub.
		/// </summary>
		public void AddMethod(string name, PhpMemberAttributes attributes, RoutineDelegate routine)
		{
			methods[name] = routine;
		}

		/// <summary>
		/// Gets the stub of the method of the given name (case-insensitive), from this type or a base type.
		/// </summary>
		public RoutineDelegate GetMethod(string name)
		{
			RoutineDelegate routine;
			if (methods.TryGetValue(name, out routine)) return routine;
			return BaseDesc != null ? BaseDesc.GetMethod(name) : null;
		}

		/// <summary>The description of the base type, if that is a class derived from <see cref="PhpObject"/>.</summary>
		private PhpTypeDesc BaseDesc
		{
			get
			{
				Type baseType = RealType.BaseType;
				return baseType != typeof(PhpObject) && typeof(PhpObject).IsAssignableFrom(baseType) ? Get(baseType) : null;
			}
		}

		/// <summary>The extension's class that the type wraps, read off its stubs (<B>null</B> if none).</summary>
		public string ClassName { get { return ExternalClass[1]; } }

		private string[] ExternalClass
		{
			get
			{
				if (externalClass != null) return externalClass;
				foreach (RoutineDelegate routine in methods.Values)
				{
					List<string> literals = StubReader.GetStringLiterals(routine.Method);
					if (literals.Count >= 3) return externalClass = new string[] { literals[0], literals[1] };
				}
				return externalClass = BaseDesc != null ? BaseDesc.ExternalClass : new string[2];
			}
		}
	}
}
