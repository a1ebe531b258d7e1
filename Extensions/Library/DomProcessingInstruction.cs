/*
 * Declares PHP-visible wrapper classes for processing instructions, notations, entities, entity
 * references, namespaces and XPath objects; none of them holds instance fields of its own. Each
 * PHP method gets three overloads, and all of them forward to Externals with the module name
 * "php_domxml", a class-name string and a method-name string, so the real work happens outside
 * these classes. A private static __PopulateTypeDesc per class registers the static (instance,
 * stack) stubs by PHP name. Constructors either build only the base object or, when given a caller
 * type, also run the PHP-level constructor afterwards.
 */
using System;
using System.Runtime.Serialization;

using PHP.Core;
using PHP.Core.Reflection;
using PHP.Library;

namespace PHP.Library
{
	#region class domprocessinginstruction

	/// <summary>
	/// The DomProcessingInstruction class.
	/// </summary>
	[Serializable]
	[ImplementsType]
	public class DomProcessingInstruction : PhpDomNode
    {
		#region construction

		/// <summary>
		/// Builds only the underlying object and passes newInstance straight to PhpDomNode without
		/// running any PHP constructor; the caller-aware overload below chains here first.
		/// </summary>
		[System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never )]
		public DomProcessingInstruction(ScriptContext/*!*/ context, bool newInstance)
			: base(context, newInstance)
		{ }

		/// <summary>
		/// Chains to the base-only constructor with newInstance fixed to true, so the object is
		/// fully built before InvokeConstructor runs the PHP constructor with the caller's type for
		/// visibility checks. Swapping the two steps would invoke the constructor on an unbuilt
		/// object.
		/// </summary>
		[System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never )]
		public DomProcessingInstruction(ScriptContext/*!*/ context, DTypeDesc caller)
			: this(context, true)
		{ base.InvokeConstructor(context, caller); }

		/// <summary>
		/// Deserialization constructor required by the ISerializable pattern behind [Serializable];
		/// all state is restored by the base class because this class adds no fields.
		/// </summary>
		protected DomProcessingInstruction(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{ }

		/// <summary>
		/// Built once, during type initialization, from this class's runtime type handle; renaming
		/// or moving the class changes what it describes.
		/// </summary>
		public static readonly PhpTypeDesc DomProcessingInstructionTypeDesc = PhpTypeDesc.Create(typeof(DomProcessingInstruction).TypeHandle);

		#endregion

		#region methods

		/// <summary>
		/// Static stub that __PopulateTypeDesc registers for PHP's target method. It casts instance
		/// to PhpObject, so a non-PhpObject throws InvalidCastException before any call. The
		/// arguments stay on the PhpStack for InvokeMethodDynamic to read, and whatever the module
		/// returns is passed back unchanged.
		/// </summary>
		[System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never )]
		public static object target(object/*!*/instance, PhpStack/*!*/ stack)
		{ return Externals.InvokeMethodDynamic("php_domxml", "domprocessinginstruction", "target", (PhpObject)instance, stack, null); }

		/// <summary>
		/// Implements DOM method <c>target</c> of class <c>domProcessingInstruction</c>.
		/// </summary>
		[System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never )]
		public virtual object/*!*/ target(ScriptContext/*!*/ context)
		{ object[] args = new object[0]; return Externals.InvokeMethod("php_domxml", "domprocessinginstruction", "target", this, context, ref args, null); }

		/// <summary>
		/// Callable from .NET code without a context: it takes ScriptContext.CurrentContext of the
		/// calling thread. The array goes by ref, so element writes by the callee are visible to a
		/// caller that passed its own array, but reassigning args only changes this local
		/// parameter.
		/// </summary>
		public virtual object/*!*/ target(params object[]/*!*/ args)
		{ return Externals.InvokeMethod("php_domxml", "domprocessinginstruction", "target", this, ScriptContext.CurrentContext, ref args, null); }

		/// <summary>
		/// Dynamic stub for the PHP method named like the class itself. It returns the module's
		/// result even though the params overload below discards it.
		/// </summary>
		[System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never )]
		public static object domprocessinginstruction(object/*!*/instance, PhpStack/*!*/ stack)
		{ return Externals.InvokeMethodDynamic("php_domxml", "domprocessinginstruction", "domprocessinginstruction", (PhpObject)instance, stack, null); }

		/// <summary>
		/// Implements DOM method <c>domprocessinginstruction</c> of class <c>domProcessingInstruction</c>.
		/// </summary>
		[System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never )]
		public virtual object/*!*/ domprocessinginstruction(ScriptContext/*!*/ context)
		{ object[] args = new object[0]; return Externals.InvokeMethod("php_domxml", "domprocessinginstruction", "domprocessinginstruction", this, context, ref args, null); }

		/// <summary>
		/// Returns void, unlike the context overload above, so the result of the external call is
		/// dropped; use the ScriptContext overload when the value is needed.
		/// </summary>
		public virtual void domprocessinginstruction(params object[]/*!*/ args)
		{ Externals.InvokeMethod("php_domxml", "domprocessinginstruction", "domprocessinginstruction", this, ScriptContext.CurrentContext, ref args, null); }

		/// <summary>
		/// Stub for data. It follows the same cast-then-forward path as target, only with the
		/// method string "data".
		/// </summary>
		[System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never )]
		public static object data(object/*!*/instance, PhpStack/*!*/ stack)
		{ return Externals.InvokeMethodDynamic("php_domxml", "domprocessinginstruction", "data", (PhpObject)instance, stack, null); }

		/// <summary>
		/// Implements DOM method <c>data</c> of class <c>domProcessingInstruction</c>.
		/// </summary>
		[System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never )]
		public virtual object/*!*/ data(ScriptContext/*!*/ context)
		{ object[] args = new object[0]; return Externals.InvokeMethod("php_domxml", "domprocessinginstruction", "data", this, context, ref args, null); }

		/// <summary>
		/// The module receives exactly the arguments given here; calling with none matches the
		/// ScriptContext overload, except that the context comes from the current thread.
		/// </summary>
		public virtual object/*!*/ data(params object[]/*!*/ args)
		{ return Externals.InvokeMethod("php_domxml", "domprocessinginstruction", "data", this, ScriptContext.CurrentContext, ref args, null); }

		/// <summary>
		/// Fills the descriptor with PHP-callable methods. Each new RoutineDelegate binds the
		/// static (instance, stack) stub, because that is the only overload usable without an
		/// instance. The strings here are the names PHP code calls, so they must match the method
		/// strings passed to Externals.
		/// </summary>
		private static void __PopulateTypeDesc(PhpTypeDesc desc)
		{
			// PhpMemberAttributes.None gives target plain instance-method attributes, with no
			// static or restricted-visibility flags.
			desc.AddMethod("target", PhpMemberAttributes.None, new RoutineDelegate(target));
			// Registered like any ordinary method, even though its name equals the class name.
			desc.AddMethod("domprocessinginstruction", PhpMemberAttributes.None, new RoutineDelegate(domprocessinginstruction));
			desc.AddMethod("data", PhpMemberAttributes.None, new RoutineDelegate(data));
		}

		#endregion

    }

	#endregion

	#region class domnotation

	/// <summary>
	/// The DomNotation class.
	/// </summary>
	[Serializable]
	[ImplementsType]
	public class domnotation : PhpDomNode
    {
		#region construction

		/// <summary>
		/// Unlike DomProcessingInstruction, the C# class name is lower case here, and the type name
		/// string sent to Externals is "domnotation", not the summary's DomNotation.
		/// </summary>
		[System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never )]
		public domnotation(ScriptContext/*!*/ context, bool newInstance)
			: base(context, newInstance)
		{ }

		/// <summary>
		/// Runs the PHP constructor only after the chained constructor with newInstance true has
		/// completed.
		/// </summary>
		[System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never )]
		public domnotation(ScriptContext/*!*/ context, DTypeDesc caller)
			: this(context, true)
		{ base.InvokeConstructor(context, caller); }

		/// <summary>
		/// Deserialization constructor; the base class restores everything, since domnotation
		/// declares no fields.
		/// </summary>
		protected domnotation(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{ }

		/// <summary>
		/// Convenience constructor for .NET callers. It binds to the current thread's ScriptContext
		/// and always creates a new instance without invoking any PHP constructor.
		/// </summary>
		public domnotation()
			: base(ScriptContext.CurrentContext, true)
		{ }

		/// <summary>
		/// Descriptor created from domnotation's type handle; the field name keeps the capitalised
		/// spelling even though the class does not.
		/// </summary>
		public static readonly PhpTypeDesc DomNotationTypeDesc = PhpTypeDesc.Create(typeof(domnotation).TypeHandle);

		#endregion

		#region methods

		/// <summary>
		/// Stub for public_id. The instance is cast to PhpObject and the stack is handed over
		/// whole, so argument count and types are checked by the module, not here.
		/// </summary>
		[System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never )]
		public static object public_id(object/*!*/instance, PhpStack/*!*/ stack)
		{ return Externals.InvokeMethodDynamic("php_domxml", "domnotation", "public_id", (PhpObject)instance, stack, null); }

		/// <summary>
		/// Implements DOM method <c>public_id</c> of class <c>domNotation</c>.
		/// </summary>
		[System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never )]
		public virtual object/*!*/ public_id(ScriptContext/*!*/ context)
		{ object[] args = new object[0]; return Externals.InvokeMethod("php_domxml", "domnotation", "public_id", this, context, ref args, null); }

		/// <summary>
		/// Uses the thread's current ScriptContext; an empty call passes a zero-length array, the
		/// same as the ScriptContext overload builds.
		/// </summary>
		public virtual object/*!*/ public_id(params object[]/*!*/ args)
		{ return Externals.InvokeMethod("php_domxml", "domnotation", "public_id", this, ScriptContext.CurrentContext, ref args, null); }

		/// <summary>
		/// Stub for system_id, identical in flow to public_id apart from the method string.
		/// </summary>
		[System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never )]
		public static object system_id(object/*!*/instance, PhpStack/*!*/ stack)
		{ return Externals.InvokeMethodDynamic("php_domxml", "domnotation", "system_id", (PhpObject)instance, stack, null); }

		/// <summary>
		/// Implements DOM method <c>system_id</c> of class <c>domNotation</c>.
		/// </summary>
		[System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never )]
		public virtual object/*!*/ system_id(ScriptContext/*!*/ context)
		{ object[] args = new object[0]; return Externals.InvokeMethod("php_domxml", "domnotation", "system_id", this, context, ref args, null); }

		/// <summary>
		/// Forwards any given arguments unchanged under the name "system_id".
		/// </summary>
		public virtual object/*!*/ system_id(params object[]/*!*/ args)
		{ return Externals.InvokeMethod("php_domxml", "domnotation", "system_id", this, ScriptContext.CurrentContext, ref args, null); }

		/// <summary>
		/// Registers only public_id and system_id; the PhpDomNode members come from the base class.
		/// </summary>
		private static void __PopulateTypeDesc(PhpTypeDesc desc)
		{
			// The registered name must match the "public_id" string used in the stubs, or PHP
			// calls and external dispatch would refer to different methods.
			desc.AddMethod("public_id", PhpMemberAttributes.None, new RoutineDelegate(public_id));
			desc.AddMethod("system_id", PhpMemberAttributes.None, new RoutineDelegate(system_id));
		}

		#endregion
    }

	#endregion



	#region class domentity

	/// <summary>
	/// The DomEntity class.
	/// </summary>
	[Serializable]
	[ImplementsType]
	public class domentity : PhpDomNode
    {
		#region construction

		/// <summary>
		/// Passes the flag straight through to PhpDomNode, so newInstance false leaves
		/// initialisation to the base class.
		/// </summary>
		[System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never )]
		public domentity(ScriptContext/*!*/ context, bool newInstance)
			: base(context, newInstance)
		{ }

		/// <summary>
		/// Two-step construction: base build with newInstance true, then the PHP constructor
		/// resolved with the caller's type.
		/// </summary>
		[System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never )]
		public domentity(ScriptContext/*!*/ context, DTypeDesc caller)
			: this(context, true)
		{ base.InvokeConstructor(context, caller); }

		/// <summary>
		/// Deserialization constructor that only defers to the base class.
		/// </summary>
		protected domentity(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{ }

		/// <summary>
		/// Parameterless form bound to ScriptContext.CurrentContext, always treated as a new
		/// instance.
		/// </summary>
		public domentity()
			: base(ScriptContext.CurrentContext, true)
		{ }

		/// <summary>
		/// Descriptor for domentity, built once from its type handle.
		/// </summary>
		public static readonly PhpTypeDesc DomEntityTypeDesc = PhpTypeDesc.Create(typeof(domentity).TypeHandle);

		#endregion

		#region methods

		/// <summary>
		/// Adds no methods, so a domentity exposes nothing beyond what its base descriptor
		/// provides.
		/// </summary>
		private static void __PopulateTypeDesc(PhpTypeDesc desc)
		{
		}

		#endregion
    }

	#endregion

	#region class domentityreference

	/// <summary>
	/// The DomEntityReference class.
	/// </summary>
	[Serializable]
	[ImplementsType]
	public class DomEntityReference : PhpDomNode
    {
		#region construction

		/// <summary>
		/// Base-only construction; no PHP constructor runs on this path.
		/// </summary>
		[System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never )]
		public DomEntityReference(ScriptContext/*!*/ context, bool newInstance)
			: base(context, newInstance)
		{ }

		/// <summary>
		/// Chains to the base-only constructor, then invokes the PHP constructor for the given
		/// caller.
		/// </summary>
		[System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never )]
		public DomEntityReference(ScriptContext/*!*/ context, DTypeDesc caller)
			: this(context, true)
		{ base.InvokeConstructor(context, caller); }

		/// <summary>
		/// Deserialization constructor; DomEntityReference adds no fields, so nothing more is
		/// restored.
		/// </summary>
		protected DomEntityReference(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{ }

		/// <summary>
		/// Descriptor for DomEntityReference; unlike domnotation, the class keeps its capitalised
		/// name while the Externals strings stay lower case.
		/// </summary>
		public static readonly PhpTypeDesc DomEntityReferenceTypeDesc = PhpTypeDesc.Create(typeof(DomEntityReference).TypeHandle);

		#endregion

		#region methods

		/// <summary>
		/// Stub for the PHP method named after the class; its result is returned, unlike the void
		/// params overload.
		/// </summary>
		[System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never )]
		public static object domentityreference(object/*!*/instance, PhpStack/*!*/ stack)
		{ return Externals.InvokeMethodDynamic("php_domxml", "domentityreference", "domentityreference", (PhpObject)instance, stack, null); }

		/// <summary>
		/// Implements DOM method <c>domentityreference</c> of class <c>domEntityReference</c>.
		/// </summary>
		[System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never )]
		public virtual object/*!*/ domentityreference(ScriptContext/*!*/ context)
		{ object[] args = new object[0]; return Externals.InvokeMethod("php_domxml", "domentityreference", "domentityreference", this, context, ref args, null); }

		/// <summary>
		/// Declared void, so the value returned by Externals.InvokeMethod is discarded; the
		/// ScriptContext overload keeps it.
		/// </summary>
		public virtual void/*!*/ domentityreference(params object[]/*!*/ args)
		{ Externals.InvokeMethod("php_domxml", "domentityreference", "domentityreference", this, ScriptContext.CurrentContext, ref args, null); }

		/// <summary>
		/// Exposes a single method, the one named like the class.
		/// </summary>
		private static void __PopulateTypeDesc(PhpTypeDesc desc)
		{
			desc.AddMethod("domentityreference", PhpMemberAttributes.None, new RoutineDelegate(domentityreference));
		}

		#endregion
    }
	#endregion

	#region class domnamespace

	/// <summary>
	/// The DomNamespaceNode class.
	/// </summary>
	[Serializable]
	[ImplementsType]
	public class domnamespace : PhpObject
    {
		#region construction

		/// <summary>
		/// This class derives from PhpObject, not PhpDomNode, so it does not get node behaviour
		/// from a DOM base; every node-like accessor below goes to the module.
		/// </summary>
		[System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never )]
		public domnamespace(ScriptContext/*!*/ context, bool newInstance)
			: base(context, newInstance)
		{ }

		/// <summary>
		/// Runs the PHP constructor after the base-only constructor has created the object.
		/// </summary>
		[System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never )]
		public domnamespace(ScriptContext/*!*/ context, DTypeDesc caller)
			: this(context, true)
		{ base.InvokeConstructor(context, caller); }

		/// <summary>
		/// Deserialization is left wholly to PhpObject.
		/// </summary>
		protected domnamespace(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{ }

		/// <summary>
		/// Binds to the current thread's ScriptContext; no PHP constructor is run.
		/// </summary>
		public domnamespace()
			: base(ScriptContext.CurrentContext, true)
		{ }

		/// <summary>
		/// The field name says DomNamespace, but every Externals call in this class passes
		/// "domnamespace" as the class string, not the summary's DomNamespaceNode.
		/// </summary>
		public static readonly PhpTypeDesc DomNamespaceTypeDesc = PhpTypeDesc.Create(typeof(domnamespace).TypeHandle);

		#endregion

		#region methods

		/// <summary>
		/// Stub for owner_document; the instance must be a PhpObject or the cast throws.
		/// </summary>
		[System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never )]
		public static object owner_document(object/*!*/instance, PhpStack/*!*/ stack)
		{ return Externals.InvokeMethodDynamic("php_domxml", "domnamespace", "owner_document", (PhpObject)instance, stack, null); }

		/// <summary>
		/// Implements DOM method <c>owner_document</c> of class <c>domNamespaceNode</c>.
		/// </summary>
		[System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never )]
		public virtual object/*!*/ owner_document(ScriptContext/*!*/ context)
		{ object[] args = new object[0]; return Externals.InvokeMethod("php_domxml", "domnamespace", "owner_document", this, context, ref args, null); }

		/// <summary>
		/// Context-free overload taking ScriptContext.CurrentContext; the returned object is
		/// whatever the module produces.
		/// </summary>
		public virtual object/*!*/ owner_document(params object[]/*!*/ args)
		{ return Externals.InvokeMethod("php_domxml", "domnamespace", "owner_document", this, ScriptContext.CurrentContext, ref args, null); }

		/// <summary>
		/// Stub for namespace_uri, forwarded by name with the unread PhpStack.
		/// </summary>
		[System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never )]
		public static object namespace_uri(object/*!*/instance, PhpStack/*!*/ stack)
		{ return Externals.InvokeMethodDynamic("php_domxml", "domnamespace", "namespace_uri", (PhpObject)instance, stack, null); }

		/// <summary>
		/// Implements DOM method <c>namespace_uri</c> of class <c>domNamespaceNode</c>.
		/// </summary>
		[System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never )]
		public virtual object/*!*/ namespace_uri(ScriptContext/*!*/ context)
		{ object[] args = new object[0]; return Externals.InvokeMethod("php_domxml", "domnamespace", "namespace_uri", this, context, ref args, null); }

		/// <summary>
		/// Passes any explicit arguments through unchanged, even though the context overload sends
		/// none.
		/// </summary>
		public virtual object/*!*/ namespace_uri(params object[]/*!*/ args)
		{ return Externals.InvokeMethod("php_domxml", "domnamespace", "namespace_uri", this, ScriptContext.CurrentContext, ref args, null); }

		/// <summary>
		/// Stub for prefix; same dispatch path as the other accessors here.
		/// </summary>
		[System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never )]
		public static object prefix(object/*!*/instance, PhpStack/*!*/ stack)
		{ return Externals.InvokeMethodDynamic("php_domxml", "domnamespace", "prefix", (PhpObject)instance, stack, null); }

		/// <summary>
		/// Implements DOM method <c>prefix</c> of class <c>domNamespaceNode</c>.
		/// </summary>
		[System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never )]
		public virtual object/*!*/ prefix(ScriptContext/*!*/ context)
		{ object[] args = new object[0]; return Externals.InvokeMethod("php_domxml", "domnamespace", "prefix", this, context, ref args, null); }

		/// <summary>
		/// Thread-context overload of prefix.
		/// </summary>
		public virtual object/*!*/ prefix(params object[]/*!*/ args)
		{ return Externals.InvokeMethod("php_domxml", "domnamespace", "prefix", this, ScriptContext.CurrentContext, ref args, null); }

		/// <summary>
		/// Stub for node_name. This class declares these node accessors itself and forwards each to
		/// the module, because its base is PhpObject.
		/// </summary>
		[System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never )]
		public static object node_name(object/*!*/instance, PhpStack/*!*/ stack)
		{ return Externals.InvokeMethodDynamic("php_domxml", "domnamespace", "node_name", (PhpObject)instance, stack, null); }

		/// <summary>
		/// Implements DOM method <c>node_name</c> of class <c>domNamespaceNode</c>.
		/// </summary>
		[System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never )]
		public virtual object/*!*/ node_name(ScriptContext/*!*/ context)
		{ object[] args = new object[0]; return Externals.InvokeMethod("php_domxml", "domnamespace", "node_name", this, context, ref args, null); }

		/// <summary>
		/// Forwards node_name with the given arguments.
		/// </summary>
		public virtual object/*!*/ node_name(params object[]/*!*/ args)
		{ return Externals.InvokeMethod("php_domxml", "domnamespace", "node_name", this, ScriptContext.CurrentContext, ref args, null); }

		/// <summary>
		/// Stub for parent_node; any node object returned comes from the module.
		/// </summary>
		[System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never )]
		public static object parent_node(object/*!*/instance, PhpStack/*!*/ stack)
		{ return Externals.InvokeMethodDynamic("php_domxml", "domnamespace", "parent_node", (PhpObject)instance, stack, null); }

		/// <summary>
		/// Implements DOM method <c>parent_node</c> of class <c>domNamespaceNode</c>.
		/// </summary>
		[System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never )]
		public virtual object/*!*/ parent_node(ScriptContext/*!*/ context)
		{ object[] args = new object[0]; return Externals.InvokeMethod("php_domxml", "domnamespace", "parent_node", this, context, ref args, null); }

		/// <summary>
		/// Forwards parent_node using the current thread's context.
		/// </summary>
		public virtual object/*!*/ parent_node(params object[]/*!*/ args)
		{ return Externals.InvokeMethod("php_domxml", "domnamespace", "parent_node", this, ScriptContext.CurrentContext, ref args, null); }

		/// <summary>
		/// Stub for node_value.
		/// </summary>
		[System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never )]
		public static object node_value(object/*!*/instance, PhpStack/*!*/ stack)
		{ return Externals.InvokeMethodDynamic("php_domxml", "domnamespace", "node_value", (PhpObject)instance, stack, null); }

		/// <summary>
		/// Implements DOM method <c>node_value</c> of class <c>domNamespaceNode</c>.
		/// </summary>
		[System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never )]
		public virtual object/*!*/ node_value(ScriptContext/*!*/ context)
		{ object[] args = new object[0]; return Externals.InvokeMethod("php_domxml", "domnamespace", "node_value", this, context, ref args, null); }

		/// <summary>
		/// Forwards node_value with the given arguments.
		/// </summary>
		public virtual object/*!*/ node_value(params object[]/*!*/ args)
		{ return Externals.InvokeMethod("php_domxml", "domnamespace", "node_value", this, ScriptContext.CurrentContext, ref args, null); }

		/// <summary>
		/// Stub for node_type; the value's type is decided by the module, hence the object return.
		/// </summary>
		[System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never )]
		public static object node_type(object/*!*/instance, PhpStack/*!*/ stack)
		{ return Externals.InvokeMethodDynamic("php_domxml", "domnamespace", "node_type", (PhpObject)instance, stack, null); }

		/// <summary>
		/// Implements DOM method <c>node_type</c> of class <c>domNamespaceNode</c>.
		/// </summary>
		[System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never )]
		public virtual object/*!*/ node_type(ScriptContext/*!*/ context)
		{ object[] args = new object[0]; return Externals.InvokeMethod("php_domxml", "domnamespace", "node_type", this, context, ref args, null); }

		/// <summary>
		/// Forwards node_type using ScriptContext.CurrentContext.
		/// </summary>
		public virtual object/*!*/ node_type(params object[]/*!*/ args)
		{ return Externals.InvokeMethod("php_domxml", "domnamespace", "node_type", this, ScriptContext.CurrentContext, ref args, null); }

		/// <summary>
		/// Registers all seven accessors; since the base is PhpObject, these are the only PHP
		/// methods this class adds.
		/// </summary>
		private static void __PopulateTypeDesc(PhpTypeDesc desc)
		{
			desc.AddMethod("owner_document", PhpMemberAttributes.None, new RoutineDelegate(owner_document));
			desc.AddMethod("namespace_uri", PhpMemberAttributes.None, new RoutineDelegate(namespace_uri));
			desc.AddMethod("prefix", PhpMemberAttributes.None, new RoutineDelegate(prefix));
			desc.AddMethod("node_name", PhpMemberAttributes.None, new RoutineDelegate(node_name));
			desc.AddMethod("parent_node", PhpMemberAttributes.None, new RoutineDelegate(parent_node));
			desc.AddMethod("node_value", PhpMemberAttributes.None, new RoutineDelegate(node_value));
			desc.AddMethod("node_type", PhpMemberAttributes.None, new RoutineDelegate(node_type));
		}

		#endregion
    }

	#endregion

	#region class XPathContext

	/// <summary>
	/// The XPathContext class.
	/// </summary>
	[Serializable]
	[ImplementsType]
	public class XPathContext : PhpObject
    {
		#region construction

		/// <summary>
		/// XPathContext also derives from PhpObject; this constructor builds only the base object.
		/// </summary>
		[System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never )]
		public XPathContext(ScriptContext/*!*/ context, bool newInstance)
			: base(context, newInstance)
		{ }

		/// <summary>
		/// PHP constructor invocation follows base construction with newInstance true.
		/// </summary>
		[System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never )]
		public XPathContext(ScriptContext/*!*/ context, DTypeDesc caller)
			: this(context, true)
		{ base.InvokeConstructor(context, caller); }

		/// <summary>
		/// Deserialization constructor; no fields of its own to restore.
		/// </summary>
		protected XPathContext(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{ }

		/// <summary>
		/// Parameterless form for .NET code, tied to the current thread's context.
		/// </summary>
		public XPathContext()
			: base(ScriptContext.CurrentContext, true)
		{ }

		/// <summary>
		/// Descriptor built from XPathContext's type handle.
		/// </summary>
		public static readonly PhpTypeDesc XPathContextTypeDesc = PhpTypeDesc.Create(typeof(XPathContext).TypeHandle);

		#endregion

		#region methods

		/// <summary>
		/// Stub for xpath_eval. The class string here is "XPathContext" in mixed case, so it must
		/// match exactly what the module expects.
		/// </summary>
		[System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never )]
		public static object xpath_eval(object/*!*/instance, PhpStack/*!*/ stack)
		{ return Externals.InvokeMethodDynamic("php_domxml", "XPathContext", "xpath_eval", (PhpObject)instance, stack, null); }

		/// <summary>
		/// Implements DOM method <c>xpath_eval</c> of class <c>XPathContext</c>.
		/// </summary>
		[System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never )]
		public virtual object/*!*/ xpath_eval(ScriptContext/*!*/ context)
		{ object[] args = new object[0]; return Externals.InvokeMethod("php_domxml", "XPathContext", "xpath_eval", this, context, ref args, null); }

		/// <summary>
		/// The expression and any other arguments go through only in args; the ScriptContext
		/// overload sends an empty array.
		/// </summary>
		public virtual object/*!*/ xpath_eval(params object[]/*!*/ args)
		{ return Externals.InvokeMethod("php_domxml", "XPathContext", "xpath_eval", this, ScriptContext.CurrentContext, ref args, null); }

		/// <summary>
		/// Stub for xpath_eval_expression, dispatched like xpath_eval.
		/// </summary>
		[System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never )]
		public static object xpath_eval_expression(object/*!*/instance, PhpStack/*!*/ stack)
		{ return Externals.InvokeMethodDynamic("php_domxml", "XPathContext", "xpath_eval_expression", (PhpObject)instance, stack, null); }

		/// <summary>
		/// Implements DOM method <c>xpath_eval_expression</c> of class <c>XPathContext</c>.
		/// </summary>
		[System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never )]
		public virtual object/*!*/ xpath_eval_expression(ScriptContext/*!*/ context)
		{ object[] args = new object[0]; return Externals.InvokeMethod("php_domxml", "XPathContext", "xpath_eval_expression", this, context, ref args, null); }

		/// <summary>
		/// Forwards xpath_eval_expression with the given arguments.
		/// </summary>
		public virtual object/*!*/ xpath_eval_expression(params object[]/*!*/ args)
		{ return Externals.InvokeMethod("php_domxml", "XPathContext", "xpath_eval_expression", this, ScriptContext.CurrentContext, ref args, null); }

		/// <summary>
		/// Stub for xpath_register_ns; whatever it registers is held by the module, since this
		/// class stores nothing.
		/// </summary>
		[System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never )]
		public static object xpath_register_ns(object/*!*/instance, PhpStack/*!*/ stack)
		{ return Externals.InvokeMethodDynamic("php_domxml", "XPathContext", "xpath_register_ns", (PhpObject)instance, stack, null); }

		/// <summary>
		/// Implements DOM method <c>xpath_register_ns</c> of class <c>XPathContext</c>.
		/// </summary>
		[System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never )]
		public virtual object/*!*/ xpath_register_ns(ScriptContext/*!*/ context)
		{ object[] args = new object[0]; return Externals.InvokeMethod("php_domxml", "XPathContext", "xpath_register_ns", this, context, ref args, null); }

		/// <summary>
		/// Forwards xpath_register_ns with the given arguments and the thread's context.
		/// </summary>
		public virtual object/*!*/ xpath_register_ns(params object[]/*!*/ args)
		{ return Externals.InvokeMethod("php_domxml", "XPathContext", "xpath_register_ns", this, ScriptContext.CurrentContext, ref args, null); }

		/// <summary>
		/// Registers the three XPath methods under the same names the stubs pass to Externals.
		/// </summary>
		private static void __PopulateTypeDesc(PhpTypeDesc desc)
		{
			desc.AddMethod("xpath_eval", PhpMemberAttributes.None, new RoutineDelegate(xpath_eval));
			desc.AddMethod("xpath_eval_expression", PhpMemberAttributes.None, new RoutineDelegate(xpath_eval_expression));
			desc.AddMethod("xpath_register_ns", PhpMemberAttributes.None, new RoutineDelegate(xpath_register_ns));
		}

		#endregion
    }

	#endregion

	#region class XPathObject

	/// <summary>
	/// The XPathObject class.
	/// </summary>
	[Serializable]
	[ImplementsType]
	public class XPathObject : PhpObject
    {
		#region construction

		/// <summary>
		/// XPathObject builds only its PhpObject base here.
		/// </summary>
		[System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never )]
		public XPathObject(ScriptContext/*!*/ context, bool newInstance)
			: base(context, newInstance)
		{ }

		/// <summary>
		/// Chains to base construction, then runs the PHP constructor for the caller's type.
		/// </summary>
		[System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never )]
		public XPathObject(ScriptContext/*!*/ context, DTypeDesc caller)
			: this(context, true)
		{ base.InvokeConstructor(context, caller); }

		/// <summary>
		/// Deserialization is handled entirely by PhpObject.
		/// </summary>
		protected XPathObject(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{ }

		/// <summary>
		/// Binds to ScriptContext.CurrentContext and skips the PHP constructor.
		/// </summary>
		public XPathObject()
			: base(ScriptContext.CurrentContext, true)
		{ }

		/// <summary>
		/// Descriptor for XPathObject, created once from its type handle.
		/// </summary>
		public static readonly PhpTypeDesc XPathObjectTypeDesc = PhpTypeDesc.Create(typeof(XPathObject).TypeHandle);

		#endregion

		#region methods

		/// <summary>
		/// Adds no methods, so an XPathObject exposes nothing beyond what its PhpObject base
		/// provides.
		/// </summary>
		private static void __PopulateTypeDesc(PhpTypeDesc desc)
		{
		}

		#endregion
    }
	#endregion
}
