/*
 * Exposes PHP's xmlrpc_* functions by forwarding each call to the external module named
 * "php_xmlrpc" through Externals. The Library class has one typed static method per PHP signature:
 * it packs the arguments into an object array, invokes the extension function of the same name,
 * and converts the untyped result into the declared return type. Optional PHP parameters are
 * handled with overloads that pass shorter argument arrays. The Dynamic class offers the same
 * functions in a form that takes arguments from a PhpStack, and returns the raw result as object.
 */
using System;

using PHP.Core;
using Convert = PHP.Core.Convert;

#pragma warning disable 1591

namespace PHP.Library
{
	#region Externs
	/// <summary>
	/// Typed entry points, one per PHP signature, each marked with the PHP function name it
	/// implements; the class holds no state, so calls may come in any order.
	/// </summary>
	public sealed class Xmlrpc
	{
		/// <summary>
		/// The private constructor keeps the class from being instantiated, leaving only its static
		/// members.
		/// </summary>
		private Xmlrpc() { }

		[ImplementsFunction("xmlrpc_decode_request")]
		public static PhpArray xmlrpc_decode_request(string xml, out string method, string encoding)
		{
			// Slot 1 starts as null because it only receives the method name; encoding follows it
			// in slot 2.
			object[] args = new object[] {xml, null, encoding};
			// The int array lists index 1 so that slot is handled by reference; the cast gives
			// null when the result is not a PhpArray.
			PhpArray result = Externals.InvokeFunction("php_xmlrpc", "xmlrpc_decode_request", ref args, new int[] { 1 }) as PhpArray;
			// The method name is read back from slot 1 after the call; a null there is passed to
			// Convert.ObjectToString as is.
			method = Convert.ObjectToString(args[1]);
			return result;
		}
		/// <summary>
		/// The same as the overload above, but without encoding, so the argument array is one slot
		/// shorter.
		/// </summary>
		[ImplementsFunction("xmlrpc_decode_request")]
		public static PhpArray xmlrpc_decode_request(string xml, out string method)
		{
			object[] args = new object[] {xml, null};
			PhpArray result = Externals.InvokeFunction("php_xmlrpc", "xmlrpc_decode_request", ref args, new int[] { 1 }) as PhpArray;
			method = Convert.ObjectToString(args[1]);
			return result;
		}
		/// <summary>
		/// Forwards the optional encoding as a second argument; a non-array result becomes null
		/// through the cast.
		/// </summary>
		[ImplementsFunction("xmlrpc_decode")]
		public static PhpArray xmlrpc_decode(string xml, string encoding)
		{
			object[] args = new object[] {xml, encoding};
			return Externals.InvokeFunction("php_xmlrpc", "xmlrpc_decode", ref args) as PhpArray;
		}
		/// <summary>
		/// The single-argument form sends only the XML, so the extension receives no encoding
		/// argument.
		/// </summary>
		[ImplementsFunction("xmlrpc_decode")]
		public static PhpArray xmlrpc_decode(string xml)
		{
			object[] args = new object[] {xml};
			return Externals.InvokeFunction("php_xmlrpc", "xmlrpc_decode", ref args) as PhpArray;
		}
		[ImplementsFunction("xmlrpc_encode")]
		public static string xmlrpc_encode(object value)
		{
			object[] args = new object[] {value};
			// The extension's result is passed through Convert.ObjectToString, so the caller
			// always gets the string from that conversion rather than the raw object.
			return Convert.ObjectToString(Externals.InvokeFunction("php_xmlrpc", "xmlrpc_encode", ref args));
		}
		[ImplementsFunction("xmlrpc_server_register_method")]
		public static bool xmlrpc_server_register_method(PhpResource server, string method_name, string function)
		{
			object[] args = new object[] {server, method_name, function};
			// The raw result is turned into a bool with Convert.ObjectToBoolean.
			return Convert.ObjectToBoolean(Externals.InvokeFunction("php_xmlrpc", "xmlrpc_server_register_method", ref args));
		}
		[ImplementsFunction("xmlrpc_parse_method_descriptions")]
		public static PhpArray xmlrpc_parse_method_descriptions(string xml)
		{
			object[] args = new object[] {xml};
			return Externals.InvokeFunction("php_xmlrpc", "xmlrpc_parse_method_descriptions", ref args) as PhpArray;
		}
		[ImplementsFunction("xmlrpc_server_call_method")]
		public static object xmlrpc_server_call_method(PhpResource server, string xml, object user_data, PhpArray output_options)
		{
			object[] args = new object[] {server, xml, user_data, output_options};
			// The result is returned unconverted, because the function's PHP return type varies.
			return Externals.InvokeFunction("php_xmlrpc", "xmlrpc_server_call_method", ref args);
		}
		[ImplementsFunction("xmlrpc_server_call_method")]
		public static object xmlrpc_server_call_method(PhpResource server, string xml, object user_data)
		{
			object[] args = new object[] {server, xml, user_data};
			// This overload omits output_options, so the argument array has three slots instead of
			// four.
			return Externals.InvokeFunction("php_xmlrpc", "xmlrpc_server_call_method", ref args);
		}
		[ImplementsFunction("xmlrpc_server_add_introspection_data")]
		public static int xmlrpc_server_add_introspection_data(PhpResource server, PhpArray desc)
		{
			object[] args = new object[] {server, desc};
			// The raw result is turned into an int with Convert.ObjectToInteger.
			return Convert.ObjectToInteger(Externals.InvokeFunction("php_xmlrpc", "xmlrpc_server_add_introspection_data", ref args));
		}
		[ImplementsFunction("xmlrpc_get_type")]
		public static string xmlrpc_get_type(object value)
		{
			object[] args = new object[] {value};
			return Convert.ObjectToString(Externals.InvokeFunction("php_xmlrpc", "xmlrpc_get_type", ref args));
		}
		[ImplementsFunction("xmlrpc_set_type")]
		public static bool xmlrpc_set_type(string value, string type)
		{
			object[] args = new object[] {value, type};
			return Convert.ObjectToBoolean(Externals.InvokeFunction("php_xmlrpc", "xmlrpc_set_type", ref args));
		}
		[ImplementsFunction("xmlrpc_server_register_introspection_callback")]
		public static bool xmlrpc_server_register_introspection_callback(PhpResource server, string function)
		{
			object[] args = new object[] {server, function};
			return Convert.ObjectToBoolean(Externals.InvokeFunction("php_xmlrpc", "xmlrpc_server_register_introspection_callback", ref args));
		}
		[ImplementsFunction("xmlrpc_encode_request")]
		public static string xmlrpc_encode_request(string method, object @params)
		{
			object[] args = new object[] {method, @params};
			return Convert.ObjectToString(Externals.InvokeFunction("php_xmlrpc", "xmlrpc_encode_request", ref args));
		}
		/// <summary>
		/// When the extension returns something other than a PhpResource, the cast yields null; the
		/// attribute marks this return for conversion to false.
		/// </summary>
		[ImplementsFunction("xmlrpc_server_create")]
		[return: CastToFalse]
		public static PhpResource xmlrpc_server_create()
		{
			// A null argument array passes no arguments, since the function takes none.
			object[] args = null;
			return Externals.InvokeFunction("php_xmlrpc", "xmlrpc_server_create", ref args) as PhpResource;
		}
		[ImplementsFunction("xmlrpc_server_destroy")]
		public static void xmlrpc_server_destroy(PhpResource server)
		{
			object[] args = new object[] {server};
			 // The extension's return value is discarded, since the PHP function returns nothing.
			 Externals.InvokeFunction("php_xmlrpc", "xmlrpc_server_destroy", ref args);
		}
		[ImplementsFunction("xmlrpc_is_fault")]
		public static bool xmlrpc_is_fault(PhpArray arg)
		{
			object[] args = new object[] {arg};
			// The raw result is turned into a bool with Convert.ObjectToBoolean.
			return Convert.ObjectToBoolean(Externals.InvokeFunction("php_xmlrpc", "xmlrpc_is_fault", ref args));
		}
	}
	#endregion
}

namespace PHP.Dynamic
{
	#region Dynamic Externs
	/// <summary>
	/// Untyped counterparts of the Library methods: each takes its arguments from the PhpStack and
	/// returns the extension's result as object, with no conversion except in the server-creation
	/// case below.
	/// </summary>
	public sealed class Xmlrpc
	{
		private Xmlrpc() { }

		/// <summary>
		/// This is the only dynamic wrapper that passes an index list, naming indices 0 and 1,
		/// where the typed version names only 1.
		/// </summary>
		public static object xmlrpc_decode_request(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_xmlrpc", "xmlrpc_decode_request", stack, new int[] { 0, 1 });
		}
		public static object xmlrpc_decode(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_xmlrpc", "xmlrpc_decode", stack);
		}
		public static object xmlrpc_encode(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_xmlrpc", "xmlrpc_encode", stack);
		}
		public static object xmlrpc_server_register_method(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_xmlrpc", "xmlrpc_server_register_method", stack);
		}
		public static object xmlrpc_parse_method_descriptions(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_xmlrpc", "xmlrpc_parse_method_descriptions", stack);
		}
		public static object xmlrpc_server_call_method(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_xmlrpc", "xmlrpc_server_call_method", stack);
		}
		public static object xmlrpc_server_add_introspection_data(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_xmlrpc", "xmlrpc_server_add_introspection_data", stack);
		}
		public static object xmlrpc_get_type(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_xmlrpc", "xmlrpc_get_type", stack);
		}
		public static object xmlrpc_set_type(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_xmlrpc", "xmlrpc_set_type", stack);
		}
		public static object xmlrpc_server_register_introspection_callback(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_xmlrpc", "xmlrpc_server_register_introspection_callback", stack);
		}
		public static object xmlrpc_encode_request(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_xmlrpc", "xmlrpc_encode_request", stack);
		}
		public static object xmlrpc_server_create(object instance, PhpStack stack)
		{
			// A null result is replaced by false, matching the CastToFalse marking on the typed
			// xmlrpc_server_create.
			return Externals.InvokeFunctionDynamic("php_xmlrpc", "xmlrpc_server_create", stack) ?? false;
		}
		public static object xmlrpc_server_destroy(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_xmlrpc", "xmlrpc_server_destroy", stack);
		}
		public static object xmlrpc_is_fault(object instance, PhpStack stack)
		{
			return Externals.InvokeFunctionDynamic("php_xmlrpc", "xmlrpc_is_fault", stack);
		}
	}
	#endregion
}
#pragma warning restore 1591
