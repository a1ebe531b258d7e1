#pragma warning disable 1591

namespace PHP.Library
{
	using System;
	using System.ComponentModel;
	using System.Runtime.InteropServices;
	using PHP.Core;
	using PHP.Core.Reflection;
	
	#region swfshape

	/// <summary>
	/// The class keeps no per-instance fields, so every call passes this instance as the target and
	/// leaves the work to Externals. The (context, caller) constructor first builds the object
	/// through the (context, true) constructor and only then runs InvokeConstructor, so the object
	/// exists before any constructor logic is invoked. The protected constructor lets the
	/// [Serializable] type be rebuilt from SerializationInfo.
	/// </summary>
	[ImplementsType]
	[Serializable]
	public class SwfShape : PhpObject
	{
		#region Construction

		/// <exclude/>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public SwfShape(ScriptContext context, bool newInstance) : base(context, newInstance) { }

		/// <exclude/>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public SwfShape(ScriptContext context, DTypeDesc caller) : this(context, true) { this.InvokeConstructor(context, caller); }
		
		/// <exclude/>
		protected SwfShape(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
		
		/// <exclude/>
		public static readonly PhpTypeDesc/*!*/ TypeDesc = PhpTypeDesc.Create(typeof(SwfShape).TypeHandle);

		#endregion

		#region Methods

		#region movePenTo(php name: movepento)
		/// <exclude/>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static object movePenTo(object instance, PhpStack stack)
		{
			// Static entry behind the RoutineDelegate registered in __PopulateTypeDesc. Arguments
			// are not unpacked here; the whole PhpStack is passed on. The cast throws
			// InvalidCastException when instance is not a PhpObject.
			return Externals.InvokeMethodDynamic("php_ming", "swfshape", "movepento", (PhpObject)instance, stack, null);
		}
		/// <exclude/>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual  object movePenTo(ScriptContext context,  object x,  object y)
		{
			// Only the array order ties each value to a parameter, since no names are sent, so
			// swapping x and y here would swap them for the callee.
			object[] args = new object[] { x, y };
			return Externals.InvokeMethod("php_ming", "swfshape", "movepento", this, context, ref args, null);
		}
		/// <exclude/>
		public virtual void movePenTo(int x, int y)
		{
			object[] args = new object[] { x, y };
			// Typed overload for .NET callers: it uses the ambient ScriptContext.CurrentContext
			// instead of a supplied one and discards whatever the call returns.
			Externals.InvokeMethod("php_ming", "swfshape", "movepento", this, ScriptContext.CurrentContext, ref args, null);
		}
		#endregion

		#region SWFShape(php name: swfshape)
		/// <exclude/>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static object SWFShape(object instance, PhpStack stack)
		{
			// The method name sent, "swfshape", is the same string as the class name passed just
			// before it.
			return Externals.InvokeMethodDynamic("php_ming", "swfshape", "swfshape", (PhpObject)instance, stack, null);
		}
		/// <exclude/>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual  object SWFShape(ScriptContext context)
		{
			// args is null here, not an empty array as in drawglyph and the other zero-argument
			// context overloads, so Externals gets no array at all for this call.
			object[] args = null;
			return Externals.InvokeMethod("php_ming", "swfshape", "swfshape", this, context, ref args, null);
		}
		/// <exclude/>
		public virtual void SWFShape()
		{
			object[] args = null;
			// Same null-argument call as the context overload, but on the current context and with
			// the result dropped.
			Externals.InvokeMethod("php_ming", "swfshape", "swfshape", this, ScriptContext.CurrentContext, ref args, null);
		}
		#endregion

		#region drawLineTo(php name: drawlineto)
		/// <exclude/>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static object drawLineTo(object instance, PhpStack stack)
		{
			return Externals.InvokeMethodDynamic("php_ming", "swfshape", "drawlineto", (PhpObject)instance, stack, null);
		}
		/// <exclude/>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual  object drawLineTo(ScriptContext context,  object x,  object y)
		{
			// Same two-slot layout as movePenTo; the two calls differ only in the method name
			// string sent.
			object[] args = new object[] { x, y };
			return Externals.InvokeMethod("php_ming", "swfshape", "drawlineto", this, context, ref args, null);
		}
		/// <exclude/>
		public virtual void drawLineTo(int x, int y)
		{
			object[] args = new object[] { x, y };
			Externals.InvokeMethod("php_ming", "swfshape", "drawlineto", this, ScriptContext.CurrentContext, ref args, null);
		}
		#endregion

		#region drawCurveTo(php name: drawcurveto)
		/// <exclude/>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static object drawCurveTo(object instance, PhpStack stack)
		{
			return Externals.InvokeMethodDynamic("php_ming", "swfshape", "drawcurveto", (PhpObject)instance, stack, null);
		}
		/// <exclude/>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual  object drawCurveTo(ScriptContext context,  object controlx,  object controly,  object anchorx,  object anchory)
		{
			// Four slots, the control pair first and then the anchor pair, each x before y;
			// drawCurveTo(ctx, 10, 20, 30, 40) sends {10, 20, 30, 40}.
			object[] args = new object[] { controlx, controly, anchorx, anchory };
			return Externals.InvokeMethod("php_ming", "swfshape", "drawcurveto", this, context, ref args, null);
		}
		/// <exclude/>
		public virtual void drawCurveTo(int controlx, int controly, int anchorx, int anchory)
		{
			object[] args = new object[] { controlx, controly, anchorx, anchory };
			Externals.InvokeMethod("php_ming", "swfshape", "drawcurveto", this, ScriptContext.CurrentContext, ref args, null);
		}
		#endregion

		#region drawglyph(php name: drawglyph)
		/// <exclude/>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static object drawglyph(object instance, PhpStack stack)
		{
			return Externals.InvokeMethodDynamic("php_ming", "swfshape", "drawglyph", (PhpObject)instance, stack, null);
		}
		/// <exclude/>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual  object drawglyph(ScriptContext context)
		{
			// This overload declares no parameters, so it always forwards an empty array. PHP
			// callers that pass arguments reach the method through the static entry, which
			// forwards the whole PhpStack instead.
			object[] args = new object[0];
			return Externals.InvokeMethod("php_ming", "swfshape", "drawglyph", this, context, ref args, null);
		}
		/// <exclude/>
		public virtual object drawglyph(params object[] args)
		{
			// The params array is forwarded by ref as it is, not copied, so a .NET caller passing
			// an existing array hands that array itself to Externals. With no arguments, C#
			// supplies an empty array. Unlike the typed void overloads elsewhere, the result is
			// returned.
			return Externals.InvokeMethod("php_ming", "swfshape", "drawglyph", this, ScriptContext.CurrentContext, ref args, null);
		}
		#endregion

		#region drawcubicto(php name: drawcubicto)
		/// <exclude/>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static object drawcubicto(object instance, PhpStack stack)
		{
			return Externals.InvokeMethodDynamic("php_ming", "swfshape", "drawcubicto", (PhpObject)instance, stack, null);
		}
		/// <exclude/>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual  object drawcubicto(ScriptContext context)
		{
			object[] args = new object[0];
			return Externals.InvokeMethod("php_ming", "swfshape", "drawcubicto", this, context, ref args, null);
		}
		/// <exclude/>
		public virtual object drawcubicto(params object[] args)
		{
			// Same pass-through as drawglyph: the variable arguments go on unchanged and the
			// result is returned.
			return Externals.InvokeMethod("php_ming", "swfshape", "drawcubicto", this, ScriptContext.CurrentContext, ref args, null);
		}
		#endregion

		#region drawLine(php name: drawline)
		/// <exclude/>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static object drawLine(object instance, PhpStack stack)
		{
			return Externals.InvokeMethodDynamic("php_ming", "swfshape", "drawline", (PhpObject)instance, stack, null);
		}
		/// <exclude/>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual  object drawLine(ScriptContext context,  object dx,  object dy)
		{
			// Two slots like drawLineTo; only the method name string "drawline" tells the two
			// calls apart.
			object[] args = new object[] { dx, dy };
			return Externals.InvokeMethod("php_ming", "swfshape", "drawline", this, context, ref args, null);
		}
		/// <exclude/>
		public virtual void drawLine(int dx, int dy)
		{
			object[] args = new object[] { dx, dy };
			Externals.InvokeMethod("php_ming", "swfshape", "drawline", this, ScriptContext.CurrentContext, ref args, null);
		}
		#endregion

		#region drawcircle(php name: drawcircle)
		/// <exclude/>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static object drawcircle(object instance, PhpStack stack)
		{
			return Externals.InvokeMethodDynamic("php_ming", "swfshape", "drawcircle", (PhpObject)instance, stack, null);
		}
		/// <exclude/>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual  object drawcircle(ScriptContext context)
		{
			// As in drawglyph, this context form always sends an empty array, while the params
			// form below forwards whatever the caller passes.
			object[] args = new object[0];
			return Externals.InvokeMethod("php_ming", "swfshape", "drawcircle", this, context, ref args, null);
		}
		/// <exclude/>
		public virtual object drawcircle(params object[] args)
		{
			return Externals.InvokeMethod("php_ming", "swfshape", "drawcircle", this, ScriptContext.CurrentContext, ref args, null);
		}
		#endregion

		#region setLine(php name: setline)
		/// <exclude/>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static object setLine(object instance, PhpStack stack)
		{
			return Externals.InvokeMethodDynamic("php_ming", "swfshape", "setline", (PhpObject)instance, stack, null);
		}
		/// <exclude/>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual  object setLine(ScriptContext context,  object width,  [Optional] object red,  [Optional] object green,  [Optional] object blue,  [Optional] object a)
		{
			// The array always has five slots, even when the [Optional] parameters are omitted.
			// The callee therefore sees a fixed length here, unlike the typed overloads below.
			object[] args = new object[] { width, red, green, blue, a };
			return Externals.InvokeMethod("php_ming", "swfshape", "setline", this, context, ref args, null);
		}
		/// <exclude/>
		public virtual void setLine(int width, int red, int green, int blue, int a)
		{
			// The typed setLine overloads send arrays of exactly the length they take, from five
			// slots down to one. For example, setLine(2, 255) sends {2, 255}, so omitted colour
			// components are absent rather than zero.
			object[] args = new object[] { width, red, green, blue, a };
			Externals.InvokeMethod("php_ming", "swfshape", "setline", this, ScriptContext.CurrentContext, ref args, null);
		}
		/// <exclude/>
		public virtual void setLine(int width, int red, int green, int blue)
		{
			object[] args = new object[] { width, red, green, blue };
			Externals.InvokeMethod("php_ming", "swfshape", "setline", this, ScriptContext.CurrentContext, ref args, null);
		}
		/// <exclude/>
		public virtual void setLine(int width, int red, int green)
		{
			object[] args = new object[] { width, red, green };
			Externals.InvokeMethod("php_ming", "swfshape", "setline", this, ScriptContext.CurrentContext, ref args, null);
		}
		/// <exclude/>
		public virtual void setLine(int width, int red)
		{
			object[] args = new object[] { width, red };
			Externals.InvokeMethod("php_ming", "swfshape", "setline", this, ScriptContext.CurrentContext, ref args, null);
		}
		/// <exclude/>
		public virtual void setLine(int width)
		{
			// Width-only form: a one-slot array.
			object[] args = new object[] { width };
			Externals.InvokeMethod("php_ming", "swfshape", "setline", this, ScriptContext.CurrentContext, ref args, null);
		}
		#endregion

		#region movePen(php name: movepen)
		/// <exclude/>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static object movePen(object instance, PhpStack stack)
		{
			// Static entry for "movepen", following the same pattern as movePenTo's.
			return Externals.InvokeMethodDynamic("php_ming", "swfshape", "movepen", (PhpObject)instance, stack, null);
		}
		/// <exclude/>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual  object movePen(ScriptContext context,  object dx,  object dy)
		{
			object[] args = new object[] { dx, dy };
			return Externals.InvokeMethod("php_ming", "swfshape", "movepen", this, context, ref args, null);
		}
		/// <exclude/>
		public virtual void movePen(int dx, int dy)
		{
			object[] args = new object[] { dx, dy };
			// Result discarded, as in the other typed void overloads.
			Externals.InvokeMethod("php_ming", "swfshape", "movepen", this, ScriptContext.CurrentContext, ref args, null);
		}
		#endregion

		#region drawCurve(php name: drawcurve)
		/// <exclude/>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static object drawCurve(object instance, PhpStack stack)
		{
			return Externals.InvokeMethodDynamic("php_ming", "swfshape", "drawcurve", (PhpObject)instance, stack, null);
		}
		/// <exclude/>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual  object drawCurve(ScriptContext context,  object controldx,  object controldy,  object anchordx,  object anchordy)
		{
			// Same four-slot layout as drawCurveTo: control pair first, then anchor pair.
			object[] args = new object[] { controldx, controldy, anchordx, anchordy };
			return Externals.InvokeMethod("php_ming", "swfshape", "drawcurve", this, context, ref args, null);
		}
		/// <exclude/>
		public virtual void drawCurve(int controldx, int controldy, int anchordx, int anchordy)
		{
			object[] args = new object[] { controldx, controldy, anchordx, anchordy };
			Externals.InvokeMethod("php_ming", "swfshape", "drawcurve", this, ScriptContext.CurrentContext, ref args, null);
		}
		#endregion

		#region setLeftFill(php name: setleftfill)
		/// <exclude/>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static object setLeftFill(object instance, PhpStack stack)
		{
			return Externals.InvokeMethodDynamic("php_ming", "swfshape", "setleftfill", (PhpObject)instance, stack, null);
		}
		/// <exclude/>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual  object setLeftFill(ScriptContext context,  object fill)
		{
			// fill goes as one untyped slot. This form and the typed colour forms below all map to
			// the same "setleftfill" call, told apart only by array length and element types.
			object[] args = new object[] { fill };
			return Externals.InvokeMethod("php_ming", "swfshape", "setleftfill", this, context, ref args, null);
		}
		/// <exclude/>
		public virtual void setLeftFill(PhpObject fill)
		{
			object[] args = new object[] { fill };
			Externals.InvokeMethod("php_ming", "swfshape", "setleftfill", this, ScriptContext.CurrentContext, ref args, null);
		}
		/// <exclude/>
		public virtual void setLeftFill(int red, int green, int blue, int a)
		{
			// Sends {red, green, blue, a}; the three-component form below sends no alpha slot at
			// all.
			object[] args = new object[] { red, green, blue, a };
			Externals.InvokeMethod("php_ming", "swfshape", "setleftfill", this, ScriptContext.CurrentContext, ref args, null);
		}
		/// <exclude/>
		public virtual void setLeftFill(int red, int green, int blue)
		{
			object[] args = new object[] { red, green, blue };
			Externals.InvokeMethod("php_ming", "swfshape", "setleftfill", this, ScriptContext.CurrentContext, ref args, null);
		}
		#endregion

		#region drawcubic(php name: drawcubic)
		/// <exclude/>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static object drawcubic(object instance, PhpStack stack)
		{
			return Externals.InvokeMethodDynamic("php_ming", "swfshape", "drawcubic", (PhpObject)instance, stack, null);
		}
		/// <exclude/>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual  object drawcubic(ScriptContext context)
		{
			// Empty array from the context form; the params form below forwards the caller's array
			// unchanged.
			object[] args = new object[0];
			return Externals.InvokeMethod("php_ming", "swfshape", "drawcubic", this, context, ref args, null);
		}
		/// <exclude/>
		public virtual object drawcubic(params object[] args)
		{
			return Externals.InvokeMethod("php_ming", "swfshape", "drawcubic", this, ScriptContext.CurrentContext, ref args, null);
		}
		#endregion

		#region drawarc(php name: drawarc)
		/// <exclude/>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static object drawarc(object instance, PhpStack stack)
		{
			return Externals.InvokeMethodDynamic("php_ming", "swfshape", "drawarc", (PhpObject)instance, stack, null);
		}
		/// <exclude/>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual  object drawarc(ScriptContext context)
		{
			// Same empty-array and pass-through pair as drawcubic, under the name "drawarc".
			object[] args = new object[0];
			return Externals.InvokeMethod("php_ming", "swfshape", "drawarc", this, context, ref args, null);
		}
		/// <exclude/>
		public virtual object drawarc(params object[] args)
		{
			return Externals.InvokeMethod("php_ming", "swfshape", "drawarc", this, ScriptContext.CurrentContext, ref args, null);
		}
		#endregion

		#region addFill(php name: addfill)
		/// <exclude/>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static object addFill(object instance, PhpStack stack)
		{
			return Externals.InvokeMethodDynamic("php_ming", "swfshape", "addfill", (PhpObject)instance, stack, null);
		}
		/// <exclude/>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual  object addFill(ScriptContext context,  object red,  object green,  object blue,  [Optional] object a)
		{
			// Four slots are always sent, red, green, blue and a, even when a is omitted; the
			// typed overloads below send three or four.
			object[] args = new object[] { red, green, blue, a };
			return Externals.InvokeMethod("php_ming", "swfshape", "addfill", this, context, ref args, null);
		}
		/// <exclude/>
		public virtual PhpObject addFill(int red, int green, int blue, int a)
		{
			object[] args = new object[] { red, green, blue, a };
			// The result is converted with as, so a result that is not a PhpObject becomes null
			// rather than throwing. Callers of these typed addFill overloads must check for null.
			return Externals.InvokeMethod("php_ming", "swfshape", "addfill", this, ScriptContext.CurrentContext, ref args, null) as PhpObject;
		}
		/// <exclude/>
		public virtual PhpObject addFill(int red, int green, int blue)
		{
			object[] args = new object[] { red, green, blue };
			// The three-component form omits the alpha slot entirely; addFill(255, 0, 0) sends
			// {255, 0, 0}.
			return Externals.InvokeMethod("php_ming", "swfshape", "addfill", this, ScriptContext.CurrentContext, ref args, null) as PhpObject;
		}
		/// <exclude/>
		public virtual PhpObject addFill(PhpObject bitmap_or_gradient, int flags)
		{
			// Object form with flags: two slots, the PhpObject first and flags second. The
			// one-argument form below sends only the object.
			object[] args = new object[] { bitmap_or_gradient, flags };
			return Externals.InvokeMethod("php_ming", "swfshape", "addfill", this, ScriptContext.CurrentContext, ref args, null) as PhpObject;
		}
		/// <exclude/>
		public virtual PhpObject addFill(PhpObject bitmap_or_gradient)
		{
			object[] args = new object[] { bitmap_or_gradient };
			return Externals.InvokeMethod("php_ming", "swfshape", "addfill", this, ScriptContext.CurrentContext, ref args, null) as PhpObject;
		}
		#endregion

		#region setRightFill(php name: setrightfill)
		/// <exclude/>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static object setRightFill(object instance, PhpStack stack)
		{
			return Externals.InvokeMethodDynamic("php_ming", "swfshape", "setrightfill", (PhpObject)instance, stack, null);
		}
		/// <exclude/>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual  object setRightFill(ScriptContext context,  object fill)
		{
			// setRightFill mirrors setLeftFill slot for slot, differing only in the method name
			// sent.
			object[] args = new object[] { fill };
			return Externals.InvokeMethod("php_ming", "swfshape", "setrightfill", this, context, ref args, null);
		}
		/// <exclude/>
		public virtual void setRightFill(PhpObject fill)
		{
			object[] args = new object[] { fill };
			Externals.InvokeMethod("php_ming", "swfshape", "setrightfill", this, ScriptContext.CurrentContext, ref args, null);
		}
		/// <exclude/>
		public virtual void setRightFill(int red, int green, int blue, int a)
		{
			object[] args = new object[] { red, green, blue, a };
			// Four-component colour form; the overload below drops the alpha slot.
			Externals.InvokeMethod("php_ming", "swfshape", "setrightfill", this, ScriptContext.CurrentContext, ref args, null);
		}
		/// <exclude/>
		public virtual void setRightFill(int red, int green, int blue)
		{
			object[] args = new object[] { red, green, blue };
			Externals.InvokeMethod("php_ming", "swfshape", "setrightfill", this, ScriptContext.CurrentContext, ref args, null);
		}
		#endregion

		#endregion

		#region Type Description

		/// <exclude/>
		private static void __PopulateTypeDesc(PhpTypeDesc/*!*/ desc)
		{
			// Each delegate is built from the static (object, PhpStack) member of its method
			// group, since a static method can only bind a static member without an instance. The
			// registered names keep the C# casing, such as "movePenTo", while the calls they
			// dispatch send lowercase names such as "movepento".
			desc.AddMethod("movePenTo", PhpMemberAttributes.Public, new RoutineDelegate(movePenTo));
			desc.AddMethod("SWFShape", PhpMemberAttributes.Public, new RoutineDelegate(SWFShape));
			desc.AddMethod("drawLineTo", PhpMemberAttributes.Public, new RoutineDelegate(drawLineTo));
			desc.AddMethod("drawCurveTo", PhpMemberAttributes.Public, new RoutineDelegate(drawCurveTo));
			desc.AddMethod("drawglyph", PhpMemberAttributes.Public, new RoutineDelegate(drawglyph));
			desc.AddMethod("drawcubicto", PhpMemberAttributes.Public, new RoutineDelegate(drawcubicto));
			desc.AddMethod("drawLine", PhpMemberAttributes.Public, new RoutineDelegate(drawLine));
			desc.AddMethod("drawcircle", PhpMemberAttributes.Public, new RoutineDelegate(drawcircle));
			desc.AddMethod("setLine", PhpMemberAttributes.Public, new RoutineDelegate(setLine));
			desc.AddMethod("movePen", PhpMemberAttributes.Public, new RoutineDelegate(movePen));
			desc.AddMethod("drawCurve", PhpMemberAttributes.Public, new RoutineDelegate(drawCurve));
			desc.AddMethod("setLeftFill", PhpMemberAttributes.Public, new RoutineDelegate(setLeftFill));
			desc.AddMethod("drawcubic", PhpMemberAttributes.Public, new RoutineDelegate(drawcubic));
			desc.AddMethod("drawarc", PhpMemberAttributes.Public, new RoutineDelegate(drawarc));
			desc.AddMethod("addFill", PhpMemberAttributes.Public, new RoutineDelegate(addFill));
			// Within this class, this list is the only place PHP names are bound to entries, so a
			// new method needs both a static entry and an AddMethod line here.
			desc.AddMethod("setRightFill", PhpMemberAttributes.Public, new RoutineDelegate(setRightFill));
		}

		#endregion
	}
	#endregion
}
