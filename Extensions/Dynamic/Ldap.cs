/*
 * Exposes the functions of the php_ldap extension as static stubs, each passing the top frame of
 * the caller's PhpStack to Externals.InvokeFunctionDynamic under the module name "php_ldap" and
 * the function's own name. That call reads the frame's arguments, removes the frame, and sends a
 * "call" request to the context's extension manager, so each stub needs its arguments already
 * pushed and consumes them. Three stubs pass flags that mark by-reference arguments, whose new
 * values are written back into the script's references. Eight stubs turn a null result into false.
 */
using System;
using PHP.Core;
using PHP.Core.Reflection;

#pragma warning disable 3030 // CLSCompliant attribute
#pragma warning disable 618 // obsoleteness

namespace PHP.Dynamic
{
	/// <summary>
	/// Holds no state; every member is a static stub whose name matches the extension function it
	/// calls.
	/// </summary>
	public sealed class Ldap
	{
		/// <summary>
		/// The private constructor keeps the class from being instantiated, so the stubs are
		/// reached only statically.
		/// </summary>
		private Ldap() { }
		/// <summary>
		/// With null flags every argument goes by value, except stdClass arguments, whose
		/// properties come back, and arguments marked by MarkParameterForBinding, which are passed
		/// as references.
		/// </summary>
		public static object ldap_8859_to_t61(object instance,PhpStack stack) { return Externals.InvokeFunctionDynamic("php_ldap","ldap_8859_to_t61",stack,null); }
		public static object ldap_add(object instance,PhpStack stack) { return Externals.InvokeFunctionDynamic("php_ldap","ldap_add",stack,null); }
		public static object ldap_bind(object instance,PhpStack stack) { return Externals.InvokeFunctionDynamic("php_ldap","ldap_bind",stack,null); }
		public static object ldap_close(object instance,PhpStack stack) { return Externals.InvokeFunctionDynamic("php_ldap","ldap_close",stack,null); }
		public static object ldap_compare(object instance,PhpStack stack) { return Externals.InvokeFunctionDynamic("php_ldap","ldap_compare",stack,null); }
		/// <summary>
		/// Invoke returns null when the context has no extension manager or the request gets no
		/// response, and a null result from the extension also arrives as null; ?? false turns each
		/// of these into false.
		/// </summary>
		public static object ldap_connect(object instance,PhpStack stack) { return Externals.InvokeFunctionDynamic("php_ldap","ldap_connect",stack,null) ?? false; }
		public static object ldap_count_entries(object instance,PhpStack stack) { return Externals.InvokeFunctionDynamic("php_ldap","ldap_count_entries",stack,null); }
		public static object ldap_delete(object instance,PhpStack stack) { return Externals.InvokeFunctionDynamic("php_ldap","ldap_delete",stack,null); }
		public static object ldap_dn2ufn(object instance,PhpStack stack) { return Externals.InvokeFunctionDynamic("php_ldap","ldap_dn2ufn",stack,null); }
		public static object ldap_err2str(object instance,PhpStack stack) { return Externals.InvokeFunctionDynamic("php_ldap","ldap_err2str",stack,null); }
		public static object ldap_errno(object instance,PhpStack stack) { return Externals.InvokeFunctionDynamic("php_ldap","ldap_errno",stack,null); }
		public static object ldap_error(object instance,PhpStack stack) { return Externals.InvokeFunctionDynamic("php_ldap","ldap_error",stack,null); }
		public static object ldap_explode_dn(object instance,PhpStack stack) { return Externals.InvokeFunctionDynamic("php_ldap","ldap_explode_dn",stack,null); }
		public static object ldap_first_attribute(object instance,PhpStack stack) { return Externals.InvokeFunctionDynamic("php_ldap","ldap_first_attribute",stack,null); }
		/// <summary>
		/// The entry and reference walkers map null to false as well, so the script sees false
		/// rather than null when nothing comes back.
		/// </summary>
		public static object ldap_first_entry(object instance,PhpStack stack) { return Externals.InvokeFunctionDynamic("php_ldap","ldap_first_entry",stack,null) ?? false; }
		public static object ldap_first_reference(object instance,PhpStack stack) { return Externals.InvokeFunctionDynamic("php_ldap","ldap_first_reference",stack,null) ?? false; }
		public static object ldap_free_result(object instance,PhpStack stack) { return Externals.InvokeFunctionDynamic("php_ldap","ldap_free_result",stack,null); }
		public static object ldap_get_attributes(object instance,PhpStack stack) { return Externals.InvokeFunctionDynamic("php_ldap","ldap_get_attributes",stack,null); }
		public static object ldap_get_dn(object instance,PhpStack stack) { return Externals.InvokeFunctionDynamic("php_ldap","ldap_get_dn",stack,null); }
		public static object ldap_get_entries(object instance,PhpStack stack) { return Externals.InvokeFunctionDynamic("php_ldap","ldap_get_entries",stack,null); }
		/// <summary>
		/// Flags { 0, 0, 1 } make only the third argument (index 2) by-reference: it is read with
		/// PeekReferenceUnchecked, and the value the extension returns for index 2 is stored into
		/// that PhpReference; arguments past the three flags go by value.
		/// </summary>
		public static object ldap_get_option(object instance,PhpStack stack) { return Externals.InvokeFunctionDynamic("php_ldap","ldap_get_option",stack,new int[] { 0, 0, 1 }); }
		public static object ldap_get_values_len(object instance,PhpStack stack) { return Externals.InvokeFunctionDynamic("php_ldap","ldap_get_values_len",stack,null); }
		public static object ldap_get_values(object instance,PhpStack stack) { return Externals.InvokeFunctionDynamic("php_ldap","ldap_get_values",stack,null); }
		public static object ldap_list(object instance,PhpStack stack) { return Externals.InvokeFunctionDynamic("php_ldap","ldap_list",stack,null) ?? false; }
		public static object ldap_mod_add(object instance,PhpStack stack) { return Externals.InvokeFunctionDynamic("php_ldap","ldap_mod_add",stack,null); }
		public static object ldap_mod_del(object instance,PhpStack stack) { return Externals.InvokeFunctionDynamic("php_ldap","ldap_mod_del",stack,null); }
		public static object ldap_mod_replace(object instance,PhpStack stack) { return Externals.InvokeFunctionDynamic("php_ldap","ldap_mod_replace",stack,null); }
		public static object ldap_modify(object instance,PhpStack stack) { return Externals.InvokeFunctionDynamic("php_ldap","ldap_modify",stack,null); }
		public static object ldap_next_attribute(object instance,PhpStack stack) { return Externals.InvokeFunctionDynamic("php_ldap","ldap_next_attribute",stack,null); }
		public static object ldap_next_entry(object instance,PhpStack stack) { return Externals.InvokeFunctionDynamic("php_ldap","ldap_next_entry",stack,null) ?? false; }
		public static object ldap_next_reference(object instance,PhpStack stack) { return Externals.InvokeFunctionDynamic("php_ldap","ldap_next_reference",stack,null) ?? false; }
		/// <summary>
		/// The same flags as ldap_get_option, so only the third argument receives a value back from
		/// the extension.
		/// </summary>
		public static object ldap_parse_reference(object instance,PhpStack stack) { return Externals.InvokeFunctionDynamic("php_ldap","ldap_parse_reference",stack,new int[] { 0, 0, 1 }); }
		/// <summary>
		/// Indices 2 through 5 are by-reference, so up to four result variables are filled in; the
		/// loop runs only to the frame's ArgCount, so with three arguments just index 2 is sent by
		/// reference and the other flags are ignored.
		/// </summary>
		public static object ldap_parse_result(object instance,PhpStack stack) { return Externals.InvokeFunctionDynamic("php_ldap","ldap_parse_result",stack,new int[] { 0, 0, 1, 1, 1, 1 }); }
		public static object ldap_read(object instance,PhpStack stack) { return Externals.InvokeFunctionDynamic("php_ldap","ldap_read",stack,null) ?? false; }
		public static object ldap_rename(object instance,PhpStack stack) { return Externals.InvokeFunctionDynamic("php_ldap","ldap_rename",stack,null); }
		/// <summary>
		/// A search with no manager, no response or a null result gives false, as ldap_list and
		/// ldap_read do.
		/// </summary>
		public static object ldap_search(object instance,PhpStack stack) { return Externals.InvokeFunctionDynamic("php_ldap","ldap_search",stack,null) ?? false; }
		public static object ldap_set_option(object instance,PhpStack stack) { return Externals.InvokeFunctionDynamic("php_ldap","ldap_set_option",stack,null); }
		public static object ldap_set_rebind_proc(object instance,PhpStack stack) { return Externals.InvokeFunctionDynamic("php_ldap","ldap_set_rebind_proc",stack,null); }
		public static object ldap_sort(object instance,PhpStack stack) { return Externals.InvokeFunctionDynamic("php_ldap","ldap_sort",stack,null); }
		public static object ldap_start_tls(object instance,PhpStack stack) { return Externals.InvokeFunctionDynamic("php_ldap","ldap_start_tls",stack,null); }
		public static object ldap_t61_to_8859(object instance,PhpStack stack) { return Externals.InvokeFunctionDynamic("php_ldap","ldap_t61_to_8859",stack,null); }
		/// <summary>
		/// The caller's frame is removed before the request is sent, so the stack is unwound even
		/// when no extension manager exists and null is returned.
		/// </summary>
		public static object ldap_unbind(object instance,PhpStack stack) { return Externals.InvokeFunctionDynamic("php_ldap","ldap_unbind",stack,null); }
	}
}
