using System;
using System.Collections.Generic;
using PHP.Core;
using PHP.Core.Reflection;
using Convert = PHP.Core.Convert;

namespace PHP.Library
{
	/// <summary>
	/// PHP's class functions over the class table: the libraries' [ImplementsType] classes and interfaces, and those declared
	/// into the <see cref="ScriptContext"/>.
	/// </summary>
	public static class PhpObjects
	{
		private static Type Find(string name)
		{
			return ScriptContext.CurrentContext.GetDeclaredType(name);
		}

		/// <summary>The type of an object, or of the class of the name; null if neither.</summary>
		private static Type TypeOf(object value)
		{
			return value is DObject ? value.GetType() : value is string || value is PhpBytes ? Find(Convert.ObjectToString(value)) : null;
		}

		/// <summary>Whether a type is a class's (not the runtime's own base class).</summary>
		private static bool IsClass(Type type)
		{
			return type != null && type != typeof(PhpObject) && type != typeof(DObject) && type != typeof(object);
		}

		#region ClassExists, InterfaceExists

		public static bool ClassExists(string className) { return ClassExists(className, true); }

		/// <summary>Whether the class is in the class table.</summary>
		public static bool ClassExists(string className, bool autoload)
		{
			Type type = Find(className);
			return type != null && !type.IsInterface;
		}

		public static bool InterfaceExists(string interfaceName) { return InterfaceExists(interfaceName, true); }

		/// <summary>Whether the interface is in the class table.</summary>
		public static bool InterfaceExists(string interfaceName, bool autoload)
		{
			Type type = Find(interfaceName);
			return type != null && type.IsInterface;
		}

		#endregion

		#region GetClass, GetParentClass, GetClassParents, GetClassInterfaces, IsA

		/// <summary>The name of the object's class; null and a warning for another value.</summary>
		public static string GetClass(object obj)
		{
			if (!(obj is DObject))
			{
				PhpException.Throw(PhpError.Warning, "get_class() expects parameter 1 to be object, " + PhpVariable.GetTypeName(obj) + " given");
				return null;
			}
			return obj.GetType().Name;
		}

		/// <summary>The name of the parent class of the object's class or of the class of the name; null if it has none.</summary>
		public static string GetParentClass(object obj)
		{
			Type type = TypeOf(obj);
			return type != null && IsClass(type.BaseType) ? type.BaseType.Name : null;
		}

		public static PhpArray GetClassParents(object obj) { return GetClassParents(obj, true); }

		/// <summary>The parent classes (name => name), nearest first; null and a warning for an unknown class.</summary>
		public static PhpArray GetClassParents(object obj, bool autoload)
		{
			Type type = Known(obj, "class_parents");
			if (type == null) return null;
			PhpArray result = new PhpArray();
			for (Type parent = type.BaseType; IsClass(parent); parent = parent.BaseType) result[parent.Name] = parent.Name;
			return result;
		}

		public static PhpArray GetClassInterfaces(object obj) { return GetClassInterfaces(obj, true); }

		/// <summary>The PHP interfaces that the class implements (name => name); null and a warning for an unknown class.</summary>
		public static PhpArray GetClassInterfaces(object obj, bool autoload)
		{
			Type type = Known(obj, "class_implements");
			if (type == null) return null;
			PhpArray result = new PhpArray();
			foreach (Type implemented in type.GetInterfaces())
				if (Find(implemented.Name) == implemented) result[implemented.Name] = implemented.Name;
			return result;
		}

		private static Type Known(object obj, string function)
		{
			Type type = TypeOf(obj);
			if (type == null)
				PhpException.Throw(PhpError.Warning, function + "(): " + (obj is string ? "Class " + obj + " does not exist and could not be loaded" : "object or string expected"));
			return type;
		}

		/// <summary>Whether the object is of the class, or of a class derived from it or implementing it.</summary>
		public static bool IsA(DObject obj, string className)
		{
			for (Type type = obj.GetType(); IsClass(type); type = type.BaseType)
				if (String.Equals(type.Name, className, StringComparison.OrdinalIgnoreCase)) return true;
			return Array.Exists(obj.GetType().GetInterfaces(), i => String.Equals(i.Name, className, StringComparison.OrdinalIgnoreCase));
		}

		#endregion
	}
}
