using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using PHP.Core.Emit;

namespace PHP.Core.Reflection
{
	/// <summary>
	/// What the libraries offer, found by reflection: the PHP functions, each by its argless stub (the static methods
	/// of the classes in <c>PHP.Dynamic</c>), and the classes that wrap the extensions' PHP classes.
	/// </summary>
	public static class LibraryTypes
	{
		/// <summary>The library assemblies loaded beside this one, when the application has not loaded them yet.</summary>
		private static readonly string[] libraryAssemblies = { "PhpNetExtensions", "PhpNetClassLibrary" };

		private static Dictionary<string, RoutineDelegate> functions;
		private static Dictionary<string, Type> wrapperTypes;
		private static Dictionary<string, object> constants;
		private static Dictionary<string, Type> types;
		private static Dictionary<string, string> functionModules;

		/// <summary>
		/// The library functions by their PHP names (case-insensitive).
		/// </summary>
		public static Dictionary<string, RoutineDelegate> Functions
		{
			get { Load(); return functions; }
		}

		/// <summary>
		/// The .NET classes that wrap the extensions' PHP classes, by the PHP class names (case-insensitive).
		/// </summary>
		public static Dictionary<string, Type> WrapperTypes
		{
			get { Load(); return wrapperTypes; }
		}

		/// <summary>
		/// The values of the constants of the libraries and the runtime (their [ImplementsConstant] fields), by their PHP names.
		/// </summary>
		public static Dictionary<string, object> Constants
		{
			get { Load(); return constants; }
		}

		/// <summary>
		/// The PHP classes and interfaces of the libraries (their [ImplementsType] types), by name (case-insensitive).
		/// </summary>
		public static Dictionary<string, Type> Types
		{
			get { Load(); return types; }
		}

		/// <summary>
		/// The extension module that each function of the wrappers calls ("php_zlib"), by the function's name.
		/// </summary>
		public static Dictionary<string, string> FunctionModules
		{
			get
			{
				lock (libraryAssemblies)
				{
					if (functionModules != null) return functionModules;
					Dictionary<string, string> found = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
					foreach (KeyValuePair<string, RoutineDelegate> function in Functions)
					{
						if (function.Value.Method.DeclaringType.Assembly.GetName().Name != libraryAssemblies[0]) continue;
						List<string> literals = StubReader.GetStringLiterals(function.Value.Method);
						if (literals.Count > 0 && literals[0].StartsWith("php_", StringComparison.Ordinal)) found[function.Key] = literals[0];
					}
					return functionModules = found;
				}
			}
		}

		private static void Load()
		{
			lock (libraryAssemblies)
			{
				if (functions != null) return;

				foreach (string name in libraryAssemblies)
				{
					try { Assembly.Load(name); }
					catch (FileNotFoundException) { }
				}

				Dictionary<string, RoutineDelegate> found = new Dictionary<string, RoutineDelegate>(StringComparer.OrdinalIgnoreCase);
				wrapperTypes = new Dictionary<string, Type>(StringComparer.OrdinalIgnoreCase);
				constants = new Dictionary<string, object>();
				types = new Dictionary<string, Type>(StringComparer.OrdinalIgnoreCase);
				foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
				{
					if (assembly != typeof(LibraryTypes).Assembly && Array.IndexOf(libraryAssemblies, assembly.GetName().Name) < 0) continue;

					foreach (Type type in assembly.GetExportedTypes())
					{
						if (type.IsDefined(typeof(ImplementsTypeAttribute), false) && !types.ContainsKey(type.Name)) types[type.Name] = type;
						foreach (FieldInfo field in type.GetFields(BindingFlags.Public | BindingFlags.Static))
						{
							ImplementsConstantAttribute constant = field.GetCustomAttribute<ImplementsConstantAttribute>();
							if (constant != null) constants[constant.Name] = field.FieldType.IsEnum ? System.Convert.ToInt32(field.GetValue(null)) : field.GetValue(null);
						}
						if (type.Namespace == "PHP.Dynamic")
						{
							foreach (MethodInfo method in type.GetMethods(BindingFlags.Public | BindingFlags.Static | BindingFlags.DeclaredOnly))
							{
								ParameterInfo[] ps = method.GetParameters();
								if (method.ReturnType == typeof(object) && ps.Length == 2 && ps[0].ParameterType == typeof(object) && ps[1].ParameterType == typeof(PhpStack))
									found[method.Name] = (RoutineDelegate)Delegate.CreateDelegate(typeof(RoutineDelegate), method);
							}
						}
						else if (type.IsSubclassOf(typeof(PhpObject)) && !type.IsAbstract)
						{
							string className = PhpTypeDesc.Get(type).ClassName;
							if (className != null && (!wrapperTypes.ContainsKey(className) || wrapperTypes[className].IsSubclassOf(type))) wrapperTypes[className] = type;
						}
					}
				}
				functions = found;
			}
		}
	}
}
