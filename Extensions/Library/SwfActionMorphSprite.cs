namespace PHP.Library
{
	#region Imports

	using System;
	using System.IO;
	using System.ComponentModel;
	using PHP.Core;
	using PHP.Core.Reflection;
	
	#endregion
	
	#region SWFAction

	/// <summary>
	/// Include in order to use the class <see cref="ActionScriptObject"/>.
	/// </summary>
	[Serializable]
	[ImplementsType]
	public class ActionScriptObject : PHP.Core.PhpObject
	{
		/// <summary>
		/// Only base construction happens here. Unlike the DTypeDesc overload, this constructor
		/// never calls InvokeConstructor.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public ActionScriptObject(ScriptContext context, bool newInstance)
			: base(context, newInstance)
		{ }

		/// <summary>
		/// This chains to the (context, true) constructor first, so the base state exists before
		/// InvokeConstructor runs the PHP-level constructor on behalf of caller.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public ActionScriptObject(ScriptContext context, DTypeDesc caller)
			: this(context, true)
		{
			InvokeConstructor(context, caller);
		}

		/// <summary>
		/// This is the deserialization constructor that [Serializable] requires. It forwards info
		/// and context to PhpObject unchanged, and this class declares no instance fields of its
		/// own to restore.
		/// </summary>
		protected ActionScriptObject(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{ }

		/// <summary>
		/// This is the static descriptor built from this type's handle. The methods added in
		/// __PopulateTypeDesc are the ones exposed under their PHP names.
		/// </summary>
		public static readonly PhpTypeDesc/*!*/ TypeDesc = PhpTypeDesc.Create(typeof(ActionScriptObject).TypeHandle);

		#region dynamic SWFAction(dynamic instance)

		/// <summary>
		/// Invokes a method 'SWFAction' of class SWFAction.
		/// </summary>
		/// <param name="instance">The object instance to invoke on. Must not be a <B>null</B> reference or a primitive value.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static object SWFAction(object instance, PhpStack stack)
		{
			// The cast throws InvalidCastException for any instance that is not a PhpObject. A
			// null instance gets past the cast and reaches InvokeMethodDynamic as null. Arguments
			// come from stack, not from C# parameters, and the extension, class and method names
			// are given in lower case.
			return Externals.InvokeMethodDynamic("php_ming", "swfaction", "swfaction", (PhpObject)instance, stack, null);
		}

		#endregion
		#region virtual mixed SWFAction(ScriptContext context, dynamic script)

		/// <summary>
		/// Invokes a method 'SWFAction' of class SWFAction.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual object SWFAction(ScriptContext context, object script)
		{
			// The script value is forwarded without conversion, so whatever PHP value the caller
			// holds reaches the extension as it is.
			object[] args = new object[] { script };
			// args is passed by ref, so InvokeMethod may replace the local array; nothing here
			// reads it afterwards.
			return Externals.InvokeMethod("php_ming", "swfaction", "swfaction", this, context, ref args, null);
		}
		
		/// <summary>
		/// Invokes a method 'SWFAction' of class SWFAction.
		/// </summary>
		public virtual void SWFAction(string script)
		{
			// This typed overload for .NET callers uses ScriptContext.CurrentContext instead of a
			// passed context and discards whatever the call returns.
			object[] args = new object[] { script };
			Externals.InvokeMethod("php_ming", "swfaction", "swfaction", this, ScriptContext.CurrentContext, ref args, null);
		}
		#endregion

		private static void __PopulateTypeDesc(PhpTypeDesc desc)
		{
			// The PHP-visible name is mixed case while the extension call uses "swfaction". The
			// delegate binds the static (object, PhpStack) overload, chosen by the delegate's
			// signature.
			desc.AddMethod("SWFAction", PhpMemberAttributes.None, new RoutineDelegate(SWFAction));
		}
	}
	#endregion
	#region SWFMorph

	/// <summary>
	/// Include in order to use the class <see cref="MorphObject"/>.
	/// </summary>
	[Serializable]
	[ImplementsType]
	public class MorphObject : PHP.Core.PhpObject
	{
		/// <summary>
		/// The same construction pattern as ActionScriptObject applies: no PHP constructor runs
		/// from this overload.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public MorphObject(ScriptContext context, bool newInstance)
			: base(context, newInstance)
		{ }

		/// <summary>
		/// Base construction precedes InvokeConstructor, so SWFMorph runs on a fully constructed
		/// object.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public MorphObject(ScriptContext context, DTypeDesc caller)
			: this(context, true)
		{
			InvokeConstructor(context, caller);
		}

		protected MorphObject(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{ }

		public static readonly PhpTypeDesc/*!*/ TypeDesc = PhpTypeDesc.Create(typeof(MorphObject).TypeHandle);

		#region dynamic getShape2(dynamic instance)

		/// <summary>
		/// Invokes a method 'getShape2' of class SWFMorph.
		/// </summary>
		/// <param name="instance">The object instance to invoke on. Must not be a <B>null</B> reference or a primitive value.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static object getShape2(object instance, PhpStack stack)
		{
			return Externals.InvokeMethodDynamic("php_ming", "swfmorph", "getshape2", (PhpObject)instance, stack, null);
		}

		#endregion
		#region virtual mixed getShape2(ScriptContext context)

		/// <summary>
		/// Invokes a method 'getShape2' of class SWFMorph.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual object getShape2(ScriptContext context)
		{
			// With no arguments, null is passed rather than an empty array.
			object[] args = null;
			return Externals.InvokeMethod("php_ming", "swfmorph", "getshape2", this, context, ref args, null);
		}
		
		/// <summary>
		/// Invokes a method 'getShape2' of class SWFMorph.
		/// </summary>
		public virtual PhpObject getShape2()
		{
			object[] args = null;
			// The "as" yields null instead of throwing when the extension returns something other
			// than a PhpObject.
			return Externals.InvokeMethod("php_ming", "swfmorph", "getshape2", this, ScriptContext.CurrentContext, ref args, null) as PhpObject;
		}
		#endregion
		#region dynamic getShape1(dynamic instance)

		/// <summary>
		/// Invokes a method 'getShape1' of class SWFMorph.
		/// </summary>
		/// <param name="instance">The object instance to invoke on. Must not be a <B>null</B> reference or a primitive value.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static object getShape1(object instance, PhpStack stack)
		{
			return Externals.InvokeMethodDynamic("php_ming", "swfmorph", "getshape1", (PhpObject)instance, stack, null);
		}

		#endregion
		#region virtual mixed getShape1(ScriptContext context)

		/// <summary>
		/// Invokes a method 'getShape1' of class SWFMorph.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual object getShape1(ScriptContext context)
		{
			object[] args = null;
			return Externals.InvokeMethod("php_ming", "swfmorph", "getshape1", this, context, ref args, null);
		}
		
		/// <summary>
		/// Invokes a method 'getShape1' of class SWFMorph.
		/// </summary>
		public virtual PhpObject getShape1()
		{
			object[] args = null;
			// As with getShape2, a non-PhpObject result becomes null.
			return Externals.InvokeMethod("php_ming", "swfmorph", "getshape1", this, ScriptContext.CurrentContext, ref args, null) as PhpObject;
		}
		#endregion
		#region dynamic SWFMorph(dynamic instance)

		/// <summary>
		/// Invokes a method 'SWFMorph' of class SWFMorph.
		/// </summary>
		/// <param name="instance">The object instance to invoke on. Must not be a <B>null</B> reference or a primitive value.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static object SWFMorph(object instance, PhpStack stack)
		{
			return Externals.InvokeMethodDynamic("php_ming", "swfmorph", "swfmorph", (PhpObject)instance, stack, null);
		}

		#endregion
		#region virtual mixed SWFMorph(ScriptContext context)

		/// <summary>
		/// Invokes a method 'SWFMorph' of class SWFMorph.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual object SWFMorph(ScriptContext context)
		{
			object[] args = null;
			return Externals.InvokeMethod("php_ming", "swfmorph", "swfmorph", this, context, ref args, null);
		}
		
		/// <summary>
		/// Invokes a method 'SWFMorph' of class SWFMorph.
		/// </summary>
		public virtual void SWFMorph()
		{
			object[] args = null;
			// The constructor call's result is discarded.
			Externals.InvokeMethod("php_ming", "swfmorph", "swfmorph", this, ScriptContext.CurrentContext, ref args, null);
		}
		#endregion

		/// <summary>
		/// Each name registered here needs a static (object, PhpStack) overload in this class;
		/// renaming the C# method breaks the delegate construction at compile time.
		/// </summary>
		private static void __PopulateTypeDesc(PhpTypeDesc desc)
		{
			desc.AddMethod("getShape2", PhpMemberAttributes.None, new RoutineDelegate(getShape2));
			desc.AddMethod("getShape1", PhpMemberAttributes.None, new RoutineDelegate(getShape1));
			desc.AddMethod("SWFMorph", PhpMemberAttributes.None, new RoutineDelegate(SWFMorph));
		}
	}
	#endregion
	#region SWFSprite

	/// <summary>
	/// Include in order to use the class <see cref="SpriteObject"/>.
	/// </summary>
	[Serializable]
	[ImplementsType]
	public class SpriteObject : PHP.Core.PhpObject
	{
		/// <summary>
		/// Only base construction happens here; the PHP constructor SWFSprite is not invoked.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public SpriteObject(ScriptContext context, bool newInstance)
			: base(context, newInstance)
		{ }

		[EditorBrowsable(EditorBrowsableState.Never)]
		public SpriteObject(ScriptContext context, DTypeDesc caller)
			: this(context, true)
		{
			InvokeConstructor(context, caller);
		}

		protected SpriteObject(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{ }

		public static readonly PhpTypeDesc/*!*/ TypeDesc = PhpTypeDesc.Create(typeof(SpriteObject).TypeHandle);

		#region dynamic add(dynamic instance, dynamic object)

		/// <summary>
		/// Invokes a method 'add' of class SWFSprite.
		/// </summary>
		/// <param name="instance">The object instance to invoke on. Must not be a <B>null</B> reference or a primitive value.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static object add(object instance, PhpStack stack)
		{
			return Externals.InvokeMethodDynamic("php_ming", "swfsprite", "add", (PhpObject)instance, stack, null);
		}

		#endregion
		#region virtual mixed add(ScriptContext context, dynamic object)

		/// <summary>
		/// Invokes a method 'add' of class SWFSprite.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual object add(ScriptContext context, object @object)
		{
			// @object escapes the C# keyword; the value is forwarded unconverted.
			object[] args = new object[] { @object };
			return Externals.InvokeMethod("php_ming", "swfsprite", "add", this, context, ref args, null);
		}
		
		/// <summary>
		/// Invokes a method 'add' of class SWFSprite.
		/// </summary>
		public virtual PhpObject add(PhpObject @object)
		{
			object[] args = new object[] { @object };
			// The result is null whenever the extension returns something that is not a PhpObject.
			return Externals.InvokeMethod("php_ming", "swfsprite", "add", this, ScriptContext.CurrentContext, ref args, null) as PhpObject;
		}
		#endregion
		#region dynamic setFrames(dynamic instance, dynamic numberofframes)

		/// <summary>
		/// Invokes a method 'setFrames' of class SWFSprite.
		/// </summary>
		/// <param name="instance">The object instance to invoke on. Must not be a <B>null</B> reference or a primitive value.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static object setFrames(object instance, PhpStack stack)
		{
			return Externals.InvokeMethodDynamic("php_ming", "swfsprite", "setframes", (PhpObject)instance, stack, null);
		}

		#endregion
		#region virtual mixed setFrames(ScriptContext context, dynamic numberofframes)

		/// <summary>
		/// Invokes a method 'setFrames' of class SWFSprite.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual object setFrames(ScriptContext context, object numberofframes)
		{
			// numberofframes goes through as given; only the int overload below fixes its type.
			object[] args = new object[] { numberofframes };
			return Externals.InvokeMethod("php_ming", "swfsprite", "setframes", this, context, ref args, null);
		}
		
		/// <summary>
		/// Invokes a method 'setFrames' of class SWFSprite.
		/// </summary>
		public virtual void setFrames(int numberofframes)
		{
			// The int is boxed into the array, so the extension always sees an integer here.
			object[] args = new object[] { numberofframes };
			Externals.InvokeMethod("php_ming", "swfsprite", "setframes", this, ScriptContext.CurrentContext, ref args, null);
		}
		#endregion
		#region dynamic nextFrame(dynamic instance)

		/// <summary>
		/// Invokes a method 'nextFrame' of class SWFSprite.
		/// </summary>
		/// <param name="instance">The object instance to invoke on. Must not be a <B>null</B> reference or a primitive value.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static object nextFrame(object instance, PhpStack stack)
		{
			return Externals.InvokeMethodDynamic("php_ming", "swfsprite", "nextframe", (PhpObject)instance, stack, null);
		}

		#endregion
		#region virtual mixed nextFrame(ScriptContext context)

		/// <summary>
		/// Invokes a method 'nextFrame' of class SWFSprite.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual object nextFrame(ScriptContext context)
		{
			object[] args = null;
			return Externals.InvokeMethod("php_ming", "swfsprite", "nextframe", this, context, ref args, null);
		}
		
		/// <summary>
		/// Invokes a method 'nextFrame' of class SWFSprite.
		/// </summary>
		public virtual void nextFrame()
		{
			object[] args = null;
			Externals.InvokeMethod("php_ming", "swfsprite", "nextframe", this, ScriptContext.CurrentContext, ref args, null);
		}
		#endregion
		#region dynamic remove(dynamic instance, dynamic object)

		/// <summary>
		/// Invokes a method 'remove' of class SWFSprite.
		/// </summary>
		/// <param name="instance">The object instance to invoke on. Must not be a <B>null</B> reference or a primitive value.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static object remove(object instance, PhpStack stack)
		{
			return Externals.InvokeMethodDynamic("php_ming", "swfsprite", "remove", (PhpObject)instance, stack, null);
		}

		#endregion
		#region virtual mixed remove(ScriptContext context, dynamic object)

		/// <summary>
		/// Invokes a method 'remove' of class SWFSprite.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual object remove(ScriptContext context, object @object)
		{
			object[] args = new object[] { @object };
			// The object is forwarded unchecked; any PHP value may reach the extension.
			return Externals.InvokeMethod("php_ming", "swfsprite", "remove", this, context, ref args, null);
		}
		
		/// <summary>
		/// Invokes a method 'remove' of class SWFSprite.
		/// </summary>
		public virtual void remove(PhpObject @object)
		{
			object[] args = new object[] { @object };
			Externals.InvokeMethod("php_ming", "swfsprite", "remove", this, ScriptContext.CurrentContext, ref args, null);
		}
		#endregion
		#region dynamic SWFSprite(dynamic instance)

		/// <summary>
		/// Invokes a method 'SWFSprite' of class SWFSprite.
		/// </summary>
		/// <param name="instance">The object instance to invoke on. Must not be a <B>null</B> reference or a primitive value.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static object SWFSprite(object instance, PhpStack stack)
		{
			return Externals.InvokeMethodDynamic("php_ming", "swfsprite", "swfsprite", (PhpObject)instance, stack, null);
		}

		#endregion
		#region virtual mixed SWFSprite(ScriptContext context)

		/// <summary>
		/// Invokes a method 'SWFSprite' of class SWFSprite.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual object SWFSprite(ScriptContext context)
		{
			object[] args = null;
			return Externals.InvokeMethod("php_ming", "swfsprite", "swfsprite", this, context, ref args, null);
		}
		
		/// <summary>
		/// Invokes a method 'SWFSprite' of class SWFSprite.
		/// </summary>
		public virtual void SWFSprite()
		{
			object[] args = null;
			Externals.InvokeMethod("php_ming", "swfsprite", "swfsprite", this, ScriptContext.CurrentContext, ref args, null);
		}
		#endregion
		#region dynamic labelframe(dynamic instance, [PhpArray args])

		/// <summary>
		/// Invokes a method 'labelframe' of class SWFSprite.
		/// </summary>
		/// <param name="instance">The object instance to invoke on. Must not be a <B>null</B> reference or a primitive value.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static object labelframe(object instance, PhpStack stack)
		{
			return Externals.InvokeMethodDynamic("php_ming", "swfsprite", "labelframe", (PhpObject)instance, stack, null);
		}

		#endregion
		#region virtual mixed labelframe(ScriptContext context)

		/// <summary>
		/// Invokes a method 'labelframe' of class SWFSprite.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual object labelframe(ScriptContext context)
		{
			// This overload forwards an empty array rather than null, so labelframe receives zero
			// arguments from it.
			object[] args = new object[0];
			return Externals.InvokeMethod("php_ming", "swfsprite", "labelframe", this, context, ref args, null);
		}
		
		/// <summary>
		/// Invokes a method 'labelframe' of class SWFSprite.
		/// </summary>
		public virtual object labelframe(params object[] args)
		{
			// The params array is handed on by ref without copying. When a caller passes an
			// explicit array, changes the call makes to its elements are visible to that caller,
			// but a replacement array assigned to args is not.
			return Externals.InvokeMethod("php_ming", "swfsprite", "labelframe", this, ScriptContext.CurrentContext, ref args, null);
		}
		#endregion

		/// <summary>
		/// The PHP names here are mixed case, while the extension calls above use lower-case names.
		/// </summary>
		private static void __PopulateTypeDesc(PhpTypeDesc desc)
		{
			desc.AddMethod("add", PhpMemberAttributes.None, new RoutineDelegate(add));
			desc.AddMethod("setFrames", PhpMemberAttributes.None, new RoutineDelegate(setFrames));
			desc.AddMethod("nextFrame", PhpMemberAttributes.None, new RoutineDelegate(nextFrame));
			desc.AddMethod("remove", PhpMemberAttributes.None, new RoutineDelegate(remove));
			desc.AddMethod("SWFSprite", PhpMemberAttributes.None, new RoutineDelegate(SWFSprite));
			desc.AddMethod("labelframe", PhpMemberAttributes.None, new RoutineDelegate(labelframe));
		}
	}
	#endregion
}
