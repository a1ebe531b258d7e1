/*
 * Exposes a PHP class whose declared methods do no DOM work here: each one forwards the call by
 * name to the "domnode" class of the "php_domxml" external module through Externals and returns
 * whatever comes back. Each method has three entry points. A static stub takes the target object
 * and a PhpStack and calls InvokeMethodDynamic. An overload taking a ScriptContext sends an empty
 * argument array. A params overload uses ScriptContext.CurrentContext. __PopulateTypeDesc binds
 * every static stub to its PHP name in a PhpTypeDesc, so the name strings used there and in the
 * forwarding calls have to stay identical.
 */
#pragma warning disable 109
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using PHP.Core;
using PHP.Core.Reflection;
namespace PHP.Library
{
	#region PHP Classes

	[System.SerializableAttribute()]
	[ImplementsType()]
	public partial class PhpDomNode : PhpObject
	{
		#region Runtime Instance Initializers

		/// <summary>
		/// Runtime initializer: passes newInstance straight to PhpObject and runs no PHP
		/// constructor. An object made through this overload alone has therefore not executed any
		/// constructor logic.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
		public PhpDomNode(ScriptContext context, bool newInstance) : base(context, newInstance) { }

		#endregion
		#region Construction

		/// <summary>
		/// The this(context, true) chain runs before the body, so PhpObject initialization always
		/// completes before InvokeConstructor runs the PHP constructor with the caller's type
		/// description.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
		public PhpDomNode(ScriptContext context, DTypeDesc caller) : this(context, true) { this.InvokeConstructor(context, caller); }
		
		#endregion
		/// <summary>
		/// Deserialization constructor that goes with SerializableAttribute: this type adds no
		/// fields of its own, so it only lets PhpObject restore its state from info.
		/// </summary>
		protected PhpDomNode(SerializationInfo info, StreamingContext context) : base(info, context) { }
		/// <summary>
		/// Built once from the type handle when the class is first touched and shared by every
		/// instance; it is the description of this class that the runtime works with.
		/// </summary>
		public static readonly PhpTypeDesc TypeDesc = PhpTypeDesc.Create(typeof(PhpDomNode).TypeHandle);
		#region Declared Methods

		/// <summary>
		/// Static stub for add_child. It casts instance to PhpObject and hands the arguments
		/// waiting on stack to InvokeMethodDynamic, which looks the external method up by the name
		/// string. The explicit cast throws InvalidCastException for a non-PhpObject, while a null
		/// instance passes the cast as null. Its (object, PhpStack) shape is what lets
		/// __PopulateTypeDesc wrap it in a RoutineDelegate.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static object add_child(object instance, PhpStack stack)
		{
			return Externals.InvokeMethodDynamic("php_domxml", "domnode", "add_child", ((PhpObject)instance), stack, null);
		}
		/// <summary>
		/// For callers that already hold a ScriptContext: it sends a zero-length args array, so the
		/// external add_child sees no arguments at all. args goes by ref, so the callee may replace
		/// or fill it, but the local array is dropped once the result is returned.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual object add_child(ScriptContext context)
		{
			object[] args = new object[0];
			return Externals.InvokeMethod("php_domxml", "domnode", "add_child", this, context, ref args, null);
		}
		/// <summary>
		/// Whatever the caller passes becomes args, and the context is fetched from
		/// ScriptContext.CurrentContext rather than supplied. Because args goes by ref, writes the
		/// callee makes into the existing array are seen by a caller that passed an array object
		/// itself instead of a list of values.
		/// </summary>
		public virtual object add_child(params object[] args)
		{
			return Externals.InvokeMethod("php_domxml", "domnode", "add_child", this, ScriptContext.CurrentContext, ref args, null);
		}

		/// <summary>
		/// insert_before repeats the add_child pattern exactly; only the name string differs, and
		/// it must equal the name registered for it in __PopulateTypeDesc.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static object insert_before(object instance, PhpStack stack)
		{
			return Externals.InvokeMethodDynamic("php_domxml", "domnode", "insert_before", ((PhpObject)instance), stack, null);
		}
		/// <summary>
		/// With only a context, insert_before is forwarded with no arguments; values for it must
		/// come through the params overload or the stack stub.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual object insert_before(ScriptContext context)
		{
			object[] args = new object[0];
			return Externals.InvokeMethod("php_domxml", "domnode", "insert_before", this, context, ref args, null);
		}
		/// <summary>
		/// Uses the ambient context, so calling this on a thread whose CurrentContext differs from
		/// the one that owns the object forwards under that other context.
		/// </summary>
		public virtual object insert_before(params object[] args)
		{
			return Externals.InvokeMethod("php_domxml", "domnode", "insert_before", this, ScriptContext.CurrentContext, ref args, null);
		}

		/// <summary>
		/// Static stub for set_name; a PHP call reaches it through the delegate registered under
		/// "set_name", with the call's arguments still on stack.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static object set_name(object instance, PhpStack stack)
		{
			return Externals.InvokeMethodDynamic("php_domxml", "domnode", "set_name", ((PhpObject)instance), stack, null);
		}
		/// <summary>
		/// Sends set_name an empty argument list under the given context.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual object set_name(ScriptContext context)
		{
			object[] args = new object[0];
			return Externals.InvokeMethod("php_domxml", "domnode", "set_name", this, context, ref args, null);
		}
		public virtual object set_name(params object[] args)
		{
			return Externals.InvokeMethod("php_domxml", "domnode", "set_name", this, ScriptContext.CurrentContext, ref args, null);
		}

		/// <summary>
		/// node_name is forwarded like every other method; the return value is whatever object the
		/// external call yields, with no conversion here.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static object node_name(object instance, PhpStack stack)
		{
			return Externals.InvokeMethodDynamic("php_domxml", "domnode", "node_name", ((PhpObject)instance), stack, null);
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual object node_name(ScriptContext context)
		{
			object[] args = new object[0];
			return Externals.InvokeMethod("php_domxml", "domnode", "node_name", this, context, ref args, null);
		}
		public virtual object node_name(params object[] args)
		{
			return Externals.InvokeMethod("php_domxml", "domnode", "node_name", this, ScriptContext.CurrentContext, ref args, null);
		}

		/// <summary>
		/// Stub forwarding "replace_node"; the target cast to PhpObject is the object the external
		/// method acts on, while the stack carries its arguments.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static object replace_node(object instance, PhpStack stack)
		{
			return Externals.InvokeMethodDynamic("php_domxml", "domnode", "replace_node", ((PhpObject)instance), stack, null);
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual object replace_node(ScriptContext context)
		{
			object[] args = new object[0];
			return Externals.InvokeMethod("php_domxml", "domnode", "replace_node", this, context, ref args, null);
		}
		public virtual object replace_node(params object[] args)
		{
			return Externals.InvokeMethod("php_domxml", "domnode", "replace_node", this, ScriptContext.CurrentContext, ref args, null);
		}

		/// <summary>
		/// append_sibling follows the same three-overload layout; the static stub is the only one
		/// of the three registered with the type description.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static object append_sibling(object instance, PhpStack stack)
		{
			return Externals.InvokeMethodDynamic("php_domxml", "domnode", "append_sibling", ((PhpObject)instance), stack, null);
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual object append_sibling(ScriptContext context)
		{
			object[] args = new object[0];
			return Externals.InvokeMethod("php_domxml", "domnode", "append_sibling", this, context, ref args, null);
		}
		public virtual object append_sibling(params object[] args)
		{
			return Externals.InvokeMethod("php_domxml", "domnode", "append_sibling", this, ScriptContext.CurrentContext, ref args, null);
		}

		/// <summary>
		/// The PHP-visible method is named prefix; C# name, registered name and forwarded string
		/// are all the same word.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static object prefix(object instance, PhpStack stack)
		{
			return Externals.InvokeMethodDynamic("php_domxml", "domnode", "prefix", ((PhpObject)instance), stack, null);
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual object prefix(ScriptContext context)
		{
			object[] args = new object[0];
			return Externals.InvokeMethod("php_domxml", "domnode", "prefix", this, context, ref args, null);
		}
		public virtual object prefix(params object[] args)
		{
			return Externals.InvokeMethod("php_domxml", "domnode", "prefix", this, ScriptContext.CurrentContext, ref args, null);
		}

		/// <summary>
		/// append_child is a separate entry from add_child; each forwards its own name string, so
		/// they reach different external methods by name.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static object append_child(object instance, PhpStack stack)
		{
			return Externals.InvokeMethodDynamic("php_domxml", "domnode", "append_child", ((PhpObject)instance), stack, null);
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual object append_child(ScriptContext context)
		{
			object[] args = new object[0];
			return Externals.InvokeMethod("php_domxml", "domnode", "append_child", this, context, ref args, null);
		}
		public virtual object append_child(params object[] args)
		{
			return Externals.InvokeMethod("php_domxml", "domnode", "append_child", this, ScriptContext.CurrentContext, ref args, null);
		}

		/// <summary>
		/// Stub for namespace_uri; like all stubs it passes null as the final argument to
		/// InvokeMethodDynamic.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static object namespace_uri(object instance, PhpStack stack)
		{
			return Externals.InvokeMethodDynamic("php_domxml", "domnode", "namespace_uri", ((PhpObject)instance), stack, null);
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual object namespace_uri(ScriptContext context)
		{
			object[] args = new object[0];
			return Externals.InvokeMethod("php_domxml", "domnode", "namespace_uri", this, context, ref args, null);
		}
		public virtual object namespace_uri(params object[] args)
		{
			return Externals.InvokeMethod("php_domxml", "domnode", "namespace_uri", this, ScriptContext.CurrentContext, ref args, null);
		}

		/// <summary>
		/// set_namespace and add_namespace further down are distinct names, forwarded and
		/// registered independently.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static object set_namespace(object instance, PhpStack stack)
		{
			return Externals.InvokeMethodDynamic("php_domxml", "domnode", "set_namespace", ((PhpObject)instance), stack, null);
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual object set_namespace(ScriptContext context)
		{
			object[] args = new object[0];
			return Externals.InvokeMethod("php_domxml", "domnode", "set_namespace", this, context, ref args, null);
		}
		public virtual object set_namespace(params object[] args)
		{
			return Externals.InvokeMethod("php_domxml", "domnode", "set_namespace", this, ScriptContext.CurrentContext, ref args, null);
		}

		/// <summary>
		/// Static stub for text_concat, forwarding the PhpStack unchanged.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static object text_concat(object instance, PhpStack stack)
		{
			return Externals.InvokeMethodDynamic("php_domxml", "domnode", "text_concat", ((PhpObject)instance), stack, null);
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual object text_concat(ScriptContext context)
		{
			object[] args = new object[0];
			return Externals.InvokeMethod("php_domxml", "domnode", "text_concat", this, context, ref args, null);
		}
		public virtual object text_concat(params object[] args)
		{
			return Externals.InvokeMethod("php_domxml", "domnode", "text_concat", this, ScriptContext.CurrentContext, ref args, null);
		}

		/// <summary>
		/// Here "domnode" is both the class string and the method name being called; the second
		/// string picks the method.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static object domnode(object instance, PhpStack stack)
		{
			return Externals.InvokeMethodDynamic("php_domxml", "domnode", "domnode", ((PhpObject)instance), stack, null);
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual object domnode(ScriptContext context)
		{
			object[] args = new object[0];
			return Externals.InvokeMethod("php_domxml", "domnode", "domnode", this, context, ref args, null);
		}
		/// <summary>
		/// Unlike every other params overload in this class, this one is void, so the external
		/// call's result is discarded and C# callers get nothing back.
		/// </summary>
		public virtual void domnode(params object[] args)
		{
			Externals.InvokeMethod("php_domxml", "domnode", "domnode", this, ScriptContext.CurrentContext, ref args, null);
		}

		/// <summary>
		/// node_type forwards by name with the same cast-then-dispatch steps as the stubs above.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static object node_type(object instance, PhpStack stack)
		{
			return Externals.InvokeMethodDynamic("php_domxml", "domnode", "node_type", ((PhpObject)instance), stack, null);
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual object node_type(ScriptContext context)
		{
			object[] args = new object[0];
			return Externals.InvokeMethod("php_domxml", "domnode", "node_type", this, context, ref args, null);
		}
		public virtual object node_type(params object[] args)
		{
			return Externals.InvokeMethod("php_domxml", "domnode", "node_type", this, ScriptContext.CurrentContext, ref args, null);
		}

		/// <summary>
		/// next_sibling and previous_sibling below are separate forwards; neither is derived from
		/// the other here.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static object next_sibling(object instance, PhpStack stack)
		{
			return Externals.InvokeMethodDynamic("php_domxml", "domnode", "next_sibling", ((PhpObject)instance), stack, null);
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual object next_sibling(ScriptContext context)
		{
			object[] args = new object[0];
			return Externals.InvokeMethod("php_domxml", "domnode", "next_sibling", this, context, ref args, null);
		}
		public virtual object next_sibling(params object[] args)
		{
			return Externals.InvokeMethod("php_domxml", "domnode", "next_sibling", this, ScriptContext.CurrentContext, ref args, null);
		}

		/// <summary>
		/// Stub for children; child_nodes further down is a separate name and a separate forward.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static object children(object instance, PhpStack stack)
		{
			return Externals.InvokeMethodDynamic("php_domxml", "domnode", "children", ((PhpObject)instance), stack, null);
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual object children(ScriptContext context)
		{
			object[] args = new object[0];
			return Externals.InvokeMethod("php_domxml", "domnode", "children", this, context, ref args, null);
		}
		public virtual object children(params object[] args)
		{
			return Externals.InvokeMethod("php_domxml", "domnode", "children", this, ScriptContext.CurrentContext, ref args, null);
		}

		/// <summary>
		/// first_child and last_child are registered and forwarded independently of each other.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static object first_child(object instance, PhpStack stack)
		{
			return Externals.InvokeMethodDynamic("php_domxml", "domnode", "first_child", ((PhpObject)instance), stack, null);
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual object first_child(ScriptContext context)
		{
			object[] args = new object[0];
			return Externals.InvokeMethod("php_domxml", "domnode", "first_child", this, context, ref args, null);
		}
		public virtual object first_child(params object[] args)
		{
			return Externals.InvokeMethod("php_domxml", "domnode", "first_child", this, ScriptContext.CurrentContext, ref args, null);
		}

		/// <summary>
		/// new_child follows the standard pattern; its params overload passes caller values through
		/// unchanged.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static object new_child(object instance, PhpStack stack)
		{
			return Externals.InvokeMethodDynamic("php_domxml", "domnode", "new_child", ((PhpObject)instance), stack, null);
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual object new_child(ScriptContext context)
		{
			object[] args = new object[0];
			return Externals.InvokeMethod("php_domxml", "domnode", "new_child", this, context, ref args, null);
		}
		public virtual object new_child(params object[] args)
		{
			return Externals.InvokeMethod("php_domxml", "domnode", "new_child", this, ScriptContext.CurrentContext, ref args, null);
		}

		/// <summary>
		/// is_blank_node returns the external result as object; no conversion to a C# bool happens
		/// here.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static object is_blank_node(object instance, PhpStack stack)
		{
			return Externals.InvokeMethodDynamic("php_domxml", "domnode", "is_blank_node", ((PhpObject)instance), stack, null);
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual object is_blank_node(ScriptContext context)
		{
			object[] args = new object[0];
			return Externals.InvokeMethod("php_domxml", "domnode", "is_blank_node", this, context, ref args, null);
		}
		public virtual object is_blank_node(params object[] args)
		{
			return Externals.InvokeMethod("php_domxml", "domnode", "is_blank_node", this, ScriptContext.CurrentContext, ref args, null);
		}

		/// <summary>
		/// clone_node forwards to the external method by name; nothing in this class copies the
		/// object itself.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static object clone_node(object instance, PhpStack stack)
		{
			return Externals.InvokeMethodDynamic("php_domxml", "domnode", "clone_node", ((PhpObject)instance), stack, null);
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual object clone_node(ScriptContext context)
		{
			object[] args = new object[0];
			return Externals.InvokeMethod("php_domxml", "domnode", "clone_node", this, context, ref args, null);
		}
		public virtual object clone_node(params object[] args)
		{
			return Externals.InvokeMethod("php_domxml", "domnode", "clone_node", this, ScriptContext.CurrentContext, ref args, null);
		}

		/// <summary>
		/// Stub for previous_sibling, dispatched through InvokeMethodDynamic like the rest.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static object previous_sibling(object instance, PhpStack stack)
		{
			return Externals.InvokeMethodDynamic("php_domxml", "domnode", "previous_sibling", ((PhpObject)instance), stack, null);
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual object previous_sibling(ScriptContext context)
		{
			object[] args = new object[0];
			return Externals.InvokeMethod("php_domxml", "domnode", "previous_sibling", this, context, ref args, null);
		}
		public virtual object previous_sibling(params object[] args)
		{
			return Externals.InvokeMethod("php_domxml", "domnode", "previous_sibling", this, ScriptContext.CurrentContext, ref args, null);
		}

		/// <summary>
		/// has_attributes and attributes are two names with two separate forwards.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static object has_attributes(object instance, PhpStack stack)
		{
			return Externals.InvokeMethodDynamic("php_domxml", "domnode", "has_attributes", ((PhpObject)instance), stack, null);
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual object has_attributes(ScriptContext context)
		{
			object[] args = new object[0];
			return Externals.InvokeMethod("php_domxml", "domnode", "has_attributes", this, context, ref args, null);
		}
		public virtual object has_attributes(params object[] args)
		{
			return Externals.InvokeMethod("php_domxml", "domnode", "has_attributes", this, ScriptContext.CurrentContext, ref args, null);
		}

		/// <summary>
		/// get_content and set_content are independent forwards; no value is cached in this class
		/// between them.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static object get_content(object instance, PhpStack stack)
		{
			return Externals.InvokeMethodDynamic("php_domxml", "domnode", "get_content", ((PhpObject)instance), stack, null);
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual object get_content(ScriptContext context)
		{
			object[] args = new object[0];
			return Externals.InvokeMethod("php_domxml", "domnode", "get_content", this, context, ref args, null);
		}
		public virtual object get_content(params object[] args)
		{
			return Externals.InvokeMethod("php_domxml", "domnode", "get_content", this, ScriptContext.CurrentContext, ref args, null);
		}

		/// <summary>
		/// Stub for attributes; the result comes back as an untyped object.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static object attributes(object instance, PhpStack stack)
		{
			return Externals.InvokeMethodDynamic("php_domxml", "domnode", "attributes", ((PhpObject)instance), stack, null);
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual object attributes(ScriptContext context)
		{
			object[] args = new object[0];
			return Externals.InvokeMethod("php_domxml", "domnode", "attributes", this, context, ref args, null);
		}
		public virtual object attributes(params object[] args)
		{
			return Externals.InvokeMethod("php_domxml", "domnode", "attributes", this, ScriptContext.CurrentContext, ref args, null);
		}

		/// <summary>
		/// node is its own PHP method name, distinct from node_name, node_type and node_value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static object node(object instance, PhpStack stack)
		{
			return Externals.InvokeMethodDynamic("php_domxml", "domnode", "node", ((PhpObject)instance), stack, null);
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual object node(ScriptContext context)
		{
			object[] args = new object[0];
			return Externals.InvokeMethod("php_domxml", "domnode", "node", this, context, ref args, null);
		}
		public virtual object node(params object[] args)
		{
			return Externals.InvokeMethod("php_domxml", "domnode", "node", this, ScriptContext.CurrentContext, ref args, null);
		}

		/// <summary>
		/// last_child follows the same three-overload layout.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static object last_child(object instance, PhpStack stack)
		{
			return Externals.InvokeMethodDynamic("php_domxml", "domnode", "last_child", ((PhpObject)instance), stack, null);
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual object last_child(ScriptContext context)
		{
			object[] args = new object[0];
			return Externals.InvokeMethod("php_domxml", "domnode", "last_child", this, context, ref args, null);
		}
		public virtual object last_child(params object[] args)
		{
			return Externals.InvokeMethod("php_domxml", "domnode", "last_child", this, ScriptContext.CurrentContext, ref args, null);
		}

		/// <summary>
		/// unlink and unlink_node are separate registrations, each forwarding its own string.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static object unlink(object instance, PhpStack stack)
		{
			return Externals.InvokeMethodDynamic("php_domxml", "domnode", "unlink", ((PhpObject)instance), stack, null);
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual object unlink(ScriptContext context)
		{
			object[] args = new object[0];
			return Externals.InvokeMethod("php_domxml", "domnode", "unlink", this, context, ref args, null);
		}
		public virtual object unlink(params object[] args)
		{
			return Externals.InvokeMethod("php_domxml", "domnode", "unlink", this, ScriptContext.CurrentContext, ref args, null);
		}

		/// <summary>
		/// replace_child is distinct from replace_node above; each string goes to the external
		/// class unchanged.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static object replace_child(object instance, PhpStack stack)
		{
			return Externals.InvokeMethodDynamic("php_domxml", "domnode", "replace_child", ((PhpObject)instance), stack, null);
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual object replace_child(ScriptContext context)
		{
			object[] args = new object[0];
			return Externals.InvokeMethod("php_domxml", "domnode", "replace_child", this, context, ref args, null);
		}
		public virtual object replace_child(params object[] args)
		{
			return Externals.InvokeMethod("php_domxml", "domnode", "replace_child", this, ScriptContext.CurrentContext, ref args, null);
		}

		/// <summary>
		/// Stub for node_value; any arguments arrive on the PhpStack and are passed through
		/// untouched.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static object node_value(object instance, PhpStack stack)
		{
			return Externals.InvokeMethodDynamic("php_domxml", "domnode", "node_value", ((PhpObject)instance), stack, null);
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual object node_value(ScriptContext context)
		{
			object[] args = new object[0];
			return Externals.InvokeMethod("php_domxml", "domnode", "node_value", this, context, ref args, null);
		}
		public virtual object node_value(params object[] args)
		{
			return Externals.InvokeMethod("php_domxml", "domnode", "node_value", this, ScriptContext.CurrentContext, ref args, null);
		}

		/// <summary>
		/// add_namespace forwards by name like set_namespace but is a separate method.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static object add_namespace(object instance, PhpStack stack)
		{
			return Externals.InvokeMethodDynamic("php_domxml", "domnode", "add_namespace", ((PhpObject)instance), stack, null);
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual object add_namespace(ScriptContext context)
		{
			object[] args = new object[0];
			return Externals.InvokeMethod("php_domxml", "domnode", "add_namespace", this, context, ref args, null);
		}
		public virtual object add_namespace(params object[] args)
		{
			return Externals.InvokeMethod("php_domxml", "domnode", "add_namespace", this, ScriptContext.CurrentContext, ref args, null);
		}

		/// <summary>
		/// owner_document keeps no reference in this class; each call asks the external method
		/// again.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static object owner_document(object instance, PhpStack stack)
		{
			return Externals.InvokeMethodDynamic("php_domxml", "domnode", "owner_document", ((PhpObject)instance), stack, null);
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual object owner_document(ScriptContext context)
		{
			object[] args = new object[0];
			return Externals.InvokeMethod("php_domxml", "domnode", "owner_document", this, context, ref args, null);
		}
		public virtual object owner_document(params object[] args)
		{
			return Externals.InvokeMethod("php_domxml", "domnode", "owner_document", this, ScriptContext.CurrentContext, ref args, null);
		}

		/// <summary>
		/// has_child_nodes is forwarded without any local check of children.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static object has_child_nodes(object instance, PhpStack stack)
		{
			return Externals.InvokeMethodDynamic("php_domxml", "domnode", "has_child_nodes", ((PhpObject)instance), stack, null);
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual object has_child_nodes(ScriptContext context)
		{
			object[] args = new object[0];
			return Externals.InvokeMethod("php_domxml", "domnode", "has_child_nodes", this, context, ref args, null);
		}
		public virtual object has_child_nodes(params object[] args)
		{
			return Externals.InvokeMethod("php_domxml", "domnode", "has_child_nodes", this, ScriptContext.CurrentContext, ref args, null);
		}

		/// <summary>
		/// parent_node and parent below are two names, each forwarded independently.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static object parent_node(object instance, PhpStack stack)
		{
			return Externals.InvokeMethodDynamic("php_domxml", "domnode", "parent_node", ((PhpObject)instance), stack, null);
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual object parent_node(ScriptContext context)
		{
			object[] args = new object[0];
			return Externals.InvokeMethod("php_domxml", "domnode", "parent_node", this, context, ref args, null);
		}
		public virtual object parent_node(params object[] args)
		{
			return Externals.InvokeMethod("php_domxml", "domnode", "parent_node", this, ScriptContext.CurrentContext, ref args, null);
		}

		/// <summary>
		/// Stub for child_nodes; the result is whatever the external method returns for this name.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static object child_nodes(object instance, PhpStack stack)
		{
			return Externals.InvokeMethodDynamic("php_domxml", "domnode", "child_nodes", ((PhpObject)instance), stack, null);
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual object child_nodes(ScriptContext context)
		{
			object[] args = new object[0];
			return Externals.InvokeMethod("php_domxml", "domnode", "child_nodes", this, context, ref args, null);
		}
		public virtual object child_nodes(params object[] args)
		{
			return Externals.InvokeMethod("php_domxml", "domnode", "child_nodes", this, ScriptContext.CurrentContext, ref args, null);
		}

		/// <summary>
		/// dump_node forwards its arguments unchanged and returns the external result as object.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static object dump_node(object instance, PhpStack stack)
		{
			return Externals.InvokeMethodDynamic("php_domxml", "domnode", "dump_node", ((PhpObject)instance), stack, null);
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual object dump_node(ScriptContext context)
		{
			object[] args = new object[0];
			return Externals.InvokeMethod("php_domxml", "domnode", "dump_node", this, context, ref args, null);
		}
		public virtual object dump_node(params object[] args)
		{
			return Externals.InvokeMethod("php_domxml", "domnode", "dump_node", this, ScriptContext.CurrentContext, ref args, null);
		}

		/// <summary>
		/// parent is registered and forwarded separately from parent_node.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static object parent(object instance, PhpStack stack)
		{
			return Externals.InvokeMethodDynamic("php_domxml", "domnode", "parent", ((PhpObject)instance), stack, null);
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual object parent(ScriptContext context)
		{
			object[] args = new object[0];
			return Externals.InvokeMethod("php_domxml", "domnode", "parent", this, context, ref args, null);
		}
		public virtual object parent(params object[] args)
		{
			return Externals.InvokeMethod("php_domxml", "domnode", "parent", this, ScriptContext.CurrentContext, ref args, null);
		}

		/// <summary>
		/// unlink_node forwards under its own string, separate from unlink.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static object unlink_node(object instance, PhpStack stack)
		{
			return Externals.InvokeMethodDynamic("php_domxml", "domnode", "unlink_node", ((PhpObject)instance), stack, null);
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual object unlink_node(ScriptContext context)
		{
			object[] args = new object[0];
			return Externals.InvokeMethod("php_domxml", "domnode", "unlink_node", this, context, ref args, null);
		}
		public virtual object unlink_node(params object[] args)
		{
			return Externals.InvokeMethod("php_domxml", "domnode", "unlink_node", this, ScriptContext.CurrentContext, ref args, null);
		}

		/// <summary>
		/// remove_child follows the standard three-overload pattern.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static object remove_child(object instance, PhpStack stack)
		{
			return Externals.InvokeMethodDynamic("php_domxml", "domnode", "remove_child", ((PhpObject)instance), stack, null);
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual object remove_child(ScriptContext context)
		{
			object[] args = new object[0];
			return Externals.InvokeMethod("php_domxml", "domnode", "remove_child", this, context, ref args, null);
		}
		public virtual object remove_child(params object[] args)
		{
			return Externals.InvokeMethod("php_domxml", "domnode", "remove_child", this, ScriptContext.CurrentContext, ref args, null);
		}

		/// <summary>
		/// set_content, the last declared method, is built like the others: a stub, a context-only
		/// overload and a params overload.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static object set_content(object instance, PhpStack stack)
		{
			return Externals.InvokeMethodDynamic("php_domxml", "domnode", "set_content", ((PhpObject)instance), stack, null);
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual object set_content(ScriptContext context)
		{
			object[] args = new object[0];
			return Externals.InvokeMethod("php_domxml", "domnode", "set_content", this, context, ref args, null);
		}
		public virtual object set_content(params object[] args)
		{
			return Externals.InvokeMethod("php_domxml", "domnode", "set_content", this, ScriptContext.CurrentContext, ref args, null);
		}


		#endregion
		private static void __PopulateTypeDesc(PhpTypeDesc @this)
		{
			// Names are plain strings, so a misspelling would compile and register the method
			// under the wrong PHP name; order follows the declarations above.
			@this.AddMethod("add_child", PhpMemberAttributes.None, new RoutineDelegate(add_child));
			@this.AddMethod("insert_before", PhpMemberAttributes.None, new RoutineDelegate(insert_before));
			@this.AddMethod("set_name", PhpMemberAttributes.None, new RoutineDelegate(set_name));
			@this.AddMethod("node_name", PhpMemberAttributes.None, new RoutineDelegate(node_name));
			@this.AddMethod("replace_node", PhpMemberAttributes.None, new RoutineDelegate(replace_node));
			@this.AddMethod("append_sibling", PhpMemberAttributes.None, new RoutineDelegate(append_sibling));
			@this.AddMethod("prefix", PhpMemberAttributes.None, new RoutineDelegate(prefix));
			@this.AddMethod("append_child", PhpMemberAttributes.None, new RoutineDelegate(append_child));
			@this.AddMethod("namespace_uri", PhpMemberAttributes.None, new RoutineDelegate(namespace_uri));
			@this.AddMethod("set_namespace", PhpMemberAttributes.None, new RoutineDelegate(set_namespace));
			@this.AddMethod("text_concat", PhpMemberAttributes.None, new RoutineDelegate(text_concat));
			// domnode gets no special attributes or treatment here; it is registered like any
			// other method.
			@this.AddMethod("domnode", PhpMemberAttributes.None, new RoutineDelegate(domnode));
			@this.AddMethod("node_type", PhpMemberAttributes.None, new RoutineDelegate(node_type));
			@this.AddMethod("next_sibling", PhpMemberAttributes.None, new RoutineDelegate(next_sibling));
			@this.AddMethod("children", PhpMemberAttributes.None, new RoutineDelegate(children));
			@this.AddMethod("first_child", PhpMemberAttributes.None, new RoutineDelegate(first_child));
			@this.AddMethod("new_child", PhpMemberAttributes.None, new RoutineDelegate(new_child));
			@this.AddMethod("is_blank_node", PhpMemberAttributes.None, new RoutineDelegate(is_blank_node));
			@this.AddMethod("clone_node", PhpMemberAttributes.None, new RoutineDelegate(clone_node));
			@this.AddMethod("previous_sibling", PhpMemberAttributes.None, new RoutineDelegate(previous_sibling));
			@this.AddMethod("has_attributes", PhpMemberAttributes.None, new RoutineDelegate(has_attributes));
			@this.AddMethod("get_content", PhpMemberAttributes.None, new RoutineDelegate(get_content));
			@this.AddMethod("attributes", PhpMemberAttributes.None, new RoutineDelegate(attributes));
			// node is registered by itself, separately from node_name, node_type and node_value.
			@this.AddMethod("node", PhpMemberAttributes.None, new RoutineDelegate(node));
			@this.AddMethod("last_child", PhpMemberAttributes.None, new RoutineDelegate(last_child));
			@this.AddMethod("unlink", PhpMemberAttributes.None, new RoutineDelegate(unlink));
			@this.AddMethod("replace_child", PhpMemberAttributes.None, new RoutineDelegate(replace_child));
			@this.AddMethod("node_value", PhpMemberAttributes.None, new RoutineDelegate(node_value));
			@this.AddMethod("add_namespace", PhpMemberAttributes.None, new RoutineDelegate(add_namespace));
			@this.AddMethod("owner_document", PhpMemberAttributes.None, new RoutineDelegate(owner_document));
			@this.AddMethod("has_child_nodes", PhpMemberAttributes.None, new RoutineDelegate(has_child_nodes));
			@this.AddMethod("parent_node", PhpMemberAttributes.None, new RoutineDelegate(parent_node));
			@this.AddMethod("child_nodes", PhpMemberAttributes.None, new RoutineDelegate(child_nodes));
			@this.AddMethod("dump_node", PhpMemberAttributes.None, new RoutineDelegate(dump_node));
			@this.AddMethod("parent", PhpMemberAttributes.None, new RoutineDelegate(parent));
			@this.AddMethod("unlink_node", PhpMemberAttributes.None, new RoutineDelegate(unlink_node));
			@this.AddMethod("remove_child", PhpMemberAttributes.None, new RoutineDelegate(remove_child));
			// Final registration: there is one line per declared method, 38 in all, in the same
			// order as the declarations.
			@this.AddMethod("set_content", PhpMemberAttributes.None, new RoutineDelegate(set_content));
		}
		
	}

	#endregion
}
