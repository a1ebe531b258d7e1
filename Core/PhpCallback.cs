using System;
using PHP.Core.Reflection;

namespace PHP.Core
{
	/// <summary>
	/// A PHP callback: a function's name, an object's method, or a routine.
	/// </summary>
	public sealed class PhpCallback
	{
		/// <summary>
		/// A callback of the function of the name (library or user function).
		/// </summary>
		public PhpCallback(string functionName)
		{
			this.RoutineName = functionName;
		}

		/// <summary>
		/// A callback of the object's method of the name.
		/// </summary>
		public PhpCallback(DObject instance, string methodName)
		{
			this.Instance = instance;
			this.RoutineName = methodName;
		}

		/// <summary>
		/// A callback of the argless stub.
		/// </summary>
		public PhpCallback(RoutineDelegate routine)
		{
			this.Routine = routine;
		}

		/// <summary>The object whose method is called, or <B>null</B>.</summary>
		public DObject Instance { get; private set; }

		/// <summary>The name of the function or method, or <B>null</B>.</summary>
		public string RoutineName { get; private set; }

		/// <summary>The routine called, when given as such.</summary>
		public RoutineDelegate Routine { get; private set; }

		/// <summary>The routine that the callback calls, or <B>null</B> if it is not there.</summary>
		public RoutineDelegate Bind()
		{
			return Routine ?? (Instance != null ? PhpTypeDesc.Get(Instance.GetType()).GetMethod(RoutineName) : ScriptContext.CurrentContext.GetFunction(RoutineName));
		}

		/// <summary>
		/// Pushes the arguments as a frame of the context's stack and calls the routine; a routine that is not there is
		/// a warning and gives <B>null</B>.
		/// </summary>
		public object Invoke(params object[] args)
		{
			ScriptContext context = ScriptContext.CurrentContext;
			RoutineDelegate routine = Bind();
			if (routine == null)
			{
				PhpException.Throw(PhpError.Warning, Instance != null
					? "Call to undefined method " + Instance.GetType().Name + "::" + RoutineName + "()"
					: "Call to undefined function " + RoutineName + "()");
				return null;
			}
			context.Stack.AddFrame(args);
			return routine(Instance, context.Stack);
		}
	}
}
