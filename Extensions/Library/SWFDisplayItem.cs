/*
 * Exposes a PHP-visible class to scripts and routes every one of its methods to an outside call
 * that gets the module name "php_ming", the class name "swfdisplayitem" and a lower-case method
 * name. Each method comes in up to three forms. A static (instance, stack) form is registered in
 * the type descriptor and hands the raw PHP stack to Externals.InvokeMethodDynamic. A context form
 * takes untyped arguments and returns the call's result. A typed form packs .NET values and uses
 * ScriptContext.CurrentContext. No state is kept here beyond what PhpObject holds, so calls can
 * come in any order after construction.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

using PHP.Core;
using PHP.Core.Reflection;

namespace PHP.Library
{
	/// <summary>
	/// Represents PHP class SWFDisplayItem.
	/// </summary>
	[Serializable]
	[ImplementsType]
	public class SWFDisplayItem : PhpObject
	{
		#region Object Construction

		/// <summary>
		/// Passes the context and the newInstance flag straight to PhpObject and runs no PHP
		/// constructor, so any setup is left to the caller.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public SWFDisplayItem(ScriptContext context, bool newInstance) : base(context, newInstance)
		{
		}

		/// <summary>
		/// Builds the object as a new instance first and then runs the PHP-level constructor, with
		/// the caller's type used as the calling context.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public SWFDisplayItem(ScriptContext context, DTypeDesc caller) : this(context, true)
		{
			// Runs only after the chained this(context, true) has finished the base
			// initialisation, so the constructor sees a fully built PhpObject.
			this.InvokeConstructor(context, caller);
		}

		/// <summary>
		/// Builds the single shared descriptor for this type from its runtime type handle when the
		/// class is first initialised, and every instance uses it.
		/// </summary>
		public static readonly PhpTypeDesc/*!*/ TypeDescriptor = PhpTypeDesc.Create(typeof(SWFDisplayItem).TypeHandle);
		/// <summary>
		/// Registers seventeen public methods by their PHP names. Each delegate binds the static
		/// (object instance, PhpStack stack) overload, which matches RoutineDelegate's shape, so
		/// PHP calls go through InvokeMethodDynamic and not through the typed overloads.
		/// </summary>
		private static void __PopulateTypeDesc(PhpTypeDesc/*!*/ desc)
		{
			// methods:
			desc.AddMethod("rotateTo", PhpMemberAttributes.Public, new RoutineDelegate(rotateTo));
			desc.AddMethod("setRatio", PhpMemberAttributes.Public, new RoutineDelegate(setRatio));
			desc.AddMethod("moveTo", PhpMemberAttributes.Public, new RoutineDelegate(moveTo));
			desc.AddMethod("scale", PhpMemberAttributes.Public, new RoutineDelegate(scale));
			desc.AddMethod("rotate", PhpMemberAttributes.Public, new RoutineDelegate(rotate));
			desc.AddMethod("setDepth", PhpMemberAttributes.Public, new RoutineDelegate(setDepth));
			desc.AddMethod("addColor", PhpMemberAttributes.Public, new RoutineDelegate(addColor));
			desc.AddMethod("move", PhpMemberAttributes.Public, new RoutineDelegate(move));
			// Registered in lower case, unlike most names here, so PHP code sees "setmatrix" as
			// written; the forwarded name is also "setmatrix".
			desc.AddMethod("setmatrix", PhpMemberAttributes.Public, new RoutineDelegate(setmatrix));
			desc.AddMethod("multColor", PhpMemberAttributes.Public, new RoutineDelegate(multColor));
			desc.AddMethod("skewYTo", PhpMemberAttributes.Public, new RoutineDelegate(skewYTo));
			desc.AddMethod("skewXTo", PhpMemberAttributes.Public, new RoutineDelegate(skewXTo));
			desc.AddMethod("setName", PhpMemberAttributes.Public, new RoutineDelegate(setName));
			// Also registered in lower case, and the forwarded method string is the same
			// "addaction".
			desc.AddMethod("addaction", PhpMemberAttributes.Public, new RoutineDelegate(addaction));
			desc.AddMethod("scaleTo", PhpMemberAttributes.Public, new RoutineDelegate(scaleTo));
			desc.AddMethod("skewY", PhpMemberAttributes.Public, new RoutineDelegate(skewY));
			desc.AddMethod("skewX", PhpMemberAttributes.Public, new RoutineDelegate(skewX));
		}
		#endregion
		#region Instance Fields and Constructor

		/// <summary>
		/// Binds to whatever context is current on the calling thread, so the object belongs to
		/// that script context and not to one passed in.
		/// </summary>
		public SWFDisplayItem() : base(ScriptContext.CurrentContext, true) {}

		#region Serialization

		/// <summary>
		/// Lets standard .NET deserialization rebuild the object through PhpObject's own
		/// serialization constructor; this class adds no fields to restore.
		/// </summary>
		protected SWFDisplayItem(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }

		#endregion

		#endregion

		#region Methods

		#region - rotateTo



		/// <summary>
		/// Dynamic entry point used by the descriptor. The arguments stay on the PHP stack, and
		/// InvokeMethodDynamic reads them from there, so their number is not checked here.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static object rotateTo(object instance, PhpStack stack)
		{
			// The cast throws InvalidCastException if instance is a non-null object that is not a
			// PhpObject; a null reference passes through the cast unchanged.
			return Externals.InvokeMethodDynamic("php_ming", "swfdisplayitem", "rotateto", (PhpObject)instance, stack, null);
		}

		/// <summary>
		/// Context form, which accepts the argument as an untyped object and returns whatever the
		/// outside call returns, with no conversion.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual object rotateTo(PHP.Core.ScriptContext context, object degrees)
		{
			// Wraps the single value in a one-element array, for example 90 becomes { 90 }, and
			// this array is passed by ref.
			object[] args = new object[] { degrees };
			return Externals.InvokeMethod("php_ming", "swfdisplayitem", "rotateto", this, context, ref args, null);
		}

		/// <summary>
		/// Typed convenience form for .NET callers. It picks up ScriptContext.CurrentContext rather
		/// than taking a context, and it throws away the call's return value.
		/// </summary>
		public virtual void rotateTo(double degrees)
		{
			object[] args = new object[] { degrees };
			Externals.InvokeMethod("php_ming", "swfdisplayitem", "rotateto", this, ScriptContext.CurrentContext, ref args, null);
		}
		#endregion
		#region - setRatio



		/// <summary>
		/// Same dynamic stack-based forwarding as the other static entries, under the name
		/// "setratio".
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static object setRatio(object instance, PhpStack stack)
		{
			return Externals.InvokeMethodDynamic("php_ming", "swfdisplayitem", "setratio", (PhpObject)instance, stack, null);
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual object setRatio(PHP.Core.ScriptContext context, object ratio)
		{
			object[] args = new object[] { ratio };
			return Externals.InvokeMethod("php_ming", "swfdisplayitem", "setratio", this, context, ref args, null);
		}

		/// <summary>
		/// Boxes the double into the argument array, so the outside call receives a double and not
		/// a PHP-converted value.
		/// </summary>
		public virtual void setRatio(double ratio)
		{
			object[] args = new object[] { ratio };
			Externals.InvokeMethod("php_ming", "swfdisplayitem", "setratio", this, ScriptContext.CurrentContext, ref args, null);
		}
		#endregion
		#region - moveTo



		/// <summary>
		/// Dynamic entry for "moveto"; the two coordinates come from the PHP stack in the order the
		/// script passed them.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static object moveTo(object instance, PhpStack stack)
		{
			return Externals.InvokeMethodDynamic("php_ming", "swfdisplayitem", "moveto", (PhpObject)instance, stack, null);
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual object moveTo(PHP.Core.ScriptContext context, object x, object y)
		{
			object[] args = new object[] { x, y };
			return Externals.InvokeMethod("php_ming", "swfdisplayitem", "moveto", this, context, ref args, null);
		}

		/// <summary>
		/// Takes integer coordinates. moveTo(10, 20), for example, builds { 10, 20 }, with x always
		/// first and y second.
		/// </summary>
		public virtual void moveTo(int x, int y)
		{
			object[] args = new object[] { x, y };
			Externals.InvokeMethod("php_ming", "swfdisplayitem", "moveto", this, ScriptContext.CurrentContext, ref args, null);
		}
		#endregion
		#region - scale



		/// <summary>
		/// Dynamic entry for "scale"; like the others it returns the raw result of
		/// InvokeMethodDynamic.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static object scale(object instance, PhpStack stack)
		{
			return Externals.InvokeMethodDynamic("php_ming", "swfdisplayitem", "scale", (PhpObject)instance, stack, null);
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual object scale(PHP.Core.ScriptContext context, object dx, object dy)
		{
			object[] args = new object[] { dx, dy };
			return Externals.InvokeMethod("php_ming", "swfdisplayitem", "scale", this, context, ref args, null);
		}

		/// <summary>
		/// Integer factors are boxed as int. scale(2, 3) sends { 2, 3 } to "scale".
		/// </summary>
		public virtual void scale(int dx, int dy)
		{
			object[] args = new object[] { dx, dy };
			Externals.InvokeMethod("php_ming", "swfdisplayitem", "scale", this, ScriptContext.CurrentContext, ref args, null);
		}
		#endregion
		#region - rotate



		/// <summary>
		/// Dynamic entry for "rotate", which is forwarded separately from "rotateto" even though
		/// both take one angle.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static object rotate(object instance, PhpStack stack)
		{
			return Externals.InvokeMethodDynamic("php_ming", "swfdisplayitem", "rotate", (PhpObject)instance, stack, null);
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual object rotate(PHP.Core.ScriptContext context, object ddegrees)
		{
			object[] args = new object[] { ddegrees };
			return Externals.InvokeMethod("php_ming", "swfdisplayitem", "rotate", this, context, ref args, null);
		}

		/// <summary>
		/// One-element form. rotate(45.0) sends { 45.0 } under the name "rotate".
		/// </summary>
		public virtual void rotate(double ddegrees)
		{
			object[] args = new object[] { ddegrees };
			Externals.InvokeMethod("php_ming", "swfdisplayitem", "rotate", this, ScriptContext.CurrentContext, ref args, null);
		}
		#endregion
		#region - setDepth



		/// <summary>
		/// Dynamic entry for "setdepth", again with arguments left on the PHP stack.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static object setDepth(object instance, PhpStack stack)
		{
			return Externals.InvokeMethodDynamic("php_ming", "swfdisplayitem", "setdepth", (PhpObject)instance, stack, null);
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual object setDepth(PHP.Core.ScriptContext context, object depth)
		{
			object[] args = new object[] { depth };
			return Externals.InvokeMethod("php_ming", "swfdisplayitem", "setdepth", this, context, ref args, null);
		}

		/// <summary>
		/// The depth is typed as double here, so the boxed value the outside call receives is a
		/// double and not an int.
		/// </summary>
		public virtual void setDepth(double depth)
		{
			object[] args = new object[] { depth };
			Externals.InvokeMethod("php_ming", "swfdisplayitem", "setdepth", this, ScriptContext.CurrentContext, ref args, null);
		}
		#endregion
		#region - addColor



		/// <summary>
		/// Dynamic entry for "addcolor". Because the arguments come from the stack, a PHP script
		/// may pass anywhere from none to four of them.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static object addColor(object instance, PhpStack stack)
		{
			return Externals.InvokeMethodDynamic("php_ming", "swfdisplayitem", "addcolor", (PhpObject)instance, stack, null);
		}

		/// <summary>
		/// All four optional slots are always packed, so this form sends a four-element array even
		/// when the caller left some values out.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual object addColor(PHP.Core.ScriptContext context, [Optional] object red, [Optional] object green, [Optional] object blue, [Optional] object a)
		{
			object[] args = new object[] { red, green, blue, a };
			return Externals.InvokeMethod("php_ming", "swfdisplayitem", "addcolor", this, context, ref args, null);
		}

		/// <summary>
		/// The typed overloads from four values down to none send exactly as many elements as they
		/// take. addColor(255, 0, 0), for example, sends { 255, 0, 0 } and no alpha slot.
		/// </summary>
		public virtual void addColor(int red, int green, int blue, int a)
		{
			object[] args = new object[] { red, green, blue, a };
			Externals.InvokeMethod("php_ming", "swfdisplayitem", "addcolor", this, ScriptContext.CurrentContext, ref args, null);
		}

		public virtual void addColor(int red, int green, int blue)
		{
			object[] args = new object[] { red, green, blue };
			Externals.InvokeMethod("php_ming", "swfdisplayitem", "addcolor", this, ScriptContext.CurrentContext, ref args, null);
		}

		/// <summary>
		/// With two values only red and green are sent, as { red, green }, so the outside call sees
		/// an argument count of two.
		/// </summary>
		public virtual void addColor(int red, int green)
		{
			object[] args = new object[] { red, green };
			Externals.InvokeMethod("php_ming", "swfdisplayitem", "addcolor", this, ScriptContext.CurrentContext, ref args, null);
		}

		public virtual void addColor(int red)
		{
			object[] args = new object[] { red };
			Externals.InvokeMethod("php_ming", "swfdisplayitem", "addcolor", this, ScriptContext.CurrentContext, ref args, null);
		}

		/// <summary>
		/// Sends no arguments at all, with nothing for any of the four colour parts.
		/// </summary>
		public virtual void addColor()
		{
			// The array is null here, not zero-length, unlike the setmatrix and addaction context
			// forms, which build new object[0].
			object[] args = null;
			Externals.InvokeMethod("php_ming", "swfdisplayitem", "addcolor", this, ScriptContext.CurrentContext, ref args, null);
		}
		#endregion
		#region - move



		/// <summary>
		/// Dynamic entry for "move", which takes offsets rather than the absolute position that
		/// "moveto" takes.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static object move(object instance, PhpStack stack)
		{
			return Externals.InvokeMethodDynamic("php_ming", "swfdisplayitem", "move", (PhpObject)instance, stack, null);
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual object move(PHP.Core.ScriptContext context, object dx, object dy)
		{
			object[] args = new object[] { dx, dy };
			return Externals.InvokeMethod("php_ming", "swfdisplayitem", "move", this, context, ref args, null);
		}

		/// <summary>
		/// move(5, -5) sends { 5, -5 }; the signs are passed through as given.
		/// </summary>
		public virtual void move(int dx, int dy)
		{
			object[] args = new object[] { dx, dy };
			Externals.InvokeMethod("php_ming", "swfdisplayitem", "move", this, ScriptContext.CurrentContext, ref args, null);
		}
		#endregion
		#region - setmatrix



		/// <summary>
		/// Dynamic entry for "setmatrix"; whatever matrix values the script supplies stay on the
		/// PHP stack.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static object setmatrix(object instance, PhpStack stack)
		{
			return Externals.InvokeMethodDynamic("php_ming", "swfdisplayitem", "setmatrix", (PhpObject)instance, stack, null);
		}

		/// <summary>
		/// The context form accepts no values and always sends an empty array, so it cannot pass
		/// matrix entries.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual object setmatrix(PHP.Core.ScriptContext context)
		{
			object[] args = new object[0];
			return Externals.InvokeMethod("php_ming", "swfdisplayitem", "setmatrix", this, context, ref args, null);
		}

		/// <summary>
		/// Passes the params array itself by ref. If the outside call replaces the array, only this
		/// local reference changes and the caller's variable does not. The result is returned
		/// untouched.
		/// </summary>
		public virtual object setmatrix(params object[] args)
		{
			return Externals.InvokeMethod("php_ming", "swfdisplayitem", "setmatrix", this, ScriptContext.CurrentContext, ref args, null);
		}
		#endregion
		#region - multColor



		/// <summary>
		/// Dynamic entry for "multcolor", matching addcolor in how it takes arguments.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static object multColor(object instance, PhpStack stack)
		{
			return Externals.InvokeMethodDynamic("php_ming", "swfdisplayitem", "multcolor", (PhpObject)instance, stack, null);
		}

		/// <summary>
		/// Like addColor's context form, this always sends four slots, including any that the
		/// caller left out.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual object multColor(PHP.Core.ScriptContext context, [Optional] object red, [Optional] object green, [Optional] object blue, [Optional] object a)
		{
			object[] args = new object[] { red, green, blue, a };
			return Externals.InvokeMethod("php_ming", "swfdisplayitem", "multcolor", this, context, ref args, null);
		}

		public virtual void multColor(int red, int green, int blue, int a)
		{
			object[] args = new object[] { red, green, blue, a };
			Externals.InvokeMethod("php_ming", "swfdisplayitem", "multcolor", this, ScriptContext.CurrentContext, ref args, null);
		}

		public virtual void multColor(int red, int green, int blue)
		{
			object[] args = new object[] { red, green, blue };
			Externals.InvokeMethod("php_ming", "swfdisplayitem", "multcolor", this, ScriptContext.CurrentContext, ref args, null);
		}

		public virtual void multColor(int red, int green)
		{
			object[] args = new object[] { red, green };
			Externals.InvokeMethod("php_ming", "swfdisplayitem", "multcolor", this, ScriptContext.CurrentContext, ref args, null);
		}

		public virtual void multColor(int red)
		{
			object[] args = new object[] { red };
			Externals.InvokeMethod("php_ming", "swfdisplayitem", "multcolor", this, ScriptContext.CurrentContext, ref args, null);
		}

		/// <summary>
		/// multColor() forwards a null array, the same as addColor(); the one-to-four-value
		/// overloads above send exactly the values they were given.
		/// </summary>
		public virtual void multColor()
		{
			object[] args = null;
			Externals.InvokeMethod("php_ming", "swfdisplayitem", "multcolor", this, ScriptContext.CurrentContext, ref args, null);
		}
		#endregion
		#region - skewYTo



		/// <summary>
		/// Dynamic entry for "skewyto".
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static object skewYTo(object instance, PhpStack stack)
		{
			return Externals.InvokeMethodDynamic("php_ming", "swfdisplayitem", "skewyto", (PhpObject)instance, stack, null);
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual object skewYTo(PHP.Core.ScriptContext context, object degrees)
		{
			object[] args = new object[] { degrees };
			return Externals.InvokeMethod("php_ming", "swfdisplayitem", "skewyto", this, context, ref args, null);
		}

		/// <summary>
		/// skewYTo(30.0) sends { 30.0 }; the value keeps its double type when boxed.
		/// </summary>
		public virtual void skewYTo(double degrees)
		{
			object[] args = new object[] { degrees };
			Externals.InvokeMethod("php_ming", "swfdisplayitem", "skewyto", this, ScriptContext.CurrentContext, ref args, null);
		}
		#endregion
		#region - skewXTo



		/// <summary>
		/// Dynamic entry for "skewxto", which mirrors skewYTo apart from the forwarded name.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static object skewXTo(object instance, PhpStack stack)
		{
			return Externals.InvokeMethodDynamic("php_ming", "swfdisplayitem", "skewxto", (PhpObject)instance, stack, null);
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual object skewXTo(PHP.Core.ScriptContext context, object degrees)
		{
			object[] args = new object[] { degrees };
			return Externals.InvokeMethod("php_ming", "swfdisplayitem", "skewxto", this, context, ref args, null);
		}

		/// <summary>
		/// Sends a single boxed double under "skewxto", using the thread's current context.
		/// </summary>
		public virtual void skewXTo(double degrees)
		{
			object[] args = new object[] { degrees };
			Externals.InvokeMethod("php_ming", "swfdisplayitem", "skewxto", this, ScriptContext.CurrentContext, ref args, null);
		}
		#endregion
		#region - setName



		/// <summary>
		/// Dynamic entry for "setname"; the name arrives on the stack as whatever PHP value the
		/// script passed.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static object setName(object instance, PhpStack stack)
		{
			return Externals.InvokeMethodDynamic("php_ming", "swfdisplayitem", "setname", (PhpObject)instance, stack, null);
		}

		/// <summary>
		/// Context form passes the name untyped, so a non-string PHP value reaches the outside call
		/// unchanged.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual object setName(PHP.Core.ScriptContext context, object name)
		{
			object[] args = new object[] { name };
			return Externals.InvokeMethod("php_ming", "swfdisplayitem", "setname", this, context, ref args, null);
		}

		/// <summary>
		/// The only typed overload that returns a value; the raw result is turned into an int by
		/// Core.Convert.ObjectToInteger.
		/// </summary>
		public virtual int setName(string name)
		{
			object[] args = new object[] { name };
			// Converts after the call returns, so whatever comes back, including a boolean or a
			// string, is coerced by PHP integer rules into the int result.
			return Core.Convert.ObjectToInteger(Externals.InvokeMethod("php_ming", "swfdisplayitem", "setname", this, ScriptContext.CurrentContext, ref args, null));
		}
		#endregion
		#region - addaction



		/// <summary>
		/// Dynamic entry for "addaction"; any action arguments stay on the PHP stack.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static object addaction(object instance, PhpStack stack)
		{
			return Externals.InvokeMethodDynamic("php_ming", "swfdisplayitem", "addaction", (PhpObject)instance, stack, null);
		}

		/// <summary>
		/// Like setmatrix's context form, it always sends an empty array, so the context form can
		/// pass no action.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual object addaction(PHP.Core.ScriptContext context)
		{
			object[] args = new object[0];
			return Externals.InvokeMethod("php_ming", "swfdisplayitem", "addaction", this, context, ref args, null);
		}

		/// <summary>
		/// addaction("x"), for example, becomes { "x" } through params, which is passed by ref and
		/// forwarded, with the result returned as is.
		/// </summary>
		public virtual object addaction(params object[] args)
		{
			return Externals.InvokeMethod("php_ming", "swfdisplayitem", "addaction", this, ScriptContext.CurrentContext, ref args, null);
		}
		#endregion
		#region - scaleTo



		/// <summary>
		/// Dynamic entry for "scaleto", which is forwarded separately from relative "scale".
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static object scaleTo(object instance, PhpStack stack)
		{
			return Externals.InvokeMethodDynamic("php_ming", "swfdisplayitem", "scaleto", (PhpObject)instance, stack, null);
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual object scaleTo(PHP.Core.ScriptContext context, object x, object y)
		{
			object[] args = new object[] { x, y };
			return Externals.InvokeMethod("php_ming", "swfdisplayitem", "scaleto", this, context, ref args, null);
		}

		/// <summary>
		/// Integer targets are boxed in x, y order. scaleTo(1, 2) sends { 1, 2 }.
		/// </summary>
		public virtual void scaleTo(int x, int y)
		{
			object[] args = new object[] { x, y };
			Externals.InvokeMethod("php_ming", "swfdisplayitem", "scaleto", this, ScriptContext.CurrentContext, ref args, null);
		}
		#endregion
		#region - skewY



		/// <summary>
		/// Dynamic entry for "skewy"; the stack arguments are forwarded unchanged.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static object skewY(object instance, PhpStack stack)
		{
			return Externals.InvokeMethodDynamic("php_ming", "swfdisplayitem", "skewy", (PhpObject)instance, stack, null);
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual object skewY(PHP.Core.ScriptContext context, object ddegrees)
		{
			object[] args = new object[] { ddegrees };
			return Externals.InvokeMethod("php_ming", "swfdisplayitem", "skewy", this, context, ref args, null);
		}

		/// <summary>
		/// skewY(0.5) sends { 0.5 } under "skewy", and the result is discarded.
		/// </summary>
		public virtual void skewY(double ddegrees)
		{
			object[] args = new object[] { ddegrees };
			Externals.InvokeMethod("php_ming", "swfdisplayitem", "skewy", this, ScriptContext.CurrentContext, ref args, null);
		}
		#endregion
		#region - skewX



		/// <summary>
		/// Dynamic entry for "skewx", the last registered method.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static object skewX(object instance, PhpStack stack)
		{
			return Externals.InvokeMethodDynamic("php_ming", "swfdisplayitem", "skewx", (PhpObject)instance, stack, null);
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual object skewX(PHP.Core.ScriptContext context, object ddegrees)
		{
			object[] args = new object[] { ddegrees };
			return Externals.InvokeMethod("php_ming", "swfdisplayitem", "skewx", this, context, ref args, null);
		}

		/// <summary>
		/// Mirrors skewY: one double, the current context, and no return value.
		/// </summary>
		public virtual void skewX(double ddegrees)
		{
			object[] args = new object[] { ddegrees };
			// Like every typed void overload here, it ignores whatever InvokeMethod returns, so a
			// failure result from the call is not reported back to .NET callers.
			Externals.InvokeMethod("php_ming", "swfdisplayitem", "skewx", this, ScriptContext.CurrentContext, ref args, null);
		}
		#endregion
		#endregion
	}
}
