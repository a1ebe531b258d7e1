/*
 * Converts strings to and from HTML entities and builds the translation tables behind them. The
 * public overloads fill in the defaults, Compatible quotes and UTF-8, and pass everything to
 * Encode or Decode. Those two differ from the special-character variants only by the allEntities
 * flag. SpecialEntity decides the five special characters under the quote style, and the entities
 * and characters maps, built once from EntityNames, cover the rest. For a Latin-1 charset, each
 * byte of the string is handled as one character.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using PHP.Core;
using PHP.Core.Text;

namespace PHP.Library
{
	/// <summary>
	/// Which quotes the HTML functions convert (PHP's ENT_* flags): the double quote with 2, the single quote with 1.
	/// </summary>
	[Flags]
	public enum QuoteStyle
	{
		NoQuotes = 0,
		SingleQuotes = 1,
		/// <summary>
		/// Bit 2 alone converts the double quote, so BothQuotes (3) converts both quotes and
		/// NoQuotes neither.
		/// </summary>
		Compatible = 2,
		BothQuotes = 3
	}

	/// <summary>
	/// The translation tables of get_html_translation_table (PHP's HTML_* constants).
	/// </summary>
	public enum HtmlEntitiesTable
	{
		SpecialChars = 0,
		AllHtml = 1
	}

	public static partial class PhpStrings
	{
		/// <summary>The named entities of HTML 4.01 besides those of the special characters: Latin-1's from U+00A0 in order, then the others.</summary>
		private const string EntityNames = "nbsp iexcl cent pound curren yen brvbar sect uml copy ordf laquo not shy reg macr deg plusmn sup2 sup3 "
			+ "acute micro para middot cedil sup1 ordm raquo frac14 frac12 frac34 iquest Agrave Aacute Acirc Atilde Auml Aring AElig Ccedil "
			+ "Egrave Eacute Ecirc Euml Igrave Iacute Icirc Iuml ETH Ntilde Ograve Oacute Ocirc Otilde Ouml times Oslash Ugrave Uacute Ucirc "
			+ "Uuml Yacute THORN szlig agrave aacute acirc atilde auml aring aelig ccedil egrave eacute ecirc euml igrave iacute icirc iuml eth "
			+ "ntilde ograve oacute ocirc otilde ouml divide oslash ugrave uacute ucirc uuml yacute thorn yuml "
			+ "OElig oelig Scaron scaron Yuml fnof circ tilde Alpha Beta Gamma Delta Epsilon Zeta Eta Theta Iota Kappa Lambda Mu Nu Xi Omicron "
			+ "Pi Rho Sigma Tau Upsilon Phi Chi Psi Omega alpha beta gamma delta epsilon zeta eta theta iota kappa lambda mu nu xi omicron pi "
			+ "rho sigmaf sigma tau upsilon phi chi psi omega thetasym upsih piv ensp emsp thinsp zwnj zwj lrm rlm ndash mdash lsquo rsquo sbquo "
			+ "ldquo rdquo bdquo dagger Dagger bull hellip permil prime Prime lsaquo rsaquo oline frasl euro image weierp real trade alefsym "
			+ "larr uarr rarr darr harr crarr lArr uArr rArr dArr hArr forall part exist empty nabla isin notin ni prod sum minus lowast radic "
			+ "prop infin ang and or cap cup int there4 sim cong asymp ne equiv le ge sub sup nsub sube supe oplus otimes perp sdot lceil "
			+ "rceil lfloor rfloor lang rang loz spades clubs hearts diams";

		/// <summary>
		/// Each name is decoded through WebUtility.HtmlDecode and its first character becomes the
		/// key, so "nbsp" maps U+00A0 to "nbsp"; ToDictionary throws at type initialization if two
		/// names decode to the same character.
		/// </summary>
		private static readonly Dictionary<char, string> entities = EntityNames.Split(' ').ToDictionary(name => WebUtility.HtmlDecode("&" + name + ";")[0], name => name);
		/// <summary>
		/// The reverse map serves Decode's named lookups with the default ordinal comparer, so
		/// "Agrave" and "agrave" are different keys.
		/// </summary>
		private static readonly Dictionary<string, char> characters = entities.ToDictionary(entity => entity.Value, entity => entity.Key);
		/// <summary>
		/// Group 1 holds decimal digits, group 2 hex digits and group 3 a name; a trailing
		/// semicolon is required, so "&amp;amp" without one never matches and stays as written.
		/// </summary>
		private static readonly Regex entity = new Regex("&(?:#([0-9]+)|#[xX]([0-9A-Fa-f]+)|([A-Za-z][A-Za-z0-9]*));");

		#region HtmlSpecialCharsEncode, HtmlSpecialCharsDecode, EncodeHtmlEntities, DecodeHtmlEntities, GetHtmlTranslationTable

		public static object HtmlSpecialCharsEncode(string str) { return HtmlSpecialCharsEncode(str, QuoteStyle.Compatible, "UTF-8"); }
		public static object HtmlSpecialCharsEncode(string str, QuoteStyle quoteStyle) { return HtmlSpecialCharsEncode(str, quoteStyle, "UTF-8"); }

		/// <summary>The string with &amp; &lt; &gt; and the quotes of the style as entities.</summary>
		public static object HtmlSpecialCharsEncode(string str, QuoteStyle quoteStyle, string charSet)
		{
			return Encode(str, quoteStyle, charSet, false);
		}

		public static object HtmlSpecialCharsDecode(string str) { return HtmlSpecialCharsDecode(str, QuoteStyle.Compatible); }

		/// <summary>The string with the entities of &amp; &lt; &gt; and the quotes of the style as characters.</summary>
		public static object HtmlSpecialCharsDecode(string str, QuoteStyle quoteStyle)
		{
			return Decode(str, quoteStyle, "UTF-8", false);
		}

		public static object EncodeHtmlEntities(string str) { return EncodeHtmlEntities(str, QuoteStyle.Compatible, "UTF-8"); }
		public static object EncodeHtmlEntities(string str, QuoteStyle quoteStyle) { return EncodeHtmlEntities(str, quoteStyle, "UTF-8"); }

		/// <summary>
		/// The string with every character that HTML 4.01 names as its entity, and the quotes of the style; in ISO-8859-1
		/// each byte is a character.
		/// </summary>
		public static object EncodeHtmlEntities(string str, QuoteStyle quoteStyle, string charSet)
		{
			return Encode(str, quoteStyle, charSet, true);
		}

		public static object DecodeHtmlEntities(string str) { return DecodeHtmlEntities(str, QuoteStyle.Compatible, "UTF-8"); }
		public static object DecodeHtmlEntities(string str, QuoteStyle quoteStyle) { return DecodeHtmlEntities(str, quoteStyle, "UTF-8"); }

		/// <summary>
		/// The string with its named and numeric entities as characters (the quotes as the style says); in ISO-8859-1 the
		/// characters are bytes, and an entity of a character beyond it stays.
		/// </summary>
		public static object DecodeHtmlEntities(string str, QuoteStyle quoteStyle, string charSet)
		{
			return Decode(str, quoteStyle, charSet, true);
		}

		public static object GetHtmlTranslationTable(HtmlEntitiesTable table) { return GetHtmlTranslationTable(table, QuoteStyle.Compatible); }

		/// <summary>The characters and their entities that htmlspecialchars or htmlentities use.</summary>
		public static object GetHtmlTranslationTable(HtmlEntitiesTable table, QuoteStyle quoteStyle)
		{
			PhpArray result = new PhpArray();
			// A quote whose entity the style excludes gets null from SpecialEntity and is left out
			// of the table.
			foreach (char c in "\"&'<>")
			{
				string name = SpecialEntity(c, quoteStyle);
				if (name != null) result[c.ToString()] = name;
			}
			// Keys are one-character strings; this adds the named entities after the special
			// characters, which no name in the table shadows.
			if (table == HtmlEntitiesTable.AllHtml) foreach (KeyValuePair<char, string> item in entities) result[item.Key.ToString()] = "&" + item.Value + ";";
			return result;
		}

		#endregion

		#region Encode, Decode

		private static string SpecialEntity(char c, QuoteStyle quoteStyle)
		{
			switch (c)
			{
				case '&': return "&amp;";
				case '<': return "&lt;";
				case '>': return "&gt;";
				case '"': return (quoteStyle & QuoteStyle.Compatible) != 0 ? "&quot;" : null;
				// The single quote is always written numerically, never by name.
				case '\'': return (quoteStyle & QuoteStyle.SingleQuotes) != 0 ? "&#039;" : null;
				default: return null;
			}
		}

		private static string Encode(string str, QuoteStyle quoteStyle, string charSet, bool allEntities)
		{
			bool latin1 = IsLatin1(charSet);
			// The string is reinterpreted through its bytes as Latin-1 characters so that high
			// bytes can be found in entities; the return converts back the same way.
			if (latin1) str = Encoding.Latin1.GetString(BinaryEncoding.GetBytes(str));
			StringBuilder result = new StringBuilder(str.Length);
			foreach (char c in str)
			{
				string name;
				// Special characters are checked first, so &, <, > and the style's quotes always
				// get their fixed entities in either mode.
				string special = SpecialEntity(c, quoteStyle);
				if (special != null) result.Append(special);
				else if (allEntities && entities.TryGetValue(c, out name)) result.Append('&').Append(name).Append(';');
				else result.Append(c);
			}
			return latin1 ? BinaryEncoding.GetString(Encoding.Latin1.GetBytes(result.ToString())) : result.ToString();
		}

		private static string Decode(string str, QuoteStyle quoteStyle, string charSet, bool allEntities)
		{
			bool latin1 = IsLatin1(charSet);
			string decoded = entity.Replace(str, match =>
			{
				// A code of -1 means the match is written back unchanged.
				int code = -1;
				char c;
				if (match.Groups[3].Success)
				{
					string name = match.Groups[3].Value;
					// The four special names are always decoded; any other name only with
					// allEntities, through characters.
					code = name == "amp" ? '&' : name == "lt" ? '<' : name == "gt" ? '>' : name == "quot" ? '"'
						: allEntities && characters.TryGetValue(name, out c) ? c : -1;
				}
				else if (allEntities || match.Value == "&#039;")
				{
					// Decimal digits are parsed as Double and clamped so long strings can't
					// overflow, and hex longer than 8 digits becomes 7fffffff; "&#xffffffff;"
					// gives 4294967295, clamped to 2147483647, which is then kept as text.
					code = (int)Math.Min(Int32.MaxValue, match.Groups[1].Success ? Double.Parse(match.Groups[1].Value) : System.Convert.ToInt64(match.Groups[2].Value.Length > 8 ? "7fffffff" : match.Groups[2].Value, 16));
				}
				// A quote entity the style excludes stays as written, so "&quot;" with NoQuotes is
				// kept.
				bool quoteKept = (code == '"' && (quoteStyle & QuoteStyle.Compatible) == 0) || (code == '\'' && (quoteStyle & QuoteStyle.SingleQuotes) == 0);
				// With Latin-1, codes above 0xFF stay as entities, so "&euro;" (8364) is not
				// decoded.
				if (code < 0 || code > 0x10ffff || quoteKept || (latin1 && code > 0xff)) return match.Value;
				// Surrogate code points become U+FFFD, since Char.ConvertFromUtf32 rejects them.
				return Char.ConvertFromUtf32(code >= 0xd800 && code <= 0xdfff ? 0xfffd : code);
			});
			// Characters U+DC80 to U+DCFF become bytes 0x80 to 0xFF (U+DCE9 gives 0xE9); any other
			// character keeps only its low byte through the cast.
			return latin1 ? BinaryEncoding.GetString(decoded.Select(ch => (byte)(ch >= '\udc80' && ch <= '\udcff' ? ch - 0xdc00 : ch)).ToArray()) : decoded;
		}

		private static bool IsLatin1(string charSet)
		{
			// A null charset counts as not Latin-1; the three spellings are compared
			// case-insensitively.
			string name = (charSet ?? "").ToUpperInvariant();
			return name == "ISO-8859-1" || name == "ISO8859-1" || name == "LATIN1";
		}

		#endregion
	}
}
