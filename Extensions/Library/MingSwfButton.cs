/*
 * Exposes the SWFButton class to PHP scripts as a thin proxy. Every method only packs its
 * arguments and passes the call to Externals, along with the module name "php_ming", the lowercase
 * class name "swfbutton" and a lowercase method name, so the real work happens in that external
 * module. Each operation comes in three forms. The first is a static (instance, stack) entry point
 * that script dispatch reaches through the delegates registered in __PopulateTypeDesc. The second
 * is a virtual overload taking a ScriptContext and untyped arguments, which returns whatever the
 * external call returns. The third is a typed overload for .NET callers that uses
 * ScriptContext.CurrentContext and drops the result.
 */
#pragma warning disable 1591

using System;
using System.ComponentModel;
using PHP.Core;
using PHP.Core.Reflection;

namespace PHP.Library
{
	/// <summary>
	/// Represents the SWFButton class.
	/// </summary>
	[ImplementsType()] [Serializable()] public partial class MingSwfButton : PhpObject 
	{
#region Runtime Fields & Properties

		/// <summary>
		/// <see cref="PhpTypeDesc"/> of this class.
		/// </summary>
		public static readonly PhpTypeDesc/*!*/ ButtonTypeDesc = PhpTypeDesc.Create(typeof(MingSwfButton).TypeHandle);
#endregion

#region Constructors

		/// <summary>
		/// Passes both arguments straight to PhpObject and runs no script-level constructor, so the
		/// object stays unconstructed until InvokeConstructor is called on it.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public MingSwfButton(ScriptContext/*!*/ context, bool newInstance) : base(context, newInstance) { }
		/// <summary>
		/// Creating and constructing in one step: the base object is first built with newInstance
		/// set to true, and only then does InvokeConstructor run with the caller's type descriptor,
		/// so the constructor always acts on an already built object.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public MingSwfButton(ScriptContext/*!*/ context, DTypeDesc/*!*/ caller) : this(context, true) { InvokeConstructor(context, caller); }
		/// <summary>
		/// Restores a serialized instance, which the Serializable attribute allows, by handing the
		/// SerializationInfo and StreamingContext to PhpObject.
		/// </summary>
		protected MingSwfButton(System.Runtime.Serialization.SerializationInfo/*!*/ info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
#endregion

		/// <summary>
		/// Dynamic entry point bound under "addShape". The cast throws InvalidCastException for an
		/// instance that is not a PhpObject, before anything is forwarded, and the PhpStack holding
		/// the script's arguments is passed on untouched.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static object addShape(object instance, PhpStack stack)
		{
			return (Externals.InvokeMethodDynamic("php_ming","swfbutton","addshape",(PhpObject)instance,stack,null));
		}

		/// <summary>
		/// Packs shape and flags, in that order, into a new array that becomes the external
		/// method's argument list, and returns the external result unchanged.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual object addShape(ScriptContext context,object shape,object flags)
		{
			Object[] argv_arr = new Object[]{shape,flags};
			return (Externals.InvokeMethod("php_ming","swfbutton","addshape",this,context,ref argv_arr,null));
		}

		/// <summary>
		/// Typed form: flags is boxed into the argument array, the call is bound to
		/// ScriptContext.CurrentContext, and whatever the external method returns is discarded.
		/// </summary>
		public virtual void addShape(PhpObject shape, int flags)
		{
			Object[] argv_arr = new Object[]{shape,flags};
			Externals.InvokeMethod("php_ming","swfbutton","addshape",this,ScriptContext.CurrentContext,ref argv_arr,null);
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public static object setOver(object instance, PhpStack stack)
		{
			return (Externals.InvokeMethodDynamic("php_ming","swfbutton","setover",(PhpObject)instance,stack,null));
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual object setOver(ScriptContext context,object shape)
		{
			Object[] argv_arr = new Object[]{shape};
			return (Externals.InvokeMethod("php_ming","swfbutton","setover",this,context,ref argv_arr,null));
		}

		public virtual void setOver(PhpObject shape)
		{
			Object[] argv_arr = new Object[]{shape};
			Externals.InvokeMethod("php_ming","swfbutton","setover",this,ScriptContext.CurrentContext,ref argv_arr,null);
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public static object addAction(object instance, PhpStack stack)
		{
			return (Externals.InvokeMethodDynamic("php_ming","swfbutton","addaction",(PhpObject)instance,stack,null));
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual object addAction(ScriptContext context,object action,object flags)
		{
			Object[] argv_arr = new Object[]{action,flags};
			return (Externals.InvokeMethod("php_ming","swfbutton","addaction",this,context,ref argv_arr,null));
		}

		public virtual void addAction(PhpObject action, int flags)
		{
			Object[] argv_arr = new Object[]{action,flags};
			Externals.InvokeMethod("php_ming","swfbutton","addaction",this,ScriptContext.CurrentContext,ref argv_arr,null);
		}

		/// <summary>
		/// Entry point named like the class itself; like the others, it only forwards the instance
		/// and the stack.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static object SWFButton(object instance, PhpStack stack)
		{
			return (Externals.InvokeMethodDynamic("php_ming","swfbutton","swfbutton",(PhpObject)instance,stack,null));
		}

		/// <summary>
		/// Passes a null argument array rather than an empty one, since this call takes no
		/// parameters.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual object SWFButton(ScriptContext context)
		{
			Object[] argv_arr = null;
			return (Externals.InvokeMethod("php_ming","swfbutton","swfbutton",this,context,ref argv_arr,null));
		}

		public virtual void SWFButton()
		{
			Object[] argv_arr = null;
			Externals.InvokeMethod("php_ming","swfbutton","swfbutton",this,ScriptContext.CurrentContext,ref argv_arr,null);
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public static object setDown(object instance, PhpStack stack)
		{
			return (Externals.InvokeMethodDynamic("php_ming","swfbutton","setdown",(PhpObject)instance,stack,null));
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual object setDown(ScriptContext context,object shape)
		{
			Object[] argv_arr = new Object[]{shape};
			return (Externals.InvokeMethod("php_ming","swfbutton","setdown",this,context,ref argv_arr,null));
		}

		public virtual void setDown(PhpObject shape)
		{
			Object[] argv_arr = new Object[]{shape};
			Externals.InvokeMethod("php_ming","swfbutton","setdown",this,ScriptContext.CurrentContext,ref argv_arr,null);
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public static object setUp(object instance, PhpStack stack)
		{
			return (Externals.InvokeMethodDynamic("php_ming","swfbutton","setup",(PhpObject)instance,stack,null));
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual object setUp(ScriptContext context,object shape)
		{
			Object[] argv_arr = new Object[]{shape};
			return (Externals.InvokeMethod("php_ming","swfbutton","setup",this,context,ref argv_arr,null));
		}

		public virtual void setUp(PhpObject shape)
		{
			Object[] argv_arr = new Object[]{shape};
			Externals.InvokeMethod("php_ming","swfbutton","setup",this,ScriptContext.CurrentContext,ref argv_arr,null);
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public static object setAction(object instance, PhpStack stack)
		{
			return (Externals.InvokeMethodDynamic("php_ming","swfbutton","setaction",(PhpObject)instance,stack,null));
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual object setAction(ScriptContext context,object action)
		{
			Object[] argv_arr = new Object[]{action};
			return (Externals.InvokeMethod("php_ming","swfbutton","setaction",this,context,ref argv_arr,null));
		}

		public virtual void setAction(PhpObject action)
		{
			Object[] argv_arr = new Object[]{action};
			Externals.InvokeMethod("php_ming","swfbutton","setaction",this,ScriptContext.CurrentContext,ref argv_arr,null);
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public static object setHit(object instance, PhpStack stack)
		{
			return (Externals.InvokeMethodDynamic("php_ming","swfbutton","sethit",(PhpObject)instance,stack,null));
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual object setHit(ScriptContext context,object shape)
		{
			Object[] argv_arr = new Object[]{shape};
			return (Externals.InvokeMethod("php_ming","swfbutton","sethit",this,context,ref argv_arr,null));
		}

		public virtual void setHit(PhpObject shape)
		{
			Object[] argv_arr = new Object[]{shape};
			Externals.InvokeMethod("php_ming","swfbutton","sethit",this,ScriptContext.CurrentContext,ref argv_arr,null);
		}

		/// <summary>
		/// Registers each PHP-visible method name with public visibility and its static (instance,
		/// stack) entry point. The registered names keep their mixed case while the forwarded
		/// external names are lowercase, so adding a method means updating both this list and the
		/// string inside its wrapper.
		/// </summary>
		private static void __PopulateTypeDesc(PhpTypeDesc/*!*/ desc)//<PopulateTypeDesc>
		{
			desc.AddMethod("addShape",PhpMemberAttributes.Public, new RoutineDelegate(addShape));
			desc.AddMethod("setOver",PhpMemberAttributes.Public, new RoutineDelegate(setOver));
			desc.AddMethod("addAction",PhpMemberAttributes.Public, new RoutineDelegate(addAction));
			desc.AddMethod("SWFButton",PhpMemberAttributes.Public, new RoutineDelegate(SWFButton));
			desc.AddMethod("setDown",PhpMemberAttributes.Public, new RoutineDelegate(setDown));
			desc.AddMethod("setUp",PhpMemberAttributes.Public, new RoutineDelegate(setUp));
			desc.AddMethod("setAction",PhpMemberAttributes.Public, new RoutineDelegate(setAction));
			desc.AddMethod("setHit",PhpMemberAttributes.Public, new RoutineDelegate(setHit));
		}//</PopulateTypeDesc>
	}
}
