/*
 * Exposes the php_xml extension to scripts as statically typed functions, together with its option
 * and error-code constants. Each ImplementsFunction method packs its parameters into an object
 * array in the script's argument order. It then calls Externals.InvokeFunction for the php_xml
 * module and converts the returned object to the declared type. Optional script parameters are
 * covered by one overload per argument count, and the zero-argument forms pass a null array.
 * Output arguments are named by position in a separate array and read back from the same argument
 * array after the call, which is why that array is passed by ref.
 */
using System;
using PHP.Core;
using PHP.Core.Reflection;
namespace PHP.Library
{
	#region Constant holder: class Xml

	/// <summary>
	/// Constant holder of the Xml extension (php_xml):
	/// XML_* options and error codes.
	/// </summary>
	/// <threadsafety static="true"/>
	public sealed partial class Xml
	{
		/// <summary>
		/// The private constructor means the type only serves its constants and static functions.
		/// </summary>
		private Xml() { }

		#region ImplementsConstant

		/// <summary>
		/// Whether to skip over white space that immediately follows the opening tag.
		/// </summary>
		[ImplementsConstant("XML_OPTION_SKIP_WHITE")]
		public const int XML_OPTION_SKIP_WHITE = 4;

		/// <summary>
		/// Whether to skip over tags that are in the global namespace.
		/// </summary>
		[ImplementsConstant("XML_OPTION_SKIP_TAGSTART")]
		public const int XML_OPTION_SKIP_TAGSTART = 3;

		/// <summary>
		/// Which case folding to apply to tags and attribute names.
		/// </summary>
		[ImplementsConstant("XML_OPTION_CASE_FOLDING")]
		public const int XML_OPTION_CASE_FOLDING = 1;
		
		/// <summary>
		/// Which encoding to apply to outgoing (target) strings.
		/// </summary>
		[ImplementsConstant("XML_OPTION_TARGET_ENCODING")]
		public const int XML_OPTION_TARGET_ENCODING = 2;

		/// <summary>
		/// The error codes below are listed out of numeric order, but together they cover every
		/// integer from 0 to 21 with no gaps or duplicates. A value from xml_get_error_code can be
		/// compared with them, and any of them can be passed to xml_error_string.
		/// </summary>
		[ImplementsConstant("XML_ERROR_ATTRIBUTE_EXTERNAL_ENTITY_REF")]
		public const int XML_ERROR_ATTRIBUTE_EXTERNAL_ENTITY_REF = 16;

		[ImplementsConstant("XML_ERROR_ASYNC_ENTITY")]
		public const int XML_ERROR_ASYNC_ENTITY = 13;

		[ImplementsConstant("XML_ERROR_SYNTAX")]
		public const int XML_ERROR_SYNTAX = 2;

		/// <summary>
		/// XML_ERROR_NONE, 0, is the code that means no error is recorded.
		/// </summary>
		[ImplementsConstant("XML_ERROR_NONE")]
		public const int XML_ERROR_NONE = 0;

		[ImplementsConstant("XML_ERROR_BINARY_ENTITY_REF")]
		public const int XML_ERROR_BINARY_ENTITY_REF = 15;

		[ImplementsConstant("XML_ERROR_RECURSIVE_ENTITY_REF")]
		public const int XML_ERROR_RECURSIVE_ENTITY_REF = 12;

		[ImplementsConstant("XML_ERROR_DUPLICATE_ATTRIBUTE")]
		public const int XML_ERROR_DUPLICATE_ATTRIBUTE = 8;

		[ImplementsConstant("XML_ERROR_BAD_CHAR_REF")]
		public const int XML_ERROR_BAD_CHAR_REF = 14;

		[ImplementsConstant("XML_ERROR_PARAM_ENTITY_REF")]
		public const int XML_ERROR_PARAM_ENTITY_REF = 10;

		[ImplementsConstant("XML_ERROR_MISPLACED_XML_PI")]
		public const int XML_ERROR_MISPLACED_XML_PI = 17;

		[ImplementsConstant("XML_ERROR_UNKNOWN_ENCODING")]
		public const int XML_ERROR_UNKNOWN_ENCODING = 18;

		[ImplementsConstant("XML_ERROR_UNCLOSED_CDATA_SECTION")]
		public const int XML_ERROR_UNCLOSED_CDATA_SECTION = 20;

		[ImplementsConstant("XML_ERROR_UNDEFINED_ENTITY")]
		public const int XML_ERROR_UNDEFINED_ENTITY = 11;

		[ImplementsConstant("XML_ERROR_PARTIAL_CHAR")]
		public const int XML_ERROR_PARTIAL_CHAR = 6;

		[ImplementsConstant("XML_ERROR_INVALID_TOKEN")]
		public const int XML_ERROR_INVALID_TOKEN = 4;

		[ImplementsConstant("XML_ERROR_TAG_MISMATCH")]
		public const int XML_ERROR_TAG_MISMATCH = 7;

		[ImplementsConstant("XML_ERROR_NO_ELEMENTS")]
		public const int XML_ERROR_NO_ELEMENTS = 3;

		[ImplementsConstant("XML_ERROR_JUNK_AFTER_DOC_ELEMENT")]
		public const int XML_ERROR_JUNK_AFTER_DOC_ELEMENT = 9;

		[ImplementsConstant("XML_ERROR_EXTERNAL_ENTITY_HANDLING")]
		public const int XML_ERROR_EXTERNAL_ENTITY_HANDLING = 21;

		[ImplementsConstant("XML_ERROR_NO_MEMORY")]
		public const int XML_ERROR_NO_MEMORY = 1;

		[ImplementsConstant("XML_ERROR_INCORRECT_ENCODING")]
		public const int XML_ERROR_INCORRECT_ENCODING = 19;

		[ImplementsConstant("XML_ERROR_UNCLOSED_TOKEN")]
		public const int XML_ERROR_UNCLOSED_TOKEN = 5;
		#endregion
	}
	#endregion

	public sealed partial class Xml // Externals:
	{
		#region Externals

		/// <summary>
		/// This is the two-argument form, which forwards encoding and then separator. Any result
		/// that is not a PhpResource, a boolean false included, becomes null through the as cast.
		/// </summary>
		[ImplementsFunction("xml_parser_create_ns")]
		[return: CastToFalse]
		public static PhpResource/*!*/ xml_parser_create_ns(string encoding, string separator)
		{
			object[] args = new object[] { encoding, separator };
			return Externals.InvokeFunction("php_xml", "xml_parser_create_ns", ref args, null) as PhpResource;
		}


		/// <summary>
		/// In the one-argument form the separator is left out of the argument array, not passed as
		/// null.
		/// </summary>
		[ImplementsFunction("xml_parser_create_ns")]
		[return: CastToFalse]
		public static PhpResource/*!*/ xml_parser_create_ns(string encoding)
		{
			object[] args = new object[] { encoding };
			return Externals.InvokeFunction("php_xml", "xml_parser_create_ns", ref args, null) as PhpResource;
		}


		[ImplementsFunction("xml_parser_create_ns")]
		[return: CastToFalse]
		public static PhpResource/*!*/ xml_parser_create_ns()
		{
			// With no arguments a null array is passed, not an empty one. InvokeFunction takes the
			// array by ref, so it needs a variable.
			object[] args = null;
			return Externals.InvokeFunction("php_xml", "xml_parser_create_ns", ref args, null) as PhpResource;
		}


		/// <summary>
		/// Same packing and as-cast as xml_parser_create_ns, with only the encoding argument.
		/// </summary>
		[ImplementsFunction("xml_parser_create")]
		[return: CastToFalse]
		public static PhpResource/*!*/ xml_parser_create(string encoding)
		{
			object[] args = new object[] { encoding };
			return Externals.InvokeFunction("php_xml", "xml_parser_create", ref args, null) as PhpResource;
		}


		[ImplementsFunction("xml_parser_create")]
		[return: CastToFalse]
		public static PhpResource/*!*/ xml_parser_create()
		{
			// This is the zero-argument form and passes a null array, like xml_parser_create_ns().
			object[] args = null;
			return Externals.InvokeFunction("php_xml", "xml_parser_create", ref args, null) as PhpResource;
		}


		[ImplementsFunction("xml_parse")]
		public static bool xml_parse(PhpResource/*!*/ parser, string data, bool is_final)
		{
			// ObjectToBoolean folds whatever the external function returns into true or false, so
			// a non-boolean result is never seen by the script.
			object[] args = new object[] { parser, data, is_final };
			return Core.Convert.ObjectToBoolean(Externals.InvokeFunction("php_xml", "xml_parse", ref args, null));
		}


		[ImplementsFunction("xml_parse")]
		public static bool xml_parse(PhpResource/*!*/ parser, string data)
		{
			// Without is_final only two arguments are sent, so the external function receives no
			// value for that flag.
			object[] args = new object[] { parser, data };
			return Core.Convert.ObjectToBoolean(Externals.InvokeFunction("php_xml", "xml_parse", ref args, null));
		}


		[ImplementsFunction("xml_get_error_code")]
		public static int xml_get_error_code(PhpResource/*!*/ parser)
		{
			object[] args = new object[] { parser };
			// The raw result is converted to int, which gives a value in the XML_ERROR_* range
			// when the external function reports one of those codes.
			return Core.Convert.ObjectToInteger(Externals.InvokeFunction("php_xml", "xml_get_error_code", ref args, null));
		}


		[ImplementsFunction("xml_error_string")]
		public static string xml_error_string(int code)
		{
			object[] args = new object[] { code };
			// code goes across as a boxed int, and the returned message is converted with
			// ObjectToString.
			return Core.Convert.ObjectToString(Externals.InvokeFunction("php_xml", "xml_error_string", ref args, null));
		}


		[ImplementsFunction("xml_get_current_line_number")]
		public static int xml_get_current_line_number(PhpResource/*!*/ parser)
		{
			object[] args = new object[] { parser };
			// The line number is converted to int like the other position queries, column and byte
			// index.
			return Core.Convert.ObjectToInteger(Externals.InvokeFunction("php_xml", "xml_get_current_line_number", ref args, null));
		}


		[ImplementsFunction("xml_get_current_column_number")]
		public static int xml_get_current_column_number(PhpResource/*!*/ parser)
		{
			object[] args = new object[] { parser };
			return Core.Convert.ObjectToInteger(Externals.InvokeFunction("php_xml", "xml_get_current_column_number", ref args, null));
		}


		[ImplementsFunction("xml_parser_free")]
		public static bool xml_parser_free(PhpResource/*!*/ parser)
		{
			object[] args = new object[] { parser };
			// The external result is reduced to bool. This wrapper keeps no reference to the
			// parser, so after this call the resource is held only by the script.
			return Core.Convert.ObjectToBoolean(Externals.InvokeFunction("php_xml", "xml_parser_free", ref args, null));
		}


		[ImplementsFunction("xml_set_unparsed_entity_decl_handler")]
		public static bool xml_set_unparsed_entity_decl_handler(PhpResource/*!*/ parser, object handler)
		{
			// handler is typed as object, so whatever value the script supplied reaches the
			// external function without conversion; the other handler setters pass it the same
			// way.
			object[] args = new object[] { parser, handler };
			return Core.Convert.ObjectToBoolean(Externals.InvokeFunction("php_xml", "xml_set_unparsed_entity_decl_handler", ref args, null));
		}


		[ImplementsFunction("xml_set_start_namespace_decl_handler")]
		public static bool xml_set_start_namespace_decl_handler(PhpResource/*!*/ parser, object handler)
		{
			object[] args = new object[] { parser, handler };
			return Core.Convert.ObjectToBoolean(Externals.InvokeFunction("php_xml", "xml_set_start_namespace_decl_handler", ref args, null));
		}


		[ImplementsFunction("xml_set_processing_instruction_handler")]
		public static bool xml_set_processing_instruction_handler(PhpResource/*!*/ parser, object handler)
		{
			object[] args = new object[] { parser, handler };
			return Core.Convert.ObjectToBoolean(Externals.InvokeFunction("php_xml", "xml_set_processing_instruction_handler", ref args, null));
		}


		[ImplementsFunction("xml_set_object")]
		public static void xml_set_object(PhpResource parser, PhpReference @object)
		{
			// The object arrives as a PhpReference, and position 1 is listed as a reference
			// argument, whereas the handler setters pass null. The call's result is discarded
			// because the method returns void.
			object[] args = new object[] { parser, @object };
			Externals.InvokeFunction("php_xml", "xml_set_object", ref args, new int[] { 1 });
		}


		[ImplementsFunction("xml_set_notation_decl_handler")]
		public static bool xml_set_notation_decl_handler(PhpResource/*!*/ parser, object handler)
		{
			object[] args = new object[] { parser, handler };
			return Core.Convert.ObjectToBoolean(Externals.InvokeFunction("php_xml", "xml_set_notation_decl_handler", ref args, null));
		}


		[ImplementsFunction("xml_set_external_entity_ref_handler")]
		public static bool xml_set_external_entity_ref_handler(PhpResource/*!*/ parser, object handler)
		{
			object[] args = new object[] { parser, handler };
			return Core.Convert.ObjectToBoolean(Externals.InvokeFunction("php_xml", "xml_set_external_entity_ref_handler", ref args, null));
		}


		[ImplementsFunction("xml_set_end_namespace_decl_handler")]
		public static bool xml_set_end_namespace_decl_handler(PhpResource/*!*/ parser, object handler)
		{
			object[] args = new object[] { parser, handler };
			return Core.Convert.ObjectToBoolean(Externals.InvokeFunction("php_xml", "xml_set_end_namespace_decl_handler", ref args, null));
		}


		[ImplementsFunction("xml_set_element_handler")]
		public static bool xml_set_element_handler(PhpResource/*!*/ parser, object start_element_handler, object end_element_handler)
		{
			// The start and end handlers travel in that order as the second and third arguments.
			object[] args = new object[] { parser, start_element_handler, end_element_handler };
			return Core.Convert.ObjectToBoolean(Externals.InvokeFunction("php_xml", "xml_set_element_handler", ref args, null));
		}


		[ImplementsFunction("xml_set_default_handler")]
		public static bool xml_set_default_handler(PhpResource/*!*/ parser, object handler)
		{
			object[] args = new object[] { parser, handler };
			return Core.Convert.ObjectToBoolean(Externals.InvokeFunction("php_xml", "xml_set_default_handler", ref args, null));
		}


		[ImplementsFunction("xml_set_character_data_handler")]
		public static bool xml_set_character_data_handler(PhpResource/*!*/ parser, object handler)
		{
			object[] args = new object[] { parser, handler };
			return Core.Convert.ObjectToBoolean(Externals.InvokeFunction("php_xml", "xml_set_character_data_handler", ref args, null));
		}


		[ImplementsFunction("xml_parse_into_struct")]
		public static int xml_parse_into_struct(PhpResource/*!*/ parser, string data, out PhpArray values, out PhpArray index)
		{
			object[] args = new object[4];
			// Positions 2 and 3, values and index, are the output arguments. They start as null
			// and are read back from args once the call returns.
			int[] refs = new int[] { 2, 3 };
			args[0] = parser;
			args[1] = data;
			args[2] = null;
			args[3] = null;
			object result = Externals.InvokeFunction("php_xml", "xml_parse_into_struct", ref args, refs);
			// A slot that does not hold a PhpArray after the call, for example one still null,
			// makes its out parameter null through the as cast.
			values = args[2] as PhpArray;
			index = args[3] as PhpArray;
			// The function's own return value is converted to int separately from the two arrays.
			return Core.Convert.ObjectToInteger(result);
		}


	
		[ImplementsFunction("xml_parse_into_struct")]
		public static int xml_parse_into_struct(PhpResource/*!*/ parser, string data, out PhpArray values)
		{
			object[] args = new object[3];
			// This overload has only the values output, so position 2 is the single reference
			// slot.
			int[] refs = new [] { 2 };
			args[0] = parser;
			args[1] = data;
			args[2] = null;
			object result = Externals.InvokeFunction("php_xml", "xml_parse_into_struct", ref args, refs);
			// As in the four-argument form, a non-array left in slot 2 gives null.
			values = args[2] as PhpArray;
			return Core.Convert.ObjectToInteger(result);
		}


		[ImplementsFunction("xml_get_current_byte_index")]
		public static int xml_get_current_byte_index(PhpResource/*!*/ parser)
		{
			object[] args = new object[] { parser };
			// The byte index is converted to int in the same way as the line and column numbers.
			return Core.Convert.ObjectToInteger(Externals.InvokeFunction("php_xml", "xml_get_current_byte_index", ref args, null));
		}


		[ImplementsFunction("xml_parser_get_option")]
		public static object xml_parser_get_option(PhpResource/*!*/ parser, int option)
		{
			object[] args = new object[] { parser, option };
			// The result is returned without conversion, so the option value keeps whatever type
			// the external function produced.
			return Externals.InvokeFunction("php_xml", "xml_parser_get_option", ref args, null);
		}


		[ImplementsFunction("xml_parser_set_option")]
		public static bool xml_parser_set_option(PhpResource/*!*/ parser, int option, object value)
		{
			// option is expected to be one of the XML_OPTION_* constants. value stays untyped so
			// that both numeric and string settings pass through unchanged.
			object[] args = new object[] { parser, option, value };
			return Core.Convert.ObjectToBoolean(Externals.InvokeFunction("php_xml", "xml_parser_set_option", ref args, null));
		}


		[ImplementsFunction("utf8_encode")]
		public static string utf8_encode(string data)
		{
			object[] args = new object[] { data };
			// The encoded bytes come back as an object and are converted with ObjectToString.
			return Core.Convert.ObjectToString(Externals.InvokeFunction("php_xml", "utf8_encode", ref args, null));
		}


		[ImplementsFunction("utf8_decode")]
		public static string utf8_decode(string data)
		{
			object[] args = new object[] { data };
			// This is the reverse of utf8_encode and goes through the same module and string
			// conversion.
			return Core.Convert.ObjectToString(Externals.InvokeFunction("php_xml", "utf8_decode", ref args, null));
		}
	#endregion
	}
}
