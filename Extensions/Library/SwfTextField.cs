/*
 * Exposes a scripting-level text class whose members all delegate to an external module, addressed
 * by the fixed strings "php_ming" and "swftext" plus a lowercase method name. __PopulateTypeDesc
 * binds each script-visible name to a static stub that hands the raw PhpStack to
 * Externals.InvokeMethodDynamic. Every operation also has a virtual overload that takes an
 * explicit ScriptContext and returns the external result, and a typed overload that uses
 * ScriptContext.CurrentContext. The typed overloads discard the result, except getWidth, which
 * converts it to int, and the three get metrics, which return it as object. The object keeps no
 * fields of its own, so any text state lives behind the external calls.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using PHP.Core;
using PHP.Core.Reflection;

namespace PHP.Library
{
	[Serializable]
	[ImplementsType]
	public class SwfTextField : PhpObject
	{
		/// <summary>
		/// Type descriptor built once from this class's runtime type handle and shared by every
		/// instance.
		/// </summary>
		public static readonly PHP.Core.Reflection.PhpTypeDesc
			  TypeDesc = PHP.Core.Reflection.PhpTypeDesc.Create(typeof(PHP.Library.SwfTextField).TypeHandle);

        /// <summary>
        /// Registers eleven script-visible method names, each paired with the static stub of the
        /// same name, so dynamic calls reach the external module without going through the typed
        /// overloads. The strings registered here are separate from the lowercase names passed to
        /// Externals, so renaming one side leaves the other unchanged.
        /// </summary>
        private static void __PopulateTypeDesc(PHP.Core.Reflection.PhpTypeDesc typeDesc)
        {
			typeDesc.AddMethod("setHeight", PHP.Core.Reflection.PhpMemberAttributes.None, new PHP.Core.RoutineDelegate(SwfTextField.setHeight));
			typeDesc.AddMethod("setFont", PHP.Core.Reflection.PhpMemberAttributes.None, new PHP.Core.RoutineDelegate(SwfTextField.setFont));
			typeDesc.AddMethod("moveTo", PHP.Core.Reflection.PhpMemberAttributes.None, new PHP.Core.RoutineDelegate(SwfTextField.moveTo));
			typeDesc.AddMethod("setColor", PHP.Core.Reflection.PhpMemberAttributes.None, new PHP.Core.RoutineDelegate(SwfTextField.setColor));
			typeDesc.AddMethod("getdescent", PHP.Core.Reflection.PhpMemberAttributes.None, new PHP.Core.RoutineDelegate(SwfTextField.getdescent));
			typeDesc.AddMethod("getleading", PHP.Core.Reflection.PhpMemberAttributes.None, new PHP.Core.RoutineDelegate(SwfTextField.getleading));
			typeDesc.AddMethod("getascent", PHP.Core.Reflection.PhpMemberAttributes.None, new PHP.Core.RoutineDelegate(SwfTextField.getascent));
			typeDesc.AddMethod("getWidth", PHP.Core.Reflection.PhpMemberAttributes.None, new PHP.Core.RoutineDelegate(SwfTextField.getWidth));
			typeDesc.AddMethod("setSpacing", PHP.Core.Reflection.PhpMemberAttributes.None, new PHP.Core.RoutineDelegate(SwfTextField.setSpacing));
			typeDesc.AddMethod("addString", PHP.Core.Reflection.PhpMemberAttributes.None, new PHP.Core.RoutineDelegate(SwfTextField.addString));
			typeDesc.AddMethod("SWFText", PHP.Core.Reflection.PhpMemberAttributes.None, new PHP.Core.RoutineDelegate(SwfTextField.SWFText));
		}

		/// <summary>
		/// Passes newInstance straight to PhpObject and does not run the script-level constructor.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public SwfTextField(ScriptContext/*!*/ context, bool newInstance)
			: base(context, newInstance)
		{ }

		/// <summary>
		/// Builds a new instance and then runs the script-level constructor, with caller passed
		/// through to InvokeConstructor. The order matters because the base object must exist
		/// before its constructor logic can run against it.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public SwfTextField(ScriptContext/*!*/ context, DTypeDesc caller)
			: this(context, true)
		{
			InvokeConstructor(context, caller);
		}

		/// <summary>
		/// Required by [Serializable] so the runtime can rebuild the object through PhpObject's
		/// serialization constructor.
		/// </summary>
		protected SwfTextField(System.Runtime.Serialization.SerializationInfo/*!*/ info, System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{ }

		/// <summary>
		/// Static stub used by the type descriptor; the cast requires instance to be a PhpObject,
		/// and a different type throws InvalidCastException before any external call.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static object setHeight(object instance, PhpStack stack)
		{
			return Externals.InvokeMethodDynamic("php_ming", "swftext", "setheight", (PhpObject)instance, stack, null);
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual object setHeight(ScriptContext/*!*/ context, object height)
		{
			// Arguments are boxed into an array in declared order because InvokeMethod takes them
			// by ref as a single object array.
			object[] args = new object[] { height };
			return Externals.InvokeMethod("php_ming", "swftext", "setheight", this, context, ref args, null);
		}

		/// <summary>
		/// Typed convenience overload; it uses the ambient ScriptContext.CurrentContext and drops
		/// whatever the external call returns.
		/// </summary>
		public virtual void setHeight(int height)
		{
			object[] args = new object[] { height };
			Externals.InvokeMethod("php_ming", "swftext", "setheight", this, ScriptContext.CurrentContext, ref args, null);
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public static object setFont(object instance, PhpStack stack)
		{
			return Externals.InvokeMethodDynamic("php_ming", "swftext", "setfont", (PhpObject)instance, stack, null);
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual object setFont(ScriptContext/*!*/ context, object font)
		{
			object[] args = new object[] { font };
			return Externals.InvokeMethod("php_ming", "swftext", "setfont", this, context, ref args, null);
		}

		public virtual void setFont(string font)
		{
			object[] args = new object[] { font };
			Externals.InvokeMethod("php_ming", "swftext", "setfont", this, ScriptContext.CurrentContext, ref args, null);
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public static object moveTo(object instance, PhpStack stack)
		{
			return Externals.InvokeMethodDynamic("php_ming", "swftext", "moveto", (PhpObject)instance, stack, null);
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual object moveTo(ScriptContext/*!*/ context, object x, object y)
		{
			// Order is x then y, so moveTo(10, 20) sends args [10, 20].
			object[] args = new object[] { x, y };
			return Externals.InvokeMethod("php_ming", "swftext", "moveto", this, context, ref args, null);
		}

		public virtual void moveTo(int x, int y)
		{
			object[] args = new object[] { x, y };
			Externals.InvokeMethod("php_ming", "swftext", "moveto", this, ScriptContext.CurrentContext, ref args, null);
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public static object setColor(object instance, PhpStack stack)
		{
			return Externals.InvokeMethodDynamic("php_ming", "swftext", "setcolor", (PhpObject)instance, stack, null);
		}

		/// <summary>
		/// The array always has four slots, so a call that leaves out a still sends a fourth entry,
		/// whatever C# supplies for an omitted [Optional] object.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual object setColor(ScriptContext/*!*/ context, object red, object green, object blue, [Optional] object a)
		{
			object[] args = new object[] { red, green, blue, a };
			return Externals.InvokeMethod("php_ming", "swftext", "setcolor", this, context, ref args, null);
		}

		public virtual void setColor(int red, int green, int blue, int a)
		{
			object[] args = new object[] { red, green, blue, a };
			Externals.InvokeMethod("php_ming", "swftext", "setcolor", this, ScriptContext.CurrentContext, ref args, null);
		}

		/// <summary>
		/// Three-argument form sends a three-entry array, so the external side sees no alpha value
		/// at all, unlike the four-slot context overload.
		/// </summary>
		public virtual void setColor(int red, int green, int blue)
		{
			object[] args = new object[] { red, green, blue };
			Externals.InvokeMethod("php_ming", "swftext", "setcolor", this, ScriptContext.CurrentContext, ref args, null);
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public static object getdescent(object instance, PhpStack stack)
		{
			return Externals.InvokeMethodDynamic("php_ming", "swftext", "getdescent", (PhpObject)instance, stack, null);
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual object getdescent(ScriptContext/*!*/ context)
		{
			// Empty array rather than null, so the call carries an explicit zero-argument list.
			object[] args = new object[0];
			return Externals.InvokeMethod("php_ming", "swftext", "getdescent", this, context, ref args, null);
		}

		/// <summary>
		/// Whatever the caller supplies is forwarded unchanged as the argument array, including
		/// extra arguments. A call with no arguments sends an empty array.
		/// </summary>
		public virtual object getdescent(params object[] args)
		{
			return Externals.InvokeMethod("php_ming", "swftext", "getdescent", this, ScriptContext.CurrentContext, ref args, null);
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public static object getleading(object instance, PhpStack stack)
		{
			return Externals.InvokeMethodDynamic("php_ming", "swftext", "getleading", (PhpObject)instance, stack, null);
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual object getleading(ScriptContext/*!*/ context)
		{
			object[] args = new object[0];
			return Externals.InvokeMethod("php_ming", "swftext", "getleading", this, context, ref args, null);
		}

		/// <summary>
		/// Follows the same pattern as getdescent: any caller arguments are passed through as
		/// given.
		/// </summary>
		public virtual object getleading(params object[] args)
		{
			return Externals.InvokeMethod("php_ming", "swftext", "getleading", this, ScriptContext.CurrentContext, ref args, null);
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public static object getascent(object instance, PhpStack stack)
		{
			return Externals.InvokeMethodDynamic("php_ming", "swftext", "getascent", (PhpObject)instance, stack, null);
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual object getascent(ScriptContext/*!*/ context)
		{
			object[] args = new object[0];
			return Externals.InvokeMethod("php_ming", "swftext", "getascent", this, context, ref args, null);
		}

		/// <summary>
		/// Follows the same pattern as getdescent: any caller arguments are passed through as
		/// given.
		/// </summary>
		public virtual object getascent(params object[] args)
		{
			return Externals.InvokeMethod("php_ming", "swftext", "getascent", this, ScriptContext.CurrentContext, ref args, null);
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public static object getWidth(object instance, PhpStack stack)
		{
			return Externals.InvokeMethodDynamic("php_ming", "swftext", "getwidth", (PhpObject)instance, stack, null);
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual object getWidth(ScriptContext/*!*/ context, object @string)
		{
			object[] args = new object[] { @string };
			return Externals.InvokeMethod("php_ming", "swftext", "getwidth", this, context, ref args, null);
		}

		/// <summary>
		/// Unlike the other typed overloads, this one keeps the result and runs it through
		/// Core.Convert.ObjectToInteger to return an int, so a non-integer result reaches the
		/// caller only in its integer-converted form.
		/// </summary>
		public virtual int getWidth(string @string)
		{
			object[] args = new object[] { @string };
			return Core.Convert.ObjectToInteger((Externals.InvokeMethod("php_ming", "swftext", "getwidth", this, ScriptContext.CurrentContext, ref args, null)));
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public static object setSpacing(object instance, PhpStack stack)
		{
			return Externals.InvokeMethodDynamic("php_ming", "swftext", "setspacing", (PhpObject)instance, stack, null);
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual object setSpacing(ScriptContext/*!*/ context, object spacing)
		{
			object[] args = new object[] { spacing };
			return Externals.InvokeMethod("php_ming", "swftext", "setspacing", this, context, ref args, null);
		}

		/// <summary>
		/// Spacing is boxed as a double, while height and coordinates elsewhere are boxed as int,
		/// so the external side receives different runtime types for these values.
		/// </summary>
		public virtual void setSpacing(double spacing)
		{
			object[] args = new object[] { spacing };
			Externals.InvokeMethod("php_ming", "swftext", "setspacing", this, ScriptContext.CurrentContext, ref args, null);
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public static object addString(object instance, PhpStack stack)
		{
			return Externals.InvokeMethodDynamic("php_ming", "swftext", "addstring", (PhpObject)instance, stack, null);
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual object addString(ScriptContext/*!*/ context, object @string)
		{
			object[] args = new object[] { @string };
			return Externals.InvokeMethod("php_ming", "swftext", "addstring", this, context, ref args, null);
		}

		/// <summary>
		/// The string is passed through as given, and a null reference is placed in the array
		/// unchanged.
		/// </summary>
		public virtual void addString(string @string)
		{
			object[] args = new object[] { @string };
			Externals.InvokeMethod("php_ming", "swftext", "addstring", this, ScriptContext.CurrentContext, ref args, null);
		}

		/// <summary>
		/// Stub registered under the class name itself, mapped to the external "swftext" method.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static object SWFText(object instance, PhpStack stack)
		{
			return Externals.InvokeMethodDynamic("php_ming", "swftext", "swftext", (PhpObject)instance, stack, null);
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual object SWFText(ScriptContext/*!*/ context)
		{
			// Passes a null argument array, whereas the other zero-argument calls pass an empty
			// one.
			object[] args = null;
			return Externals.InvokeMethod("php_ming", "swftext", "swftext", this, context, ref args, null);
		}

		/// <summary>
		/// Parameterless typed form, invoked against the current context with the same null
		/// argument array.
		/// </summary>
		public virtual void SWFText()
		{
			object[] args = null;
			Externals.InvokeMethod("php_ming", "swftext", "swftext", this, ScriptContext.CurrentContext, ref args, null);
		}
	}
}
