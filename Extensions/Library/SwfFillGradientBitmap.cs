/*
 * Defines three PHP-visible classes, DisplayItem, Gradient and Bitmap, whose methods do no work
 * themselves but forward each call to the external "php_ming" module, naming a module class
 * ("swffill", "swfgradient" or "swfbitmap") and a lowercase method name. Each PHP method appears
 * in three shapes: a static stub taking the instance and a PhpStack and routed through
 * Externals.InvokeMethodDynamic, a virtual overload taking a ScriptContext and untyped arguments
 * and routed through Externals.InvokeMethod, and typed overloads for .NET callers that use
 * ScriptContext.CurrentContext. Each class builds a static type descriptor, and its
 * __PopulateTypeDesc registers the static stubs under the names PHP code calls. The classes
 * declare no fields of their own beyond that descriptor.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using PHP.Core;
using PHP.Core.Reflection;
namespace PHP.Library
{
	#region DisplayItem
	/// <summary>
	/// Every method here forwards to the module class "swffill", not to a class named after
	/// DisplayItem, so a renamed or added method must use the "swffill" target string to reach the
	/// same external code.
	/// </summary>
	[ImplementsType]
	[Serializable()]
	public class DisplayItem : PhpObject
	{
		#region Construction

		/// <summary>
		/// Constructs the object shell only and runs no PHP constructor; the newInstance flag is
		/// handed unchanged to PhpObject.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public DisplayItem(ScriptContext/*!*/ context, bool newInstance)
			: base(context, newInstance)
		{ }

		/// <summary>
		/// Used when the object is created with a known calling type: the shell is built first
		/// through this(context, true), and only then is the PHP constructor run, so it always sees
		/// a fully constructed object.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public DisplayItem(ScriptContext/*!*/ context, DTypeDesc/*!*/ caller)
			: this(context, true)
		{
			this.InvokeConstructor(context, caller);
		}

		/// <summary>
		/// Deserialization constructor required by the [Serializable] pattern; it restores state
		/// solely through the PhpObject base.
		/// </summary>
		protected DisplayItem(System.Runtime.Serialization.SerializationInfo/*!*/ info, System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{ }

		#endregion

		/// <summary>
		/// Built once per type from the runtime type handle; the runtime's descriptor setup is what
		/// fills it through __PopulateTypeDesc.
		/// </summary>
		public static readonly PhpTypeDesc/*!*/ DisplayItemTypeDesc = PhpTypeDesc.Create(typeof(DisplayItem).TypeHandle);

		/// <summary>
		/// Late-bound entry used by the PHP runtime: arguments stay on the PhpStack and the cast to
		/// PhpObject throws InvalidCastException if instance is of any other type.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static object skewYTo(object instance, PhpStack/*!*/ stack)
		{ return Externals.InvokeMethodDynamic("php_ming", "swffill", "skewyto", (PhpObject)instance, stack, null); }
		/// <summary>
		/// Context-aware overload: the untyped argument is boxed into a one-element array passed by
		/// ref, and whatever the external call returns is handed back unchanged.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual object skewYTo(ScriptContext/*!*/ context, object y)
		{ object[] args = new object[] { y }; return Externals.InvokeMethod("php_ming", "swffill", "skewyto", this, context, ref args, null); }
		/// <summary>
		/// Convenience overload for .NET callers; it uses the thread's current ScriptContext and
		/// discards the external result, so failures surface only as whatever the external call
		/// itself reports.
		/// </summary>
		public virtual void skewYTo(double y)
		{ object[] args = new object[] { y }; Externals.InvokeMethod("php_ming", "swffill", "skewyto", this, ScriptContext.CurrentContext, ref args, null); }


		[EditorBrowsable(EditorBrowsableState.Never)]
		public static object rotateTo(object instance, PhpStack/*!*/ stack)
		{ return Externals.InvokeMethodDynamic("php_ming", "swffill", "rotateto", (PhpObject)instance, stack, null); }
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual object rotateTo(ScriptContext/*!*/ context, object degrees)
		{ object[] args = new object[] { degrees }; return Externals.InvokeMethod("php_ming", "swffill", "rotateto", this, context, ref args, null); }
		public virtual void rotateTo(double degrees)
		{ object[] args = new object[] { degrees }; Externals.InvokeMethod("php_ming", "swffill", "rotateto", this, ScriptContext.CurrentContext, ref args, null); }


		[EditorBrowsable(EditorBrowsableState.Never)]
		public static object scaleTo(object instance, PhpStack/*!*/ stack)
		{ return Externals.InvokeMethodDynamic("php_ming", "swffill", "scaleto", (PhpObject)instance, stack, null); }
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual object scaleTo(ScriptContext/*!*/ context, object x, object y)
		{ object[] args = new object[] { x, y }; return Externals.InvokeMethod("php_ming", "swffill", "scaleto", this, context, ref args, null); }
		/// <summary>
		/// Unlike skewYTo, rotateTo and skewXTo, which take double, scaleTo and moveTo are typed
		/// with int parameters, so fractional values from .NET callers must be converted before
		/// calling.
		/// </summary>
		public virtual void scaleTo(int x, int y)
		{ object[] args = new object[] { x, y }; Externals.InvokeMethod("php_ming", "swffill", "scaleto", this, ScriptContext.CurrentContext, ref args, null); }


		[EditorBrowsable(EditorBrowsableState.Never)]
		public static object moveTo(object instance, PhpStack/*!*/ stack)
		{ return Externals.InvokeMethodDynamic("php_ming", "swffill", "moveto", (PhpObject)instance, stack, null); }
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual object moveTo(ScriptContext/*!*/ context, object x, object y)
		{ object[] args = new object[] { x, y }; return Externals.InvokeMethod("php_ming", "swffill", "moveto", this, context, ref args, null); }
		public virtual void moveTo(int x, int y)
		{ object[] args = new object[] { x, y }; Externals.InvokeMethod("php_ming", "swffill", "moveto", this, ScriptContext.CurrentContext, ref args, null); }


		[EditorBrowsable(EditorBrowsableState.Never)]
		public static object skewXTo(object instance, PhpStack/*!*/ stack)
		{ return Externals.InvokeMethodDynamic("php_ming", "swffill", "skewxto", (PhpObject)instance, stack, null); }
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual object skewXTo(ScriptContext/*!*/ context, object x)
		{ object[] args = new object[] { x }; return Externals.InvokeMethod("php_ming", "swffill", "skewxto", this, context, ref args, null); }
		public virtual void skewXTo(double x)
		{ object[] args = new object[] { x }; Externals.InvokeMethod("php_ming", "swffill", "skewxto", this, ScriptContext.CurrentContext, ref args, null); }


		/// <summary>
		/// Stub for the PHP method that carries the class-style name "SWFFill"; it forwards to the
		/// module method "swffill" like any other call.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static object SWFFill(object instance, PhpStack/*!*/ stack)
		{ return Externals.InvokeMethodDynamic("php_ming", "swffill", "swffill", (PhpObject)instance, stack, null); }
		/// <summary>
		/// Methods with no parameters pass a null argument array rather than an empty one.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual object SWFFill(ScriptContext/*!*/ context)
		{ object[] args = null; return Externals.InvokeMethod("php_ming", "swffill", "swffill", this, context, ref args, null); }
		public virtual void SWFFill()
		{ object[] args = null; Externals.InvokeMethod("php_ming", "swffill", "swffill", this, ScriptContext.CurrentContext, ref args, null); }


		/// <summary>
		/// Registers one stub per PHP method with no special member attributes; the name given here
		/// is the one PHP resolves, while the target string inside each stub chooses the external
		/// method, so both must change together.
		/// </summary>
		private static void __PopulateTypeDesc(PhpTypeDesc/*!*/ desc)
		{
			desc.AddMethod("skewYTo", PhpMemberAttributes.None, skewYTo);
			desc.AddMethod("rotateTo", PhpMemberAttributes.None, rotateTo);
			desc.AddMethod("scaleTo", PhpMemberAttributes.None, scaleTo);
			desc.AddMethod("moveTo", PhpMemberAttributes.None, moveTo);
			desc.AddMethod("skewXTo", PhpMemberAttributes.None, skewXTo);
			desc.AddMethod("SWFFill", PhpMemberAttributes.None, SWFFill);
		}
	}
	#endregion
	#region Gradient
	/// <summary>
	/// All calls go to the module class "swfgradient".
	/// </summary>
	[ImplementsType]
	[Serializable()]
	public class Gradient : PhpObject
	{
		#region Construction

		[EditorBrowsable(EditorBrowsableState.Never)]
		public Gradient(ScriptContext/*!*/ context, bool newInstance)
			: base(context, newInstance)
		{ }

		[EditorBrowsable(EditorBrowsableState.Never)]
		public Gradient(ScriptContext/*!*/ context, DTypeDesc/*!*/ caller)
			: this(context, true)
		{
			this.InvokeConstructor(context, caller);
		}

		protected Gradient(System.Runtime.Serialization.SerializationInfo/*!*/ info, System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{ }

		#endregion

		/// <summary>
		/// Same lazily filled static descriptor pattern as DisplayItem.
		/// </summary>
		public static readonly PhpTypeDesc/*!*/ GradientTypeDesc = PhpTypeDesc.Create(typeof(Gradient).TypeHandle);

		[EditorBrowsable(EditorBrowsableState.Never)]
		public static object SWFGradient(object instance, PhpStack/*!*/ stack)
		{ return Externals.InvokeMethodDynamic("php_ming", "swfgradient", "swfgradient", (PhpObject)instance, stack, null); }
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual object SWFGradient(ScriptContext/*!*/ context)
		{ object[] args = null; return Externals.InvokeMethod("php_ming", "swfgradient", "swfgradient", this, context, ref args, null); }
		public virtual void SWFGradient()
		{ object[] args = null; Externals.InvokeMethod("php_ming", "swfgradient", "swfgradient", this, ScriptContext.CurrentContext, ref args, null); }


		[EditorBrowsable(EditorBrowsableState.Never)]
		public static object addEntry(object instance, PhpStack/*!*/ stack)
		{ return Externals.InvokeMethodDynamic("php_ming", "swfgradient", "addentry", (PhpObject)instance, stack, null); }
		/// <summary>
		/// The optional alpha argument still occupies the fifth slot of the array, so the external
		/// method always receives five entries from this overload, whatever a caller supplied for
		/// a.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual object addEntry(ScriptContext/*!*/ context, object ratio, object red, object green, object blue, [Optional]object a)
		{ object[] args = new object[] { ratio, red, green, blue, a }; return Externals.InvokeMethod("php_ming", "swfgradient", "addentry", this, context, ref args, null); }
		/// <summary>
		/// Typed overload sending all five values; for example addEntry(0.5, 255, 0, 0, 128) sends
		/// ratio 0.5, red 255, green 0, blue 0 and a 128.
		/// </summary>
		public virtual void addEntry(double ratio, int red, int green, int blue, int a)
		{ object[] args = new object[] { ratio, red, green, blue, a }; Externals.InvokeMethod("php_ming", "swfgradient", "addentry", this, ScriptContext.CurrentContext, ref args, null); }
		/// <summary>
		/// Four-value form: the array holds only ratio and the three colour components, leaving
		/// alpha out entirely rather than sending a placeholder.
		/// </summary>
		public virtual void addEntry(double ratio, int red, int green, int blue)
		{ object[] args = new object[] { ratio, red, green, blue }; Externals.InvokeMethod("php_ming", "swfgradient", "addentry", this, ScriptContext.CurrentContext, ref args, null); }


		private static void __PopulateTypeDesc(PhpTypeDesc/*!*/ desc)
		{
			desc.AddMethod("SWFGradient", PhpMemberAttributes.None, SWFGradient);
			// Only the stubs are registered; the typed overloads are reachable from .NET code
			// alone.
			desc.AddMethod("addEntry", PhpMemberAttributes.None, addEntry);
		}
	}
	#endregion
	#region Bitmap
	/// <summary>
	/// All calls go to the module class "swfbitmap".
	/// </summary>
	[ImplementsType]
	[Serializable()]
	public class Bitmap : PhpObject
	{
		#region Construction

		[EditorBrowsable(EditorBrowsableState.Never)]
		public Bitmap(ScriptContext/*!*/ context, bool newInstance)
			: base(context, newInstance)
		{ }

		[EditorBrowsable(EditorBrowsableState.Never)]
		public Bitmap(ScriptContext/*!*/ context, DTypeDesc/*!*/ caller)
			: this(context, true)
		{
			this.InvokeConstructor(context, caller);
		}

		protected Bitmap(System.Runtime.Serialization.SerializationInfo/*!*/ info, System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{ }

		#endregion

		public static readonly PhpTypeDesc/*!*/ BitmapTypeDesc = PhpTypeDesc.Create(typeof(Bitmap).TypeHandle);

		/// <summary>
		/// Returns the raw external result, with no conversion, to the PHP caller.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static object getWidth(object instance, PhpStack/*!*/ stack)
		{ return Externals.InvokeMethodDynamic("php_ming", "swfbitmap", "getwidth", (PhpObject)instance, stack, null); }
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual object getWidth(ScriptContext/*!*/ context)
		{ object[] args = null; return Externals.InvokeMethod("php_ming", "swfbitmap", "getwidth", this, context, ref args, null); }
		/// <summary>
		/// The typed getter converts the external result with Core.Convert.ObjectToInteger, so
		/// whatever the module returns is coerced by the PHP conversion rules instead of being cast
		/// directly.
		/// </summary>
		public virtual int getWidth()
		{ object[] args = null; return Core.Convert.ObjectToInteger(Externals.InvokeMethod("php_ming", "swfbitmap", "getwidth", this, ScriptContext.CurrentContext, ref args, null)); }


		[EditorBrowsable(EditorBrowsableState.Never)]
		public static object SWFBitmap(object instance, PhpStack/*!*/ stack)
		{ return Externals.InvokeMethodDynamic("php_ming", "swfbitmap", "swfbitmap", (PhpObject)instance, stack, null); }
		/// <summary>
		/// Both file names are placed in the array even when alphafilename is omitted, so the
		/// external method receives two slots from this overload.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual object SWFBitmap(ScriptContext/*!*/ context, object filename, [Optional]object alphafilename)
		{ object[] args = new object[] { filename, alphafilename }; return Externals.InvokeMethod("php_ming", "swfbitmap", "swfbitmap", this, context, ref args, null); }
		public virtual void SWFBitmap(string filename, string alphafilename)
		{ object[] args = new object[] { filename, alphafilename }; Externals.InvokeMethod("php_ming", "swfbitmap", "swfbitmap", this, ScriptContext.CurrentContext, ref args, null); }
		/// <summary>
		/// Single-name form sends a one-element array, so the external side sees just one argument
		/// instead of a second empty slot.
		/// </summary>
		public virtual void SWFBitmap(string filename)
		{ object[] args = new object[] { filename }; Externals.InvokeMethod("php_ming", "swfbitmap", "swfbitmap", this, ScriptContext.CurrentContext, ref args, null); }


		[EditorBrowsable(EditorBrowsableState.Never)]
		public static object getHeight(object instance, PhpStack/*!*/ stack)
		{ return Externals.InvokeMethodDynamic("php_ming", "swfbitmap", "getheight", (PhpObject)instance, stack, null); }
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual object getHeight(ScriptContext/*!*/ context)
		{ object[] args = null; return Externals.InvokeMethod("php_ming", "swfbitmap", "getheight", this, context, ref args, null); }
		/// <summary>
		/// Same integer conversion as getWidth, applied to the "getheight" result.
		/// </summary>
		public virtual int getHeight()
		{ object[] args = null; return Core.Convert.ObjectToInteger(Externals.InvokeMethod("php_ming", "swfbitmap", "getheight", this, ScriptContext.CurrentContext, ref args, null)); }


		/// <summary>
		/// Three stubs are registered, including the one named "SWFBitmap" that forwards to module
		/// method "swfbitmap".
		/// </summary>
		private static void __PopulateTypeDesc(PhpTypeDesc/*!*/ desc)
		{
			desc.AddMethod("getWidth", PhpMemberAttributes.None, getWidth);
			desc.AddMethod("SWFBitmap", PhpMemberAttributes.None, SWFBitmap);
			desc.AddMethod("getHeight", PhpMemberAttributes.None, getHeight);
		}
	}
	#endregion
}
