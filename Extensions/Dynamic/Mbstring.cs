/*
 * Forwards mbstring calls made by name to one external-call helper. Each public static method
 * takes an instance and a PhpStack and returns whatever Externals.InvokeFunctionDynamic returns.
 * The helper is given the module name "php_mbstring", a function name string equal to the method's
 * own name, the same stack reference, and either null or a short literal integer array. Most
 * wrappers pass null. The convert-variables, parse-str and the plain ereg and eregi match
 * wrappers, in both spellings, pass an array instead. The class has no fields, so it keeps no
 * state between calls and needs no call order.
 */
using PHP.Core;

namespace PHP.Dynamic {
    /// <summary>
    /// Dynamic invocation helper for the module mbstring.
    /// </summary>
    public sealed class Mbstring {
        /// <summary>
        /// The private constructor stops instances being created with new outside the class, so
        /// members are reached through the type name; that fits, since every member is static.
        /// </summary>
        private Mbstring() { }

		/// <summary>
		/// Only the stack is handed on to the helper, never the instance argument. The final
		/// argument is null, the form most wrappers in this class use.
		/// </summary>
		public static object i18n_convert(object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic("php_mbstring", "i18n_convert", stack, null);
		}

		public static object i18n_discover_encoding(object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic("php_mbstring", "i18n_discover_encoding", stack, null);
		}

		public static object i18n_http_input(object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic("php_mbstring", "i18n_http_input", stack, null);
		}

		public static object i18n_http_output(object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic("php_mbstring", "i18n_http_output", stack, null);
		}

		public static object i18n_internal_encoding(object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic("php_mbstring", "i18n_internal_encoding", stack, null);
		}

		/// <summary>
		/// Like the other i18n_ wrappers, this passes its exact name string and null. Nothing in
		/// this class translates or checks the name before the helper receives it.
		/// </summary>
		public static object i18n_ja_jp_hantozen(object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic("php_mbstring", "i18n_ja_jp_hantozen", stack, null);
		}

		public static object i18n_mime_header_decode(object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic("php_mbstring", "i18n_mime_header_decode", stack, null);
		}

		public static object i18n_mime_header_encode(object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic("php_mbstring", "i18n_mime_header_encode", stack, null);
		}

		/// <summary>
		/// Each wrapper writes its function name out as a literal instead of deriving it from the
		/// method. Renaming a method here therefore does not change which function the helper is
		/// asked to call.
		/// </summary>
		public static object mb_convert_case(object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic("php_mbstring", "mb_convert_case", stack, null);
		}

		public static object mb_convert_encoding(object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic("php_mbstring", "mb_convert_encoding", stack, null);
		}

		public static object mb_convert_kana(object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic("php_mbstring", "mb_convert_kana", stack, null);
		}

		/// <summary>
		/// mb_convert_variables passes a literal three-entry array, 0, 0 and -1, instead of null.
		/// It is the only array in the class with a negative entry. A new array is built on every
		/// call and passed to the helper along with the stack.
		/// </summary>
		public static object mb_convert_variables(object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic("php_mbstring", "mb_convert_variables", stack, new int[] {
				0,
				0,
				-1
			});
		}

		public static object mb_decode_mimeheader(object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic("php_mbstring", "mb_decode_mimeheader", stack, null);
		}

		public static object mb_decode_numericentity(object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic("php_mbstring", "mb_decode_numericentity", stack, null);
		}

		public static object mb_detect_encoding(object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic("php_mbstring", "mb_detect_encoding", stack, null);
		}

		public static object mb_detect_order(object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic("php_mbstring", "mb_detect_order", stack, null);
		}

		public static object mb_encode_mimeheader(object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic("php_mbstring", "mb_encode_mimeheader", stack, null);
		}

		public static object mb_encode_numericentity(object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic("php_mbstring", "mb_encode_numericentity", stack, null);
		}

		/// <summary>
		/// The match wrappers, mb_ereg_match here and mbereg_match further down, pass null rather
		/// than the array used by mb_ereg and mb_eregi.
		/// </summary>
		public static object mb_ereg_match(object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic("php_mbstring", "mb_ereg_match", stack, null);
		}

		public static object mb_ereg_replace(object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic("php_mbstring", "mb_ereg_replace", stack, null);
		}

		/// <summary>
		/// The class holds no fields, so nothing carried between the mb_ereg_search_* calls, such
		/// as a position or captured groups, is stored here. Each of these wrappers forwards only
		/// the stack it is given, with null.
		/// </summary>
		public static object mb_ereg_search_getpos(object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic("php_mbstring", "mb_ereg_search_getpos", stack, null);
		}

		public static object mb_ereg_search_getregs(object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic("php_mbstring", "mb_ereg_search_getregs", stack, null);
		}

		public static object mb_ereg_search_init(object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic("php_mbstring", "mb_ereg_search_init", stack, null);
		}

		public static object mb_ereg_search_pos(object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic("php_mbstring", "mb_ereg_search_pos", stack, null);
		}

		public static object mb_ereg_search_regs(object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic("php_mbstring", "mb_ereg_search_regs", stack, null);
		}

		public static object mb_ereg_search_setpos(object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic("php_mbstring", "mb_ereg_search_setpos", stack, null);
		}

		public static object mb_ereg_search(object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic("php_mbstring", "mb_ereg_search", stack, null);
		}

		/// <summary>
		/// mb_ereg passes the three-entry array 0, 0, 1. mb_eregi, mbereg and mberegi pass the same
		/// values, each through its own literal. Editing one of these four arrays leaves the other
		/// three as they were.
		/// </summary>
		public static object mb_ereg(object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic("php_mbstring", "mb_ereg", stack, new int[] {
				0,
				0,
				1
			});
		}

		/// <summary>
		/// mb_eregi_replace passes null even though mb_eregi just below passes 0, 0, 1. The same
		/// split holds for mb_ereg_replace against mb_ereg.
		/// </summary>
		public static object mb_eregi_replace(object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic("php_mbstring", "mb_eregi_replace", stack, null);
		}

		public static object mb_eregi(object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic("php_mbstring", "mb_eregi", stack, new int[] {
				0,
				0,
				1
			});
		}

		public static object mb_get_info(object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic("php_mbstring", "mb_get_info", stack, null);
		}

		public static object mb_http_input(object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic("php_mbstring", "mb_http_input", stack, null);
		}

		public static object mb_http_output(object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic("php_mbstring", "mb_http_output", stack, null);
		}

		public static object mb_internal_encoding(object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic("php_mbstring", "mb_internal_encoding", stack, null);
		}

		public static object mb_language(object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic("php_mbstring", "mb_language", stack, null);
		}

		public static object mb_list_encodings(object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic("php_mbstring", "mb_list_encodings", stack, null);
		}

		public static object mb_output_handler(object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic("php_mbstring", "mb_output_handler", stack, null);
		}

		/// <summary>
		/// mb_parse_str passes a two-entry array, 0 and 1, the only two-entry array in the class.
		/// Every other array here has three entries, and the remaining wrappers pass null.
		/// </summary>
		public static object mb_parse_str(object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic("php_mbstring", "mb_parse_str", stack, new int[] {
				0,
				1
			});
		}

		public static object mb_preferred_mime_name(object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic("php_mbstring", "mb_preferred_mime_name", stack, null);
		}

		public static object mb_regex_encoding(object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic("php_mbstring", "mb_regex_encoding", stack, null);
		}

		public static object mb_regex_set_options(object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic("php_mbstring", "mb_regex_set_options", stack, null);
		}

		/// <summary>
		/// mb_send_mail returns the helper's result as a plain object with no conversion. Callers
		/// receive whatever type the helper produces, as with every wrapper here.
		/// </summary>
		public static object mb_send_mail(object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic("php_mbstring", "mb_send_mail", stack, null);
		}

		public static object mb_split(object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic("php_mbstring", "mb_split", stack, null);
		}

		public static object mb_strcut(object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic("php_mbstring", "mb_strcut", stack, null);
		}

		public static object mb_strimwidth(object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic("php_mbstring", "mb_strimwidth", stack, null);
		}

		/// <summary>
		/// The string-length and search wrappers from here on pass only the stack and null.
		/// Arguments such as an encoding name reach the helper through the stack, never through a
		/// separate parameter in this class.
		/// </summary>
		public static object mb_strlen(object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic("php_mbstring", "mb_strlen", stack, null);
		}

		public static object mb_strpos(object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic("php_mbstring", "mb_strpos", stack, null);
		}

		public static object mb_strrpos(object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic("php_mbstring", "mb_strrpos", stack, null);
		}

		public static object mb_strtolower(object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic("php_mbstring", "mb_strtolower", stack, null);
		}

		public static object mb_strtoupper(object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic("php_mbstring", "mb_strtoupper", stack, null);
		}

		public static object mb_strwidth(object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic("php_mbstring", "mb_strwidth", stack, null);
		}

		public static object mb_substitute_character(object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic("php_mbstring", "mb_substitute_character", stack, null);
		}

		public static object mb_substr_count(object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic("php_mbstring", "mb_substr_count", stack, null);
		}

		public static object mb_substr(object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic("php_mbstring", "mb_substr", stack, null);
		}

		/// <summary>
		/// mbereg forwards under its own name, "mbereg", not "mb_ereg". The module receives the two
		/// as distinct function names, though both pass the array 0, 0, 1.
		/// </summary>
		public static object mbereg(object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic("php_mbstring", "mbereg", stack, new int[] {
				0,
				0,
				1
			});
		}

		/// <summary>
		/// From here the mbereg_* wrappers mirror the mb_ereg_* ones above. Each forwards its own
		/// name without the underscore after mb, and each passes null except mbereg and mberegi.
		/// </summary>
		public static object mbereg_match(object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic("php_mbstring", "mbereg_match", stack, null);
		}

		public static object mbereg_replace(object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic("php_mbstring", "mbereg_replace", stack, null);
		}

		public static object mbereg_search_getpos(object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic("php_mbstring", "mbereg_search_getpos", stack, null);
		}

		public static object mbereg_search_getregs(object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic("php_mbstring", "mbereg_search_getregs", stack, null);
		}

		public static object mbereg_search_init(object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic("php_mbstring", "mbereg_search_init", stack, null);
		}

		public static object mbereg_search_pos(object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic("php_mbstring", "mbereg_search_pos", stack, null);
		}

		public static object mbereg_search_regs(object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic("php_mbstring", "mbereg_search_regs", stack, null);
		}

		public static object mbereg_search_setpos(object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic("php_mbstring", "mbereg_search_setpos", stack, null);
		}

		public static object mbereg_search(object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic("php_mbstring", "mbereg_search", stack, null);
		}

		/// <summary>
		/// mberegi passes 0, 0, 1 like mb_eregi, while mberegi_replace just below passes null. This
		/// repeats the match-versus-replace split seen in the mb_-prefixed group.
		/// </summary>
		public static object mberegi(object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic("php_mbstring", "mberegi", stack, new int[] {
				0,
				0,
				1
			});
		}

		public static object mberegi_replace(object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic("php_mbstring", "mberegi_replace", stack, null);
		}

		/// <summary>
		/// mbregex_encoding is forwarded under its own name, separately from mb_regex_encoding, and
		/// also passes null.
		/// </summary>
		public static object mbregex_encoding(object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic("php_mbstring", "mbregex_encoding", stack, null);
		}

		/// <summary>
		/// mbsplit, mbstrcut, mbstrlen, mbstrpos, mbstrrpos and mbsubstr correspond to mb_split,
		/// mb_strcut, mb_strlen, mb_strpos, mb_strrpos and mb_substr earlier in the class. Each
		/// passes its own name and null.
		/// </summary>
		public static object mbsplit(object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic("php_mbstring", "mbsplit", stack, null);
		}

		public static object mbstrcut(object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic("php_mbstring", "mbstrcut", stack, null);
		}

		public static object mbstrlen(object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic("php_mbstring", "mbstrlen", stack, null);
		}

		public static object mbstrpos(object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic("php_mbstring", "mbstrpos", stack, null);
		}

		public static object mbstrrpos(object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic("php_mbstring", "mbstrrpos", stack, null);
		}

		/// <summary>
		/// mbsubstr, like every method here, returns the helper's result directly with no try or
		/// catch. Any exception the helper throws therefore reaches the caller unchanged.
		/// </summary>
		public static object mbsubstr(object instance, PhpStack stack) {
			return Externals.InvokeFunctionDynamic("php_mbstring", "mbsubstr", stack, null);
		}
    }
}
