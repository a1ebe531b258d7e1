using System;
using System.Collections.Generic;

namespace PHP.Core
{
	/// <summary>
	/// A routine called with its arguments on a <see cref="PhpStack"/> frame (an argless stub).
	/// </summary>
	public delegate object RoutineDelegate(object instance, PhpStack stack);

	/// <summary>
	/// The namespaces that the code of a call imports, in which it names .NET types (clr_typeof).
	/// </summary>
	public sealed class NamingContext
	{
		public NamingContext(params string[] namespaces)
		{
			this.Namespaces = namespaces;
		}

		/// <summary>The imported namespaces ("System.Text").</summary>
		public string[] Namespaces { get; private set; }
	}

	/// <summary>
	/// A user function that is running: its name, and the arguments and type arguments of its call.
	/// </summary>
	public sealed class CallFrame
	{
		public string Name;
		public object[] Args;
		public Type[] TypeArgs;
	}

	/// <summary>
	/// The argument frames of dynamic calls: the caller adds a frame, the called stub reads and removes it.
	/// </summary>
	public sealed class PhpStack
	{
		private readonly List<object[]> frames = new List<object[]>();
		private readonly List<Type[]> typeFrames = new List<Type[]>();

		/// <summary>The indices of the top frame's arguments marked for binding (<see cref="Externals.MarkParameterForBinding"/>).</summary>
		internal readonly List<int> BoundArguments = new List<int>();

		public PhpStack(ScriptContext context)
		{
			this.Context = context;
			this.Variables = new PhpArray();
		}

		/// <summary>The caller's variables, which a function such as parse_str sets (the script's, unless the caller sets its own).</summary>
		public PhpArray Variables { get; set; }

		/// <summary>The context whose stack this is.</summary>
		public ScriptContext Context { get; private set; }

		/// <summary>
		/// Adds a frame of arguments; an argument passed by reference is a <see cref="PhpReference"/>.
		/// </summary>
		public void AddFrame(params object[] args)
		{
			frames.Add(args ?? new object[0]);
			typeFrames.Add(Type.EmptyTypes);
		}

		/// <summary>
		/// Gives the top frame type arguments, as a caller of a generic routine pushes them.
		/// </summary>
		public void AddTypeFrame(params Type[] types)
		{
			typeFrames[typeFrames.Count - 1] = types ?? Type.EmptyTypes;
		}

		/// <summary>The type arguments of the top frame.</summary>
		public Type[] TypeArgs { get { return typeFrames[typeFrames.Count - 1]; } }

		/// <summary>The namespaces of the calling code, if it imports any (set by the caller).</summary>
		public NamingContext NamingContext { get; set; }

		/// <summary>
		/// Removes the top frame.
		/// </summary>
		public void RemoveFrame()
		{
			frames.RemoveAt(frames.Count - 1);
			typeFrames.RemoveAt(typeFrames.Count - 1);
			BoundArguments.Clear();
		}

		/// <summary>The count of arguments in the top frame.</summary>
		public int ArgCount { get { return Top.Length; } }

		/// <summary>
		/// Gets the value of PHP argument <paramref name="i"/> (1-based) of the top frame.
		/// </summary>
		public object PeekValueUnchecked(int i)
		{
			object arg = i >= 1 && i <= Top.Length ? Top[i - 1] : null;
			PhpReference reference = arg as PhpReference;
			return reference != null ? reference.value : arg;
		}

		/// <summary>
		/// Gets the reference passed at position <paramref name="i"/> (0-based) of the top frame; an argument
		/// passed by value gets a reference of its own.
		/// </summary>
		public PhpReference PeekReferenceUnchecked(int i)
		{
			object[] top = Top;
			if (i < 0 || i >= top.Length) return new PhpReference();
			PhpReference reference = top[i] as PhpReference;
			if (reference == null) top[i] = reference = new PhpReference(top[i]);
			return reference;
		}

		private object[] Top
		{
			get { return frames[frames.Count - 1]; }
		}
	}
}
