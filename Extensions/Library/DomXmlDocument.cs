/*
 * Makes a PHP class available as a .NET type in which each of 32 PHP methods forwards to an
 * external module, named by the strings "php_domxml" and "domdocument", through Externals. Each
 * method appears in three forms. A static stub takes the receiver and a PhpStack of arguments and
 * calls Externals.InvokeMethodDynamic. Two virtual instance overloads call Externals.InvokeMethod:
 * one takes an explicit ScriptContext and no arguments, and the other takes a params array and
 * uses ScriptContext.CurrentContext. __PopulateTypeDesc binds each static stub under its PHP name
 * on a PhpTypeDesc, so calls made by name reach the stubs. No method keeps state of its own, and
 * results come back as object without conversion.
 */
using System;
using System.ComponentModel;
using PHP;
using PHP.Core;
using PHP.Core.Reflection;

#pragma warning disable 109 // Disable warning: The new keyword is not required.

namespace PHP.Library {
	/// <summary>
	/// The class declares no instance fields, so whatever a serialized instance carries comes from
	/// PhpDomNode. The only static state is DocumentTypeDesc.
	/// </summary>
	[ImplementsType()]
	[Serializable]
	public class DomXmlDocument : PhpDomNode {
		/// <summary>
		/// Passes newInstance unchanged to PhpDomNode and makes no call of its own. Unlike the
		/// constructor below, it does not call InvokeConstructor.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public DomXmlDocument(ScriptContext context, bool newInstance)
			: base(context, newInstance) {
		}

		/// <summary>
		/// Builds the object through the constructor above with newInstance set to true, and only
		/// then calls InvokeConstructor with the same context and the caller's type descriptor. C#
		/// constructor chaining guarantees the base part is fully built before that call runs.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public DomXmlDocument(ScriptContext context, DTypeDesc caller)
			: this(context, true) {
			InvokeConstructor(context, caller);
		}

		/// <summary>
		/// Has the signature that .NET serialization uses to rebuild ISerializable objects. It
		/// forwards the SerializationInfo and StreamingContext to PhpDomNode and adds nothing,
		/// since this class has no instance fields to restore.
		/// </summary>
		protected DomXmlDocument(System.Runtime.Serialization.SerializationInfo _info,System.Runtime.Serialization.StreamingContext _context) : base(_info,_context) {}

		/// <summary>
		/// Created once during type initialization from this class's own type handle, and shared by
		/// every instance. readonly stops the field from being reassigned, but it does not freeze
		/// the PhpTypeDesc it points to.
		/// </summary>
		public readonly static PhpTypeDesc DocumentTypeDesc = PhpTypeDesc.Create(typeof(DomXmlDocument).TypeHandle);
        
		[EditorBrowsable(EditorBrowsableState.Never)]
        new public static object dtd(object instance, PhpStack stack) {
            return Externals.InvokeMethodDynamic("php_domxml", "domdocument", "dtd", (PhpObject)instance, stack, null);
        }
        
        /// <summary>
        /// Zero-argument overload. A fresh empty array is built for each call because InvokeMethod
        /// takes it by ref and may write into it or replace it. The array is dropped afterwards, so
        /// such changes never reach the caller. The given context is used in place of
        /// ScriptContext.CurrentContext.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual object dtd(ScriptContext context) {
            object[] _anon_arg_array = new object[0];
            return Externals.InvokeMethod("php_domxml", "domdocument", "dtd", this, context, ref _anon_arg_array, null);
        }

        /// <summary>
        /// Overload for calls from .NET code. dtd() arrives with an empty array, and dtd(x, y)
        /// arrives with an array of length 2; both run in ScriptContext.CurrentContext. Because the
        /// parameter is passed by ref, InvokeMethod can reassign it without the caller seeing a new
        /// array. Writes into its elements, however, land in the caller's own array when one was
        /// passed directly.
        /// </summary>
        public virtual object dtd(params object[] _anon_arg_array) {
            return Externals.InvokeMethod("php_domxml", "domdocument", "dtd", this, ScriptContext.CurrentContext, ref _anon_arg_array, null);
        }
		
		
		/// <summary>
		/// Same dispatch as the dtd stub, keyed by "get_elements_by_tagname". This string, the
		/// strings in the two overloads below and the name registered in __PopulateTypeDesc must
		/// change together, or a PHP call by name would stop matching the external method being
		/// forwarded.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
        new public static object get_elements_by_tagname(object instance, PhpStack stack) {
            return Externals.InvokeMethodDynamic("php_domxml", "domdocument", "get_elements_by_tagname", (PhpObject)instance, stack, null);
        }
        
        /// <summary>
        /// A call get_elements_by_tagname(ctx) with a ScriptContext binds here rather than to the
        /// params overload, because an exact ScriptContext parameter beats the expanded params
        /// form. Such a call carries no PHP arguments.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual object get_elements_by_tagname(ScriptContext context) {
            object[] _anon_arg_array = new object[0];
            return Externals.InvokeMethod("php_domxml", "domdocument", "get_elements_by_tagname", this, context, ref _anon_arg_array, null);
        }

        /// <summary>
        /// A call such as get_elements_by_tagname("item") builds the array { "item" } and hands it
        /// over with the current context.
        /// </summary>
        public virtual object get_elements_by_tagname(params object[] _anon_arg_array) {
            return Externals.InvokeMethod("php_domxml", "domdocument", "get_elements_by_tagname", this, ScriptContext.CurrentContext, ref _anon_arg_array, null);
        }
		
		
		/// <summary>
		/// Stub for "create_comment". Like every stub, it returns whatever InvokeMethodDynamic
		/// returns, as an object, with no conversion or check here.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
        new public static object create_comment(object instance, PhpStack stack) {
            return Externals.InvokeMethodDynamic("php_domxml", "domdocument", "create_comment", (PhpObject)instance, stack, null);
        }
        
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual object create_comment(ScriptContext context) {
            object[] _anon_arg_array = new object[0];
            return Externals.InvokeMethod("php_domxml", "domdocument", "create_comment", this, context, ref _anon_arg_array, null);
        }

        /// <summary>
        /// A lone ScriptContext can't be passed as a PHP argument through this name, because it
        /// binds to the context overload above. Wrapping it in an object[] sends it here as the
        /// single element.
        /// </summary>
        public virtual object create_comment(params object[] _anon_arg_array) {
            return Externals.InvokeMethod("php_domxml", "domdocument", "create_comment", this, ScriptContext.CurrentContext, ref _anon_arg_array, null);
        }
		
		
		/// <summary>
		/// Stub for "imported_node". This static form is what __PopulateTypeDesc wraps, so calls by
		/// name enter here rather than through the instance overloads.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
        new public static object imported_node(object instance, PhpStack stack) {
            return Externals.InvokeMethodDynamic("php_domxml", "domdocument", "imported_node", (PhpObject)instance, stack, null);
        }
        
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual object imported_node(ScriptContext context) {
            object[] _anon_arg_array = new object[0];
            return Externals.InvokeMethod("php_domxml", "domdocument", "imported_node", this, context, ref _anon_arg_array, null);
        }

        /// <summary>
        /// Passing an existing object[] sends that array itself, not a copy. A call
        /// imported_node(arr) therefore lets InvokeMethod write into the elements of arr.
        /// </summary>
        public virtual object imported_node(params object[] _anon_arg_array) {
            return Externals.InvokeMethod("php_domxml", "domdocument", "imported_node", this, ScriptContext.CurrentContext, ref _anon_arg_array, null);
        }
		
		
		/// <summary>
		/// Stub for "get_root". It is a separate entry from "root" and "document_element" below;
		/// each forwards its own name, and no code is shared between them here.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
        new public static object get_root(object instance, PhpStack stack) {
            return Externals.InvokeMethodDynamic("php_domxml", "domdocument", "get_root", (PhpObject)instance, stack, null);
        }
        
        /// <summary>
        /// Zero-argument form. Any arguments for get_root must travel through the params overload
        /// or through the PhpStack given to the stub.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual object get_root(ScriptContext context) {
            object[] _anon_arg_array = new object[0];
            return Externals.InvokeMethod("php_domxml", "domdocument", "get_root", this, context, ref _anon_arg_array, null);
        }

        public virtual object get_root(params object[] _anon_arg_array) {
            return Externals.InvokeMethod("php_domxml", "domdocument", "get_root", this, ScriptContext.CurrentContext, ref _anon_arg_array, null);
        }
		
		
		/// <summary>
		/// Stub for "ids". instance is typed object so the delegate in __PopulateTypeDesc can hand
		/// over any receiver, and the cast is the only check made on it here.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
        new public static object ids(object instance, PhpStack stack) {
            return Externals.InvokeMethodDynamic("php_domxml", "domdocument", "ids", (PhpObject)instance, stack, null);
        }
        
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual object ids(ScriptContext context) {
            object[] _anon_arg_array = new object[0];
            return Externals.InvokeMethod("php_domxml", "domdocument", "ids", this, context, ref _anon_arg_array, null);
        }

        /// <summary>
        /// A call ids() with no arguments lands here with a zero-length array rather than in the
        /// ScriptContext overload, and it uses ScriptContext.CurrentContext.
        /// </summary>
        public virtual object ids(params object[] _anon_arg_array) {
            return Externals.InvokeMethod("php_domxml", "domdocument", "ids", this, ScriptContext.CurrentContext, ref _anon_arg_array, null);
        }
		
		
		/// <summary>
		/// Stub for the PHP method "domdocument", whose name repeats the class string, dispatched
		/// like any other method. The .NET constructors above don't call it.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
        new public static object domdocument(object instance, PhpStack stack) {
            return Externals.InvokeMethodDynamic("php_domxml", "domdocument", "domdocument", (PhpObject)instance, stack, null);
        }
        
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual object domdocument(ScriptContext context) {
            object[] _anon_arg_array = new object[0];
            return Externals.InvokeMethod("php_domxml", "domdocument", "domdocument", this, context, ref _anon_arg_array, null);
        }

        /// <summary>
        /// The only params overload that returns void. The value from InvokeMethod is discarded
        /// here, while the ScriptContext overload and the static stub for domdocument still return
        /// it as an object.
        /// </summary>
        public virtual void domdocument(params object[] _anon_arg_array) {
            Externals.InvokeMethod("php_domxml", "domdocument", "domdocument", this, ScriptContext.CurrentContext, ref _anon_arg_array, null);
        }
		
		
		/// <summary>
		/// Stub for "html_dump_mem". This, dump_mem, dumpmem, dump_mem_file and dump_file each
		/// forward under their own string, and nothing here shares code between them.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
        new public static object html_dump_mem(object instance, PhpStack stack) {
            return Externals.InvokeMethodDynamic("php_domxml", "domdocument", "html_dump_mem", (PhpObject)instance, stack, null);
        }
        
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual object html_dump_mem(ScriptContext context) {
            object[] _anon_arg_array = new object[0];
            return Externals.InvokeMethod("php_domxml", "domdocument", "html_dump_mem", this, context, ref _anon_arg_array, null);
        }

        /// <summary>
        /// html_dump_mem(a) passes { a } by ref. A call with a bare null literal doesn't compile,
        /// since null fits both ScriptContext and object[] and neither overload is better.
        /// </summary>
        public virtual object html_dump_mem(params object[] _anon_arg_array) {
            return Externals.InvokeMethod("php_domxml", "domdocument", "html_dump_mem", this, ScriptContext.CurrentContext, ref _anon_arg_array, null);
        }
		
		
		/// <summary>
		/// Stub for "xpath_new_context". Its arguments come only from the PhpStack, so no count or
		/// type check happens in this class before InvokeMethodDynamic.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
        new public static object xpath_new_context(object instance, PhpStack stack) {
            return Externals.InvokeMethodDynamic("php_domxml", "domdocument", "xpath_new_context", (PhpObject)instance, stack, null);
        }
        
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual object xpath_new_context(ScriptContext context) {
            object[] _anon_arg_array = new object[0];
            return Externals.InvokeMethod("php_domxml", "domdocument", "xpath_new_context", this, context, ref _anon_arg_array, null);
        }

        /// <summary>
        /// This overload always uses ScriptContext.CurrentContext and never a context the caller
        /// holds. Only the zero-argument overload accepts a context explicitly.
        /// </summary>
        public virtual object xpath_new_context(params object[] _anon_arg_array) {
            return Externals.InvokeMethod("php_domxml", "domdocument", "xpath_new_context", this, ScriptContext.CurrentContext, ref _anon_arg_array, null);
        }
		
		
		/// <summary>
		/// Stub for "create_cdata_section". As in every stub of this class, the last argument to
		/// InvokeMethodDynamic is null.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
        new public static object create_cdata_section(object instance, PhpStack stack) {
            return Externals.InvokeMethodDynamic("php_domxml", "domdocument", "create_cdata_section", (PhpObject)instance, stack, null);
        }
        
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual object create_cdata_section(ScriptContext context) {
            object[] _anon_arg_array = new object[0];
            return Externals.InvokeMethod("php_domxml", "domdocument", "create_cdata_section", this, context, ref _anon_arg_array, null);
        }

        /// <summary>
        /// create_cdata_section("x") sends the one-element array { "x" } with the current context.
        /// </summary>
        public virtual object create_cdata_section(params object[] _anon_arg_array) {
            return Externals.InvokeMethod("php_domxml", "domdocument", "create_cdata_section", this, ScriptContext.CurrentContext, ref _anon_arg_array, null);
        }
		
		
		/// <summary>
		/// Stub for "add_root". EditorBrowsable(Never) hides it, and the zero-argument overload,
		/// from IntelliSense, which leaves the params overload as the visible member for .NET
		/// callers.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
        new public static object add_root(object instance, PhpStack stack) {
            return Externals.InvokeMethodDynamic("php_domxml", "domdocument", "add_root", (PhpObject)instance, stack, null);
        }
        
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual object add_root(ScriptContext context) {
            object[] _anon_arg_array = new object[0];
            return Externals.InvokeMethod("php_domxml", "domdocument", "add_root", this, context, ref _anon_arg_array, null);
        }

        /// <summary>
        /// add_root(name) creates a one-element array. InvokeMethod receives that same array
        /// reference; no copy is made on the way.
        /// </summary>
        public virtual object add_root(params object[] _anon_arg_array) {
            return Externals.InvokeMethod("php_domxml", "domdocument", "add_root", this, ScriptContext.CurrentContext, ref _anon_arg_array, null);
        }
		
		
		/// <summary>
		/// Stub for "create_entity_reference". The PhpObject cast is the only place a receiver of
		/// the wrong type is rejected before the call leaves this class.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
        new public static object create_entity_reference(object instance, PhpStack stack) {
            return Externals.InvokeMethodDynamic("php_domxml", "domdocument", "create_entity_reference", (PhpObject)instance, stack, null);
        }
        
        /// <summary>
        /// A fresh empty array for each call means two concurrent calls never share an argument
        /// array.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual object create_entity_reference(ScriptContext context) {
            object[] _anon_arg_array = new object[0];
            return Externals.InvokeMethod("php_domxml", "domdocument", "create_entity_reference", this, context, ref _anon_arg_array, null);
        }

        public virtual object create_entity_reference(params object[] _anon_arg_array) {
            return Externals.InvokeMethod("php_domxml", "domdocument", "create_entity_reference", this, ScriptContext.CurrentContext, ref _anon_arg_array, null);
        }
		
		
		/// <summary>
		/// Stub for "set_root". A subclass can override the virtual instance overloads below, but
		/// this static stub calls Externals directly. An override therefore doesn't change what
		/// calls through the stub or its registration do.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
        new public static object set_root(object instance, PhpStack stack) {
            return Externals.InvokeMethodDynamic("php_domxml", "domdocument", "set_root", (PhpObject)instance, stack, null);
        }
        
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual object set_root(ScriptContext context) {
            object[] _anon_arg_array = new object[0];
            return Externals.InvokeMethod("php_domxml", "domdocument", "set_root", this, context, ref _anon_arg_array, null);
        }

        /// <summary>
        /// set_root(node) sends { node } with the current context.
        /// </summary>
        public virtual object set_root(params object[] _anon_arg_array) {
            return Externals.InvokeMethod("php_domxml", "domdocument", "set_root", this, ScriptContext.CurrentContext, ref _anon_arg_array, null);
        }
		
		
		/// <summary>
		/// Stub for "free". This method changes nothing on the .NET object itself; it only runs the
		/// external call and returns its result.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
        new public static object free(object instance, PhpStack stack) {
            return Externals.InvokeMethodDynamic("php_domxml", "domdocument", "free", (PhpObject)instance, stack, null);
        }
        
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual object free(ScriptContext context) {
            object[] _anon_arg_array = new object[0];
            return Externals.InvokeMethod("php_domxml", "domdocument", "free", this, context, ref _anon_arg_array, null);
        }

        /// <summary>
        /// free() arrives here with an empty array, while free(ctx) goes to the context overload
        /// instead.
        /// </summary>
        public virtual object free(params object[] _anon_arg_array) {
            return Externals.InvokeMethod("php_domxml", "domdocument", "free", this, ScriptContext.CurrentContext, ref _anon_arg_array, null);
        }
		
		
		/// <summary>
		/// Stub for "dumpmem", kept distinct from "dump_mem". Each string reaches Externals exactly
		/// as written, with no normalising of underscores or case here.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
        new public static object dumpmem(object instance, PhpStack stack) {
            return Externals.InvokeMethodDynamic("php_domxml", "domdocument", "dumpmem", (PhpObject)instance, stack, null);
        }
        
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual object dumpmem(ScriptContext context) {
            object[] _anon_arg_array = new object[0];
            return Externals.InvokeMethod("php_domxml", "domdocument", "dumpmem", this, context, ref _anon_arg_array, null);
        }

        /// <summary>
        /// dumpmem() and dumpmem(x) both run in ScriptContext.CurrentContext.
        /// </summary>
        public virtual object dumpmem(params object[] _anon_arg_array) {
            return Externals.InvokeMethod("php_domxml", "domdocument", "dumpmem", this, ScriptContext.CurrentContext, ref _anon_arg_array, null);
        }
		
		
		/// <summary>
		/// Stub for "create_text_node". The result is passed back as a plain object, so callers
		/// that expect a particular type must check it themselves.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
        new public static object create_text_node(object instance, PhpStack stack) {
            return Externals.InvokeMethodDynamic("php_domxml", "domdocument", "create_text_node", (PhpObject)instance, stack, null);
        }
        
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual object create_text_node(ScriptContext context) {
            object[] _anon_arg_array = new object[0];
            return Externals.InvokeMethod("php_domxml", "domdocument", "create_text_node", this, context, ref _anon_arg_array, null);
        }

        /// <summary>
        /// create_text_node("a", "b") sends a two-element array. Extra arguments are neither
        /// trimmed nor counted here.
        /// </summary>
        public virtual object create_text_node(params object[] _anon_arg_array) {
            return Externals.InvokeMethod("php_domxml", "domdocument", "create_text_node", this, ScriptContext.CurrentContext, ref _anon_arg_array, null);
        }
		
		
		/// <summary>
		/// Stub for "implementation". __PopulateTypeDesc registers it with AddMethod, so it is
		/// exposed as a method, not as a field.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
        new public static object implementation(object instance, PhpStack stack) {
            return Externals.InvokeMethodDynamic("php_domxml", "domdocument", "implementation", (PhpObject)instance, stack, null);
        }
        
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual object implementation(ScriptContext context) {
            object[] _anon_arg_array = new object[0];
            return Externals.InvokeMethod("php_domxml", "domdocument", "implementation", this, context, ref _anon_arg_array, null);
        }

        /// <summary>
        /// Arguments, if any, are forwarded as given. An empty call sends a zero-length array.
        /// </summary>
        public virtual object implementation(params object[] _anon_arg_array) {
            return Externals.InvokeMethod("php_domxml", "domdocument", "implementation", this, ScriptContext.CurrentContext, ref _anon_arg_array, null);
        }
		
		
		/// <summary>
		/// Stub for "dump_mem". InvokeMethodDynamic receives the PhpStack object as it is, so the
		/// arguments the caller supplied are read there, not popped here.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
        new public static object dump_mem(object instance, PhpStack stack) {
            return Externals.InvokeMethodDynamic("php_domxml", "domdocument", "dump_mem", (PhpObject)instance, stack, null);
        }
        
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual object dump_mem(ScriptContext context) {
            object[] _anon_arg_array = new object[0];
            return Externals.InvokeMethod("php_domxml", "domdocument", "dump_mem", this, context, ref _anon_arg_array, null);
        }

        /// <summary>
        /// dump_mem(x) sends { x } with the current context.
        /// </summary>
        public virtual object dump_mem(params object[] _anon_arg_array) {
            return Externals.InvokeMethod("php_domxml", "domdocument", "dump_mem", this, ScriptContext.CurrentContext, ref _anon_arg_array, null);
        }
		
		
		/// <summary>
		/// Stub for "create_attribute". Only the virtual overloads below can be overridden by a
		/// subclass.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
        new public static object create_attribute(object instance, PhpStack stack) {
            return Externals.InvokeMethodDynamic("php_domxml", "domdocument", "create_attribute", (PhpObject)instance, stack, null);
        }
        
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual object create_attribute(ScriptContext context) {
            object[] _anon_arg_array = new object[0];
            return Externals.InvokeMethod("php_domxml", "domdocument", "create_attribute", this, context, ref _anon_arg_array, null);
        }

        /// <summary>
        /// create_attribute("id", "7") packs both values into a two-element array, in that order.
        /// </summary>
        public virtual object create_attribute(params object[] _anon_arg_array) {
            return Externals.InvokeMethod("php_domxml", "domdocument", "create_attribute", this, ScriptContext.CurrentContext, ref _anon_arg_array, null);
        }
		
		
		/// <summary>
		/// Stub for "document_element". Its return type is object, so an external call with no
		/// useful result still hands back whatever InvokeMethodDynamic returns.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
        new public static object document_element(object instance, PhpStack stack) {
            return Externals.InvokeMethodDynamic("php_domxml", "domdocument", "document_element", (PhpObject)instance, stack, null);
        }
        
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual object document_element(ScriptContext context) {
            object[] _anon_arg_array = new object[0];
            return Externals.InvokeMethod("php_domxml", "domdocument", "document_element", this, context, ref _anon_arg_array, null);
        }

        /// <summary>
        /// document_element() runs with an empty array in ScriptContext.CurrentContext.
        /// </summary>
        public virtual object document_element(params object[] _anon_arg_array) {
            return Externals.InvokeMethod("php_domxml", "domdocument", "document_element", this, ScriptContext.CurrentContext, ref _anon_arg_array, null);
        }
		
		
		/// <summary>
		/// Stub for "create_element_ns". It has the same shape as every other stub; only the method
		/// string differs.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
        new public static object create_element_ns(object instance, PhpStack stack) {
            return Externals.InvokeMethodDynamic("php_domxml", "domdocument", "create_element_ns", (PhpObject)instance, stack, null);
        }
        
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual object create_element_ns(ScriptContext context) {
            object[] _anon_arg_array = new object[0];
            return Externals.InvokeMethod("php_domxml", "domdocument", "create_element_ns", this, context, ref _anon_arg_array, null);
        }

        /// <summary>
        /// create_element_ns(a, b, c) sends { a, b, c }. The order of the params values is the
        /// order InvokeMethod sees.
        /// </summary>
        public virtual object create_element_ns(params object[] _anon_arg_array) {
            return Externals.InvokeMethod("php_domxml", "domdocument", "create_element_ns", this, ScriptContext.CurrentContext, ref _anon_arg_array, null);
        }
		
		
		/// <summary>
		/// Stub for "root". It has the same shape as the get_root stub, with only the forwarded
		/// string differing.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
        new public static object root(object instance, PhpStack stack) {
            return Externals.InvokeMethodDynamic("php_domxml", "domdocument", "root", (PhpObject)instance, stack, null);
        }
        
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual object root(ScriptContext context) {
            object[] _anon_arg_array = new object[0];
            return Externals.InvokeMethod("php_domxml", "domdocument", "root", this, context, ref _anon_arg_array, null);
        }

        public virtual object root(params object[] _anon_arg_array) {
            return Externals.InvokeMethod("php_domxml", "domdocument", "root", this, ScriptContext.CurrentContext, ref _anon_arg_array, null);
        }
		
		
		/// <summary>
		/// Stub for "xinclude". It is forwarded by name, like the rest; no state in this class
		/// changes around the call.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
        new public static object xinclude(object instance, PhpStack stack) {
            return Externals.InvokeMethodDynamic("php_domxml", "domdocument", "xinclude", (PhpObject)instance, stack, null);
        }
        
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual object xinclude(ScriptContext context) {
            object[] _anon_arg_array = new object[0];
            return Externals.InvokeMethod("php_domxml", "domdocument", "xinclude", this, context, ref _anon_arg_array, null);
        }

        /// <summary>
        /// xinclude() arrives with an empty array, and xinclude(ctx) goes to the context overload
        /// instead.
        /// </summary>
        public virtual object xinclude(params object[] _anon_arg_array) {
            return Externals.InvokeMethod("php_domxml", "domdocument", "xinclude", this, ScriptContext.CurrentContext, ref _anon_arg_array, null);
        }
		
		
		/// <summary>
		/// Stub for "doctype". It is separate from the "dtd" entry at the top; each is forwarded
		/// under its own string.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
        new public static object doctype(object instance, PhpStack stack) {
            return Externals.InvokeMethodDynamic("php_domxml", "domdocument", "doctype", (PhpObject)instance, stack, null);
        }
        
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual object doctype(ScriptContext context) {
            object[] _anon_arg_array = new object[0];
            return Externals.InvokeMethod("php_domxml", "domdocument", "doctype", this, context, ref _anon_arg_array, null);
        }

        public virtual object doctype(params object[] _anon_arg_array) {
            return Externals.InvokeMethod("php_domxml", "domdocument", "doctype", this, ScriptContext.CurrentContext, ref _anon_arg_array, null);
        }
		
		
		/// <summary>
		/// Stub for "xptr_new_context". Like "xpath_new_context", it reaches Externals under its
		/// own name, with the arguments left on the PhpStack.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
        new public static object xptr_new_context(object instance, PhpStack stack) {
            return Externals.InvokeMethodDynamic("php_domxml", "domdocument", "xptr_new_context", (PhpObject)instance, stack, null);
        }
        
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual object xptr_new_context(ScriptContext context) {
            object[] _anon_arg_array = new object[0];
            return Externals.InvokeMethod("php_domxml", "domdocument", "xptr_new_context", this, context, ref _anon_arg_array, null);
        }

        /// <summary>
        /// The caller's array goes straight through by ref, with ScriptContext.CurrentContext.
        /// </summary>
        public virtual object xptr_new_context(params object[] _anon_arg_array) {
            return Externals.InvokeMethod("php_domxml", "domdocument", "xptr_new_context", this, ScriptContext.CurrentContext, ref _anon_arg_array, null);
        }
		
		
		/// <summary>
		/// Stub for "dump_mem_file". It is distinct from "dump_mem" and "dump_file"; each of the
		/// three forwards its own string.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
        new public static object dump_mem_file(object instance, PhpStack stack) {
            return Externals.InvokeMethodDynamic("php_domxml", "domdocument", "dump_mem_file", (PhpObject)instance, stack, null);
        }
        
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual object dump_mem_file(ScriptContext context) {
            object[] _anon_arg_array = new object[0];
            return Externals.InvokeMethod("php_domxml", "domdocument", "dump_mem_file", this, context, ref _anon_arg_array, null);
        }

        /// <summary>
        /// dump_mem_file(x, y) sends a two-element array, { x, y }.
        /// </summary>
        public virtual object dump_mem_file(params object[] _anon_arg_array) {
            return Externals.InvokeMethod("php_domxml", "domdocument", "dump_mem_file", this, ScriptContext.CurrentContext, ref _anon_arg_array, null);
        }
		
		
		/// <summary>
		/// Stub for "get_element_by_id". It is separate from "get_elements_by_tagname"; only the
		/// method string differs between the two stubs.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
        new public static object get_element_by_id(object instance, PhpStack stack) {
            return Externals.InvokeMethodDynamic("php_domxml", "domdocument", "get_element_by_id", (PhpObject)instance, stack, null);
        }
        
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual object get_element_by_id(ScriptContext context) {
            object[] _anon_arg_array = new object[0];
            return Externals.InvokeMethod("php_domxml", "domdocument", "get_element_by_id", this, context, ref _anon_arg_array, null);
        }

        /// <summary>
        /// get_element_by_id("main") sends { "main" } with the current context.
        /// </summary>
        public virtual object get_element_by_id(params object[] _anon_arg_array) {
            return Externals.InvokeMethod("php_domxml", "domdocument", "get_element_by_id", this, ScriptContext.CurrentContext, ref _anon_arg_array, null);
        }
		
		
		/// <summary>
		/// Stub for "xpath_init". It is forwarded on the document object itself, like every other
		/// method in this class.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
        new public static object xpath_init(object instance, PhpStack stack) {
            return Externals.InvokeMethodDynamic("php_domxml", "domdocument", "xpath_init", (PhpObject)instance, stack, null);
        }
        
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual object xpath_init(ScriptContext context) {
            object[] _anon_arg_array = new object[0];
            return Externals.InvokeMethod("php_domxml", "domdocument", "xpath_init", this, context, ref _anon_arg_array, null);
        }

        public virtual object xpath_init(params object[] _anon_arg_array) {
            return Externals.InvokeMethod("php_domxml", "domdocument", "xpath_init", this, ScriptContext.CurrentContext, ref _anon_arg_array, null);
        }
		
		
		/// <summary>
		/// Stub for "dump_file". The receiver is cast to PhpObject, and its arguments stay on the
		/// PhpStack.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
        new public static object dump_file(object instance, PhpStack stack) {
            return Externals.InvokeMethodDynamic("php_domxml", "domdocument", "dump_file", (PhpObject)instance, stack, null);
        }
        
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual object dump_file(ScriptContext context) {
            object[] _anon_arg_array = new object[0];
            return Externals.InvokeMethod("php_domxml", "domdocument", "dump_file", this, context, ref _anon_arg_array, null);
        }

        /// <summary>
        /// dump_file(x) sends { x }. A single ScriptContext argument would bind to the context
        /// overload instead.
        /// </summary>
        public virtual object dump_file(params object[] _anon_arg_array) {
            return Externals.InvokeMethod("php_domxml", "domdocument", "dump_file", this, ScriptContext.CurrentContext, ref _anon_arg_array, null);
        }
		
		
		/// <summary>
		/// Stub for "validate". Whatever the external call returns, possibly null, comes back
		/// unchanged as an object.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
        new public static object validate(object instance, PhpStack stack) {
            return Externals.InvokeMethodDynamic("php_domxml", "domdocument", "validate", (PhpObject)instance, stack, null);
        }
        
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual object validate(ScriptContext context) {
            object[] _anon_arg_array = new object[0];
            return Externals.InvokeMethod("php_domxml", "domdocument", "validate", this, context, ref _anon_arg_array, null);
        }

        /// <summary>
        /// validate() arrives here with an empty array in the current context.
        /// </summary>
        public virtual object validate(params object[] _anon_arg_array) {
            return Externals.InvokeMethod("php_domxml", "domdocument", "validate", this, ScriptContext.CurrentContext, ref _anon_arg_array, null);
        }
		
		
		/// <summary>
		/// Stub for "create_processing_instruction". It has the longest name in the registration
		/// list, and that name must match the one at the end of __PopulateTypeDesc exactly.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
        new public static object create_processing_instruction(object instance, PhpStack stack) {
            return Externals.InvokeMethodDynamic("php_domxml", "domdocument", "create_processing_instruction", (PhpObject)instance, stack, null);
        }
        
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual object create_processing_instruction(ScriptContext context) {
            object[] _anon_arg_array = new object[0];
            return Externals.InvokeMethod("php_domxml", "domdocument", "create_processing_instruction", this, context, ref _anon_arg_array, null);
        }

        /// <summary>
        /// create_processing_instruction(a, b) sends { a, b }, in the order given.
        /// </summary>
        public virtual object create_processing_instruction(params object[] _anon_arg_array) {
            return Externals.InvokeMethod("php_domxml", "domdocument", "create_processing_instruction", this, ScriptContext.CurrentContext, ref _anon_arg_array, null);
        }
		
		
		/// <summary>
		/// Stub for "create_element", the last method in this class. It forwards like all the
		/// others.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
        new public static object create_element(object instance, PhpStack stack) {
            return Externals.InvokeMethodDynamic("php_domxml", "domdocument", "create_element", (PhpObject)instance, stack, null);
        }
        
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual object create_element(ScriptContext context) {
            object[] _anon_arg_array = new object[0];
            return Externals.InvokeMethod("php_domxml", "domdocument", "create_element", this, context, ref _anon_arg_array, null);
        }

        /// <summary>
        /// create_element("p") builds { "p" }, and a string argument can't bind to the
        /// ScriptContext overload.
        /// </summary>
        public virtual object create_element(params object[] _anon_arg_array) {
            return Externals.InvokeMethod("php_domxml", "domdocument", "create_element", this, ScriptContext.CurrentContext, ref _anon_arg_array, null);
        }
		

		/// <summary>
		/// Registers each of the 32 static stubs on the given PhpTypeDesc as a public method, under
		/// the same name the stub passes to Externals. Each anonymous delegate only adapts the
		/// (object, PhpStack) shape and calls the stub, so no instance state is captured. Adding a
		/// PHP method means adding a stub, its two overloads and a line here, with the same string
		/// in all four places.
		/// </summary>
		private static void __PopulateTypeDesc(PhpTypeDesc type) {
            // Inside the delegate, the call binds to the static dtd(object, PhpStack), because its
            // parameter types match exactly and so beat the expanded params overload.
            type.AddMethod("dtd", PhpMemberAttributes.Public, delegate(object instance, PhpStack stack) { return dtd(instance, stack); });
            type.AddMethod("get_elements_by_tagname", PhpMemberAttributes.Public, delegate(object instance, PhpStack stack) { return get_elements_by_tagname(instance, stack); });
            type.AddMethod("create_comment", PhpMemberAttributes.Public, delegate(object instance, PhpStack stack) { return create_comment(instance, stack); });
            type.AddMethod("imported_node", PhpMemberAttributes.Public, delegate(object instance, PhpStack stack) { return imported_node(instance, stack); });
            type.AddMethod("get_root", PhpMemberAttributes.Public, delegate(object instance, PhpStack stack) { return get_root(instance, stack); });
            type.AddMethod("ids", PhpMemberAttributes.Public, delegate(object instance, PhpStack stack) { return ids(instance, stack); });
            // "domdocument" is registered like the other names, so it is reached as an ordinary
            // public method.
            type.AddMethod("domdocument", PhpMemberAttributes.Public, delegate(object instance, PhpStack stack) { return domdocument(instance, stack); });
            type.AddMethod("html_dump_mem", PhpMemberAttributes.Public, delegate(object instance, PhpStack stack) { return html_dump_mem(instance, stack); });
            type.AddMethod("xpath_new_context", PhpMemberAttributes.Public, delegate(object instance, PhpStack stack) { return xpath_new_context(instance, stack); });
            type.AddMethod("create_cdata_section", PhpMemberAttributes.Public, delegate(object instance, PhpStack stack) { return create_cdata_section(instance, stack); });
            type.AddMethod("add_root", PhpMemberAttributes.Public, delegate(object instance, PhpStack stack) { return add_root(instance, stack); });
            type.AddMethod("create_entity_reference", PhpMemberAttributes.Public, delegate(object instance, PhpStack stack) { return create_entity_reference(instance, stack); });
            type.AddMethod("set_root", PhpMemberAttributes.Public, delegate(object instance, PhpStack stack) { return set_root(instance, stack); });
            type.AddMethod("free", PhpMemberAttributes.Public, delegate(object instance, PhpStack stack) { return free(instance, stack); });
            type.AddMethod("dumpmem", PhpMemberAttributes.Public, delegate(object instance, PhpStack stack) { return dumpmem(instance, stack); });
            type.AddMethod("create_text_node", PhpMemberAttributes.Public, delegate(object instance, PhpStack stack) { return create_text_node(instance, stack); });
            type.AddMethod("implementation", PhpMemberAttributes.Public, delegate(object instance, PhpStack stack) { return implementation(instance, stack); });
            type.AddMethod("dump_mem", PhpMemberAttributes.Public, delegate(object instance, PhpStack stack) { return dump_mem(instance, stack); });
            type.AddMethod("create_attribute", PhpMemberAttributes.Public, delegate(object instance, PhpStack stack) { return create_attribute(instance, stack); });
            type.AddMethod("document_element", PhpMemberAttributes.Public, delegate(object instance, PhpStack stack) { return document_element(instance, stack); });
            type.AddMethod("create_element_ns", PhpMemberAttributes.Public, delegate(object instance, PhpStack stack) { return create_element_ns(instance, stack); });
            type.AddMethod("root", PhpMemberAttributes.Public, delegate(object instance, PhpStack stack) { return root(instance, stack); });
            type.AddMethod("xinclude", PhpMemberAttributes.Public, delegate(object instance, PhpStack stack) { return xinclude(instance, stack); });
            type.AddMethod("doctype", PhpMemberAttributes.Public, delegate(object instance, PhpStack stack) { return doctype(instance, stack); });
            type.AddMethod("xptr_new_context", PhpMemberAttributes.Public, delegate(object instance, PhpStack stack) { return xptr_new_context(instance, stack); });
            type.AddMethod("dump_mem_file", PhpMemberAttributes.Public, delegate(object instance, PhpStack stack) { return dump_mem_file(instance, stack); });
            type.AddMethod("get_element_by_id", PhpMemberAttributes.Public, delegate(object instance, PhpStack stack) { return get_element_by_id(instance, stack); });
            type.AddMethod("xpath_init", PhpMemberAttributes.Public, delegate(object instance, PhpStack stack) { return xpath_init(instance, stack); });
            type.AddMethod("dump_file", PhpMemberAttributes.Public, delegate(object instance, PhpStack stack) { return dump_file(instance, stack); });
            type.AddMethod("validate", PhpMemberAttributes.Public, delegate(object instance, PhpStack stack) { return validate(instance, stack); });
            type.AddMethod("create_processing_instruction", PhpMemberAttributes.Public, delegate(object instance, PhpStack stack) { return create_processing_instruction(instance, stack); });
            // The last registration. Like every entry, it uses PhpMemberAttributes.Public and a
            // delegate that does nothing but call its stub.
            type.AddMethod("create_element", PhpMemberAttributes.Public, delegate(object instance, PhpStack stack) { return create_element(instance, stack); });
        }

	}
}
