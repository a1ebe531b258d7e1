/*
 * Late-bound entry points for the php_xml functions. Each static method takes the call's arguments
 * on a PhpStack and passes the function name and that stack to Externals.InvokeFunctionDynamic for
 * the php_xml module, then returns whatever comes back. Only the two parser-creating methods
 * change that result, replacing null with false. Only xml_set_object and xml_parse_into_struct
 * pass a per-argument array instead of null. The class holds no state and cannot be instantiated.
 */
using PHP.Core;
namespace PHP.Dynamic
{
	public sealed class Xml // Externals:
	{
		/// <summary>
		/// The private constructor keeps the class a holder of static methods only.
		/// </summary>
		private Xml() { }

		#region Externals

		public static object xml_parser_create_ns(object instance, PhpStack/*!*/ stack)
		{
			// A null result from the external call is returned as false, the boolean failure
			// value, and every other result, a parser resource included, passes through unchanged.
			return Externals.InvokeFunctionDynamic("php_xml", "xml_parser_create_ns", stack, null)
				?? false;
		}


		public static object xml_parser_create(object instance, PhpStack/*!*/ stack)
		{
			// Uses the same null-to-false substitution as xml_parser_create_ns.
			return Externals.InvokeFunctionDynamic("php_xml", "xml_parser_create", stack, null)
				?? false;
		}

		public static object xml_parse(object instance, PhpStack/*!*/ stack)
		{
			// The result is returned as it is; unlike Library.Xml.xml_parse, nothing converts it
			// to bool here.
			return Externals.InvokeFunctionDynamic("php_xml", "xml_parse", stack, null);
		}

		public static object xml_get_error_code(object instance, PhpStack/*!*/ stack)
		{
			return Externals.InvokeFunctionDynamic("php_xml", "xml_get_error_code", stack, null);
		}

		public static object xml_error_string(object instance, PhpStack/*!*/ stack)
		{
			return Externals.InvokeFunctionDynamic("php_xml", "xml_error_string", stack, null);
		}

		public static object xml_get_current_line_number(object instance, PhpStack/*!*/ stack)
		{
			return Externals.InvokeFunctionDynamic("php_xml", "xml_get_current_line_number", stack, null);
		}

		public static object xml_get_current_column_number(object instance, PhpStack/*!*/ stack)
		{
			return Externals.InvokeFunctionDynamic("php_xml", "xml_get_current_column_number", stack, null);
		}

		public static object xml_parser_free(object instance, PhpStack/*!*/ stack)
		{
			return Externals.InvokeFunctionDynamic("php_xml", "xml_parser_free", stack, null);
		}

		public static object xml_set_unparsed_entity_decl_handler(object instance, PhpStack/*!*/ stack)
		{
			return Externals.InvokeFunctionDynamic("php_xml", "xml_set_unparsed_entity_decl_handler", stack, null);
		}

		public static object xml_set_start_namespace_decl_handler(object instance, PhpStack/*!*/ stack)
		{
			return Externals.InvokeFunctionDynamic("php_xml", "xml_set_start_namespace_decl_handler", stack, null);
		}

		public static object xml_set_processing_instruction_handler(object instance, PhpStack/*!*/ stack)
		{
			return Externals.InvokeFunctionDynamic("php_xml", "xml_set_processing_instruction_handler", stack, null);
		}

		public static object xml_set_object(object instance, PhpStack/*!*/ stack)
		{
			// Argument 1, the object, is marked on the stack before the call. The array given to
			// the invocation has one entry per argument: 0 for the parser and 1 for the object.
			Externals.MarkParameterForBinding(stack, 1);
			return Externals.InvokeFunctionDynamic("php_xml", "xml_set_object", stack, new int[] { 0, 1 });
		}

		public static object xml_set_notation_decl_handler(object instance, PhpStack/*!*/ stack)
		{
			return Externals.InvokeFunctionDynamic("php_xml", "xml_set_notation_decl_handler", stack, null);
		}

		public static object xml_set_external_entity_ref_handler(object instance, PhpStack/*!*/ stack)
		{
			return Externals.InvokeFunctionDynamic("php_xml", "xml_set_external_entity_ref_handler", stack, null);
		}

		public static object xml_set_end_namespace_decl_handler(object instance, PhpStack/*!*/ stack)
		{
			return Externals.InvokeFunctionDynamic("php_xml", "xml_set_end_namespace_decl_handler", stack, null);
		}

		public static object xml_set_element_handler(object instance, PhpStack/*!*/ stack)
		{
			return Externals.InvokeFunctionDynamic("php_xml", "xml_set_element_handler", stack, null);
		}


		public static object xml_set_default_handler(object instance, PhpStack/*!*/ stack)
		{
			return Externals.InvokeFunctionDynamic("php_xml", "xml_set_default_handler", stack, null);
		}


		public static object xml_set_character_data_handler(object instance, PhpStack/*!*/ stack)
		{
			return Externals.InvokeFunctionDynamic("php_xml", "xml_set_character_data_handler", stack, null);
		}

		public static object xml_parse_into_struct(object instance, PhpStack/*!*/ stack)
		{
			// The four entries line up with parser, data, values and index, and the 1s sit at the
			// two output positions. The statically typed overload lists those same positions as
			// references and reads them back after the call.
			return Externals.InvokeFunctionDynamic("php_xml", "xml_parse_into_struct",
				stack, new int[] { 0,0,1,1 });
		}

		public static object xml_get_current_byte_index(object instance, PhpStack/*!*/ stack)
		{
			return Externals.InvokeFunctionDynamic("php_xml", "xml_get_current_byte_index", stack, null);
		}

		public static object xml_parser_get_option(object instance, PhpStack/*!*/ stack)
		{
			return Externals.InvokeFunctionDynamic("php_xml", "xml_parser_get_option", stack, null);
		}

		public static object xml_parser_set_option(object instance, PhpStack/*!*/ stack)
		{
			return Externals.InvokeFunctionDynamic("php_xml", "xml_parser_set_option", stack, null);
		}

		public static object utf8_encode(object instance, PhpStack/*!*/ stack)
		{
			// utf8_encode and utf8_decode are served by the same php_xml module as the parser
			// functions.
			return Externals.InvokeFunctionDynamic("php_xml", "utf8_encode", stack, null);
		}

		public static object utf8_decode(object instance, PhpStack/*!*/ stack)
		{
			return Externals.InvokeFunctionDynamic("php_xml", "utf8_decode", stack, null);
		}
		#endregion
	}
}
