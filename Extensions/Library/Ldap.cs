/*
 * Exposes LDAP constants and functions to PHP scripts by forwarding each call to the external
 * module named php_ldap through Externals.InvokeFunction. Each wrapper packs its arguments, in
 * declared order, into an object array and invokes the external function of the same name. It then
 * converts the returned object to the C# return type: ObjectToBoolean, ObjectToString or
 * ObjectToInteger for scalars, and an as cast for PhpResource and PhpArray, which yields null for
 * any other result. The class keeps no state of its own; link, result and entry handles are
 * PhpResource values returned by one call and passed back in on later calls. Functions with out
 * parameters list the by-reference slots in an index array and read them back from the argument
 * array after the call.
 */
using System;
using PHP.Core;
using PHP.Core.Reflection;

namespace PHP.Library
{
    #region PHP extension library 'LDAP'
    /// <summary>
    /// Holder for static wrappers and constants. ImplementsFunction and ImplementsConstant give the
    /// PHP-visible names, and several PHP functions appear as a set of overloads that differ only
    /// in how many trailing arguments they take.
    /// </summary>
    public sealed class Ldap
    {
		/// <summary>
		/// Integer option identifiers. Their values go through unchanged as the int option argument
		/// of ldap_get_option and ldap_set_option, so each must match what the external php_ldap
		/// module expects.
		/// </summary>
		[ImplementsConstant("LDAP_OPT_DEREF")]
		public const int LDAP_OPT_DEREF = 2;
		[ImplementsConstant("LDAP_OPT_SIZELIMIT")]
		public const int LDAP_OPT_SIZELIMIT = 3;
		[ImplementsConstant("LDAP_OPT_TIMELIMIT")]
		public const int LDAP_OPT_TIMELIMIT = 4;
		[ImplementsConstant("LDAP_OPT_REFERRALS")]
		public const int LDAP_OPT_REFERRALS = 8;
		[ImplementsConstant("LDAP_OPT_RESTART")]
		public const int LDAP_OPT_RESTART = 9;
		[ImplementsConstant("LDAP_OPT_PROTOCOL_VERSION")]
		public const int LDAP_OPT_PROTOCOL_VERSION = 17;
		[ImplementsConstant("LDAP_OPT_SERVER_CONTROLS")]
		public const int LDAP_OPT_SERVER_CONTROLS = 18;
		[ImplementsConstant("LDAP_OPT_CLIENT_CONTROLS")]
		public const int LDAP_OPT_CLIENT_CONTROLS = 19;
		[ImplementsConstant("LDAP_OPT_DEBUG_LEVEL")]
		public const int LDAP_OPT_DEBUG_LEVEL = 20481;
		[ImplementsConstant("LDAP_OPT_HOST_NAME")]
		public const int LDAP_OPT_HOST_NAME = 48;
		[ImplementsConstant("LDAP_OPT_ERROR_NUMBER")]
		public const int LDAP_OPT_ERROR_NUMBER = 49;
		[ImplementsConstant("LDAP_OPT_ERROR_STRING")]
		public const int LDAP_OPT_ERROR_STRING = 50;
		[ImplementsConstant("LDAP_OPT_MATCHED_DN")]
		public const int LDAP_OPT_MATCHED_DN = 51;
		/// <summary>
		/// Dereference modes, numbered 0 through 3, a separate range from the LDAP_OPT_
		/// identifiers. They fit the int deref parameter of ldap_list, ldap_read and ldap_search,
		/// which forward it untouched.
		/// </summary>
		[ImplementsConstant("LDAP_DEREF_NEVER")]
		public const int LDAP_DEREF_NEVER = 0;
		[ImplementsConstant("LDAP_DEREF_SEARCHING")]
		public const int LDAP_DEREF_SEARCHING = 1;
		[ImplementsConstant("LDAP_DEREF_FINDING")]
		public const int LDAP_DEREF_FINDING = 2;
		[ImplementsConstant("LDAP_DEREF_ALWAYS")]
		public const int LDAP_DEREF_ALWAYS = 3;
		/// <summary>
		/// Private constructor so the class cannot be instantiated; every member is static or
		/// constant.
		/// </summary>
		private Ldap()
		{
		}
		[ImplementsFunction("ldap_8859_to_t61")]
		public static string ldap_8859_to_t61(string value)
		{
			// A fresh argument array is built on each call and passed by ref, as InvokeFunction
			// takes it. The null last argument goes with the fact that no slot is read back
			// afterwards.
			object[] args = new object[]{ value };
			// ObjectToString turns whatever the external function returns into a string, so the
			// caller never sees another type here.
			return PHP.Core.Convert.ObjectToString(Externals.InvokeFunction("php_ldap", "ldap_8859_to_t61", ref args, null));
		}
		[ImplementsFunction("ldap_add")]
		public static bool ldap_add(PhpResource link_identifier, string dn, PhpArray entry)
		{
			// dn and entry go across as given; the wrapper does not check link_identifier or the
			// array before the call.
			object[] args = new object[]{ link_identifier, dn, entry };
			// ObjectToBoolean folds the external result to true or false. A caller needing more
			// detail can ask ldap_errno or ldap_error, which take the same link handle.
			return PHP.Core.Convert.ObjectToBoolean(Externals.InvokeFunction("php_ldap", "ldap_add", ref args, null));
		}
		[ImplementsFunction("ldap_bind")]
		public static bool ldap_bind(PhpResource link_identifier, string bind_rdn, string bind_password)
		{
			// Three ldap_bind overloads share one PHP name. This one sends all three values, while
			// the shorter ones send two- and one-element arrays, so an omitted password or name is
			// not sent at all rather than sent as null.
			object[] args = new object[]{ link_identifier, bind_rdn, bind_password };
			return PHP.Core.Convert.ObjectToBoolean(Externals.InvokeFunction("php_ldap", "ldap_bind", ref args, null));
		}
		[ImplementsFunction("ldap_bind")]
		public static bool ldap_bind(PhpResource link_identifier, string bind_rdn)
		{
			// Two-element form: the password slot is absent, not null.
			object[] args = new object[]{ link_identifier, bind_rdn };
			return PHP.Core.Convert.ObjectToBoolean(Externals.InvokeFunction("php_ldap", "ldap_bind", ref args, null));
		}
		[ImplementsFunction("ldap_bind")]
		public static bool ldap_bind(PhpResource link_identifier)
		{
			// One-element form: only the link handle is sent.
			object[] args = new object[]{ link_identifier };
			return PHP.Core.Convert.ObjectToBoolean(Externals.InvokeFunction("php_ldap", "ldap_bind", ref args, null));
		}
		[ImplementsFunction("ldap_close")]
		public static bool ldap_close(PhpResource link_identifier)
		{
			object[] args = new object[]{ link_identifier };
			// Only the handle is sent. The wrapper holds no reference to link_identifier, so there
			// is nothing to release on this side.
			return PHP.Core.Convert.ObjectToBoolean(Externals.InvokeFunction("php_ldap", "ldap_close", ref args, null));
		}
		[ImplementsFunction("ldap_compare")]
		public static bool ldap_compare(PhpResource link_identifier, string dn, string attribute, string value)
		{
			object[] args = new object[]{ link_identifier, dn, attribute, value };
			// All four values are forwarded as strings plus the handle, and the result is folded
			// to a bool by ObjectToBoolean.
			return PHP.Core.Convert.ObjectToBoolean(Externals.InvokeFunction("php_ldap", "ldap_compare", ref args, null));
		}
		[ImplementsFunction("ldap_connect")]
		[return: CastToFalse]
		public static PhpResource ldap_connect(string hostname, int port)
		{
			// port is boxed as an int. The hostname-only and no-argument overloads leave it out
			// instead of sending a default number.
			object[] args = new object[]{ hostname, port };
			// The as cast yields null, not an exception, when the external result is any other
			// type, such as a boolean; every resource-returning wrapper below follows this
			// pattern.
			return Externals.InvokeFunction("php_ldap", "ldap_connect", ref args, null) as PhpResource;
		}
		[ImplementsFunction("ldap_connect")]
		[return: CastToFalse]
		public static PhpResource ldap_connect(string hostname)
		{
			// One-element form: only hostname is sent.
			object[] args = new object[]{ hostname };
			return Externals.InvokeFunction("php_ldap", "ldap_connect", ref args, null) as PhpResource;
		}
		[ImplementsFunction("ldap_connect")]
		[return: CastToFalse]
		public static PhpResource ldap_connect()
		{
			// With no arguments the array is null rather than empty, so InvokeFunction receives a
			// null args reference; this is the only wrapper in the class that does so.
			object[] args = null;
			return Externals.InvokeFunction("php_ldap", "ldap_connect", ref args, null) as PhpResource;
		}
		[ImplementsFunction("ldap_count_entries")]
		public static int ldap_count_entries(PhpResource link_identifier, PhpResource result_identifier)
		{
			object[] args = new object[]{ link_identifier, result_identifier };
			// ObjectToInteger maps the external result to an int. The wrapper never returns a
			// separate failure marker, only the converted number.
			return PHP.Core.Convert.ObjectToInteger(Externals.InvokeFunction("php_ldap", "ldap_count_entries", ref args, null));
		}
		[ImplementsFunction("ldap_delete")]
		public static bool ldap_delete(PhpResource link_identifier, string dn)
		{
			object[] args = new object[]{ link_identifier, dn };
			// dn is sent as the only target name; the result is folded to a bool.
			return PHP.Core.Convert.ObjectToBoolean(Externals.InvokeFunction("php_ldap", "ldap_delete", ref args, null));
		}
		[ImplementsFunction("ldap_dn2ufn")]
		public static string ldap_dn2ufn(string dn)
		{
			// Takes no PhpResource, so the wrapper needs no prior ldap_connect; ldap_err2str and
			// the two character-set functions share this shape.
			object[] args = new object[]{ dn };
			return PHP.Core.Convert.ObjectToString(Externals.InvokeFunction("php_ldap", "ldap_dn2ufn", ref args, null));
		}
		[ImplementsFunction("ldap_err2str")]
		public static string ldap_err2str(int errno)
		{
			// errno is boxed as an int and the result converted with ObjectToString.
			object[] args = new object[]{ errno };
			return PHP.Core.Convert.ObjectToString(Externals.InvokeFunction("php_ldap", "ldap_err2str", ref args, null));
		}
		[ImplementsFunction("ldap_errno")]
		public static int ldap_errno(PhpResource link_identifier)
		{
			// ldap_errno and ldap_error take only the link handle and differ in the external name
			// and in the conversion applied, ObjectToInteger here and ObjectToString below.
			object[] args = new object[]{ link_identifier };
			return PHP.Core.Convert.ObjectToInteger(Externals.InvokeFunction("php_ldap", "ldap_errno", ref args, null));
		}
		[ImplementsFunction("ldap_error")]
		public static string ldap_error(PhpResource link_identifier)
		{
			object[] args = new object[]{ link_identifier };
			return PHP.Core.Convert.ObjectToString(Externals.InvokeFunction("php_ldap", "ldap_error", ref args, null));
		}
		[ImplementsFunction("ldap_explode_dn")]
		public static PhpArray ldap_explode_dn(string dn, int with_attrib)
		{
			// with_attrib goes across as an int, not a bool. The result is kept only if it is a
			// PhpArray; otherwise null comes back.
			object[] args = new object[]{ dn, with_attrib };
			return Externals.InvokeFunction("php_ldap", "ldap_explode_dn", ref args, null) as PhpArray;
		}
		[ImplementsFunction("ldap_first_attribute")]
		public static string ldap_first_attribute(PhpResource link_identifier, PhpResource result_entry_identifier, int ber_identifier)
		{
			object[] args = new object[]{ link_identifier, result_entry_identifier, ber_identifier };
			// The attribute name comes back through ObjectToString, so even a non-string result is
			// a string here.
			return PHP.Core.Convert.ObjectToString(Externals.InvokeFunction("php_ldap", "ldap_first_attribute", ref args, null));
		}
		[ImplementsFunction("ldap_first_entry")]
		[return: CastToFalse]
		public static PhpResource ldap_first_entry(PhpResource link_identifier, PhpResource result_identifier)
		{
			// ldap_first_entry starts a walk over a result handle. The entry resource it returns
			// is what ldap_next_entry, ldap_get_dn, ldap_get_attributes and the value functions
			// take.
			object[] args = new object[]{ link_identifier, result_identifier };
			return Externals.InvokeFunction("php_ldap", "ldap_first_entry", ref args, null) as PhpResource;
		}
		[ImplementsFunction("ldap_first_reference")]
		[return: CastToFalse]
		public static PhpResource ldap_first_reference(PhpResource link, PhpResource result)
		{
			// Same pattern for references: the resource returned here feeds ldap_next_reference
			// and ldap_parse_reference.
			object[] args = new object[]{ link, result };
			return Externals.InvokeFunction("php_ldap", "ldap_first_reference", ref args, null) as PhpResource;
		}
		[ImplementsFunction("ldap_free_result")]
		public static bool ldap_free_result(PhpResource result_identifier)
		{
			// Only the result handle is sent, with no link.
			object[] args = new object[]{ result_identifier };
			return PHP.Core.Convert.ObjectToBoolean(Externals.InvokeFunction("php_ldap", "ldap_free_result", ref args, null));
		}
		[ImplementsFunction("ldap_get_attributes")]
		public static PhpArray ldap_get_attributes(PhpResource link_identifier, PhpResource result_entry_identifier)
		{
			// Takes a single entry handle. The as cast yields null for any result that is not a
			// PhpArray.
			object[] args = new object[]{ link_identifier, result_entry_identifier };
			return Externals.InvokeFunction("php_ldap", "ldap_get_attributes", ref args, null) as PhpArray;
		}
		[ImplementsFunction("ldap_get_dn")]
		public static string ldap_get_dn(PhpResource link_identifier, PhpResource result_entry_identifier)
		{
			// The entry handle from the first/next walk selects which entry's name is returned.
			object[] args = new object[]{ link_identifier, result_entry_identifier };
			return PHP.Core.Convert.ObjectToString(Externals.InvokeFunction("php_ldap", "ldap_get_dn", ref args, null));
		}
		[ImplementsFunction("ldap_get_entries")]
		public static PhpArray ldap_get_entries(PhpResource link_identifier, PhpResource result_identifier)
		{
			// Unlike ldap_get_attributes and ldap_get_values, this takes the whole result handle
			// rather than one entry.
			object[] args = new object[]{ link_identifier, result_identifier };
			return Externals.InvokeFunction("php_ldap", "ldap_get_entries", ref args, null) as PhpArray;
		}
		[ImplementsFunction("ldap_get_option")]
		public static bool ldap_get_option(PhpResource link_identifier, int option, out object retval)
		{
			// The third slot starts as null. new int[] { 2 } on the next line lists that slot as
			// the one the external function writes its output into.
			object[] args = new object[]{ link_identifier, option, null };
			// args is passed by ref, so the array read next is whatever InvokeFunction leaves in
			// args after the call.
			object result = Externals.InvokeFunction("php_ldap", "ldap_get_option", ref args, new int[] { 2 });
			// retval gets the raw object with no conversion, so its type is whatever the external
			// side stored, and the caller has to check it.
			retval = args[2];
			// The boolean comes from the call's own return, not from args, so it and retval are
			// set independently.
			return PHP.Core.Convert.ObjectToBoolean(result);
		}
		[ImplementsFunction("ldap_get_values_len")]
		public static PhpArray ldap_get_values_len(PhpResource link_identifier, PhpResource result_entry_identifier, string attribute)
		{
			// ldap_get_values_len and ldap_get_values build identical argument arrays and differ
			// only in the external function name.
			object[] args = new object[]{ link_identifier, result_entry_identifier, attribute };
			return Externals.InvokeFunction("php_ldap", "ldap_get_values_len", ref args, null) as PhpArray;
		}
		[ImplementsFunction("ldap_get_values")]
		public static PhpArray ldap_get_values(PhpResource link_identifier, PhpResource result_entry_identifier, string attribute)
		{
			object[] args = new object[]{ link_identifier, result_entry_identifier, attribute };
			return Externals.InvokeFunction("php_ldap", "ldap_get_values", ref args, null) as PhpArray;
		}
		[ImplementsFunction("ldap_list")]
		[return: CastToFalse]
		public static PhpResource ldap_list(PhpResource link_identifier, string base_dn, string filter, PhpArray attributes, int attrsonly, int sizelimit, int timelimit, int deref)
		{
			// Eight-argument form: every search parameter is sent. The shorter ldap_list overloads
			// drop deref, timelimit, sizelimit, attrsonly and attributes in that order. A caller
			// can therefore only omit from the end; giving deref requires giving timelimit and
			// sizelimit too.
			object[] args = new object[]{ link_identifier, base_dn, filter, attributes, attrsonly, sizelimit, timelimit, deref };
			return Externals.InvokeFunction("php_ldap", "ldap_list", ref args, null) as PhpResource;
		}
		[ImplementsFunction("ldap_list")]
		[return: CastToFalse]
		public static PhpResource ldap_list(PhpResource link_identifier, string base_dn, string filter, PhpArray attributes, int attrsonly, int sizelimit, int timelimit)
		{
			// Seven arguments: deref is not sent at all.
			object[] args = new object[]{ link_identifier, base_dn, filter, attributes, attrsonly, sizelimit, timelimit };
			return Externals.InvokeFunction("php_ldap", "ldap_list", ref args, null) as PhpResource;
		}
		[ImplementsFunction("ldap_list")]
		[return: CastToFalse]
		public static PhpResource ldap_list(PhpResource link_identifier, string base_dn, string filter, PhpArray attributes, int attrsonly, int sizelimit)
		{
			object[] args = new object[]{ link_identifier, base_dn, filter, attributes, attrsonly, sizelimit };
			return Externals.InvokeFunction("php_ldap", "ldap_list", ref args, null) as PhpResource;
		}
		[ImplementsFunction("ldap_list")]
		[return: CastToFalse]
		public static PhpResource ldap_list(PhpResource link_identifier, string base_dn, string filter, PhpArray attributes, int attrsonly)
		{
			// Five arguments: attrsonly is the last value sent.
			object[] args = new object[]{ link_identifier, base_dn, filter, attributes, attrsonly };
			return Externals.InvokeFunction("php_ldap", "ldap_list", ref args, null) as PhpResource;
		}
		[ImplementsFunction("ldap_list")]
		[return: CastToFalse]
		public static PhpResource ldap_list(PhpResource link_identifier, string base_dn, string filter, PhpArray attributes)
		{
			object[] args = new object[]{ link_identifier, base_dn, filter, attributes };
			return Externals.InvokeFunction("php_ldap", "ldap_list", ref args, null) as PhpResource;
		}
		[ImplementsFunction("ldap_list")]
		[return: CastToFalse]
		public static PhpResource ldap_list(PhpResource link_identifier, string base_dn, string filter)
		{
			// Three-argument form: only link, base_dn and filter go across, with no attribute
			// list.
			object[] args = new object[]{ link_identifier, base_dn, filter };
			return Externals.InvokeFunction("php_ldap", "ldap_list", ref args, null) as PhpResource;
		}
		[ImplementsFunction("ldap_mod_add")]
		public static bool ldap_mod_add(PhpResource link_identifier, string dn, PhpArray entry)
		{
			// ldap_mod_add, ldap_mod_del, ldap_mod_replace and ldap_modify all send the same link,
			// dn and entry triple. Which change is made depends only on the external function
			// name.
			object[] args = new object[]{ link_identifier, dn, entry };
			return PHP.Core.Convert.ObjectToBoolean(Externals.InvokeFunction("php_ldap", "ldap_mod_add", ref args, null));
		}
		[ImplementsFunction("ldap_mod_del")]
		public static bool ldap_mod_del(PhpResource link_identifier, string dn, PhpArray entry)
		{
			object[] args = new object[]{ link_identifier, dn, entry };
			return PHP.Core.Convert.ObjectToBoolean(Externals.InvokeFunction("php_ldap", "ldap_mod_del", ref args, null));
		}
		[ImplementsFunction("ldap_mod_replace")]
		public static bool ldap_mod_replace(PhpResource link_identifier, string dn, PhpArray entry)
		{
			object[] args = new object[]{ link_identifier, dn, entry };
			return PHP.Core.Convert.ObjectToBoolean(Externals.InvokeFunction("php_ldap", "ldap_mod_replace", ref args, null));
		}
		[ImplementsFunction("ldap_modify")]
		public static bool ldap_modify(PhpResource link_identifier, string dn, PhpArray entry)
		{
			object[] args = new object[]{ link_identifier, dn, entry };
			return PHP.Core.Convert.ObjectToBoolean(Externals.InvokeFunction("php_ldap", "ldap_modify", ref args, null));
		}
		[ImplementsFunction("ldap_next_attribute")]
		public static string ldap_next_attribute(PhpResource link_identifier, PhpResource result_entry_identifier, PhpResource ber_identifier)
		{
			// All three handles are forwarded unchanged, and the name comes back through
			// ObjectToString.
			object[] args = new object[]{ link_identifier, result_entry_identifier, ber_identifier };
			return PHP.Core.Convert.ObjectToString(Externals.InvokeFunction("php_ldap", "ldap_next_attribute", ref args, null));
		}
		[ImplementsFunction("ldap_next_entry")]
		[return: CastToFalse]
		public static PhpResource ldap_next_entry(PhpResource link_identifier, PhpResource result_entry_identifier)
		{
			// Pass the entry from ldap_first_entry or from a previous call here to step forward.
			// Null is the only non-resource result the caller sees.
			object[] args = new object[]{ link_identifier, result_entry_identifier };
			return Externals.InvokeFunction("php_ldap", "ldap_next_entry", ref args, null) as PhpResource;
		}
		[ImplementsFunction("ldap_next_reference")]
		[return: CastToFalse]
		public static PhpResource ldap_next_reference(PhpResource link, PhpResource entry)
		{
			// Mirrors ldap_next_entry for reference handles, with the same null-on-other-type
			// cast.
			object[] args = new object[]{ link, entry };
			return Externals.InvokeFunction("php_ldap", "ldap_next_reference", ref args, null) as PhpResource;
		}
		[ImplementsFunction("ldap_parse_reference")]
		public static bool ldap_parse_reference(PhpResource link, PhpResource entry, out PhpArray referrals)
		{
			// Slot 2 starts null and is read back into referrals after the call.
			object[] args = new object[]{ link, entry, null };
			// The index array marks slot 2 as by-reference.
			object result = Externals.InvokeFunction("php_ldap", "ldap_parse_reference", ref args, new int[] { 2 });
			// The as cast leaves referrals null when slot 2 holds anything other than a PhpArray,
			// including when it is left untouched.
			referrals = args[2] as PhpArray;
			return PHP.Core.Convert.ObjectToBoolean(result);
		}
		[ImplementsFunction("ldap_parse_result")]
		public static bool ldap_parse_result(PhpResource link, PhpResource result, out int errcode, out string matcheddn, out string errmsg, out PhpArray referrals)
		{
			// Slots 2 to 5 start null and map, in order, to errcode, matcheddn, errmsg and
			// referrals.
			object[] args = new object[]{ link, result, null, null, null, null };
			object parsed = Externals.InvokeFunction("php_ldap", "ldap_parse_result", ref args, new int[] { 2, 3, 4, 5 });
			// Every out value is assigned unconditionally after the call, as C# requires of out
			// parameters. errcode uses ObjectToInteger, the two strings use ObjectToString and
			// referrals uses an as cast.
			errcode = PHP.Core.Convert.ObjectToInteger(args[2]);
			matcheddn = PHP.Core.Convert.ObjectToString(args[3]);
			errmsg = PHP.Core.Convert.ObjectToString(args[4]);
			referrals = args[5] as PhpArray;
			// The return value comes from the call result, separate from the out slots.
			return PHP.Core.Convert.ObjectToBoolean(parsed);
		}
		[ImplementsFunction("ldap_read")]
		[return: CastToFalse]
		public static PhpResource ldap_read(PhpResource link_identifier, string base_dn, string filter, PhpArray attributes, int attrsonly, int sizelimit, int timelimit, int deref)
		{
			// Same eight-slot layout as ldap_list; the shorter ldap_read overloads drop trailing
			// values in the same order.
			object[] args = new object[]{ link_identifier, base_dn, filter, attributes, attrsonly, sizelimit, timelimit, deref };
			return Externals.InvokeFunction("php_ldap", "ldap_read", ref args, null) as PhpResource;
		}
		[ImplementsFunction("ldap_read")]
		[return: CastToFalse]
		public static PhpResource ldap_read(PhpResource link_identifier, string base_dn, string filter, PhpArray attributes, int attrsonly, int sizelimit, int timelimit)
		{
			// Seven arguments: deref is left out.
			object[] args = new object[]{ link_identifier, base_dn, filter, attributes, attrsonly, sizelimit, timelimit };
			return Externals.InvokeFunction("php_ldap", "ldap_read", ref args, null) as PhpResource;
		}
		[ImplementsFunction("ldap_read")]
		[return: CastToFalse]
		public static PhpResource ldap_read(PhpResource link_identifier, string base_dn, string filter, PhpArray attributes, int attrsonly, int sizelimit)
		{
			object[] args = new object[]{ link_identifier, base_dn, filter, attributes, attrsonly, sizelimit };
			return Externals.InvokeFunction("php_ldap", "ldap_read", ref args, null) as PhpResource;
		}
		[ImplementsFunction("ldap_read")]
		[return: CastToFalse]
		public static PhpResource ldap_read(PhpResource link_identifier, string base_dn, string filter, PhpArray attributes, int attrsonly)
		{
			object[] args = new object[]{ link_identifier, base_dn, filter, attributes, attrsonly };
			return Externals.InvokeFunction("php_ldap", "ldap_read", ref args, null) as PhpResource;
		}
		[ImplementsFunction("ldap_read")]
		[return: CastToFalse]
		public static PhpResource ldap_read(PhpResource link_identifier, string base_dn, string filter, PhpArray attributes)
		{
			object[] args = new object[]{ link_identifier, base_dn, filter, attributes };
			return Externals.InvokeFunction("php_ldap", "ldap_read", ref args, null) as PhpResource;
		}
		[ImplementsFunction("ldap_read")]
		[return: CastToFalse]
		public static PhpResource ldap_read(PhpResource link_identifier, string base_dn, string filter)
		{
			// Three-argument form: filter is the last value sent.
			object[] args = new object[]{ link_identifier, base_dn, filter };
			return Externals.InvokeFunction("php_ldap", "ldap_read", ref args, null) as PhpResource;
		}
		[ImplementsFunction("ldap_rename")]
		public static bool ldap_rename(PhpResource link_identifier, string dn, string newrdn, string newparent, bool deleteoldrdn)
		{
			// deleteoldrdn is the only bool argument in the class and travels boxed. newparent is
			// sent as given.
			object[] args = new object[]{ link_identifier, dn, newrdn, newparent, deleteoldrdn };
			return PHP.Core.Convert.ObjectToBoolean(Externals.InvokeFunction("php_ldap", "ldap_rename", ref args, null));
		}
		[ImplementsFunction("ldap_search")]
		[return: CastToFalse]
		public static PhpResource ldap_search(PhpResource link_identifier, string base_dn, string filter, PhpArray attributes, int attrsonly, int sizelimit, int timelimit, int deref)
		{
			// Same argument layout as ldap_list and ldap_read; only the external function name
			// differs.
			object[] args = new object[]{ link_identifier, base_dn, filter, attributes, attrsonly, sizelimit, timelimit, deref };
			return Externals.InvokeFunction("php_ldap", "ldap_search", ref args, null) as PhpResource;
		}
		[ImplementsFunction("ldap_search")]
		[return: CastToFalse]
		public static PhpResource ldap_search(PhpResource link_identifier, string base_dn, string filter, PhpArray attributes, int attrsonly, int sizelimit, int timelimit)
		{
			// Seven arguments: deref is omitted rather than defaulted.
			object[] args = new object[]{ link_identifier, base_dn, filter, attributes, attrsonly, sizelimit, timelimit };
			return Externals.InvokeFunction("php_ldap", "ldap_search", ref args, null) as PhpResource;
		}
		[ImplementsFunction("ldap_search")]
		[return: CastToFalse]
		public static PhpResource ldap_search(PhpResource link_identifier, string base_dn, string filter, PhpArray attributes, int attrsonly, int sizelimit)
		{
			object[] args = new object[]{ link_identifier, base_dn, filter, attributes, attrsonly, sizelimit };
			return Externals.InvokeFunction("php_ldap", "ldap_search", ref args, null) as PhpResource;
		}
		[ImplementsFunction("ldap_search")]
		[return: CastToFalse]
		public static PhpResource ldap_search(PhpResource link_identifier, string base_dn, string filter, PhpArray attributes, int attrsonly)
		{
			object[] args = new object[]{ link_identifier, base_dn, filter, attributes, attrsonly };
			return Externals.InvokeFunction("php_ldap", "ldap_search", ref args, null) as PhpResource;
		}
		[ImplementsFunction("ldap_search")]
		[return: CastToFalse]
		public static PhpResource ldap_search(PhpResource link_identifier, string base_dn, string filter, PhpArray attributes)
		{
			object[] args = new object[]{ link_identifier, base_dn, filter, attributes };
			return Externals.InvokeFunction("php_ldap", "ldap_search", ref args, null) as PhpResource;
		}
		[ImplementsFunction("ldap_search")]
		[return: CastToFalse]
		public static PhpResource ldap_search(PhpResource link_identifier, string base_dn, string filter)
		{
			// Three-argument form: link, base_dn and filter only.
			object[] args = new object[]{ link_identifier, base_dn, filter };
			return Externals.InvokeFunction("php_ldap", "ldap_search", ref args, null) as PhpResource;
		}
		[ImplementsFunction("ldap_set_option")]
		public static bool ldap_set_option(PhpResource link_identifier, int option, object newval)
		{
			// newval is typed object and forwarded unchanged; no conversion or check is applied to
			// it, whatever option is.
			object[] args = new object[]{ link_identifier, option, newval };
			return PHP.Core.Convert.ObjectToBoolean(Externals.InvokeFunction("php_ldap", "ldap_set_option", ref args, null));
		}
		[ImplementsFunction("ldap_set_rebind_proc")]
		public static bool ldap_set_rebind_proc(PhpResource link, string callback)
		{
			// callback is sent only as a string; nothing here checks that such a function exists.
			object[] args = new object[]{ link, callback };
			return PHP.Core.Convert.ObjectToBoolean(Externals.InvokeFunction("php_ldap", "ldap_set_rebind_proc", ref args, null));
		}
		[ImplementsFunction("ldap_sort")]
		public static bool ldap_sort(PhpResource link, PhpResource result, string sortfilter)
		{
			// The sort filter and both handles are forwarded, and the result is folded to a bool.
			object[] args = new object[]{ link, result, sortfilter };
			return PHP.Core.Convert.ObjectToBoolean(Externals.InvokeFunction("php_ldap", "ldap_sort", ref args, null));
		}
		[ImplementsFunction("ldap_start_tls")]
		public static bool ldap_start_tls(PhpResource link)
		{
			object[] args = new object[]{ link };
			// Takes only the link and returns the external result folded to a bool, like
			// ldap_bind.
			return PHP.Core.Convert.ObjectToBoolean(Externals.InvokeFunction("php_ldap", "ldap_start_tls", ref args, null));
		}
		[ImplementsFunction("ldap_t61_to_8859")]
		public static string ldap_t61_to_8859(string value)
		{
			// Same shape as ldap_8859_to_t61: one string in, ObjectToString out, no handle.
			object[] args = new object[]{ value };
			return PHP.Core.Convert.ObjectToString(Externals.InvokeFunction("php_ldap", "ldap_t61_to_8859", ref args, null));
		}
		[ImplementsFunction("ldap_unbind")]
		public static bool ldap_unbind(PhpResource link_identifier)
		{
			// ldap_unbind and ldap_close each send only link_identifier to their own external
			// function. The PhpResource object itself is not changed here.
			object[] args = new object[]{ link_identifier };
			return PHP.Core.Convert.ObjectToBoolean(Externals.InvokeFunction("php_ldap", "ldap_unbind", ref args, null));
		}
	}
	#endregion
}
