/*
 * Turns PHP source text into PHP's token list and into coloured HTML, and backs highlight_string,
 * highlight_file and show_source. Tokenize splits the text at open tags into inline HTML and code,
 * and hands each code run to Code, which reads one token per pass and returns just after the close
 * tag. Interpolated strings and heredocs go to Encapsed, which calls Code again in brace mode for
 * "{$…}". The two methods recurse over one index passed by ref and append to one shared token
 * list. GetAllTokens turns that list into PHP arrays, and Highlight maps token ids to colours from
 * the configuration and wraps each run of one colour in a span.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using PHP.Core;
using PHP.Core.Text;
using Convert = PHP.Core.Convert;

namespace PHP.Library
{
	/// <summary>
	/// PHP's tokenizer: a compact lexer of PHP source (inline HTML, open and close tags, variables, identifiers and
	/// keywords, numbers, strings with interpolation, heredoc, comments, casts and operators).
	/// </summary>
	public static class PhpTokenizer
	{
		/// <summary>The ids of the tokens (PHP's T_* constants).</summary>
		public enum Tokens
		{
			/// <summary>
			/// Numbering starts at 258 and each later member is one more, so T_REQUIRE is 259;
			/// these numbers are the ids GetAllTokens hands out.
			/// </summary>
			T_REQUIRE_ONCE = 258, T_REQUIRE, T_EVAL, T_INCLUDE_ONCE, T_INCLUDE, T_LOGICAL_OR, T_LOGICAL_XOR, T_LOGICAL_AND, T_PRINT,
			T_SR_EQUAL, T_SL_EQUAL, T_XOR_EQUAL, T_OR_EQUAL, T_AND_EQUAL, T_MOD_EQUAL, T_CONCAT_EQUAL, T_DIV_EQUAL, T_MUL_EQUAL,
			T_MINUS_EQUAL, T_PLUS_EQUAL, T_BOOLEAN_OR, T_BOOLEAN_AND, T_IS_NOT_IDENTICAL, T_IS_IDENTICAL, T_IS_NOT_EQUAL, T_IS_EQUAL,
			T_IS_GREATER_OR_EQUAL, T_IS_SMALLER_OR_EQUAL, T_SR, T_SL, T_INSTANCEOF, T_UNSET_CAST, T_BOOL_CAST, T_OBJECT_CAST,
			T_ARRAY_CAST, T_STRING_CAST, T_DOUBLE_CAST, T_INT_CAST, T_DEC, T_INC, T_CLONE, T_NEW, T_EXIT, T_IF, T_ELSEIF, T_ELSE,
			T_ENDIF, T_LNUMBER, T_DNUMBER, T_STRING, T_STRING_VARNAME, T_VARIABLE, T_NUM_STRING, T_INLINE_HTML, T_CHARACTER,
			T_BAD_CHARACTER, T_ENCAPSED_AND_WHITESPACE, T_CONSTANT_ENCAPSED_STRING, T_ECHO, T_DO, T_WHILE, T_ENDWHILE, T_FOR,
			T_ENDFOR, T_FOREACH, T_ENDFOREACH, T_DECLARE, T_ENDDECLARE, T_AS, T_SWITCH, T_ENDSWITCH, T_CASE, T_DEFAULT, T_BREAK,
			T_CONTINUE, T_FUNCTION, T_CONST, T_RETURN, T_TRY, T_CATCH, T_THROW, T_USE, T_GLOBAL, T_PUBLIC, T_PROTECTED, T_PRIVATE,
			T_FINAL, T_ABSTRACT, T_STATIC, T_VAR, T_UNSET, T_ISSET, T_EMPTY, T_HALT_COMPILER, T_CLASS, T_INTERFACE, T_EXTENDS,
			T_IMPLEMENTS, T_OBJECT_OPERATOR, T_DOUBLE_ARROW, T_LIST, T_ARRAY, T_CLASS_C, T_METHOD_C, T_FUNC_C, T_LINE, T_FILE,
			T_COMMENT, T_DOC_COMMENT, T_OPEN_TAG, T_OPEN_TAG_WITH_ECHO, T_CLOSE_TAG, T_WHITESPACE, T_START_HEREDOC, T_END_HEREDOC,
			T_DOLLAR_OPEN_CURLY_BRACES, T_CURLY_OPEN, T_PAAMAYIM_NEKUDOTAYIM
		}

		/// <summary>The keywords (and magic constants), by their lower-case text.</summary>
		private static readonly Dictionary<string, Tokens> keywords = new Dictionary<string, Tokens>
		{
			{ "require_once", Tokens.T_REQUIRE_ONCE }, { "require", Tokens.T_REQUIRE }, { "eval", Tokens.T_EVAL }, { "include_once", Tokens.T_INCLUDE_ONCE },
			{ "include", Tokens.T_INCLUDE }, { "or", Tokens.T_LOGICAL_OR }, { "xor", Tokens.T_LOGICAL_XOR }, { "and", Tokens.T_LOGICAL_AND },
			{ "print", Tokens.T_PRINT }, { "instanceof", Tokens.T_INSTANCEOF }, { "clone", Tokens.T_CLONE }, { "new", Tokens.T_NEW },
			{ "exit", Tokens.T_EXIT }, { "die", Tokens.T_EXIT }, { "if", Tokens.T_IF }, { "elseif", Tokens.T_ELSEIF }, { "else", Tokens.T_ELSE },
			{ "endif", Tokens.T_ENDIF }, { "echo", Tokens.T_ECHO }, { "do", Tokens.T_DO }, { "while", Tokens.T_WHILE }, { "endwhile", Tokens.T_ENDWHILE },
			{ "for", Tokens.T_FOR }, { "endfor", Tokens.T_ENDFOR }, { "foreach", Tokens.T_FOREACH }, { "endforeach", Tokens.T_ENDFOREACH },
			{ "declare", Tokens.T_DECLARE }, { "enddeclare", Tokens.T_ENDDECLARE }, { "as", Tokens.T_AS }, { "switch", Tokens.T_SWITCH },
			{ "endswitch", Tokens.T_ENDSWITCH }, { "case", Tokens.T_CASE }, { "default", Tokens.T_DEFAULT }, { "break", Tokens.T_BREAK },
			{ "continue", Tokens.T_CONTINUE }, { "function", Tokens.T_FUNCTION }, { "const", Tokens.T_CONST }, { "return", Tokens.T_RETURN },
			{ "try", Tokens.T_TRY }, { "catch", Tokens.T_CATCH }, { "throw", Tokens.T_THROW }, { "use", Tokens.T_USE }, { "global", Tokens.T_GLOBAL },
			{ "public", Tokens.T_PUBLIC }, { "protected", Tokens.T_PROTECTED }, { "private", Tokens.T_PRIVATE }, { "final", Tokens.T_FINAL },
			{ "abstract", Tokens.T_ABSTRACT }, { "static", Tokens.T_STATIC }, { "var", Tokens.T_VAR }, { "unset", Tokens.T_UNSET },
			{ "isset", Tokens.T_ISSET }, { "empty", Tokens.T_EMPTY }, { "__halt_compiler", Tokens.T_HALT_COMPILER }, { "class", Tokens.T_CLASS },
			{ "interface", Tokens.T_INTERFACE }, { "extends", Tokens.T_EXTENDS }, { "implements", Tokens.T_IMPLEMENTS }, { "list", Tokens.T_LIST },
			{ "array", Tokens.T_ARRAY }, { "__class__", Tokens.T_CLASS_C }, { "__method__", Tokens.T_METHOD_C }, { "__function__", Tokens.T_FUNC_C },
			{ "__line__", Tokens.T_LINE }, { "__file__", Tokens.T_FILE }
		};

		/// <summary>The operators of more than one character, the longest first.</summary>
		private static readonly KeyValuePair<string, Tokens>[] operators =
		{
			new KeyValuePair<string, Tokens>("===", Tokens.T_IS_IDENTICAL), new KeyValuePair<string, Tokens>("!==", Tokens.T_IS_NOT_IDENTICAL),
			new KeyValuePair<string, Tokens>("<<=", Tokens.T_SL_EQUAL), new KeyValuePair<string, Tokens>(">>=", Tokens.T_SR_EQUAL),
			new KeyValuePair<string, Tokens>("==", Tokens.T_IS_EQUAL), new KeyValuePair<string, Tokens>("!=", Tokens.T_IS_NOT_EQUAL),
			new KeyValuePair<string, Tokens>("<>", Tokens.T_IS_NOT_EQUAL), new KeyValuePair<string, Tokens>("<=", Tokens.T_IS_SMALLER_OR_EQUAL),
			new KeyValuePair<string, Tokens>(">=", Tokens.T_IS_GREATER_OR_EQUAL), new KeyValuePair<string, Tokens>("++", Tokens.T_INC),
			new KeyValuePair<string, Tokens>("--", Tokens.T_DEC), new KeyValuePair<string, Tokens>("+=", Tokens.T_PLUS_EQUAL),
			new KeyValuePair<string, Tokens>("-=", Tokens.T_MINUS_EQUAL), new KeyValuePair<string, Tokens>("*=", Tokens.T_MUL_EQUAL),
			new KeyValuePair<string, Tokens>("/=", Tokens.T_DIV_EQUAL), new KeyValuePair<string, Tokens>(".=", Tokens.T_CONCAT_EQUAL),
			new KeyValuePair<string, Tokens>("%=", Tokens.T_MOD_EQUAL), new KeyValuePair<string, Tokens>("&=", Tokens.T_AND_EQUAL),
			new KeyValuePair<string, Tokens>("|=", Tokens.T_OR_EQUAL), new KeyValuePair<string, Tokens>("^=", Tokens.T_XOR_EQUAL),
			new KeyValuePair<string, Tokens>("<<", Tokens.T_SL), new KeyValuePair<string, Tokens>(">>", Tokens.T_SR),
			new KeyValuePair<string, Tokens>("&&", Tokens.T_BOOLEAN_AND), new KeyValuePair<string, Tokens>("||", Tokens.T_BOOLEAN_OR),
			new KeyValuePair<string, Tokens>("->", Tokens.T_OBJECT_OPERATOR), new KeyValuePair<string, Tokens>("=>", Tokens.T_DOUBLE_ARROW),
			new KeyValuePair<string, Tokens>("::", Tokens.T_PAAMAYIM_NEKUDOTAYIM)
		};

		/// <summary>
		/// Each pattern starts with \G so that Match(s, i) only succeeds at i itself. The cast
		/// pattern allows blanks inside the parentheses, such as "( int )".
		/// </summary>
		private static readonly Regex cast = new Regex(@"\G\(\s*(int|integer|bool|boolean|float|double|real|string|binary|array|object|unset)\s*\)", RegexOptions.IgnoreCase);
		/// <summary>
		/// Hex, or decimal with an optional fraction and exponent; "1.", ".5" and "2e-3" all match,
		/// but a lone "." does not.
		/// </summary>
		private static readonly Regex number = new Regex(@"\G(?:0[xX][0-9a-fA-F]+|(?:\d+\.\d*|\.\d+|\d+)(?:[eE][+-]?\d+)?)");
		/// <summary>
		/// Names may start with a letter, an underscore or any character from 0x7f up, and may
		/// continue with digits as well.
		/// </summary>
		private static readonly Regex identifier = new Regex(@"\G[A-Za-z_\x7f-\uffff][A-Za-z0-9_\x7f-\uffff]*");

		/// <summary>A token: its id, or 0 for a character of its own, and its text.</summary>
		private struct Token
		{
			/// <summary>
			/// Left at 0, which is no member of Tokens, for a token of one plain character such as
			/// ';' or '"'.
			/// </summary>
			public Tokens Id;
			public string Text;
		}

		/// <summary>The tokens of the source, each an array of its id and text, or a string of one character.</summary>
		public static PhpArray GetAllTokens(string source)
		{
			PhpArray result = new PhpArray();
			// A token with id 0 goes in as its bare text; every other token becomes a two-element
			// array of its numeric id and its text.
			foreach (Token token in Tokenize(source))
				result.Add(token.Id == 0 ? (object)token.Text : new PhpArray((int)token.Id, token.Text));
			return result;
		}

		/// <summary>The name of a token's id ("T_VARIABLE"), or "UNKNOWN".</summary>
		public static string GetTokenName(Tokens type)
		{
			// For a number that names no member, ToString gives its digits, for example "5", which
			// lack the "T_" prefix, so the result is "UNKNOWN".
			string name = type.ToString();
			return name.StartsWith("T_") ? name : "UNKNOWN";
		}

		/// <summary>
		/// Alternates HTML and code. For "a&lt;?php echo 1; ?&gt;b" it gives T_INLINE_HTML "a",
		/// T_OPEN_TAG "&lt;?php ", the code tokens and T_CLOSE_TAG "?&gt;". The next pass finds no
		/// open tag, so "b" becomes the last T_INLINE_HTML.
		/// </summary>
		private static List<Token> Tokenize(string source)
		{
			List<Token> tokens = new List<Token>();
			int i = 0;
			while (i < source.Length)
			{
				// The alternatives are tried in order: "<?php" takes one following whitespace
				// character, or the end of text, into the tag, and anything else falls back to
				// "<?=" or "<?". The match is on a substring, so its Index is relative to i.
				Match open = Regex.Match(source.Substring(i), @"<\?php(?:\s|$)|<\?=|<\?");
				int start = open.Success ? i + open.Index : source.Length;
				if (start > i) Add(tokens, Tokens.T_INLINE_HTML, source.Substring(i, start - i));
				if (!open.Success) break;
				Add(tokens, open.Value == "<?=" ? Tokens.T_OPEN_TAG_WITH_ECHO : Tokens.T_OPEN_TAG, open.Value);
				i = start + open.Length;
				Code(source, ref i, tokens, false);
			}
			return tokens;
		}

		private static void Add(List<Token> tokens, Tokens id, string text)
		{
			tokens.Add(new Token { Id = id, Text = text });
		}

		/// <summary>
		/// Reads PHP code up to the close tag (taken) or, inside "{$…}", up to the brace that closes it (not taken).
		/// </summary>
		private static void Code(string s, ref int i, List<Token> tokens, bool inBraces)
		{
			// Counts '{' minus '}' seen in brace mode, so a '}' that closes an inner block is not
			// taken as the end of "{$…}".
			int depth = 0;
			while (i < s.Length)
			{
				char c = s[i];
				Match m;
				// Branches are tried in order and the first that fits takes the input. Variables
				// come before names, names before numbers, and operators and single characters
				// come last.
				if (Char.IsWhiteSpace(c))
				{
					int start = i;
					while (i < s.Length && Char.IsWhiteSpace(s[i])) i++;
					Add(tokens, Tokens.T_WHITESPACE, s.Substring(start, i - start));
				}
				else if (!inBraces && String.CompareOrdinal(s, i, "?>", 0, 2) == 0)
				{
					// The close tag takes one following newline: "?>\n" is 3 characters, "?>\r\n"
					// is 4, and otherwise it is 2. In brace mode this branch is skipped, so "?>"
					// is read as operators.
					int length = i + 2 < s.Length && s[i + 2] == '\n' ? 3 : i + 3 < s.Length && s[i + 2] == '\r' && s[i + 3] == '\n' ? 4 : 2;
					Add(tokens, Tokens.T_CLOSE_TAG, s.Substring(i, length));
					i += length;
					return;
				}
				else if (c == '#' || (c == '/' && i + 1 < s.Length && s[i + 1] == '/'))
				{
					// A line comment stops before "?>" so that the close tag is still seen, or
					// just after the newline, which it keeps.
					int end = i;
					while (end < s.Length && s[end] != '\n' && String.CompareOrdinal(s, end, "?>", 0, 2) != 0) end++;
					if (end < s.Length && s[end] == '\n') end++;
					Add(tokens, Tokens.T_COMMENT, s.Substring(i, end - i));
					i = end;
				}
				else if (c == '/' && i + 1 < s.Length && s[i + 1] == '*')
				{
					int end = s.IndexOf("*/", i + 2, StringComparison.Ordinal);
					// An unterminated block comment runs to the end of the text.
					end = end < 0 ? s.Length : end + 2;
					string comment = s.Substring(i, end - i);
					Add(tokens, Regex.IsMatch(comment, @"^/\*\*\s") ? Tokens.T_DOC_COMMENT : Tokens.T_COMMENT, comment);
					i = end;
				}
				else if (c == '$' && (m = identifier.Match(s, i + 1)).Success)
				{
					// A '$' not followed by a name falls through to the single-character branch.
					Add(tokens, Tokens.T_VARIABLE, "$" + m.Value);
					i += 1 + m.Length;
				}
				else if ((m = identifier.Match(s, i)).Success)
				{
					Tokens keyword;
					// Keywords are found case-insensitively but keep their written text, so "ECHO"
					// gives T_ECHO with text "ECHO"; any other name is T_STRING.
					Add(tokens, keywords.TryGetValue(m.Value.ToLowerInvariant(), out keyword) ? keyword : Tokens.T_STRING, m.Value);
					i += m.Length;
				}
				else if ((m = number.Match(s, i)).Success && (Char.IsAsciiDigit(c) || m.Length > 1))
				{
					// A '.', 'e' or 'E' makes a T_DNUMBER unless the number is hex. So "1.5e3" is
					// T_DNUMBER, while "0x1E" and "42" are T_LNUMBER.
					Add(tokens, m.Value.IndexOfAny(new[] { '.', 'e', 'E' }) >= 0 && !m.Value.StartsWith("0x", StringComparison.OrdinalIgnoreCase) ? Tokens.T_DNUMBER : Tokens.T_LNUMBER, m.Value);
					i += m.Length;
				}
				else if ((m = cast.Match(s, i)).Success)
				{
					// Picks the cast by its lower-cased type: int/integer, bool/boolean,
					// float/double/real and string/binary share tokens, array and object have
					// their own, and only unset is left for the last case.
					string type = m.Groups[1].Value.ToLowerInvariant();
					Add(tokens, type.StartsWith("int") ? Tokens.T_INT_CAST : type.StartsWith("bool") ? Tokens.T_BOOL_CAST
						: type == "float" || type == "double" || type == "real" ? Tokens.T_DOUBLE_CAST : type == "string" || type == "binary" ? Tokens.T_STRING_CAST
						: type == "array" ? Tokens.T_ARRAY_CAST : type == "object" ? Tokens.T_OBJECT_CAST : Tokens.T_UNSET_CAST, m.Value);
					i += m.Length;
				}
				else if (c == '\'')
				{
					// A backslash skips the next character, so \' does not end the string. If the
					// string ends in a backslash, end can pass the length, which the Math.Min
					// below clamps.
					int end = i + 1;
					while (end < s.Length && s[end] != '\'') end += s[end] == '\\' ? 2 : 1;
					end = Math.Min(end + 1, s.Length);
					Add(tokens, Tokens.T_CONSTANT_ENCAPSED_STRING, s.Substring(i, end - i));
					i = end;
				}
				else if (c == '"')
				{
					// This first pass only finds the closing quote and whether "$name", "${" or
					// "{$" occurs. Without interpolation, the whole quoted text is one
					// T_CONSTANT_ENCAPSED_STRING.
					int end = i + 1;
					bool interpolated = false;
					for (; end < s.Length && s[end] != '"'; end++)
					{
						// Skipping the escaped character keeps "\$x" from counting as
						// interpolation.
						if (s[end] == '\\') end++;
						else if (s[end] == '$' && end + 1 < s.Length && (s[end + 1] == '{' || identifier.Match(s, end + 1).Success)) interpolated = true;
						else if (s[end] == '{' && end + 1 < s.Length && s[end + 1] == '$') interpolated = true;
					}
					if (!interpolated)
					{
						end = Math.Min(end + 1, s.Length);
						Add(tokens, Tokens.T_CONSTANT_ENCAPSED_STRING, s.Substring(i, end - i));
						i = end;
					}
					else
					{
						// Interpolated: "\"a $b\"" gives '"', T_ENCAPSED_AND_WHITESPACE "a ",
						// T_VARIABLE "$b" and '"'. The closing quote is added only if Encapsed
						// stopped before the end of the text.
						Add(tokens, 0, "\"");
						i++;
						Encapsed(s, ref i, tokens, "\"");
						if (i < s.Length) { Add(tokens, 0, "\""); i++; }
					}
				}
				else if (c == '<' && (m = Regex.Match(s.Substring(i), @"^<<<[ \t]*([A-Za-z_][A-Za-z0-9_]*)\r?\n")).Success)
				{
					// "<<<EOT\nhi $x\nEOT;" gives T_START_HEREDOC "<<<EOT\n", "hi ", T_VARIABLE
					// "$x", the text "\n" and T_END_HEREDOC "EOT", and then ';' is read as code.
					Add(tokens, Tokens.T_START_HEREDOC, m.Value);
					i += m.Length;
					Encapsed(s, ref i, tokens, m.Groups[1].Value);
					Add(tokens, Tokens.T_END_HEREDOC, m.Groups[1].Value);
					// If no closing label was found, Encapsed leaves i at the end, and Math.Min
					// keeps i from passing it.
					i = Math.Min(i + m.Groups[1].Length, s.Length);
				}
				else
				{
					int at = i;
					// The first entry that fits wins, so the table's longest-first order makes
					// "===" one T_IS_IDENTICAL rather than "==" and "=".
					KeyValuePair<string, Tokens> op = operators.FirstOrDefault(o => String.CompareOrdinal(s, at, o.Key, 0, o.Key.Length) == 0);
					if (op.Key != null)
					{
						Add(tokens, op.Value, op.Key);
						i += op.Key.Length;
						continue;
					}
					// In brace mode, a '}' at depth 0 ends the code without being taken; Encapsed
					// adds it. For "{$o->m()}", Code reads $o, ->, m, ( and ) and stops there.
					if (inBraces && c == '}' && depth == 0) return;
					if (c == '{') depth++;
					if (c == '}') depth--;
					Add(tokens, 0, c.ToString());
					i++;
				}
			}
		}

		/// <summary>
		/// Reads the inside of a double-quoted string (up to the unescaped quote) or of a heredoc (up to the line of its
		/// label): text, variables with an index or property, {$…} and ${…}.
		/// </summary>
		private static void Encapsed(string s, ref int i, List<Token> tokens, string end)
		{
			// The terminator is either the double quote or a heredoc label; anything but "\""
			// means heredoc.
			bool heredoc = end != "\"";
			StringBuilder text = new StringBuilder();
			// Pending literal text goes out as one token before each variable token, so tokens
			// keep source order; empty text adds nothing.
			Action flush = () =>
			{
				if (text.Length > 0) Add(tokens, Tokens.T_ENCAPSED_AND_WHITESPACE, text.ToString());
				text.Clear();
			};
			while (i < s.Length)
			{
				Match m;
				bool lineStart = i == 0 || s[i - 1] == '\n';
				// A heredoc ends only at a line that starts with the label and has no letter or
				// digit right after it, so "EOTX" does not end "EOT". The terminator is left
				// unread for the caller.
				if (heredoc ? lineStart && String.CompareOrdinal(s, i, end, 0, end.Length) == 0 && (i + end.Length == s.Length || !Char.IsLetterOrDigit(s[i + end.Length])) : s[i] == '"')
				{
					break;
				}
				// An escape is kept as its two characters of text, so "\$" starts no variable and
				// "\"" ends no string.
				if (s[i] == '\\' && i + 1 < s.Length)
				{
					text.Append(s, i, 2);
					i += 2;
				}
				else if (s[i] == '$' && (m = identifier.Match(s, i + 1)).Success)
				{
					flush();
					Add(tokens, Tokens.T_VARIABLE, "$" + m.Value);
					i += 1 + m.Length;
					// At most one simple index or property follows a variable. [digits] gives
					// T_NUM_STRING, [name] gives T_STRING, [$var] gives T_VARIABLE, and ->name
					// gives the object operator and T_STRING. In "$a[0][1]", the "[1]" stays text.
					Match index = Regex.Match(s.Substring(i), @"^\[(?:(\d+)|([A-Za-z_]\w*)|(\$[A-Za-z_]\w*))\]");
					Match property = Regex.Match(s.Substring(i), @"^->([A-Za-z_]\w*)");
					if (index.Success)
					{
						Add(tokens, 0, "[");
						Add(tokens, index.Groups[1].Success ? Tokens.T_NUM_STRING : index.Groups[2].Success ? Tokens.T_STRING : Tokens.T_VARIABLE, index.Value.Substring(1, index.Length - 2));
						Add(tokens, 0, "]");
						i += index.Length;
					}
					else if (property.Success)
					{
						Add(tokens, Tokens.T_OBJECT_OPERATOR, "->");
						Add(tokens, Tokens.T_STRING, property.Groups[1].Value);
						i += property.Length;
					}
				}
				else if (s[i] == '{' && i + 1 < s.Length && s[i + 1] == '$')
				{
					flush();
					// The '$' after "{" is left for Code, which reads up to the matching '}'; that
					// brace is added here as a single character.
					Add(tokens, Tokens.T_CURLY_OPEN, "{");
					i++;
					Code(s, ref i, tokens, true);
					if (i < s.Length) { Add(tokens, 0, "}"); i++; }
				}
				else if (s[i] == '$' && i + 1 < s.Length && s[i + 1] == '{' && (m = Regex.Match(s.Substring(i + 2), @"^([A-Za-z_]\w*)\}")).Success)
				{
					// "${ab}" gives T_DOLLAR_OPEN_CURLY_BRACES, T_STRING_VARNAME "ab" and '}', and
					// i moves 2 + 3 = 5. Other "${" forms do not match, and their '$' becomes
					// text.
					flush();
					Add(tokens, Tokens.T_DOLLAR_OPEN_CURLY_BRACES, "${");
					Add(tokens, Tokens.T_STRING_VARNAME, m.Groups[1].Value);
					Add(tokens, 0, "}");
					i += 2 + m.Length;
				}
				else
				{
					text.Append(s[i++]);
				}
			}
			// Emits any trailing text. i is left on the closing quote or label, or at the end of
			// the text.
			flush();
		}

		#region Highlighting

		/// <summary>
		/// The source as HTML coloured with the ini options highlight.html, .comment, .default, .string and .keyword, as PHP's
		/// highlight_string makes it.
		/// </summary>
		internal static string Highlight(string source)
		{
			Dictionary<string, object> options = ScriptContext.CurrentContext.Configuration;
			// Reads the configuration keys "highlight.html", "highlight.comment",
			// "highlight.default", "highlight.string" and "highlight.keyword".
			Func<string, string> color = name => Convert.ObjectToString(options["highlight." + name]);
			// last holds the colour now in effect. The html colour belongs to the outer span, so
			// tokens in it need no inner span.
			string html = color("html"), last = html;
			StringBuilder result = new StringBuilder("<code><span style=\"color: " + html + "\">\n");
			foreach (Token token in Tokenize(source))
			{
				string next;
				switch (token.Id)
				{
					case Tokens.T_INLINE_HTML: next = html; break;
					case Tokens.T_COMMENT: case Tokens.T_DOC_COMMENT: next = color("comment"); break;
					case Tokens.T_OPEN_TAG: case Tokens.T_OPEN_TAG_WITH_ECHO: case Tokens.T_CLOSE_TAG: case Tokens.T_STRING: case Tokens.T_VARIABLE:
					case Tokens.T_LNUMBER: case Tokens.T_DNUMBER: case Tokens.T_STRING_VARNAME: case Tokens.T_NUM_STRING:
						next = color("default"); break;
					case Tokens.T_CONSTANT_ENCAPSED_STRING: case Tokens.T_ENCAPSED_AND_WHITESPACE:
						next = color("string"); break;
					// Whitespace keeps the current colour, so blanks never open or close a span.
					case Tokens.T_WHITESPACE: next = last; break;
					// Keywords, operators, casts, heredoc markers and single characters get the
					// keyword colour. The exception is a lone '"' around an interpolated string,
					// which gets the string colour.
					default: next = token.Id == 0 && token.Text == "\"" ? color("string") : color("keyword"); break;
				}
				// Only a change of colour closes the open inner span and opens a new one, and
				// neither step happens for the html colour.
				if (next != last)
				{
					if (last != html) result.Append("</span>");
					last = next;
					if (last != html) result.Append("<span style=\"color: " + last + "\">");
				}
				result.Append(Html(token.Text));
			}
			// Closes the last inner span, if there is one, before the outer span and the code
			// element.
			if (last != html) result.Append("</span>\n");
			return result.Append("</span>\n</code>").ToString();
		}

		/// <summary>Text as HTML: &amp;, &lt; and &gt; escaped, spaces and tabs as non-breaking spaces, new lines as &lt;br /&gt;.</summary>
		private static string Html(string text)
		{
			// "&" is escaped first so that the entities added later are not escaped again. CRLF
			// and CR become "\n" before turning into "<br />", and a tab becomes four spaces and
			// so four &nbsp;.
			return text.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\r\n", "\n").Replace("\r", "\n")
				.Replace("\t", "    ").Replace(" ", "&nbsp;").Replace("\n", "<br />");
		}

		#endregion
	}

	/// <summary>
	/// highlight_string, highlight_file and show_source.
	/// </summary>
	public static class Highlighting
	{
		/// <summary>
		/// With no flag, the HTML is printed rather than returned.
		/// </summary>
		public static object HighlightString(string str) { return HighlightString(str, false); }

		/// <summary>The source coloured as HTML, printed (and true) or given.</summary>
		public static object HighlightString(string str, bool return_result)
		{
			// Returns the HTML when return_result is set; otherwise writes it to the script's
			// output and returns true.
			string html = PhpTokenizer.Highlight(str);
			if (return_result) return html;
			ScriptContext.CurrentContext.Output.Write(html);
			return true;
		}

		/// <summary>
		/// highlight_file and show_source share one body, and the function name only goes into the
		/// open call and the warning text.
		/// </summary>
		public static object HighlightFile(string file_name) { return HighlightFile(file_name, false, "highlight_file"); }
		public static object HighlightFile(string file_name, bool return_result) { return HighlightFile(file_name, return_result, "highlight_file"); }
		public static object ShowSource(string str) { return HighlightFile(str, false, "show_source"); }
		public static object ShowSource(string str, bool return_result) { return HighlightFile(str, return_result, "show_source"); }

		/// <summary>The file's source coloured as HTML, printed (and true) or given; false and a warning if it can't be read.</summary>
		private static object HighlightFile(string fileName, bool returnResult, string function)
		{
			// Opens the file for binary reading; a null stream gives a warning and false.
			PhpStream stream = PhpStream.Open(fileName, "rb", FileOpenOptions.Empty, function);
			if (stream == null)
			{
				PhpException.Throw(PhpError.Warning, function + "(): Failed opening '" + fileName + "' for highlighting");
				return false;
			}
			string source;
			// Reads up to Int32.MaxValue / 2 bytes and decodes them with BinaryEncoding. The
			// finally block closes the stream even if reading throws.
			try { source = BinaryEncoding.GetString(stream.Read(Int32.MaxValue / 2)); }
			finally { stream.Close(); }
			return HighlightString(source, returnResult);
		}
	}
}
