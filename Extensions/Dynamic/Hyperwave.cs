/*
 * Exposes functions of the external module php_hyperwave as static methods that all share one
 * signature, so the dynamic layer can reach each of them through an ordinary method. Each method
 * takes the arguments already placed on a PhpStack and hands that stack to
 * Externals.InvokeFunctionDynamic, along with the module name and its own function name. It then
 * returns whatever that call returns. Nothing is stored between calls, so any required order of
 * calls is left to the caller and the external module.
 */
using System;
using PHP.Core;
using PHP.Core.Reflection;

#pragma warning disable 169, 649

namespace PHP.Dynamic
{
	/// <summary>
	/// Sealed, with only a private constructor, so it serves purely as a container of static
	/// wrappers. Adding a function means adding one more method of the same shape whose string
	/// names the target function.
	/// </summary>
	public sealed class Hyperwave
	{
		/// <summary>
		/// The method name and the function-name string are written separately and must be kept
		/// identical by hand. Nothing here checks that they agree, so renaming one without the
		/// other makes the wrapper call a different function.
		/// </summary>
		public static Object hw_getobjectbyqueryobj(object instance, PhpStack stack)
		{
			// The fourth argument is null in every method of this class. Changing it here would
			// make this wrapper behave differently from all the others.
			return Externals.InvokeFunctionDynamic("php_hyperwave", "hw_getobjectbyqueryobj", stack, null);
		}

		/// <summary>
		/// Arguments reach the external function only through stack. The wrapper neither reads nor
		/// counts them, so any check of argument count or type is done by InvokeFunctionDynamic or
		/// the module.
		/// </summary>
		public static Object hw_changeobject(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_hyperwave", "hw_changeobject", stack, null);
		}

		/// <summary>
		/// The methods ending in obj differ from their plain counterparts, such as hw_children
		/// further down, only in the function-name string. Any difference in behaviour comes from
		/// the external module.
		/// </summary>
		public static Object hw_childrenobj(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_hyperwave", "hw_childrenobj", stack, null);
		}

		public static Object hw_dummy(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_hyperwave", "hw_dummy", stack, null);
		}

		public static Object hw_getobjectbyquerycollobj(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_hyperwave", "hw_getobjectbyquerycollobj", stack, null);
		}

		/// <summary>
		/// The external result comes back as an untyped Object with no conversion, so callers must
		/// handle whatever PHP value is returned, including failure values.
		/// </summary>
		public static Object hw_error(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_hyperwave", "hw_error", stack, null);
		}

		/// <summary>
		/// Despite the conversion-style name, no conversion happens in managed code. Like
		/// hw_array2objrec below, it forwards to the external module and returns its result
		/// unchanged.
		/// </summary>
		public static Object hw_objrec2array(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_hyperwave", "hw_objrec2array", stack, null);
		}

		public static Object hw_insertanchors(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_hyperwave", "hw_insertanchors", stack, null);
		}

		public static Object hw_document_bodytag(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_hyperwave", "hw_document_bodytag", stack, null);
		}

		/// <summary>
		/// The module name php_hyperwave is repeated as a literal in every method. Moving to a
		/// differently named module means editing each call.
		/// </summary>
		public static Object hw_cp(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_hyperwave", "hw_cp", stack, null);
		}

		public static Object hw_stat(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_hyperwave", "hw_stat", stack, null);
		}

		public static Object hw_getchilddoccollobj(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_hyperwave", "hw_getchilddoccollobj", stack, null);
		}

		public static Object hw_getobjectbyquerycoll(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_hyperwave", "hw_getobjectbyquerycoll", stack, null);
		}

		public static Object hw_deleteobject(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_hyperwave", "hw_deleteobject", stack, null);
		}

		public static Object hw_document_attributes(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_hyperwave", "hw_document_attributes", stack, null);
		}

		/// <summary>
		/// This class does not track documents produced by hw_new_document or
		/// hw_new_document_from_file. Passing the right handle here, and doing so once, is up to
		/// the caller.
		/// </summary>
		public static Object hw_free_document(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_hyperwave", "hw_free_document", stack, null);
		}

		public static Object hw_getparents(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_hyperwave", "hw_getparents", stack, null);
		}

		public static Object hw_setlinkroot(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_hyperwave", "hw_setlinkroot", stack, null);
		}

		public static Object hw_getremote(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_hyperwave", "hw_getremote", stack, null);
		}

		public static Object hw_docbyanchor(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_hyperwave", "hw_docbyanchor", stack, null);
		}

		public static Object hw_errormsg(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_hyperwave", "hw_errormsg", stack, null);
		}

		public static Object hw_getremotechildren(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_hyperwave", "hw_getremotechildren", stack, null);
		}

		public static Object hw_getobjectbyftquerycollobj(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_hyperwave", "hw_getobjectbyftquerycollobj", stack, null);
		}

		public static Object hw_getobjectbyftqueryobj(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_hyperwave", "hw_getobjectbyftqueryobj", stack, null);
		}

		/// <summary>
		/// The counterpart of hw_objrec2array above. The stack carries the array argument to the
		/// module unchanged.
		/// </summary>
		public static Object hw_array2objrec(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_hyperwave", "hw_array2objrec", stack, null);
		}

		public static Object hw_pipecgi(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_hyperwave", "hw_pipecgi", stack, null);
		}

		public static Object hw_getchildcoll(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_hyperwave", "hw_getchildcoll", stack, null);
		}

		public static Object hw_connection_info(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_hyperwave", "hw_connection_info", stack, null);
		}

		/// <summary>
		/// Any path argument travels on the stack untouched. This wrapper does no path handling or
		/// file access of its own.
		/// </summary>
		public static Object hw_new_document_from_file(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_hyperwave", "hw_new_document_from_file", stack, null);
		}

		/// <summary>
		/// hw_connect and hw_pconnect further down differ here only in the name string. A handle
		/// they return goes straight back to the caller and is not kept in this class.
		/// </summary>
		public static Object hw_connect(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_hyperwave", "hw_connect", stack, null);
		}

		public static Object hw_mv(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_hyperwave", "hw_mv", stack, null);
		}

		public static Object hw_mapid(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_hyperwave", "hw_mapid", stack, null);
		}

		public static Object hw_getchilddoccoll(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_hyperwave", "hw_getchilddoccoll", stack, null);
		}

		public static Object hw_getusername(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_hyperwave", "hw_getusername", stack, null);
		}

		public static Object hw_getanchors(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_hyperwave", "hw_getanchors", stack, null);
		}

		public static Object hw_identify(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_hyperwave", "hw_identify", stack, null);
		}

		public static Object hw_getchildcollobj(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_hyperwave", "hw_getchildcollobj", stack, null);
		}

		/// <summary>
		/// Closing is just another forwarded call. Because this class holds no connection state,
		/// what happens on a repeated close or a close before any connect depends entirely on the
		/// external module.
		/// </summary>
		public static Object hw_close(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_hyperwave", "hw_close", stack, null);
		}

		public static Object hw_getobjectbyftquery(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_hyperwave", "hw_getobjectbyftquery", stack, null);
		}

		public static Object hw_getobject(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_hyperwave", "hw_getobject", stack, null);
		}

		public static Object hw_children(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_hyperwave", "hw_children", stack, null);
		}

		public static Object hw_incollections(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_hyperwave", "hw_incollections", stack, null);
		}

		/// <summary>
		/// Like hw_output_document below, any document handle comes from the caller on the stack.
		/// This class does not check that it is still valid.
		/// </summary>
		public static Object hw_pipedocument(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_hyperwave", "hw_pipedocument", stack, null);
		}

		public static Object hw_inscoll(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_hyperwave", "hw_inscoll", stack, null);
		}

		public static Object hw_output_document(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_hyperwave", "hw_output_document", stack, null);
		}

		public static Object hw_getparentsobj(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_hyperwave", "hw_getparentsobj", stack, null);
		}

		public static Object hw_edittext(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_hyperwave", "hw_edittext", stack, null);
		}

		public static Object hw_who(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_hyperwave", "hw_who", stack, null);
		}

		public static Object hw_insdoc(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_hyperwave", "hw_insdoc", stack, null);
		}

		public static Object hw_getcgi(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_hyperwave", "hw_getcgi", stack, null);
		}

		public static Object hw_gettext(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_hyperwave", "hw_gettext", stack, null);
		}

		public static Object hw_getsrcbydestobj(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_hyperwave", "hw_getsrcbydestobj", stack, null);
		}

		/// <summary>
		/// Shares its argument passing and return path with hw_connect. Only the function-name
		/// string sent to the external module differs.
		/// </summary>
		public static Object hw_pconnect(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_hyperwave", "hw_pconnect", stack, null);
		}

		public static Object hw_getobjectbyquery(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_hyperwave", "hw_getobjectbyquery", stack, null);
		}

		public static Object hw_document_content(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_hyperwave", "hw_document_content", stack, null);
		}

		public static Object hw_insertdocument(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_hyperwave", "hw_insertdocument", stack, null);
		}

		public static Object hw_getrellink(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_hyperwave", "hw_getrellink", stack, null);
		}

		public static Object hw_modifyobject(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_hyperwave", "hw_modifyobject", stack, null);
		}

		public static Object hw_insertobject(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_hyperwave", "hw_insertobject", stack, null);
		}

		/// <summary>
		/// Pairs by name with hw_getandlock below, but nothing here links the two. A lock taken
		/// there is released only if the caller makes this call.
		/// </summary>
		public static Object hw_unlock(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_hyperwave", "hw_unlock", stack, null);
		}

		public static Object hw_new_document(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_hyperwave", "hw_new_document", stack, null);
		}

		public static Object hw_document_setcontent(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_hyperwave", "hw_document_setcontent", stack, null);
		}

		public static Object hw_document_size(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_hyperwave", "hw_document_size", stack, null);
		}

		public static Object hw_info(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_hyperwave", "hw_info", stack, null);
		}

		public static Object hw_root(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_hyperwave", "hw_root", stack, null);
		}

		/// <summary>
		/// Forwarded independently of hw_unlock above. This class keeps no record of which objects
		/// are locked, so balancing the two calls rests with the caller.
		/// </summary>
		public static Object hw_getandlock(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_hyperwave", "hw_getandlock", stack, null);
		}

		/// <summary>
		/// The ftquery variants and the plain query variants share the same forwarding code. Only
		/// the name string sent to InvokeFunctionDynamic separates them.
		/// </summary>
		public static Object hw_getobjectbyftquerycoll(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_hyperwave", "hw_getobjectbyftquerycoll", stack, null);
		}

		public static Object hw_getanchorsobj(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_hyperwave", "hw_getanchorsobj", stack, null);
		}

		/// <summary>
		/// The last wrapper follows the same pattern as the rest. Its name string must match its
		/// method name so that calls route to hw_docbyanchorobj rather than hw_docbyanchor.
		/// </summary>
		public static Object hw_docbyanchorobj(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_hyperwave", "hw_docbyanchorobj", stack, null);
		}

		/// <summary>
		/// Private constructor to prevent from instantiating this.
		/// </summary>
		private Hyperwave() { }
	}
}
