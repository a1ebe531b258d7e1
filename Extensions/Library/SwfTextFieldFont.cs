/*
 * Exposes two PHP classes whose methods all forward to the "php_ming" external module, one backed
 * by its "swftextfield" class and one by its "swffont" class. Each PHP method has up to three C#
 * forms: a static (instance, PhpStack) stub for dynamic calls, a (ScriptContext, object...)
 * overload that returns the raw external result, and typed overloads for .NET callers that bind to
 * ScriptContext.CurrentContext. Every form ends in Externals.InvokeMethodDynamic or
 * Externals.InvokeMethod with the lowercase PHP method name and the wrapper itself as the target
 * object. __PopulateTypeDesc maps the PHP-cased names to the static stubs, so PHP calls reach the
 * external module through those stubs.
 */
#pragma warning disable 109

using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using PHP.Core;
using PHP.Core.Reflection;
using MethodAttributes = PHP.Core.Reflection.PhpMemberAttributes;
using FieldAttributes = PHP.Core.Reflection.PhpMemberAttributes;
using PHP.Library;
namespace PHP.Library
{
	[Serializable]
	[ImplementsType]
	public class TextFieldWrapper : PhpObject
	{
		/// <summary>
		/// Built once, when the class is first initialized, from the runtime type handle. It is the
		/// descriptor that __PopulateTypeDesc fills with method entries.
		/// </summary>
		public static readonly PhpTypeDesc TypeDesc = PhpTypeDesc.Create(typeof(TextFieldWrapper).TypeHandle);

		#region setLineSpacing

		[EditorBrowsable(EditorBrowsableState.Never)]
		public static object setLineSpacing(object instance, PhpStack stack)
		{
			// The stub leaves the arguments on the PhpStack and does not copy them into an array;
			// the dynamic invoker receives the stack as is. The cast to PhpObject throws
			// InvalidCastException if the instance is not a PhpObject. The PHP name is passed in
			// lowercase, which differs from the casing registered in __PopulateTypeDesc.
			return Externals.InvokeMethodDynamic("php_ming", "swftextfield", "setlinespacing", (PhpObject)instance, stack, null);
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual object setLineSpacing(ScriptContext context, object height)
		{
			object[] args = new object[] { height };
			// The argument array is passed by ref, so the callee may replace the local reference.
			// This overload returns whatever the external method yields without converting it.
			return Externals.InvokeMethod("php_ming", "swftextfield", "setlinespacing", this, context, ref args, null);
		}

		public virtual void setLineSpacing(int height)
		{
			// The int is boxed into the array. The external result is discarded because this
			// overload returns void, and it always runs against the current thread's ScriptContext
			// rather than one supplied by the caller.
			object[] args = new object[] { height };
			Externals.InvokeMethod("php_ming", "swftextfield", "setlinespacing", this, ScriptContext.CurrentContext, ref args, null);
		}

		#endregion

		#region setMargins

		[EditorBrowsable(EditorBrowsableState.Never)]
		public static object setMargins(object instance, PhpStack stack)
		{
			return Externals.InvokeMethodDynamic("php_ming", "swftextfield", "setmargins", (PhpObject)instance, stack, null);
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual object setMargins(ScriptContext context, object left, object right)
		{
			// Left and right go in that order, so the array index matches the PHP parameter
			// position, for example left=10, right=20 gives args[0]=10 and args[1]=20.
			object[] args = new object[] { left, right };
			return Externals.InvokeMethod("php_ming", "swftextfield", "setmargins", this, context, ref args, null);
		}

		public virtual void setMargins(int left, int right)
		{
			object[] args = new object[] { left, right };
			Externals.InvokeMethod("php_ming", "swftextfield", "setmargins", this, ScriptContext.CurrentContext, ref args, null);
		}

		#endregion

		#region align

		[EditorBrowsable(EditorBrowsableState.Never)]
		public static object align(object instance, PhpStack stack)
		{
			return Externals.InvokeMethodDynamic("php_ming", "swftextfield", "align", (PhpObject)instance, stack, null);
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual object align(ScriptContext context, object alignment)
		{
			object[] args = new object[] { alignment };
			return Externals.InvokeMethod("php_ming", "swftextfield", "align", this, context, ref args, null);
		}

		public virtual void align(int alignment)
		{
			object[] args = new object[] { alignment };
			Externals.InvokeMethod("php_ming", "swftextfield", "align", this, ScriptContext.CurrentContext, ref args, null);
		}

		#endregion

		#region setHeight

		[EditorBrowsable(EditorBrowsableState.Never)]
		public static object setHeight(object instance, PhpStack stack)
		{
			return Externals.InvokeMethodDynamic("php_ming", "swftextfield", "setheight", (PhpObject)instance, stack, null);
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual object setHeight(ScriptContext context, object height)
		{
			object[] args = new object[] { height };
			return Externals.InvokeMethod("php_ming", "swftextfield", "setheight", this, context, ref args, null);
		}

		public virtual void setHeight(int height)
		{
			object[] args = new object[] { height };
			Externals.InvokeMethod("php_ming", "swftextfield", "setheight", this, ScriptContext.CurrentContext, ref args, null);
		}

		#endregion

		#region SWFTextField

		[EditorBrowsable(EditorBrowsableState.Never)]
		public static object SWFTextField(object instance, PhpStack stack)
		{
			// This is the PHP constructor name of the external class. Calling it through the stub
			// runs the external module's initialization for this instance.
			return Externals.InvokeMethodDynamic("php_ming", "swftextfield", "swftextfield", (PhpObject)instance, stack, null);
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual object SWFTextField(ScriptContext context, [Optional] object flags)
		{
			// Even when flags is omitted, the array still has one slot holding whatever value the
			// runtime supplied for the optional parameter.
			object[] args = new object[] { flags };
			return Externals.InvokeMethod("php_ming", "swftextfield", "swftextfield", this, context, ref args, null);
		}

		public virtual void SWFTextField(int flags)
		{
			object[] args = new object[] { flags };
			Externals.InvokeMethod("php_ming", "swftextfield", "swftextfield", this, ScriptContext.CurrentContext, ref args, null);
		}

		public virtual void SWFTextField()
		{
			// The no-flags form passes a null array reference rather than a one-element array, so
			// no flags value is forwarded at all. This differs from the empty arrays that the font
			// getters build.
			object[] args = null;
			Externals.InvokeMethod("php_ming", "swftextfield", "swftextfield", this, ScriptContext.CurrentContext, ref args, null);
		}

		#endregion

		#region setFont

		[EditorBrowsable(EditorBrowsableState.Never)]
		public static object setFont(object instance, PhpStack stack)
		{
			return Externals.InvokeMethodDynamic("php_ming", "swftextfield", "setfont", (PhpObject)instance, stack, null);
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual object setFont(ScriptContext context, object font)
		{
			object[] args = new object[] { font };
			// The font value is forwarded untouched as an object. Any type check happens only in
			// the external module.
			return Externals.InvokeMethod("php_ming", "swftextfield", "setfont", this, context, ref args, null);
		}

		/// <summary>
		/// The typed form takes the font as a string, while the PHP-facing overload above accepts
		/// any object.
		/// </summary>
		public virtual void setFont(string font)
		{
			object[] args = new object[] { font };
			Externals.InvokeMethod("php_ming", "swftextfield", "setfont", this, ScriptContext.CurrentContext, ref args, null);
		}

		#endregion

		#region setLeftMargin

		[EditorBrowsable(EditorBrowsableState.Never)]
		public static object setLeftMargin(object instance, PhpStack stack)
		{
			return Externals.InvokeMethodDynamic("php_ming", "swftextfield", "setleftmargin", (PhpObject)instance, stack, null);
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual object setLeftMargin(ScriptContext context, object width)
		{
			object[] args = new object[] { width };
			return Externals.InvokeMethod("php_ming", "swftextfield", "setleftmargin", this, context, ref args, null);
		}

		public virtual void setLeftMargin(int width)
		{
			object[] args = new object[] { width };
			Externals.InvokeMethod("php_ming", "swftextfield", "setleftmargin", this, ScriptContext.CurrentContext, ref args, null);
		}

		#endregion

		#region setBounds

		[EditorBrowsable(EditorBrowsableState.Never)]
		public static object setBounds(object instance, PhpStack stack)
		{
			return Externals.InvokeMethodDynamic("php_ming", "swftextfield", "setbounds", (PhpObject)instance, stack, null);
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual object setBounds(ScriptContext context, object width, object height)
		{
			// Width goes before height, matching the PHP parameter order, for example
			// setBounds(200, 40) gives args[0]=200 and args[1]=40.
			object[] args = new object[] { width, height };
			return Externals.InvokeMethod("php_ming", "swftextfield", "setbounds", this, context, ref args, null);
		}

		public virtual void setBounds(int width, int height)
		{
			object[] args = new object[] { width, height };
			Externals.InvokeMethod("php_ming", "swftextfield", "setbounds", this, ScriptContext.CurrentContext, ref args, null);
		}

		#endregion

		#region setRightMargin

		[EditorBrowsable(EditorBrowsableState.Never)]
		public static object setRightMargin(object instance, PhpStack stack)
		{
			return Externals.InvokeMethodDynamic("php_ming", "swftextfield", "setrightmargin", (PhpObject)instance, stack, null);
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual object setRightMargin(ScriptContext context, object width)
		{
			object[] args = new object[] { width };
			return Externals.InvokeMethod("php_ming", "swftextfield", "setrightmargin", this, context, ref args, null);
		}

		public virtual void setRightMargin(int width)
		{
			object[] args = new object[] { width };
			Externals.InvokeMethod("php_ming", "swftextfield", "setrightmargin", this, ScriptContext.CurrentContext, ref args, null);
		}

		#endregion

		#region setName

		[EditorBrowsable(EditorBrowsableState.Never)]
		public static object setName(object instance, PhpStack stack)
		{
			return Externals.InvokeMethodDynamic("php_ming", "swftextfield", "setname", (PhpObject)instance, stack, null);
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual object setName(ScriptContext context, object name)
		{
			object[] args = new object[] { name };
			return Externals.InvokeMethod("php_ming", "swftextfield", "setname", this, context, ref args, null);
		}

		public virtual void setName(string name)
		{
			object[] args = new object[] { name };
			Externals.InvokeMethod("php_ming", "swftextfield", "setname", this, ScriptContext.CurrentContext, ref args, null);
		}

		#endregion

		#region setIndentation

		[EditorBrowsable(EditorBrowsableState.Never)]
		public static object setIndentation(object instance, PhpStack stack)
		{
			return Externals.InvokeMethodDynamic("php_ming", "swftextfield", "setindentation", (PhpObject)instance, stack, null);
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual object setIndentation(ScriptContext context, object width)
		{
			object[] args = new object[] { width };
			return Externals.InvokeMethod("php_ming", "swftextfield", "setindentation", this, context, ref args, null);
		}

		public virtual void setIndentation(int width)
		{
			object[] args = new object[] { width };
			Externals.InvokeMethod("php_ming", "swftextfield", "setindentation", this, ScriptContext.CurrentContext, ref args, null);
		}

		#endregion

		#region addString

		[EditorBrowsable(EditorBrowsableState.Never)]
		public static object addString(object instance, PhpStack stack)
		{
			return Externals.InvokeMethodDynamic("php_ming", "swftextfield", "addstring", (PhpObject)instance, stack, null);
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual object addString(ScriptContext context, object @string)
		{
			// The @ prefix is needed only because string is a C# keyword; the PHP parameter is
			// simply named string.
			object[] args = new object[] { @string };
			return Externals.InvokeMethod("php_ming", "swftextfield", "addstring", this, context, ref args, null);
		}

		public virtual void addString(string @string)
		{
			object[] args = new object[] { @string };
			Externals.InvokeMethod("php_ming", "swftextfield", "addstring", this, ScriptContext.CurrentContext, ref args, null);
		}

		#endregion

		#region setColor

		[EditorBrowsable(EditorBrowsableState.Never)]
		public static object setColor(object instance, PhpStack stack)
		{
			return Externals.InvokeMethodDynamic("php_ming", "swftextfield", "setcolor", (PhpObject)instance, stack, null);
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual object setColor(ScriptContext context, object red, object green, object blue, [Optional] object a)
		{
			// All four slots are always sent, including a when the caller omitted it. Only the
			// typed three-argument overload sends a shorter array.
			object[] args = new object[] { red, green, blue, a };
			return Externals.InvokeMethod("php_ming", "swftextfield", "setcolor", this, context, ref args, null);
		}

		public virtual void setColor(int red, int green, int blue, int a)
		{
			object[] args = new object[] { red, green, blue, a };
			Externals.InvokeMethod("php_ming", "swftextfield", "setcolor", this, ScriptContext.CurrentContext, ref args, null);
		}

		public virtual void setColor(int red, int green, int blue)
		{
			// Only three elements are sent, so alpha is left out of the call entirely instead of
			// being passed as a default value.
			object[] args = new object[] { red, green, blue };
			Externals.InvokeMethod("php_ming", "swftextfield", "setcolor", this, ScriptContext.CurrentContext, ref args, null);
		}

		#endregion

		/// <summary>
		/// Only base construction happens here; no PHP constructor runs. newInstance is handed
		/// straight to PhpObject.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public TextFieldWrapper(ScriptContext context, bool newInstance) :
			base(context, newInstance)
		{
		}

		/// <summary>
		/// This constructor runs the PHP-level constructor after construction, not just the base
		/// constructor.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public TextFieldWrapper(ScriptContext context, DTypeDesc caller)
		: this(context, true)
		{
			// This runs only after the chained this(context, true) call has finished base
			// construction, so the PHP constructor sees a fully built object. caller is forwarded
			// to InvokeConstructor.
			InvokeConstructor(context, caller);
		}

		/// <summary>
		/// This is the constructor that .NET serialization calls for [Serializable] types that
		/// restore their state from SerializationInfo. All restoration is left to PhpObject.
		/// </summary>
		protected TextFieldWrapper(System.Runtime.Serialization.SerializationInfo info,
			System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
		}

		#region TypeDesc information

		/// <summary>
		/// It adds 13 public entries, one per PHP method. Inside this static method each
		/// method-group conversion can only bind to the static (object, PhpStack) stub, so every
		/// PHP call is routed through InvokeMethodDynamic.
		/// </summary>
		private static void __PopulateTypeDesc(PhpTypeDesc/*!*/ typeDesc)
		{
			typeDesc.AddMethod("setLineSpacing", MethodAttributes.Public, new RoutineDelegate(setLineSpacing));
			typeDesc.AddMethod("setMargins", MethodAttributes.Public, new RoutineDelegate(setMargins));
			typeDesc.AddMethod("align", MethodAttributes.Public, new RoutineDelegate(align));
			typeDesc.AddMethod("setHeight", MethodAttributes.Public, new RoutineDelegate(setHeight));
			// SWFTextField is registered as an ordinary public method named after the class, in
			// the same way as the other entries.
			typeDesc.AddMethod("SWFTextField", MethodAttributes.Public, new RoutineDelegate(SWFTextField));
			typeDesc.AddMethod("setFont", MethodAttributes.Public, new RoutineDelegate(setFont));
			typeDesc.AddMethod("setLeftMargin", MethodAttributes.Public, new RoutineDelegate(setLeftMargin));
			typeDesc.AddMethod("setBounds", MethodAttributes.Public, new RoutineDelegate(setBounds));
			typeDesc.AddMethod("setRightMargin", MethodAttributes.Public, new RoutineDelegate(setRightMargin));
			typeDesc.AddMethod("setName", MethodAttributes.Public, new RoutineDelegate(setName));
			typeDesc.AddMethod("setIndentation", MethodAttributes.Public, new RoutineDelegate(setIndentation));
			typeDesc.AddMethod("addString", MethodAttributes.Public, new RoutineDelegate(addString));
			// The registered name keeps its PHP casing, while the stub it points to calls the
			// external method by its lowercase name.
			typeDesc.AddMethod("setColor", MethodAttributes.Public, new RoutineDelegate(setColor));
		}

		#endregion

	}

	[Serializable]
	[ImplementsType]
	public class FontWrapper : PhpObject
	{
		/// <summary>
		/// This is a separate descriptor for the font class, created the same way as the text-field
		/// one but from FontWrapper's own type handle.
		/// </summary>
		public static readonly PhpTypeDesc TypeDesc = PhpTypeDesc.Create(typeof(FontWrapper).TypeHandle);

		#region getWidth

		[EditorBrowsable(EditorBrowsableState.Never)]
		public static object getWidth(object instance, PhpStack stack)
		{
			// The target is the external "swffont" class; the rest of the routing matches the
			// text-field stubs.
			return Externals.InvokeMethodDynamic("php_ming", "swffont", "getwidth", (PhpObject)instance, stack, null);
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual object getWidth(ScriptContext context, object @string)
		{
			object[] args = new object[] { @string };
			// The measured width comes back as a raw object with no conversion.
			return Externals.InvokeMethod("php_ming", "swffont", "getwidth", this, context, ref args, null);
		}

		public virtual int getWidth(string @string)
		{
			object[] args = new object[] { @string };
			// Core.Convert.ObjectToInteger turns the external result into an int, so non-integer
			// results are coerced rather than returned as is. This is the only typed overload in
			// the file that returns a converted value.
			return Core.Convert.ObjectToInteger(Externals.InvokeMethod("php_ming", "swffont", "getwidth", this, ScriptContext.CurrentContext, ref args, null));
		}

		#endregion

		#region getleading

		[EditorBrowsable(EditorBrowsableState.Never)]
		public static object getleading(object instance, PhpStack stack)
		{
			return Externals.InvokeMethodDynamic("php_ming", "swffont", "getleading", (PhpObject)instance, stack, null);
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual object getleading(ScriptContext context)
		{
			// An empty array, not null, is sent because getleading takes no PHP arguments.
			object[] args = new object[0];
			return Externals.InvokeMethod("php_ming", "swffont", "getleading", this, context, ref args, null);
		}

		/// <summary>
		/// The caller's params array is forwarded without a length check, so any extra arguments
		/// reach the external method. Because args is passed by ref, the callee can swap only this
		/// local reference, not the caller's variable.
		/// </summary>
		public virtual object getleading(params object[] args)
		{
			return Externals.InvokeMethod("php_ming", "swffont", "getleading", this, ScriptContext.CurrentContext, ref args, null);
		}

		#endregion

		#region getdescent

		[EditorBrowsable(EditorBrowsableState.Never)]
		public static object getdescent(object instance, PhpStack stack)
		{
			return Externals.InvokeMethodDynamic("php_ming", "swffont", "getdescent", (PhpObject)instance, stack, null);
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual object getdescent(ScriptContext context)
		{
			object[] args = new object[0];
			// As with getleading, an empty array is sent because the method takes no PHP
			// arguments.
			return Externals.InvokeMethod("php_ming", "swffont", "getdescent", this, context, ref args, null);
		}

		public virtual object getdescent(params object[] args)
		{
			// The result stays an object rather than being converted as getWidth converts its
			// result.
			return Externals.InvokeMethod("php_ming", "swffont", "getdescent", this, ScriptContext.CurrentContext, ref args, null);
		}

		#endregion

		#region getascent

		[EditorBrowsable(EditorBrowsableState.Never)]
		public static object getascent(object instance, PhpStack stack)
		{
			return Externals.InvokeMethodDynamic("php_ming", "swffont", "getascent", (PhpObject)instance, stack, null);
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual object getascent(ScriptContext context)
		{
			object[] args = new object[0];
			// An empty argument list is sent, matching the other font metric getters.
			return Externals.InvokeMethod("php_ming", "swffont", "getascent", this, context, ref args, null);
		}

		public virtual object getascent(params object[] args)
		{
			return Externals.InvokeMethod("php_ming", "swffont", "getascent", this, ScriptContext.CurrentContext, ref args, null);
		}

		#endregion

		#region SWFFont

		[EditorBrowsable(EditorBrowsableState.Never)]
		public static object SWFFont(object instance, PhpStack stack)
		{
			// This is the PHP constructor entry of the external font class, invoked dynamically
			// like the other stubs.
			return Externals.InvokeMethodDynamic("php_ming", "swffont", "swffont", (PhpObject)instance, stack, null);
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual object SWFFont(ScriptContext context, object filename)
		{
			object[] args = new object[] { filename };
			// The filename is forwarded as an object, and the external result is returned to the
			// PHP-facing caller.
			return Externals.InvokeMethod("php_ming", "swffont", "swffont", this, context, ref args, null);
		}

		public virtual void SWFFont(string filename)
		{
			object[] args = new object[] { filename };
			// The result is discarded, so a .NET caller of this overload gets no return value from
			// the external constructor.
			Externals.InvokeMethod("php_ming", "swffont", "swffont", this, ScriptContext.CurrentContext, ref args, null);
		}

		#endregion

		/// <summary>
		/// As in TextFieldWrapper, this constructor performs base construction only.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public FontWrapper(ScriptContext context, bool newInstance) :
			base(context, newInstance)
		{
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public FontWrapper(ScriptContext context, DTypeDesc caller)
		: this(context, true)
		{
			// This runs after this(context, true) has completed, so the PHP-level constructor runs
			// on an already constructed PhpObject.
			InvokeConstructor(context, caller);
		}

		/// <summary>
		/// This serialization constructor leaves all state restoration to PhpObject.
		/// </summary>
		protected FontWrapper(System.Runtime.Serialization.SerializationInfo info,
			System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
		}

		#region TypeDesc information

		/// <summary>
		/// It registers five public entries, each bound to its static stub, using the same casing
		/// scheme as the text-field class: getWidth is mixed case and the metric getters are
		/// lowercase.
		/// </summary>
		private static void __PopulateTypeDesc(PhpTypeDesc/*!*/ typeDesc)
		{
			typeDesc.AddMethod("getWidth", MethodAttributes.Public, new RoutineDelegate(getWidth));
			typeDesc.AddMethod("getleading", MethodAttributes.Public, new RoutineDelegate(getleading));
			typeDesc.AddMethod("getdescent", MethodAttributes.Public, new RoutineDelegate(getdescent));
			typeDesc.AddMethod("getascent", MethodAttributes.Public, new RoutineDelegate(getascent));
			typeDesc.AddMethod("SWFFont", MethodAttributes.Public, new RoutineDelegate(SWFFont));
		}

		#endregion

	}
}
