/*
 * Exposes DOM element, attribute, character data, text and comment classes to PHP scripts; each
 * method forwards by name to the external module "php_domxml" through Externals and runs no DOM
 * logic of its own. Every PHP-visible method has three entry points. One is a static stub that
 * takes the target instance and a PhpStack and calls InvokeMethodDynamic. The other two are a
 * virtual overload taking a ScriptContext, which sends an empty argument list, and a params
 * overload, which uses ScriptContext.CurrentContext. Each class's private __PopulateTypeDesc binds
 * its static stubs into the PhpTypeDesc it receives, by name and with public visibility.
 */
using System;
using System.ComponentModel;
using System.IO;
using PHP.Core;
using PHP.Core.Reflection;

#pragma warning disable 219, 162

namespace PHP.Library
{
    #region DomElement

    /// <summary>
    /// PHP-visible element class whose calls all name the external class "domelement"; a new member
    /// needs that string in its three overloads plus an AddMethod line in __PopulateTypeDesc, or
    /// scripts cannot reach it.
    /// </summary>
    [ImplementsType]
    [Serializable]
    public class DomElement : PhpDomNode
    {

		/// <summary>
		/// Builds the object through the base only and does not call InvokeConstructor, so no
		/// PHP-level constructor runs on this path.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public DomElement(ScriptContext context, bool newInstance) : base(context, newInstance) { }
		/// <summary>
		/// Chains to the newInstance constructor with true, then calls InvokeConstructor with the
		/// calling type, so PHP construction runs only after the .NET object is fully built.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public DomElement(ScriptContext context, DTypeDesc caller) : this(context, true) { InvokeConstructor(context, caller); }
		/// <summary>
		/// Used when an instance is restored by .NET serialization of this [Serializable] type; it
		/// only hands the stored data to the base constructor.
		/// </summary>
		protected DomElement(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }


        public static readonly PhpTypeDesc/*!*/ ElementTypeDesc = PhpTypeDesc.Create(typeof(DomElement).TypeHandle);

        #region get_attribute_node

        /// <summary>
        /// Static stub of the shape bound in __PopulateTypeDesc; the cast means a non-null instance
        /// that is not a PhpObject throws InvalidCastException before any forwarding, and the
        /// arguments stay on the stack for InvokeMethodDynamic to read.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static object get_attribute_node(object instance, PhpStack stack)
        {
            return Externals.InvokeMethodDynamic("php_domxml", "domelement","get_attribute_node", (PhpObject)instance, stack, null);
        }

        /// <summary>
        /// Overload for callers that already hold a context; it always sends zero arguments,
        /// whatever the PHP method may expect.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual object get_attribute_node(ScriptContext context) {
            // A local is required because the array is passed by ref, which lets the external call
            // replace it; a fresh empty array keeps that from touching any shared instance.
            object[] args = new object[] { };
            return Externals.InvokeMethod("php_domxml", "domelement","get_attribute_node",this, context, ref args, null);
        }

        /// <summary>
        /// Overload for .NET callers with explicit arguments; they are passed through as given, and
        /// the context is taken from ScriptContext.CurrentContext, not from a parameter.
        /// </summary>
        public virtual object get_attribute_node(params object[] args) {
            return Externals.InvokeMethod("php_domxml", "domelement","get_attribute_node",this, ScriptContext.CurrentContext, ref args, null);
        }



		#endregion



        #region name

        /// <summary>
        /// Same three-way forwarding as get_attribute_node, with "name" as the external method name
        /// on "domelement".
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static object name(object instance, PhpStack stack)
        {
            return Externals.InvokeMethodDynamic("php_domxml", "domelement","name", (PhpObject)instance, stack, null);
        }

        /// <summary>
        /// Sends no arguments; the result from the external call is returned unchanged as object.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual object name(ScriptContext context) {
            object[] args = new object[] { };
            return Externals.InvokeMethod("php_domxml", "domelement","name",this, context, ref args, null);
        }

        public virtual object name(params object[] args) {
            return Externals.InvokeMethod("php_domxml", "domelement","name",this, ScriptContext.CurrentContext, ref args, null);
        }



		#endregion



        #region get_elements_by_tagname

        /// <summary>
        /// Stub for "get_elements_by_tagname"; the tag name a script passes reaches the external
        /// call only through the stack.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static object get_elements_by_tagname(object instance, PhpStack stack)
        {
            return Externals.InvokeMethodDynamic("php_domxml", "domelement","get_elements_by_tagname", (PhpObject)instance, stack, null);
        }

        /// <summary>
        /// Sends an empty array, so the external method gets no tag name on this path; callers that
        /// need one use the params overload.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual object get_elements_by_tagname(ScriptContext context) {
            object[] args = new object[] { };
            return Externals.InvokeMethod("php_domxml", "domelement","get_elements_by_tagname",this, context, ref args, null);
        }

        public virtual object get_elements_by_tagname(params object[] args) {
            return Externals.InvokeMethod("php_domxml", "domelement","get_elements_by_tagname",this, ScriptContext.CurrentContext, ref args, null);
        }



		#endregion



        #region domelement

        /// <summary>
        /// Shares its name with the PHP class; it is forwarded through "domelement" like any other
        /// method and registered as an ordinary public method.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static object domelement(object instance, PhpStack stack)
        {
            return Externals.InvokeMethodDynamic("php_domxml", "domelement","domelement", (PhpObject)instance, stack, null);
        }

        /// <summary>
        /// Returns the external result, unlike the params overload below, which drops it.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual object domelement(ScriptContext context) {
            object[] args = new object[] { };
            return Externals.InvokeMethod("php_domxml", "domelement","domelement",this, context, ref args, null);
        }

        /// <summary>
        /// Declared void, so whatever the external call returns is discarded on this path only; the
        /// static stub and the ScriptContext overload still return it.
        /// </summary>
        public virtual void domelement(params object[] args) {
            Externals.InvokeMethod("php_domxml", "domelement","domelement",this, ScriptContext.CurrentContext, ref args, null);
        }



		#endregion



        #region get_attribute

        /// <summary>
        /// Stub for "get_attribute"; argument checking is left entirely to the external method.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static object get_attribute(object instance, PhpStack stack)
        {
            return Externals.InvokeMethodDynamic("php_domxml", "domelement","get_attribute", (PhpObject)instance, stack, null);
        }

        /// <summary>
        /// Sends no arguments even though an attribute lookup is keyed by name, so the outcome
        /// depends on how the external method treats an empty list.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual object get_attribute(ScriptContext context) {
            object[] args = new object[] { };
            return Externals.InvokeMethod("php_domxml", "domelement","get_attribute",this, context, ref args, null);
        }

        public virtual object get_attribute(params object[] args) {
            return Externals.InvokeMethod("php_domxml", "domelement","get_attribute",this, ScriptContext.CurrentContext, ref args, null);
        }



		#endregion



        #region set_attribute

        /// <summary>
        /// Stub for "set_attribute"; the name and value a script supplies travel on the stack, not
        /// through this signature.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static object set_attribute(object instance, PhpStack stack)
        {
            return Externals.InvokeMethodDynamic("php_domxml", "domelement","set_attribute", (PhpObject)instance, stack, null);
        }

        /// <summary>
        /// Zero-argument form; use the params overload or the stub when values must be supplied.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual object set_attribute(ScriptContext context) {
            object[] args = new object[] { };
            return Externals.InvokeMethod("php_domxml", "domelement","set_attribute",this, context, ref args, null);
        }

        /// <summary>
        /// Arguments are passed by ref, so after the call args may refer to an array the external
        /// method assigned.
        /// </summary>
        public virtual object set_attribute(params object[] args) {
            return Externals.InvokeMethod("php_domxml", "domelement","set_attribute",this, ScriptContext.CurrentContext, ref args, null);
        }



		#endregion



        #region remove_attribute

        /// <summary>
        /// Stub for "remove_attribute", forwarded to "domelement" like the others.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static object remove_attribute(object instance, PhpStack stack)
        {
            return Externals.InvokeMethodDynamic("php_domxml", "domelement","remove_attribute", (PhpObject)instance, stack, null);
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual object remove_attribute(ScriptContext context) {
            object[] args = new object[] { };
            return Externals.InvokeMethod("php_domxml", "domelement","remove_attribute",this, context, ref args, null);
        }

        public virtual object remove_attribute(params object[] args) {
            return Externals.InvokeMethod("php_domxml", "domelement","remove_attribute",this, ScriptContext.CurrentContext, ref args, null);
        }



		#endregion



        #region tagname

        /// <summary>
        /// Stub for "tagname"; kept apart from "name" in both the overloads and the registration,
        /// so each maps to its own external method.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static object tagname(object instance, PhpStack stack)
        {
            return Externals.InvokeMethodDynamic("php_domxml", "domelement","tagname", (PhpObject)instance, stack, null);
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual object tagname(ScriptContext context) {
            object[] args = new object[] { };
            return Externals.InvokeMethod("php_domxml", "domelement","tagname",this, context, ref args, null);
        }

        public virtual object tagname(params object[] args) {
            return Externals.InvokeMethod("php_domxml", "domelement","tagname",this, ScriptContext.CurrentContext, ref args, null);
        }



		#endregion



        #region has_attribute

        /// <summary>
        /// Stub for "has_attribute"; its result comes back as object, with no conversion to bool
        /// here.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static object has_attribute(object instance, PhpStack stack)
        {
            return Externals.InvokeMethodDynamic("php_domxml", "domelement","has_attribute", (PhpObject)instance, stack, null);
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual object has_attribute(ScriptContext context) {
            object[] args = new object[] { };
            return Externals.InvokeMethod("php_domxml", "domelement","has_attribute",this, context, ref args, null);
        }

        public virtual object has_attribute(params object[] args) {
            return Externals.InvokeMethod("php_domxml", "domelement","has_attribute",this, ScriptContext.CurrentContext, ref args, null);
        }



		#endregion


        /// <summary>
        /// Registers nine PHP methods on the given descriptor, each public and bound to the only
        /// static overload of the same name; a method left out here stays callable from .NET but
        /// not by name from PHP.
        /// </summary>
        private static void __PopulateTypeDesc(PhpTypeDesc/*!*/ phpTypeDesc) {
            phpTypeDesc.AddMethod("get_attribute_node", PhpMemberAttributes.Public, new RoutineDelegate(get_attribute_node));
            phpTypeDesc.AddMethod("name", PhpMemberAttributes.Public, new RoutineDelegate(name));
            phpTypeDesc.AddMethod("get_elements_by_tagname", PhpMemberAttributes.Public, new RoutineDelegate(get_elements_by_tagname));
            // Registered like the rest, so scripts can call domelement as a normal method as well.
            phpTypeDesc.AddMethod("domelement", PhpMemberAttributes.Public, new RoutineDelegate(domelement));
            phpTypeDesc.AddMethod("get_attribute", PhpMemberAttributes.Public, new RoutineDelegate(get_attribute));
            phpTypeDesc.AddMethod("set_attribute", PhpMemberAttributes.Public, new RoutineDelegate(set_attribute));
            phpTypeDesc.AddMethod("remove_attribute", PhpMemberAttributes.Public, new RoutineDelegate(remove_attribute));
            phpTypeDesc.AddMethod("tagname", PhpMemberAttributes.Public, new RoutineDelegate(tagname));
            phpTypeDesc.AddMethod("has_attribute", PhpMemberAttributes.Public, new RoutineDelegate(has_attribute));
        }
    }
    #endregion

    #region DomAttribute

    /// <summary>
    /// PHP-visible attribute class whose calls name the external class "domattribute"; like
    /// DomElement it derives from PhpDomNode.
    /// </summary>
    [ImplementsType]
    [Serializable]
    public class DomAttribute : PhpDomNode
    {

		/// <summary>
		/// Builds the object without running the PHP constructor, as in DomElement.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public DomAttribute(ScriptContext context, bool newInstance) : base(context, newInstance) { }
		/// <summary>
		/// Creates the object first, then runs InvokeConstructor with the caller's type descriptor.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public DomAttribute(ScriptContext context, DTypeDesc caller) : this(context, true) { InvokeConstructor(context, caller); }
		/// <summary>
		/// Restores an instance from serialized data through the base constructor.
		/// </summary>
		protected DomAttribute(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }


        /// <summary>
        /// Shared descriptor for DomAttribute, created once from its type handle.
        /// </summary>
        public static readonly PhpTypeDesc/*!*/ AttributeTypeDesc = PhpTypeDesc.Create(typeof(DomAttribute).TypeHandle);

        #region specified

        /// <summary>
        /// Stub for "specified", forwarded to "domattribute".
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static object specified(object instance, PhpStack stack)
        {
            return Externals.InvokeMethodDynamic("php_domxml", "domattribute","specified", (PhpObject)instance, stack, null);
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual object specified(ScriptContext context) {
            object[] args = new object[] { };
            return Externals.InvokeMethod("php_domxml", "domattribute","specified",this, context, ref args, null);
        }

        public virtual object specified(params object[] args) {
            return Externals.InvokeMethod("php_domxml", "domattribute","specified",this, ScriptContext.CurrentContext, ref args, null);
        }



		#endregion



        #region name

        /// <summary>
        /// "name" is declared again here with "domattribute" as the target; these members are not
        /// overrides, so a call reaches this version only through a DomAttribute-typed reference or
        /// through registration.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static object name(object instance, PhpStack stack)
        {
            return Externals.InvokeMethodDynamic("php_domxml", "domattribute","name", (PhpObject)instance, stack, null);
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual object name(ScriptContext context) {
            object[] args = new object[] { };
            return Externals.InvokeMethod("php_domxml", "domattribute","name",this, context, ref args, null);
        }

        public virtual object name(params object[] args) {
            return Externals.InvokeMethod("php_domxml", "domattribute","name",this, ScriptContext.CurrentContext, ref args, null);
        }



		#endregion



        #region node_specified

        /// <summary>
        /// Stub for "node_specified", kept separate from "specified" and registered under its own
        /// name.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static object node_specified(object instance, PhpStack stack)
        {
            return Externals.InvokeMethodDynamic("php_domxml", "domattribute","node_specified", (PhpObject)instance, stack, null);
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual object node_specified(ScriptContext context) {
            object[] args = new object[] { };
            return Externals.InvokeMethod("php_domxml", "domattribute","node_specified",this, context, ref args, null);
        }

        public virtual object node_specified(params object[] args) {
            return Externals.InvokeMethod("php_domxml", "domattribute","node_specified",this, ScriptContext.CurrentContext, ref args, null);
        }



		#endregion



        #region node_name

        /// <summary>
        /// Static stub for "node_name" targeting "domattribute"; it is what the registration below
        /// binds.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static object node_name(object instance, PhpStack stack)
        {
            return Externals.InvokeMethodDynamic("php_domxml", "domattribute","node_name", (PhpObject)instance, stack, null);
        }

        /// <summary>
        /// Overrides the PhpDomNode member, so a call through a PhpDomNode reference on an
        /// attribute object is sent to "domattribute", not to the base version.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override object node_name(ScriptContext context) {
            object[] args = new object[] { };
            return Externals.InvokeMethod("php_domxml", "domattribute","node_name",this, context, ref args, null);
        }

        /// <summary>
        /// Also an override; .NET callers holding a base reference with explicit arguments end up
        /// here for attribute objects.
        /// </summary>
        public override object node_name(params object[] args) {
            return Externals.InvokeMethod("php_domxml", "domattribute","node_name",this, ScriptContext.CurrentContext, ref args, null);
        }



		#endregion



        #region domattribute

        /// <summary>
        /// Method named after the class, forwarded and registered like an ordinary method.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static object domattribute(object instance, PhpStack stack)
        {
            return Externals.InvokeMethodDynamic("php_domxml", "domattribute","domattribute", (PhpObject)instance, stack, null);
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual object domattribute(ScriptContext context) {
            object[] args = new object[] { };
            return Externals.InvokeMethod("php_domxml", "domattribute","domattribute",this, context, ref args, null);
        }

        /// <summary>
        /// Void, so the external result is dropped here, while the ScriptContext overload above
        /// returns it.
        /// </summary>
        public virtual void domattribute(params object[] args) {
            Externals.InvokeMethod("php_domxml", "domattribute","domattribute",this, ScriptContext.CurrentContext, ref args, null);
        }



		#endregion



        #region node_value

        /// <summary>
        /// Static stub for "node_value" on "domattribute".
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static object node_value(object instance, PhpStack stack)
        {
            return Externals.InvokeMethodDynamic("php_domxml", "domattribute","node_value", (PhpObject)instance, stack, null);
        }

        /// <summary>
        /// Overrides the base member so attributes answer node_value through "domattribute".
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override object node_value(ScriptContext context) {
            object[] args = new object[] { };
            return Externals.InvokeMethod("php_domxml", "domattribute","node_value",this, context, ref args, null);
        }

        /// <summary>
        /// Override of the params form, with the same redirect for calls through a base reference.
        /// </summary>
        public override object node_value(params object[] args) {
            return Externals.InvokeMethod("php_domxml", "domattribute","node_value",this, ScriptContext.CurrentContext, ref args, null);
        }



		#endregion



        #region value

        /// <summary>
        /// Stub for "value", a separate external method from "node_value".
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static object value(object instance, PhpStack stack)
        {
            return Externals.InvokeMethodDynamic("php_domxml", "domattribute","value", (PhpObject)instance, stack, null);
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual object value(ScriptContext context) {
            object[] args = new object[] { };
            return Externals.InvokeMethod("php_domxml", "domattribute","value",this, context, ref args, null);
        }

        public virtual object value(params object[] args) {
            return Externals.InvokeMethod("php_domxml", "domattribute","value",this, ScriptContext.CurrentContext, ref args, null);
        }



		#endregion


        /// <summary>
        /// Registers seven methods, including node_name and node_value, so the PHP descriptor binds
        /// them to this class's stubs.
        /// </summary>
        private static void __PopulateTypeDesc(PhpTypeDesc/*!*/ phpTypeDesc) {
            phpTypeDesc.AddMethod("specified", PhpMemberAttributes.Public, new RoutineDelegate(specified));
            phpTypeDesc.AddMethod("name", PhpMemberAttributes.Public, new RoutineDelegate(name));
            phpTypeDesc.AddMethod("node_specified", PhpMemberAttributes.Public, new RoutineDelegate(node_specified));
            phpTypeDesc.AddMethod("node_name", PhpMemberAttributes.Public, new RoutineDelegate(node_name));
            phpTypeDesc.AddMethod("domattribute", PhpMemberAttributes.Public, new RoutineDelegate(domattribute));
            phpTypeDesc.AddMethod("node_value", PhpMemberAttributes.Public, new RoutineDelegate(node_value));
            phpTypeDesc.AddMethod("value", PhpMemberAttributes.Public, new RoutineDelegate(value));
        }
    }
    #endregion

    #region DomCharacterData

    /// <summary>
    /// Base for DomText and DomComment; its stubs name the external class "domcdata", so any member
    /// added here must use that string.
    /// </summary>
    [ImplementsType]
    [Serializable]
    public class DomCharacterData : PhpDomNode
    {

		/// <summary>
		/// Builds the object through PhpDomNode without running the PHP constructor.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public DomCharacterData(ScriptContext context, bool newInstance) : base(context, newInstance) { }
		/// <summary>
		/// Runs InvokeConstructor only after the object has been created.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public DomCharacterData(ScriptContext context, DTypeDesc caller) : this(context, true) { InvokeConstructor(context, caller); }
		protected DomCharacterData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }


        /// <summary>
        /// Descriptor for DomCharacterData; subclasses declare their own rather than reusing this
        /// one.
        /// </summary>
        public static readonly PhpTypeDesc/*!*/ CharacterDataTypeDesc = PhpTypeDesc.Create(typeof(DomCharacterData).TypeHandle);

        #region length

        /// <summary>
        /// Stub for "length" on "domcdata"; DomText and DomComment inherit these overloads.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static object length(object instance, PhpStack stack)
        {
            return Externals.InvokeMethodDynamic("php_domxml", "domcdata","length", (PhpObject)instance, stack, null);
        }

        /// <summary>
        /// Zero-argument overload; the value is returned as the external call gives it.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual object length(ScriptContext context) {
            object[] args = new object[] { };
            return Externals.InvokeMethod("php_domxml", "domcdata","length",this, context, ref args, null);
        }

        public virtual object length(params object[] args) {
            return Externals.InvokeMethod("php_domxml", "domcdata","length",this, ScriptContext.CurrentContext, ref args, null);
        }



		#endregion



        #region domcdata

        /// <summary>
        /// Stub for the method named like the external class, forwarded to "domcdata".
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static object domcdata(object instance, PhpStack stack)
        {
            return Externals.InvokeMethodDynamic("php_domxml", "domcdata","domcdata", (PhpObject)instance, stack, null);
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual object domcdata(ScriptContext context) {
            object[] args = new object[] { };
            return Externals.InvokeMethod("php_domxml", "domcdata","domcdata",this, context, ref args, null);
        }

        /// <summary>
        /// Void, so the result is discarded on this path only.
        /// </summary>
        public virtual void domcdata(params object[] args) {
            Externals.InvokeMethod("php_domxml", "domcdata","domcdata",this, ScriptContext.CurrentContext, ref args, null);
        }


		#endregion
        /// <summary>
        /// Registers two methods, length and domcdata, on the given descriptor.
        /// </summary>
        private static void __PopulateTypeDesc(PhpTypeDesc/*!*/ phpTypeDesc) {
            phpTypeDesc.AddMethod("length", PhpMemberAttributes.Public, new RoutineDelegate(length));
            phpTypeDesc.AddMethod("domcdata", PhpMemberAttributes.Public, new RoutineDelegate(domcdata));
        }
    }
    #endregion

    #region DomText

    /// <summary>
    /// PHP-visible text class; it inherits the C# length and domcdata overloads, and its own calls
    /// name the external class "domtext".
    /// </summary>
    [ImplementsType]
    [Serializable]
    public class DomText : DomCharacterData
    {

		/// <summary>
		/// Chains to DomCharacterData, which passes on to PhpDomNode.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public DomText(ScriptContext context, bool newInstance) : base(context, newInstance) { }
		/// <summary>
		/// Builds the object, then runs the PHP constructor for the caller's type.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public DomText(ScriptContext context, DTypeDesc caller) : this(context, true) { InvokeConstructor(context, caller); }
		/// <summary>
		/// Deserialization constructor passing stored data up through DomCharacterData.
		/// </summary>
		protected DomText(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }


        /// <summary>
        /// Descriptor for DomText, created separately from CharacterDataTypeDesc.
        /// </summary>
        public static readonly PhpTypeDesc/*!*/ TextTypeDesc = PhpTypeDesc.Create(typeof(DomText).TypeHandle);

        #region domtext

        /// <summary>
        /// Stub for "domtext"; inherited members still target "domcdata", not "domtext".
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static object domtext(object instance, PhpStack stack)
        {
            return Externals.InvokeMethodDynamic("php_domxml", "domtext","domtext", (PhpObject)instance, stack, null);
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual object domtext(ScriptContext context) {
            object[] args = new object[] { };
            return Externals.InvokeMethod("php_domxml", "domtext","domtext",this, context, ref args, null);
        }

        /// <summary>
        /// Void params overload; the external result is not returned.
        /// </summary>
        public virtual void domtext(params object[] args) {
            Externals.InvokeMethod("php_domxml", "domtext","domtext",this, ScriptContext.CurrentContext, ref args, null);
        }


		#endregion
        /// <summary>
        /// Registers only domtext; length and domcdata are not added to this descriptor here.
        /// </summary>
        private static void __PopulateTypeDesc(PhpTypeDesc/*!*/ phpTypeDesc) {
            phpTypeDesc.AddMethod("domtext", PhpMemberAttributes.Public, new RoutineDelegate(domtext));
        }
    }
    #endregion

    #region DomComment

    /// <summary>
    /// PHP-visible comment class, a sibling of DomText under DomCharacterData, whose own calls name
    /// "domcomment".
    /// </summary>
    [ImplementsType]
    [Serializable]
    public class DomComment : DomCharacterData
    {
		/// <summary>
		/// Builds the object without invoking a PHP constructor.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public DomComment(ScriptContext context, bool newInstance) : base(context, newInstance) { }
		/// <summary>
		/// Creates the instance, then calls InvokeConstructor with the caller's descriptor.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public DomComment(ScriptContext context, DTypeDesc caller) : this(context, true) { InvokeConstructor(context, caller); }
		/// <summary>
		/// Restores a serialized instance through the DomCharacterData constructor.
		/// </summary>
		protected DomComment(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }


        /// <summary>
        /// Descriptor for DomComment, built once from its type handle.
        /// </summary>
        public static readonly PhpTypeDesc/*!*/ CommentTypeDesc = PhpTypeDesc.Create(typeof(DomComment).TypeHandle);

        #region domcomment

        /// <summary>
        /// Stub for "domcomment"; like DomText, inherited length calls still go to "domcdata".
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static object domcomment(object instance, PhpStack stack)
        {
            return Externals.InvokeMethodDynamic("php_domxml", "domcomment","domcomment", (PhpObject)instance, stack, null);
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual object domcomment(ScriptContext context) {
            object[] args = new object[] { };
            return Externals.InvokeMethod("php_domxml", "domcomment","domcomment",this, context, ref args, null);
        }

        /// <summary>
        /// Void, so the value returned by the external call is dropped.
        /// </summary>
        public virtual void domcomment(params object[] args) {
            Externals.InvokeMethod("php_domxml", "domcomment","domcomment",this, ScriptContext.CurrentContext, ref args, null);
        }


		#endregion
        /// <summary>
        /// Registers the single domcomment method on the given descriptor.
        /// </summary>
        private static void __PopulateTypeDesc(PhpTypeDesc/*!*/ phpTypeDesc) {
            phpTypeDesc.AddMethod("domcomment", PhpMemberAttributes.Public, new RoutineDelegate(domcomment));
        }
    }
    #endregion

}
