/*
 * Exposes a PHP class whose methods all forward to an external implementation through Externals,
 * naming module "php_com" and class "VARIANT". Each PHP method has up to three C# entry shapes: a
 * static (instance, stack) form for dynamic dispatch, a form taking an explicit ScriptContext, and
 * a typed or params form that uses ScriptContext.CurrentContext. __PopulateTypeDesc registers the
 * static forms on the type descriptor under their PHP names.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Runtime.InteropServices;

using PHP.Core;
using PHP.Core.Emit;
using PHP.Core.Reflection;
using PHP.Core.Text;

namespace PHP.Library
{	
	[Serializable]
	[ImplementsType]
	public class ComObject : PhpObject
	{
		#region Construction
		
		[EditorBrowsable(EditorBrowsableState.Never)]
		public ComObject(ScriptContext/*!*/ context, bool newInstance)
			: base(context, newInstance)
		{
		}

			/// <summary>
			/// Creates a fresh instance through the newInstance constructor, then runs the
			/// PHP-level constructor on behalf of the calling type.
			/// </summary>
			[EditorBrowsable(EditorBrowsableState.Never)]
			public ComObject(ScriptContext/*!*/ context, DTypeDesc caller)
				: this(context, true)
			{ InvokeConstructor(context, caller); }

				/// <summary>
				/// Used by .NET serialization to restore the object's state.
				/// </summary>
				protected ComObject(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
		}
	
		#endregion
		
	
		/// <summary>
		/// Hides the base TypeDesc so this class gets its own descriptor, built from its runtime
		/// type handle.
		/// </summary>
		public static readonly new PhpTypeDesc/*!*/ TypeDesc = PhpTypeDesc.Create(typeof(ComObject).TypeHandle);
		
				
		#region Methods

		[EditorBrowsable(EditorBrowsableState.Never)]
		new public static object __call(object instance, PhpStack stack)
		{
			// Arguments are read from the PHP stack by the external call, so none are packed here.
			return Externals.InvokeMethodDynamic("php_com", "VARIANT", "__call", (PhpObject)instance, stack, null);
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual object/*!*/ __call(ScriptContext/*!*/ context)
		{
			// A local array is needed because InvokeMethod takes its arguments by ref.
			object[] args = new object[0];
			return Externals.InvokeMethod("php_com", "VARIANT", "__call", this, context, ref args, null);
		}
		public virtual object __call(params object[]/*!*/ args)
		{
			// The params array is passed by ref, so the external call may write values back into
			// the caller's array.
			return Externals.InvokeMethod("php_com", "VARIANT", "__call", this, ScriptContext.CurrentContext, ref args, null);
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		new public static object __get(object instance, PhpStack stack)
		{
			return Externals.InvokeMethodDynamic("php_com", "VARIANT", "__get", (PhpObject)instance, stack, null);
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual object/*!*/ __get(ScriptContext/*!*/ context)
		{
			object[] args = new object[0];
			return Externals.InvokeMethod("php_com", "VARIANT", "__get", this, context, ref args, null);
		}
		public virtual object __get(params object[]/*!*/ args)
		{
			return Externals.InvokeMethod("php_com", "VARIANT", "__get", this, ScriptContext.CurrentContext, ref args, null);
		}

				[EditorBrowsable(EditorBrowsableState.Never)]
		new public static object VARIANT(object instance, PhpStack stack)
		{
			// The PHP-side method name is the lowercase "variant" although the C# member is
			// VARIANT.
			return Externals.InvokeMethodDynamic("php_com", "VARIANT", "variant", (PhpObject)instance, stack, null);
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual object/*!*/ VARIANT(ScriptContext/*!*/ context, [Optional] object value, [Optional] object type, [Optional] object codepage)
		{
			// All three slots are passed in the fixed order value, type, codepage, whether or not
			// the caller supplied them.
			object[] args = new object[] { value, type, codepage };
			return Externals.InvokeMethod("php_com", "VARIANT", "variant", this, context, ref args, null);
		}
		public virtual void VARIANT(object value, int type, int codepage)
		{
			object[] args = new object[] { value, type, codepage };
			// The external result is discarded because this overload returns void.
			Externals.InvokeMethod("php_com", "VARIANT", "variant", this, ScriptContext.CurrentContext, ref args, null);
		}		
		public virtual void VARIANT(object value, int type)
		{
			// The shorter array tells the external call that codepage was not given.
			object[] args = new object[] { value, type };
			Externals.InvokeMethod("php_com", "VARIANT", "variant", this, ScriptContext.CurrentContext, ref args, null);
		}
		public virtual void VARIANT(object value)
		{
			object[] args = new object[] { value };
			Externals.InvokeMethod("php_com", "VARIANT", "variant", this, ScriptContext.CurrentContext, ref args, null);
		}
		public virtual void VARIANT()
		{
			// Passes null rather than an empty array, unlike the parameterless __call, __get and
			// __set overloads.
			object[] args = null;
			Externals.InvokeMethod("php_com", "VARIANT", "variant", this, ScriptContext.CurrentContext, ref args, null);
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		new public static object __set(object instance, PhpStack stack)
		{
			return Externals.InvokeMethodDynamic("php_com", "VARIANT", "__set", (PhpObject)instance, stack, null);
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual object/*!*/ __set(ScriptContext/*!*/ context)
		{
			object[] args = new object[0];
			return Externals.InvokeMethod("php_com", "VARIANT", "__set", this, context, ref args, null);
		}
		public virtual object __set(params object[]/*!*/ args)
		{
			return Externals.InvokeMethod("php_com", "VARIANT", "__set", this, ScriptContext.CurrentContext, ref args, null);
		}
		
		#endregion

				
		#region Reflection
		
		private new static void __PopulateTypeDesc(PhpTypeDesc/*!*/ type)
		{
			// Each method group converts to RoutineDelegate, which binds the static (object,
			// PhpStack) overload of that name.
			type.AddMethod("__call", PhpMemberAttributes.None, new RoutineDelegate(__call));
			type.AddMethod("__get", PhpMemberAttributes.None, new RoutineDelegate(__get));
			type.AddMethod("VARIANT", PhpMemberAttributes.None, new RoutineDelegate(VARIANT));
			type.AddMethod("__set", PhpMemberAttributes.None, new RoutineDelegate(__set));
		}	
		#endregion
	}
	
}
