using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using PHP.Core;
using Convert = PHP.Core.Convert;

namespace PHP.Library
{
	/// <summary>
	/// PHP's PCRE functions (preg_*) on .NET's regular expressions. Offsets are counted in bytes, as PHP counts them.
	/// </summary>
	public static class PerlRegExp
	{
		#region Flags

		/// <summary>Flags of preg_grep.</summary>
		[Flags]
		public enum GrepFlags
		{
			None = 0,
			[ImplementsConstant("PREG_GREP_INVERT")] GrepInvert = 1
		}

		/// <summary>Flags of preg_match and preg_match_all.</summary>
		[Flags]
		public enum MatchFlags
		{
			None = 0,
			[ImplementsConstant("PREG_PATTERN_ORDER")] PatternOrder = 1,
			[ImplementsConstant("PREG_SET_ORDER")] SetOrder = 2,
			[ImplementsConstant("PREG_OFFSET_CAPTURE")] OffsetCapture = 256
		}

		/// <summary>Flags of preg_split.</summary>
		[Flags]
		public enum SplitFlags
		{
			None = 0,
			[ImplementsConstant("PREG_SPLIT_NO_EMPTY")] NoEmpty = 1,
			[ImplementsConstant("PREG_SPLIT_DELIM_CAPTURE")] DelimCapture = 2,
			[ImplementsConstant("PREG_SPLIT_OFFSET_CAPTURE")] OffsetCapture = 4
		}

		#endregion

		#region Patterns

		/// <summary>
		/// A pattern made into a .NET expression, with the names of its groups by their numbers (PCRE numbers named
		/// groups in order with the others, .NET after them, so names are kept aside).
		/// </summary>
		private sealed class Pattern
		{
			public Regex Regex;
			/// <summary>
			/// Group 0 has no name; with it, an index here equals the .NET number of the group.
			/// </summary>
			public List<string> Names = new List<string> { null };
		}

		private static readonly Dictionary<string, Pattern> patterns = new Dictionary<string, Pattern>();

		/// <summary>The ranges of POSIX's character classes ([:alpha:] …) in a .NET character class.</summary>
		internal static readonly Dictionary<string, string> PosixClasses = new Dictionary<string, string>
		{
			{ "alnum", "a-zA-Z0-9" }, { "alpha", "a-zA-Z" }, { "blank", " \\t" }, { "cntrl", "\\x00-\\x1f\\x7f" }, { "digit", "0-9" },
			{ "graph", "\\x21-\\x7e" }, { "lower", "a-z" }, { "print", "\\x20-\\x7e" }, { "punct", "!-/:-@\\[-`{-~" },
			{ "space", " \\t\\n\\r\\f\\v" }, { "upper", "A-Z" }, { "word", "\\w" }, { "xdigit", "0-9A-Fa-f" }
		};

		/// <summary>
		/// The .NET expression of a PCRE pattern: delimiters, then the modifiers i m s x u U A D; null and a warning if it
		/// is malformed or .NET can't take it.
		/// </summary>
		private static Pattern Parse(object value, string function)
		{
			string pattern = Convert.ObjectToString(value);
			Pattern result;
			// The parse runs outside the lock, so two threads may build the same pattern at once;
			// the later store wins. Bad patterns are not cached, so each call warns again.
			lock (patterns) if (patterns.TryGetValue(pattern, out result)) return result;

			string error = null;
			int start = 0;
			while (start < pattern.Length && Char.IsWhiteSpace(pattern[start])) start++;
			if (start == pattern.Length) error = "Empty regular expression";
			else if (Char.IsLetterOrDigit(pattern[start]) || pattern[start] == '\\') error = "Delimiter must not be alphanumeric or backslash";
			else
			{
				char open = pattern[start];
				// Bracket delimiters close with their pair and nest: in "{a{2}}i" the expression
				// is "a{2}" and the modifier i.
				int bracket = "([{<".IndexOf(open);
				char close = bracket >= 0 ? ")]}>"[bracket] : open;
				int end = start + 1;
				for (int depth = 1; end < pattern.Length; end++)
				{
					// An escaped character never ends the pattern, so "/a\/b/" ends at its last
					// slash; .NET reads the kept "\/" as "/".
					if (pattern[end] == '\\') end++;
					else if (pattern[end] == close && --depth == 0) break;
					else if (pattern[end] == open && bracket >= 0) depth++;
				}
				if (end >= pattern.Length)
					error = "No ending " + (bracket >= 0 ? "matching " : "") + "delimiter '" + close + "' found";
				else
				{
					// CultureInvariant keeps IgnoreCase from depending on the thread's culture.
					RegexOptions options = RegexOptions.CultureInvariant;
					bool ungreedy = false, anchored = false, dollarEndOnly = false;
					foreach (char modifier in pattern.Substring(end + 1))
					{
						switch (modifier)
						{
							case 'i': options |= RegexOptions.IgnoreCase; break;
							case 'm': options |= RegexOptions.Multiline; break;
							case 's': options |= RegexOptions.Singleline; break;
							case 'x': options |= RegexOptions.IgnorePatternWhitespace; break;
							case 'U': ungreedy = true; break;
							case 'A': anchored = true; break;
							case 'D': dollarEndOnly = true; break;
							// u changes nothing here; spaces and line breaks among the modifiers
							// are ignored.
							case 'u': case ' ': case '\n': case '\r': break;
							// Only the first unknown modifier is reported; the rest are still
							// read.
							default: error = error ?? "Unknown modifier '" + modifier + "'"; break;
						}
					}
					if (error == null)
					{
						result = new Pattern();
						string expression = Translate(pattern.Substring(start + 1, end - start - 1), ungreedy,
							dollarEndOnly && (options & RegexOptions.Multiline) == 0, result.Names);
						try
						{
							// \G pins the match to the start position given to Match, as A asks;
							// the parentheses keep an alternation whole, since "\Ga|b" would pin
							// only "a".
							result.Regex = new Regex(anchored ? "\\G(?:" + expression + ")" : expression, options);
						}
						catch (ArgumentException e)
						{
							error = "Compilation failed: " + e.Message;
						}
					}
				}
			}
			if (error != null)
			{
				PhpException.Throw(PhpError.Warning, function + "(): " + error);
				return null;
			}
			lock (patterns) patterns[pattern] = result;
			return result;
		}

		private static readonly Regex quantifier = new Regex(@"\G\{\d+(,\d*)?\}");
		private static readonly Regex namedGroup = new Regex(@"\G\(\?(?:P?<([A-Za-z_]\w*)>|'([A-Za-z_]\w*)')");
		private static readonly Regex namedReference = new Regex(@"\G(?:\(\?P=(\w+)\)|\\k(?:<(\w+)>|'(\w+)'|\{(\w+)\}))");

		/// <summary>
		/// Writes a PCRE expression in .NET's terms: named groups numbered in order (their names in <paramref name="names"/>),
		/// POSIX classes, the greediness of U and the end of D.
		/// </summary>
		private static string Translate(string pattern, bool ungreedy, bool dollarEndOnly, List<string> names)
		{
			StringBuilder result = new StringBuilder(pattern.Length);
			bool groupOpen = false;
			for (int i = 0; i < pattern.Length; i++)
			{
				char c = pattern[i];
				// A '?' right after "(" starts a group construct, not a quantifier, so it is
				// neither lazy nor changed by U.
				bool afterGroupOpen = groupOpen;
				groupOpen = false;

				// References are looked at before backslashes, since \k starts with one. A name is
				// turned into its group's number because the names are not kept in the expression;
				// a name not seen so far is kept as it is.
				Match named = namedReference.Match(pattern, i);
				if (named.Success)
				{
					string name = named.Groups[1].Value + named.Groups[2].Value + named.Groups[3].Value + named.Groups[4].Value;
					result.Append("\\k<").Append(names.Contains(name) ? names.IndexOf(name).ToString() : name).Append('>');
					i += named.Length - 1;
				}
				else if (c == '\\' && i + 1 < pattern.Length)
				{
					result.Append(c).Append(pattern[++i]);
				}
				else if (c == '[')
				{
					i = TranslateClass(pattern, i, result);
				}
				else if (c == '(')
				{
					named = namedGroup.Match(pattern, i);
					// Only capturing groups take a place; other "(?" constructs (non-capturing,
					// lookaround) get none, as .NET doesn't number them.
					if (named.Success) names.Add(named.Groups[1].Value + named.Groups[2].Value);
					else if (i + 1 >= pattern.Length || pattern[i + 1] != '?') names.Add(null);
					result.Append('(');
					// A named group is written as a bare "(" so .NET numbers it in order with the
					// others.
					if (named.Success) i += named.Length - 1;
					else groupOpen = true;
				}
				else
				{
					// A '{' is a quantifier only as {n}, {n,} or {n,m}; otherwise it is a literal.
					string q = c == '*' || c == '+' || (c == '?' && !afterGroupOpen) ? c.ToString() : c == '{' ? quantifier.Match(pattern, i).Value : "";
					if (q.Length == 0)
					{
						// '$' becomes \z, the very end, only with D and without m; a '$' in a
						// class is handled by TranslateClass and never reaches here.
						result.Append(c == '$' && dollarEndOnly ? "\\z" : c.ToString());
						continue;
					}
					result.Append(q);
					i += q.Length - 1;
					// With U greediness is turned round: "a*" becomes "a*?" and "a*?" becomes "a*"
					// (the '?' skipped below); a following '+' is left as it is.
					if (!ungreedy || (i + 1 < pattern.Length && pattern[i + 1] == '+')) continue;
					if (i + 1 < pattern.Length && pattern[i + 1] == '?') i++;
					else result.Append('?');
				}
			}
			return result.ToString();
		}

		/// <summary>
		/// Writes the character class that starts at <paramref name="i"/>, with its POSIX classes; returns the index of its end.
		/// </summary>
		private static int TranslateClass(string pattern, int i, StringBuilder result)
		{
			result.Append('[');
			int first = ++i;
			// first is where a ']' is still a literal, as in "[]a]" and "[^]a]".
			if (i < pattern.Length && pattern[i] == '^') { result.Append('^'); first = ++i; }
			// Inside the class '[' and ']' are escaped so .NET takes them as literals, and an
			// escape is copied as a pair.
			for (; i < pattern.Length && (pattern[i] != ']' || i == first); i++)
			{
				string posix;
				Match name = Regex.Match(pattern.Substring(i), @"^\[:(\w+):\]");
				if (name.Success && PosixClasses.TryGetValue(name.Groups[1].Value, out posix))
				{
					result.Append(posix);
					i += name.Length - 1;
				}
				else if (pattern[i] == '\\' && i + 1 < pattern.Length) result.Append('\\').Append(pattern[++i]);
				else if (pattern[i] == '[' || pattern[i] == ']') result.Append('\\').Append(pattern[i]);
				else result.Append(pattern[i]);
			}
			result.Append(']');
			// The index of the closing ']' (or the pattern's length if none), so the caller's i++
			// steps past it.
			return i;
		}

		#endregion

		#region Offsets

		/// <summary>The count of bytes that the character at the index stands for (an escaped byte is one).</summary>
		private static int ByteCount(string str, int i)
		{
			char c = str[i];
			// UTF-8 lengths: "aé€" counts 1, 2 and 3; a surrogate pair counts 4 on its high half
			// and 0 on its low one.
			if (c < 0x80) return 1;
			if (c < 0x800) return 2;
			if (Char.IsHighSurrogate(c)) return 4;
			if (Char.IsLowSurrogate(c)) return i > 0 && Char.IsHighSurrogate(str[i - 1]) ? 0 : 1;
			return 3;
		}

		private static int ByteOffset(string str, int index)
		{
			int offset = 0;
			// In "aé€x" the index 3 is the byte offset 1 + 2 + 3 = 6.
			for (int i = 0; i < index; i++) offset += ByteCount(str, i);
			return offset;
		}

		private static int CharIndex(string str, int offset)
		{
			int i = 0;
			// The inverse of ByteOffset: an offset inside a character moves to the next one
			// ("aéb", offset 2 gives index 2), a negative one gives 0, one past the end gives the
			// length.
			for (int bytes = 0; i < str.Length && bytes < offset; i++) bytes += ByteCount(str, i);
			return i;
		}

		#endregion

		#region Quote, Grep

		public static object Quote(string str) { return Quote(str, null); }

		/// <summary>The string with PCRE's special characters, and the delimiter if given, escaped by a backslash.</summary>
		public static object Quote(string str, string delimiter)
		{
			StringBuilder result = new StringBuilder(str.Length);
			foreach (char c in str)
			{
				// NUL is written as the octal escape \000.
				if (c == '\0') result.Append("\\000");
				else
				{
					// Only the delimiter's first character is escaped.
					if (".\\+*?[^]$(){}=!<>|:-".IndexOf(c) >= 0 || (!String.IsNullOrEmpty(delimiter) && c == delimiter[0])) result.Append('\\');
					result.Append(c);
				}
			}
			return result.ToString();
		}

		public static object Grep(object pattern, PhpArray input) { return Grep(pattern, input, GrepFlags.None); }

		/// <summary>The items of the array whose values match the pattern (or, inverted, don't), with their keys; false for a bad pattern.</summary>
		public static object Grep(object pattern, PhpArray input, GrepFlags flags)
		{
			Pattern p = Parse(pattern, "preg_grep");
			if (p == null) return false;
			PhpArray result = new PhpArray();
			foreach (KeyValuePair<object, object> item in input)
				if (p.Regex.IsMatch(Convert.ObjectToString(item.Value)) != ((flags & GrepFlags.GrepInvert) != 0)) result[item.Key] = item.Value;
			return result;
		}

		#endregion

		#region Match, MatchAll

		public static int Match(object pattern, object subject) { PhpArray matches; return Match(pattern, subject, out matches, MatchFlags.None, 0); }
		public static int Match(object pattern, object subject, out PhpArray matches) { return Match(pattern, subject, out matches, MatchFlags.None, 0); }
		public static int Match(object pattern, object subject, out PhpArray matches, MatchFlags flags) { return Match(pattern, subject, out matches, flags, 0); }

		/// <summary>
		/// Whether the pattern matches the subject from the byte offset: 1 or 0, with the groups (by number and name) in
		/// <paramref name="matches"/>; -1 for a bad pattern.
		/// </summary>
		public static int Match(object pattern, object subject, out PhpArray matches, MatchFlags flags, int offset)
		{
			// Set before parsing, as the out parameter must be assigned on every return; a bad
			// pattern leaves it empty.
			matches = new PhpArray();
			Pattern p = Parse(pattern, "preg_match");
			if (p == null) return -1;
			string str = Convert.ObjectToString(subject);
			Match match = p.Regex.Match(str, CharIndex(str, offset));
			if (!match.Success) return 0;
			matches = Groups(p, match, str, (flags & MatchFlags.OffsetCapture) != 0);
			return 1;
		}

		public static int MatchAll(object pattern, object subject, out PhpArray matches) { return MatchAll(pattern, subject, out matches, MatchFlags.PatternOrder, 0); }
		public static int MatchAll(object pattern, object subject, out PhpArray matches, MatchFlags flags) { return MatchAll(pattern, subject, out matches, flags, 0); }

		/// <summary>
		/// The count of the pattern's matches in the subject from the byte offset; their groups in <paramref name="matches"/>,
		/// an array of each group's matches (PREG_PATTERN_ORDER) or of each match's groups (PREG_SET_ORDER); -1 for a bad pattern.
		/// </summary>
		public static int MatchAll(object pattern, object subject, out PhpArray matches, MatchFlags flags, int offset)
		{
			matches = new PhpArray();
			Pattern p = Parse(pattern, "preg_match_all");
			if (p == null) return -1;
			string str = Convert.ObjectToString(subject);
			bool offsetCapture = (flags & MatchFlags.OffsetCapture) != 0, setOrder = (flags & MatchFlags.SetOrder) != 0;

			PhpArray[] groups = new PhpArray[p.Names.Count];
			for (int i = 0; i < groups.Length; i++) groups[i] = new PhpArray();
			int count = 0;
			for (Match match = p.Regex.Match(str, CharIndex(str, offset)); match.Success; match = match.NextMatch(), count++)
			{
				// SET_ORDER wins when both orders are given.
				if (setOrder) matches.Add(Groups(p, match, str, offsetCapture));
				else for (int i = 0; i < groups.Length; i++) groups[i].Add(Capture(match.Groups[i], str, offsetCapture));
			}
			if (!setOrder)
			{
				for (int i = 0; i < groups.Length; i++)
				{
					if (p.Names[i] != null) matches[p.Names[i]] = PhpVariable.Copy(groups[i], CopyReason.Assigned);
					matches[i] = groups[i];
				}
			}
			return count;
		}

		/// <summary>A group's text, or with PREG_OFFSET_CAPTURE its text and byte offset (-1 if it did not match).</summary>
		private static object Capture(Group group, string subject, bool offsetCapture)
		{
			string text = group.Success ? group.Value : "";
			return offsetCapture ? new PhpArray(text, group.Success ? ByteOffset(subject, group.Index) : -1) : (object)text;
		}

		/// <summary>The groups of a match up to the last one that matched, each by its name (if any) and number.</summary>
		private static PhpArray Groups(Pattern pattern, Match match, string subject, bool offsetCapture)
		{
			PhpArray result = new PhpArray();
			int count = match.Groups.Count;
			while (count > 1 && !match.Groups[count - 1].Success) count--;
			for (int i = 0; i < count; i++)
			{
				// The name's key is added before the number's, so the array lists them in that
				// order.
				if (pattern.Names[i] != null) result[pattern.Names[i]] = Capture(match.Groups[i], subject, offsetCapture);
				result[i] = Capture(match.Groups[i], subject, offsetCapture);
			}
			return result;
		}

		#endregion

		#region Replace

		public static object Replace(object pattern, object replacement, object subject) { int count = 0; return Replace(pattern, replacement, null, subject, -1, ref count, "preg_replace"); }
		public static object Replace(object pattern, object replacement, object subject, int limit) { int count = 0; return Replace(pattern, replacement, null, subject, limit, ref count, "preg_replace"); }

		/// <summary>
		/// The subject (or each subject of an array) with the matches of the pattern (or of each pattern of an array, with the
		/// replacement of the same place) replaced, at most <paramref name="limit"/> times a pattern (-1: all); \n, $n and ${n}
		/// in a replacement stand for group n. <paramref name="count"/> gets the count of replacements; null for a bad pattern.
		/// </summary>
		public static object Replace(object pattern, object replacement, object subject, int limit, ref int count)
		{
			return Replace(pattern, replacement, null, subject, limit, ref count, "preg_replace");
		}

		public static object Replace(object pattern, PhpCallback callback, object subject) { int count = 0; return Replace(pattern, null, callback, subject, -1, ref count, "preg_replace_callback"); }
		public static object Replace(object pattern, PhpCallback callback, object subject, int limit) { int count = 0; return Replace(pattern, null, callback, subject, limit, ref count, "preg_replace_callback"); }

		/// <summary>
		/// As <see cref="Replace(object,object,object,int,ref int)"/>, the replacement of each match being what the callback
		/// returns for the array of its groups.
		/// </summary>
		public static object Replace(object pattern, PhpCallback callback, object subject, int limit, ref int count)
		{
			return Replace(pattern, null, callback, subject, limit, ref count, "preg_replace_callback");
		}

		private static object Replace(object pattern, object replacement, PhpCallback callback, object subject, int limit, ref int count, string function)
		{
			// Only the callback variant needs a callback; the other passes null here.
			if (function == "preg_replace_callback" && callback == null)
			{
				PhpException.Throw(PhpError.Warning, String.Format(PHP.Core.Resources.ManagedResources.InvalidCallback, function));
				return null;
			}
			PhpArray subjects = subject as PhpArray;
			if (subjects == null) return ReplaceOne(pattern, replacement, callback, Convert.ObjectToString(subject), limit, ref count, function);

			PhpArray result = new PhpArray();
			foreach (KeyValuePair<object, object> item in subjects)
			{
				string replaced = ReplaceOne(pattern, replacement, callback, Convert.ObjectToString(item.Value), limit, ref count, function);
				// A subject whose replacement failed is left out of the result; count sums over
				// all subjects.
				if (replaced != null) result[item.Key] = replaced;
			}
			return result;
		}

		private static string ReplaceOne(object pattern, object replacement, PhpCallback callback, string subject, int limit, ref int count, string function)
		{
			List<object> patterns = new List<object>(), replacements = null;
			if (pattern is PhpArray) foreach (KeyValuePair<object, object> item in (PhpArray)pattern) patterns.Add(item.Value);
			else patterns.Add(pattern);
			if (replacement is PhpArray)
			{
				replacements = new List<object>();
				foreach (KeyValuePair<object, object> item in (PhpArray)replacement) replacements.Add(item.Value);
			}

			int replaced = 0;
			for (int i = 0; i < patterns.Count; i++)
			{
				Pattern p = Parse(patterns[i], function);
				// A bad pattern gives null and drops the replacements of the patterns before it;
				// their count is not added, since count grows only at the end.
				if (p == null) return null;
				// A replacement array shorter than the patterns gives "" for the rest; a single
				// replacement goes with every pattern.
				string with = replacements == null ? Convert.ObjectToString(replacement) : i < replacements.Count ? Convert.ObjectToString(replacements[i]) : "";
				// Each pattern works on the previous pattern's result; the limit counts for each
				// pattern apart, and -1 lets .NET replace all.
				subject = p.Regex.Replace(subject, match =>
				{
					replaced++;
					return callback != null ? Convert.ObjectToString(callback.Invoke(Groups(p, match, subject, false))) : Substitute(with, match);
				}, limit < -1 ? 0 : limit);
			}
			count += replaced;
			return subject;
		}

		private static readonly Regex backReference = new Regex(@"\G(?:[\\$](\d{1,2})|\$\{(\d{1,2})\})");

		/// <summary>The replacement with its references to groups (\n, $n, ${n}) replaced by their text; \\ and \$ are \ and $.</summary>
		private static string Substitute(string replacement, Match match)
		{
			StringBuilder result = new StringBuilder(replacement.Length);
			char last = '\0';
			for (int i = 0; i < replacement.Length; i++)
			{
				char c = replacement[i];
				if (c == '\\' || c == '$')
				{
					// A backslash before '\' or '$' is overwritten by it, so "\$1" gives "$1"
					// literally; last is reset so "\\\\" gives two backslashes.
					if (last == '\\')
					{
						result[result.Length - 1] = c;
						last = '\0';
						continue;
					}
					Match reference = backReference.Match(replacement, i);
					if (reference.Success)
					{
						// Up to two digits: "$12" is group 12. A reference past the last group is
						// consumed and gives nothing.
						int n = Int32.Parse(reference.Groups[1].Value + reference.Groups[2].Value);
						if (n < match.Groups.Count) result.Append(match.Groups[n].Value);
						i += reference.Length - 1;
						last = '\0';
						continue;
					}
				}
				result.Append(c);
				last = c;
			}
			return result.ToString();
		}

		#endregion

		#region Split

		public static object Split(object pattern, object subject) { return Split(pattern, subject, -1, SplitFlags.None); }
		public static object Split(object pattern, object subject, int limit) { return Split(pattern, subject, limit, SplitFlags.None); }

		/// <summary>
		/// The pieces of the subject between the matches of the pattern, at most <paramref name="limit"/> (-1 or 0: all), without
		/// empty pieces (PREG_SPLIT_NO_EMPTY), with the groups of each match (PREG_SPLIT_DELIM_CAPTURE), each with its byte
		/// offset (PREG_SPLIT_OFFSET_CAPTURE); false for a bad pattern.
		/// </summary>
		public static object Split(object pattern, object subject, int limit, SplitFlags flags)
		{
			Pattern p = Parse(pattern, "preg_split");
			if (p == null) return false;
			string str = Convert.ObjectToString(subject);
			bool noEmpty = (flags & SplitFlags.NoEmpty) != 0, offsetCapture = (flags & SplitFlags.OffsetCapture) != 0;
			// A limit of 0 means no limit, as -1 does.
			if (limit == 0) limit = -1;

			PhpArray result = new PhpArray();
			int start = 0, pieces = 0;
			Action<int, int> add = (from, to) =>
			{
				if (noEmpty && from == to) return;
				string piece = str.Substring(from, to - from);
				result.Add(offsetCapture ? new PhpArray(piece, ByteOffset(str, from)) : (object)piece);
			};
			// Stops cutting after limit - 1 pieces; the rest becomes the last piece. "a,b,c" split
			// on "/,/" with limit 2 gives "a" and "b,c".
			for (Match match = p.Regex.Match(str); match.Success && (limit < 0 || pieces < limit - 1); match = match.NextMatch())
			{
				// Empty pieces that NO_EMPTY drops don't count toward the limit.
				if (!noEmpty || match.Index > start) pieces++;
				add(start, match.Index);
				start = match.Index + match.Length;
				if ((flags & SplitFlags.DelimCapture) == 0) continue;
				int count = match.Groups.Count;
				while (count > 1 && !match.Groups[count - 1].Success) count--;
				// Groups up to the last that matched; they don't count toward the limit.
				for (int i = 1; i < count; i++) add(match.Groups[i].Index, match.Groups[i].Index + match.Groups[i].Length);
			}
			add(start, str.Length);
			return result;
		}

		#endregion
	}

	/// <summary>
	/// PHP's POSIX regular expression functions (ereg): extended regular expressions in .NET's terms, with the leftmost
	/// longest match where an alternation makes it differ from .NET's first.
	/// </summary>
	public static class PosixRegExp
	{
		private static readonly Dictionary<string, Regex> expressions = new Dictionary<string, Regex>();

		/// <summary>
		/// The .NET expression of a POSIX pattern; null and a warning if .NET can't take it. In a bracket a backslash is
		/// itself and [:class:] a POSIX class; elsewhere a backslash makes the next character literal, '.' takes new lines
		/// and '$' is the end of the string.
		/// </summary>
		private static Regex Parse(string pattern, bool ignoreCase, string function)
		{
			// The case flag is part of the key, so a pattern is cached once for each case mode.
			string key = (ignoreCase ? "i" : "c") + pattern;
			Regex regex;
			lock (expressions) if (expressions.TryGetValue(key, out regex)) return regex;

			StringBuilder result = new StringBuilder();
			for (int i = 0; i < pattern.Length; i++)
			{
				char c = pattern[i];
				// Regex.Escape makes the character after the backslash a literal in .NET.
				if (c == '\\' && i + 1 < pattern.Length) result.Append(Regex.Escape(pattern[++i].ToString()));
				else if (c == '$') result.Append("\\z");
				else if (c != '[') result.Append(c);
				else
				{
					result.Append('[');
					int first = ++i;
					if (i < pattern.Length && pattern[i] == '^') { result.Append('^'); first = ++i; }
					// Backslash, '[', ']' and '^' are escaped in the bracket so .NET takes them as
					// literals.
					for (; i < pattern.Length && (pattern[i] != ']' || i == first); i++)
					{
						string posix;
						Match name = Regex.Match(pattern.Substring(i), @"^\[:(\w+):\]");
						if (name.Success && PerlRegExp.PosixClasses.TryGetValue(name.Groups[1].Value, out posix))
						{
							result.Append(posix);
							i += name.Length - 1;
						}
						else result.Append("\\[]^".IndexOf(pattern[i]) >= 0 ? "\\" + pattern[i] : pattern[i].ToString());
					}
					result.Append(']');
				}
			}
			try
			{
				// Singleline makes '.' take new lines.
				regex = new Regex(result.ToString(), RegexOptions.Singleline | RegexOptions.CultureInvariant | (ignoreCase ? RegexOptions.IgnoreCase : 0));
			}
			catch (ArgumentException e)
			{
				PhpException.Throw(PhpError.Warning, function + "(): " + e.Message);
				return null;
			}
			lock (expressions) expressions[key] = regex;
			return regex;
		}

		/// <summary>The leftmost match from the index, made as long as the expression lets it be.</summary>
		private static Match Longest(Regex regex, string str, int start)
		{
			Match match = regex.Match(str, start);
			// Without '|', .NET's match is returned as it is.
			if (!match.Success || regex.ToString().IndexOf('|') < 0) return match;
			// a shorter end is marked by U+FFFF after it, so that '$' (\z) still takes only the real end
			Regex whole = new Regex("\\G(?:" + regex + ")\\z", regex.Options), within = new Regex("\\G(?:" + regex + ")(?=\\uFFFF\\z)", regex.Options);
			// Tries the ends from the longest down. For "a|ab" on "abc", .NET matches "a"; end 3
			// fails, end 2 matches "ab", which is returned.
			for (int end = str.Length; end > match.Index + match.Length; end--)
			{
				Match longer = end == str.Length ? whole.Match(str, match.Index) : within.Match(str.Substring(0, end) + "\uFFFF", match.Index);
				if (longer.Success) return longer;
			}
			return match;
		}

		#region Match, MatchIgnoreCase

		public static int Match(string pattern, string str) { return Match(pattern, str, null, false, "ereg"); }
		public static int Match(string pattern, string str, PhpReference regs) { return Match(pattern, str, regs, false, "ereg"); }
		public static int MatchIgnoreCase(string pattern, string str) { return Match(pattern, str, null, true, "eregi"); }
		public static int MatchIgnoreCase(string pattern, string str, PhpReference regs) { return Match(pattern, str, regs, true, "eregi"); }

		/// <summary>
		/// The length of the match (at least 1), with its groups in <paramref name="regs"/> (false for a group that took
		/// nothing); -1 if there is none or the pattern is bad.
		/// </summary>
		private static int Match(string pattern, string str, PhpReference regs, bool ignoreCase, string function)
		{
			Regex regex = Parse(pattern, ignoreCase, function);
			if (regex == null) return -1;
			Match match = Longest(regex, str, 0);
			if (!match.Success) return -1;
			if (regs != null)
			{
				PhpArray groups = new PhpArray();
				for (int i = 0; i < match.Groups.Count; i++)
					groups[i] = match.Groups[i].Length > 0 ? match.Groups[i].Value : (object)false;
				regs.value = groups;
			}
			// At least 1, so an empty match still counts as found.
			return Math.Max(match.Length, 1);
		}

		#endregion

		#region Replace, ReplaceIgnoreCase, Split, SplitIgnoreCase, GetCaseInsensitivePattern

		public static string Replace(string pattern, string replacement, string str) { return Replace(pattern, replacement, str, false, "ereg_replace"); }
		public static string ReplaceIgnoreCase(string pattern, string replacement, string str) { return Replace(pattern, replacement, str, true, "eregi_replace"); }

		/// <summary>The string with each match replaced; \\0 to \\9 in the replacement stand for the groups. Null for a bad pattern.</summary>
		private static string Replace(string pattern, string replacement, string str, bool ignoreCase, string function)
		{
			Regex regex = Parse(pattern, ignoreCase, function);
			if (regex == null) return null;
			StringBuilder result = new StringBuilder();
			int position = 0;
			for (Match match = Longest(regex, str, 0); match.Success; )
			{
				result.Append(str, position, match.Index - position);
				// "\\" gives one backslash; a group number past the last group gives "".
				result.Append(Regex.Replace(replacement, @"\\(\d|\\)", r => r.Groups[1].Value == "\\" ? "\\"
					: Int32.Parse(r.Groups[1].Value) < match.Groups.Count ? match.Groups[Int32.Parse(r.Groups[1].Value)].Value : ""));
				position = match.Index + match.Length;
				// An empty match copies the next character and steps past it; otherwise the same
				// place would match again forever. "x*" on "ab" with "-" gives "-a-b-".
				if (match.Length == 0)
				{
					if (position < str.Length) result.Append(str[position]);
					position++;
				}
				if (position > str.Length) break;
				match = Longest(regex, str, position);
			}
			if (position < str.Length) result.Append(str, position, str.Length - position);
			return result.ToString();
		}

		public static PhpArray Split(string pattern, string str) { return Split(pattern, str, -1, false); }
		public static PhpArray Split(string pattern, string str, int limit) { return Split(pattern, str, limit, false); }
		public static PhpArray SplitIgnoreCase(string pattern, string str) { return Split(pattern, str, -1, true); }
		public static PhpArray SplitIgnoreCase(string pattern, string str, int limit) { return Split(pattern, str, limit, true); }

		/// <summary>The pieces between the matches, at most <paramref name="limit"/> (the last holding the rest); null for a bad pattern.</summary>
		private static PhpArray Split(string pattern, string str, int limit, bool ignoreCase)
		{
			Regex regex = Parse(pattern, ignoreCase, ignoreCase ? "spliti" : "split");
			if (regex == null) return null;
			PhpArray result = new PhpArray();
			int position = 0;
			// Stops at an empty match, which would never advance; a limit of 0 or less means none.
			for (Match match = Longest(regex, str, 0); match.Success && match.Length > 0 && (limit <= 0 || result.Count < limit - 1); match = Longest(regex, str, position))
			{
				result.Add(str.Substring(position, match.Index - position));
				position = match.Index + match.Length;
			}
			result.Add(str.Substring(position));
			return result;
		}

		/// <summary>A pattern that matches the string in any case: each letter as [Xx].</summary>
		public static string GetCaseInsensitivePattern(string str)
		{
			StringBuilder result = new StringBuilder();
			foreach (char c in str)
				result.Append(Char.IsLetter(c) ? "[" + Char.ToUpperInvariant(c) + Char.ToLowerInvariant(c) + "]" : c.ToString());
			return result.ToString();
		}

		#endregion
	}
}
