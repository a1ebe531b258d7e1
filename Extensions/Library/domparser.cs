/*
 * Exposes a PHP-visible parser class, based directly on PhpObject, whose methods contain no
 * parsing logic. Every call is forwarded by name to Externals, with php_domxml as the module
 * string and domparser as the class string, and the result comes back as an untyped object. Each
 * PHP method has three overloads. The static (instance, stack) form is registered on the
 * descriptor. The context-only form sends an empty argument array. The params form fills in
 * ScriptContext.CurrentContext. None of these wrappers keeps state or checks the order of calls,
 * so any sequencing between methods is left to whatever handles the forwarded name.
 */
using System;
using System.ComponentModel;
using PHP.Core;
using PHP.Core.Reflection;
using System.Runtime.Serialization;

#pragma warning disable 618, 1591 // Type or member is marked as obsolete; No documentation available

namespace PHP.Library
{
	#region domparser

	/// <summary>
	/// Serializable works with the protected deserialization constructor, which passes
	/// SerializationInfo unchanged to PhpObject.
	/// </summary>
	[ImplementsType]
	[Serializable]
	public class domparser : PhpObject
	{
		#region Construction
        
		/// <summary>
		/// Bare constructor used when the object is set up without running a PHP-level constructor;
		/// it only passes context and newInstance to PhpObject.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public domparser(ScriptContext/*!*/ context, bool newInstance)
			: base(context,newInstance)
		{}

		/// <summary>
		/// Calls the bare constructor with newInstance true and then InvokeConstructor with the
		/// caller descriptor; this order ensures the base object exists before constructor logic
		/// runs.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public domparser(ScriptContext /*!*/ context, DTypeDesc caller)
			: this(context, true)
		{ this.InvokeConstructor(context, caller); }

		/// <summary>
		/// Convenience constructor for .NET code: it uses ScriptContext.CurrentContext and, unlike
		/// the DTypeDesc overload, never calls InvokeConstructor.
		/// </summary>
		public domparser()
			: base(ScriptContext.CurrentContext, true)
		{}

		#region Serialization

        /// <summary>
        /// Initializes a new instance of <see cref="domparser"/> while deserializing.
        /// </summary>
        protected domparser(SerializationInfo/*!*/ info, StreamingContext context)
            : base(info, context) { }
		#endregion

		#endregion

         /// <summary>
         /// The new modifier hides any inherited member named TypeDesc. Code that names
         /// domparser.TypeDesc gets this descriptor, built once from the class's type handle, while
         /// access through the base type does not.
         /// </summary>
         public static readonly new PhpTypeDesc/*!*/ TypeDesc = PhpTypeDesc.Create(typeof(domparser).TypeHandle);

         /// <summary>
        /// Calls the <c>namespace_decl</c> method.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static object namespace_decl(object instance, PhpStack/*!*/ stack)
        {
            // The cast throws InvalidCastException for a non-PhpObject instance and passes null
            // through unchanged; arguments are not read here but stay on the stack given to
            // InvokeMethodDynamic.
            return Externals.InvokeMethodDynamic("php_domxml", "domparser", "namespace_decl", (PhpObject)instance, stack);
        }

        /// <summary>
        /// Calls the <c>namespace_decl</c> method.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual object namespace_decl(ScriptContext/*!*/ context)
        {
            // The argument list is passed by ref, so a real array is required; this overload
            // therefore always forwards zero arguments regardless of what the PHP method expects.
            object[] args = new object[0];
            return Externals.InvokeMethod("php_domxml", "domparser", "namespace_decl", this, context, ref args);
        }

        /// <summary>
        /// Calls the <c>namespace_decl</c> method.
        /// </summary>
        public virtual object namespace_decl(params object[] args)
        {
            // Callers that need to pass values must use this params form or the stack form; any
            // array the callee swaps in through ref stays local to this call.
            return Externals.InvokeMethod("php_domxml", "domparser", "namespace_decl", this, ScriptContext.CurrentContext, ref args);
        }

        /// <summary>
        /// Calls the <c>characters</c> method.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static object characters(object instance, PhpStack/*!*/ stack)
        {
            // Same forwarding shape as namespace_decl; only the method string changes, and it must
            // match the name registered in __PopulateTypeDesc.
            return Externals.InvokeMethodDynamic("php_domxml", "domparser", "characters", (PhpObject)instance, stack);
        }

        /// <summary>
        /// Calls the <c>characters</c> method.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual object characters(ScriptContext/*!*/ context)
        {
            // Forwards no arguments, so whatever text characters might carry can only arrive
            // through the params or stack overloads.
            object[] args = new object[0];
            return Externals.InvokeMethod("php_domxml", "domparser", "characters", this, context, ref args);
        }

        /// <summary>
        /// Calls the <c>characters</c> method.
        /// </summary>
        public virtual object characters(params object[] args)
        {
            return Externals.InvokeMethod("php_domxml", "domparser", "characters", this, ScriptContext.CurrentContext, ref args);
        }

        /// <summary>
        /// Calls the <c>set_keep_blanks</c> method.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static object set_keep_blanks(object instance, PhpStack/*!*/ stack)
        {
            // The method string is passed through exactly as written; a mismatch with the
            // registered name sends the two call paths to different targets.
            return Externals.InvokeMethodDynamic("php_domxml", "domparser", "set_keep_blanks", (PhpObject)instance, stack);
        }

        /// <summary>
        /// Calls the <c>set_keep_blanks</c> method.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual object set_keep_blanks(ScriptContext/*!*/ context)
        {
            // Always sends an empty array, so this overload cannot supply a setting value to
            // set_keep_blanks.
            object[] args = new object[0];
            return Externals.InvokeMethod("php_domxml", "domparser", "set_keep_blanks", this, context, ref args);
        }

        /// <summary>
        /// Calls the <c>set_keep_blanks</c> method.
        /// </summary>
        public virtual object set_keep_blanks(params object[] args)
        {
            return Externals.InvokeMethod("php_domxml", "domparser", "set_keep_blanks", this, ScriptContext.CurrentContext, ref args);
        }

        /// <summary>
        /// Calls the <c>entity_reference</c> method.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static object entity_reference(object instance, PhpStack/*!*/ stack)
        {
            // Forwards through the dynamic path with the same cast rules as the other static
            // wrappers.
            return Externals.InvokeMethodDynamic("php_domxml", "domparser", "entity_reference", (PhpObject)instance, stack);
        }

        /// <summary>
        /// Calls the <c>entity_reference</c> method.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual object entity_reference(ScriptContext/*!*/ context)
        {
            object[] args = new object[0];
            return Externals.InvokeMethod("php_domxml", "domparser", "entity_reference", this, context, ref args);
        }

        /// <summary>
        /// Calls the <c>entity_reference</c> method.
        /// </summary>
        public virtual object entity_reference(params object[] args)
        {
            return Externals.InvokeMethod("php_domxml", "domparser", "entity_reference", this, ScriptContext.CurrentContext, ref args);
        }

        /// <summary>
        /// Calls the <c>end</c> method.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static object end(object instance, PhpStack/*!*/ stack)
        {
            // The C# identifier end is legal here, and the same string is used both for forwarding
            // and for registration.
            return Externals.InvokeMethodDynamic("php_domxml", "domparser", "end", (PhpObject)instance, stack);
        }

        /// <summary>
        /// Calls the <c>end</c> method.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual object end(ScriptContext/*!*/ context)
        {
            object[] args = new object[0];
            // The return value of end is passed back as received, with no conversion or checking.
            return Externals.InvokeMethod("php_domxml", "domparser", "end", this, context, ref args);
        }

        /// <summary>
        /// Calls the <c>end</c> method.
        /// </summary>
        public virtual object end(params object[] args)
        {
            return Externals.InvokeMethod("php_domxml", "domparser", "end", this, ScriptContext.CurrentContext, ref args);
        }

        /// <summary>
        /// Calls the <c>get_document</c> method.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static object get_document(object instance, PhpStack/*!*/ stack)
        {
            // Whatever get_document returns is handed back as an object; this wrapper neither
            // caches it nor ties it to this parser instance.
            return Externals.InvokeMethodDynamic("php_domxml", "domparser", "get_document", (PhpObject)instance, stack);
        }

        /// <summary>
        /// Calls the <c>get_document</c> method.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual object get_document(ScriptContext/*!*/ context)
        {
            object[] args = new object[0];
            return Externals.InvokeMethod("php_domxml", "domparser", "get_document", this, context, ref args);
        }

        /// <summary>
        /// Calls the <c>get_document</c> method.
        /// </summary>
        public virtual object get_document(params object[] args)
        {
            return Externals.InvokeMethod("php_domxml", "domparser", "get_document", this, ScriptContext.CurrentContext, ref args);
        }

        /// <summary>
        /// Calls the <c>processing_instruction</c> method.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static object processing_instruction(object instance, PhpStack/*!*/ stack)
        {
            // Static entry point for processing_instruction; like the others, it relies on
            // RoutineDelegate binding to this overload.
            return Externals.InvokeMethodDynamic("php_domxml", "domparser", "processing_instruction", (PhpObject)instance, stack);
        }

        /// <summary>
        /// Calls the <c>processing_instruction</c> method.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual object processing_instruction(ScriptContext/*!*/ context)
        {
            object[] args = new object[0];
            return Externals.InvokeMethod("php_domxml", "domparser", "processing_instruction", this, context, ref args);
        }

        /// <summary>
        /// Calls the <c>processing_instruction</c> method.
        /// </summary>
        public virtual object processing_instruction(params object[] args)
        {
            return Externals.InvokeMethod("php_domxml", "domparser", "processing_instruction", this, ScriptContext.CurrentContext, ref args);
        }

        /// <summary>
        /// Calls the <c>add_chunk</c> method.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static object add_chunk(object instance, PhpStack/*!*/ stack)
        {
            // Forwards through the dynamic path; the chunk data stays on the stack for the
            // forwarded call to read.
            return Externals.InvokeMethodDynamic("php_domxml", "domparser", "add_chunk", (PhpObject)instance, stack);
        }

        /// <summary>
        /// Calls the <c>add_chunk</c> method.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual object add_chunk(ScriptContext/*!*/ context)
        {
            object[] args = new object[0];
            // Sends zero arguments, so this form cannot hand any chunk data to add_chunk.
            return Externals.InvokeMethod("php_domxml", "domparser", "add_chunk", this, context, ref args);
        }

        /// <summary>
        /// Calls the <c>add_chunk</c> method.
        /// </summary>
        public virtual object add_chunk(params object[] args)
        {
            return Externals.InvokeMethod("php_domxml", "domparser", "add_chunk", this, ScriptContext.CurrentContext, ref args);
        }

        /// <summary>
        /// Calls the <c>end_element</c> method.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static object end_element(object instance, PhpStack/*!*/ stack)
        {
            // Same forwarding pattern; the method string end_element must stay paired with the
            // registration below.
            return Externals.InvokeMethodDynamic("php_domxml", "domparser", "end_element", (PhpObject)instance, stack);
        }

        /// <summary>
        /// Calls the <c>end_element</c> method.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual object end_element(ScriptContext/*!*/ context)
        {
            object[] args = new object[0];
            return Externals.InvokeMethod("php_domxml", "domparser", "end_element", this, context, ref args);
        }

        /// <summary>
        /// Calls the <c>end_element</c> method.
        /// </summary>
        public virtual object end_element(params object[] args)
        {
            return Externals.InvokeMethod("php_domxml", "domparser", "end_element", this, ScriptContext.CurrentContext, ref args);
        }

        /// <summary>
        /// Calls the <c>start_document</c> method.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static object start_document(object instance, PhpStack/*!*/ stack)
        {
            // Static wrapper for start_document, with the same cast and stack rules as the other
            // static forms.
            return Externals.InvokeMethodDynamic("php_domxml", "domparser", "start_document", (PhpObject)instance, stack);
        }

        /// <summary>
        /// Calls the <c>start_document</c> method.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual object start_document(ScriptContext/*!*/ context)
        {
            object[] args = new object[0];
            return Externals.InvokeMethod("php_domxml", "domparser", "start_document", this, context, ref args);
        }

        /// <summary>
        /// Calls the <c>start_document</c> method.
        /// </summary>
        public virtual object start_document(params object[] args)
        {
            return Externals.InvokeMethod("php_domxml", "domparser", "start_document", this, ScriptContext.CurrentContext, ref args);
        }

        /// <summary>
        /// Calls the <c>end_document</c> method.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static object end_document(object instance, PhpStack/*!*/ stack)
        {
            // Static wrapper for end_document; nothing here checks whether start_document ran
            // first.
            return Externals.InvokeMethodDynamic("php_domxml", "domparser", "end_document", (PhpObject)instance, stack);
        }

        /// <summary>
        /// Calls the <c>end_document</c> method.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual object end_document(ScriptContext/*!*/ context)
        {
            object[] args = new object[0];
            return Externals.InvokeMethod("php_domxml", "domparser", "end_document", this, context, ref args);
        }

        /// <summary>
        /// Calls the <c>end_document</c> method.
        /// </summary>
        public virtual object end_document(params object[] args)
        {
            return Externals.InvokeMethod("php_domxml", "domparser", "end_document", this, ScriptContext.CurrentContext, ref args);
        }

        /// <summary>
        /// Calls the <c>start_element</c> method.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static object start_element(object instance, PhpStack/*!*/ stack)
        {
            // Static wrapper for start_element; arguments are not counted or validated before
            // forwarding.
            return Externals.InvokeMethodDynamic("php_domxml", "domparser", "start_element", (PhpObject)instance, stack);
        }

        /// <summary>
        /// Calls the <c>start_element</c> method.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual object start_element(ScriptContext/*!*/ context)
        {
            object[] args = new object[0];
            return Externals.InvokeMethod("php_domxml", "domparser", "start_element", this, context, ref args);
        }

        /// <summary>
        /// Calls the <c>start_element</c> method.
        /// </summary>
        public virtual object start_element(params object[] args)
        {
            return Externals.InvokeMethod("php_domxml", "domparser", "start_element", this, ScriptContext.CurrentContext, ref args);
        }

        /// <summary>
        /// Calls the <c>cdata_section</c> method.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static object cdata_section(object instance, PhpStack/*!*/ stack)
        {
            // Static wrapper for cdata_section, forwarding the whole PHP stack.
            return Externals.InvokeMethodDynamic("php_domxml", "domparser", "cdata_section", (PhpObject)instance, stack);
        }

        /// <summary>
        /// Calls the <c>cdata_section</c> method.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual object cdata_section(ScriptContext/*!*/ context)
        {
            object[] args = new object[0];
            return Externals.InvokeMethod("php_domxml", "domparser", "cdata_section", this, context, ref args);
        }

        /// <summary>
        /// Calls the <c>cdata_section</c> method.
        /// </summary>
        public virtual object cdata_section(params object[] args)
        {
            return Externals.InvokeMethod("php_domxml", "domparser", "cdata_section", this, ScriptContext.CurrentContext, ref args);
        }

        /// <summary>
        /// Calls the <c>comment</c> method.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static object comment(object instance, PhpStack/*!*/ stack)
        {
            // The PHP method named comment forwards the same way as the others; the name has no
            // special meaning to the wrapper.
            return Externals.InvokeMethodDynamic("php_domxml", "domparser", "comment", (PhpObject)instance, stack);
        }

        /// <summary>
        /// Calls the <c>comment</c> method.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual object comment(ScriptContext/*!*/ context)
        {
            object[] args = new object[0];
            return Externals.InvokeMethod("php_domxml", "domparser", "comment", this, context, ref args);
        }

        /// <summary>
        /// Calls the <c>comment</c> method.
        /// </summary>
        public virtual object comment(params object[] args)
        {
            return Externals.InvokeMethod("php_domxml", "domparser", "comment", this, ScriptContext.CurrentContext, ref args);
        }

        /// <summary>
        /// Because this method is static, each RoutineDelegate can bind only to the static
        /// (instance, stack) overload, not to the instance forms.
        /// </summary>
        private static void __PopulateTypeDesc(PhpTypeDesc desc)
        {
            // Every method is registered with PhpMemberAttributes.Public; the AddMethod string is
            // the PHP-visible name and should equal the string passed to Externals.
            desc.AddMethod("namespace_decl", PhpMemberAttributes.Public, new RoutineDelegate(namespace_decl));
            desc.AddMethod("characters", PhpMemberAttributes.Public, new RoutineDelegate(characters));
            desc.AddMethod("set_keep_blanks", PhpMemberAttributes.Public, new RoutineDelegate(set_keep_blanks));
            desc.AddMethod("entity_reference", PhpMemberAttributes.Public, new RoutineDelegate(entity_reference));
            // Registration order here does not need to match declaration order; each entry pairs
            // one name with its own delegate.
            desc.AddMethod("end", PhpMemberAttributes.Public, new RoutineDelegate(end));
            desc.AddMethod("get_document", PhpMemberAttributes.Public, new RoutineDelegate(get_document));
            desc.AddMethod("processing_instruction", PhpMemberAttributes.Public, new RoutineDelegate(processing_instruction));
            desc.AddMethod("add_chunk", PhpMemberAttributes.Public, new RoutineDelegate(add_chunk));
            desc.AddMethod("end_element", PhpMemberAttributes.Public, new RoutineDelegate(end_element));
            desc.AddMethod("start_document", PhpMemberAttributes.Public, new RoutineDelegate(start_document));
            desc.AddMethod("end_document", PhpMemberAttributes.Public, new RoutineDelegate(end_document));
            desc.AddMethod("start_element", PhpMemberAttributes.Public, new RoutineDelegate(start_element));
            desc.AddMethod("cdata_section", PhpMemberAttributes.Public, new RoutineDelegate(cdata_section));
            // The last entry; adding a PHP method means adding its three overloads and one
            // AddMethod line here with the same string.
            desc.AddMethod("comment", PhpMemberAttributes.Public, new RoutineDelegate(comment));
        }
    }

	#endregion
}
