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
	/// PHP's URL, Base64 and HTTP functions.
	/// </summary>
	public static class Web
	{
		/// <summary>The parts of a URL (PHP's PHP_URL_* constants).</summary>
		public enum UrlComponent
		{
			Scheme = 0,
			Host = 1,
			Port = 2,
			User = 3,
			Password = 4,
			Path = 5,
			Query = 6,
			Fragment = 7
		}

		#region EncodeBase64, DecodeBase64

		/// <summary>The bytes in Base64.</summary>
		public static string EncodeBase64(PhpBytes binaryData)
		{
			return System.Convert.ToBase64String(binaryData.Data);
		}

		/// <summary>The bytes of Base64 text; characters outside Base64's alphabet are skipped, as PHP does.</summary>
		public static PhpBytes DecodeBase64(string encodedData)
		{
			const string alphabet = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789+/";
			List<byte> result = new List<byte>();
			int bits = 0, count = 0;
			foreach (char c in encodedData)
			{
				int value = alphabet.IndexOf(c);
				if (c == '=') break;
				if (value < 0) continue;
				bits = (bits << 6) | value;
				if ((count += 6) >= 8)
				{
					count -= 8;
					result.Add((byte)(bits >> count));
				}
			}
			return new PhpBytes(result.ToArray());
		}

		#endregion

		#region ParseUrl, ParseUrlQuery

		private static readonly Regex url = new Regex(@"^(?:([A-Za-z][A-Za-z0-9+.-]*):)?(?://(?:([^:@/?#]*)(?::([^@/?#]*))?@)?(\[[^\]]*\]|[^:/?#]*)(?::(\d*))?)?([^?#]*)(?:\?([^#]*))?(?:#(.*))?$", RegexOptions.Singleline);

		/// <summary>
		/// The parts of a URL that it has: scheme, host, port, user, pass, path, query, fragment; null for an empty host
		/// after // (but in file:) or a port past 65535.
		/// </summary>
		public static PhpArray ParseUrl(string url)
		{
			Match match = Web.url.Match(url);
			PhpArray result = new PhpArray();
			string[] names = { "scheme", "host", "port", "user", "pass", "path", "query", "fragment" };
			int[] groups = { 1, 4, 5, 2, 3, 6, 7, 8 };
			for (int i = 0; i < names.Length; i++)
			{
				Group group = match.Groups[groups[i]];
				if ((i == 1 && group.Success && group.Length == 0 && !String.Equals(match.Groups[1].Value, "file", StringComparison.OrdinalIgnoreCase))
					|| (i == 2 && group.Length > 0 && (group.Length > 5 || Int32.Parse(group.Value) > 65535))) return null;
				if (!group.Success || (group.Length == 0 && (i == 1 || i == 2 || i == 5))) continue;
				result[names[i]] = i == 2 ? (object)Convert.ObjectToInteger(group.Value) : group.Value;
			}
			return result;
		}

		/// <summary>One part of a URL, or null if it has none; false for a URL that <see cref="ParseUrl(string)"/> refuses.</summary>
		public static object ParseUrl(string url, UrlComponent component)
		{
			string[] names = { "scheme", "host", "port", "user", "pass", "path", "query", "fragment" };
			PhpArray parts = ParseUrl(url);
			if (parts == null) return false;
			return (int)component >= 0 && (int)component < names.Length ? parts[names[(int)component]] : null;
		}

		/// <summary>Sets the variables that a query string holds ("a=1&amp;b[]=2&amp;c[k]=3") in the table.</summary>
		public static void ParseUrlQuery(PhpArray variables, string query)
		{
			foreach (string pair in query.Split('&', StringSplitOptions.RemoveEmptyEntries))
			{
				int eq = pair.IndexOf('=');
				string name = UrlDecode(eq < 0 ? pair : pair.Substring(0, eq)), value = eq < 0 ? "" : UrlDecode(pair.Substring(eq + 1));
				int bracket = name.IndexOf('[');
				string top = (bracket < 0 ? name : name.Substring(0, bracket)).Replace('.', '_').Replace(' ', '_');
				if (top.Length == 0) continue;

				List<string> keys = new List<string> { top };
				if (bracket >= 0) foreach (Match m in Regex.Matches(name.Substring(bracket), @"\[([^\]]*)\]")) keys.Add(m.Groups[1].Value);

				PhpArray array = variables;
				for (int i = 0; i < keys.Count - 1; i++)
				{
					PhpArray inner = keys[i].Length == 0 ? null : array[keys[i]] as PhpArray;
					if (inner == null)
					{
						inner = new PhpArray();
						if (keys[i].Length == 0) array.Add(inner);
						else array[keys[i]] = inner;
					}
					array = inner;
				}
				if (keys[keys.Count - 1].Length == 0) array.Add(value);
				else array[keys[keys.Count - 1]] = value;
			}
		}

		/// <summary>The variables that a query string holds, in a new array.</summary>
		public static void ParseUrlQuery(PhpArray variables, string query, out PhpArray result)
		{
			result = new PhpArray();
			ParseUrlQuery(result, query);
		}

		#endregion

		#region UrlEncode, UrlDecode, RawUrlEncode, RawUrlDecode, UrlEncodeUnicode

		/// <summary>The string's bytes in a form: letters, digits and -_. kept, space as +, others as %XX.</summary>
		public static string UrlEncode(string url) { return Encode(url, "-_.", true, false); }

		/// <summary>The string's bytes by RFC 3986: letters, digits and -_.~ kept, others as %XX.</summary>
		public static string RawUrlEncode(string url) { return Encode(url, "-_.~", false, false); }

		/// <summary>As <see cref="UrlEncode"/>, with each character beyond ASCII as %uXXXX.</summary>
		public static string UrlEncodeUnicode(string url) { return Encode(url, "-_.", true, true); }

		/// <summary>The string with + as space and %XX as the byte.</summary>
		public static string UrlDecode(string url) { return Decode(url, true); }

		/// <summary>The string with %XX as the byte.</summary>
		public static string RawUrlDecode(string url) { return Decode(url, false); }

		private static string Encode(string str, string safe, bool plus, bool unicode)
		{
			StringBuilder result = new StringBuilder();
			foreach (char c in str)
			{
				if (unicode && c > 0x7f && (c < '\udc80' || c > '\udcff')) result.Append("%u").Append(((int)c).ToString("X4"));
				else if (Char.IsAsciiLetterOrDigit(c) || safe.IndexOf(c) >= 0) result.Append(c);
				else if (c == ' ' && plus) result.Append('+');
				else foreach (byte b in BinaryEncoding.GetBytes(c.ToString())) result.Append('%').Append(b.ToString("X2"));
			}
			return result.ToString();
		}

		private static string Decode(string str, bool plus)
		{
			byte[] bytes = BinaryEncoding.GetBytes(str);
			List<byte> result = new List<byte>(bytes.Length);
			for (int i = 0; i < bytes.Length; i++)
			{
				if (bytes[i] == '%' && i + 2 < bytes.Length && Uri.IsHexDigit((char)bytes[i + 1]) && Uri.IsHexDigit((char)bytes[i + 2]))
				{
					result.Add(System.Convert.ToByte(Encoding.ASCII.GetString(bytes, i + 1, 2), 16));
					i += 2;
				}
				else result.Add(plus && bytes[i] == '+' ? (byte)' ' : bytes[i]);
			}
			return BinaryEncoding.GetString(result.ToArray());
		}

		#endregion

		#region GetMetaTags, SetCookie

		public static PhpArray GetMetaTags(string filename) { return GetMetaTags(filename, FileOpenOptions.Empty); }

		/// <summary>The name and content of each meta tag of an HTML file's head: names lower-cased, PHP's unsafe characters (. \ + * ? [ ^ ] $ ( ) and space) as _.</summary>
		public static PhpArray GetMetaTags(string filename, FileOpenOptions options)
		{
			PhpStream stream = PhpStream.Open(filename, "rb", options, "get_meta_tags");
			if (stream == null) return null;
			string html;
			try { html = BinaryEncoding.GetString(stream.Read(Int32.MaxValue / 2)); }
			finally { stream.Close(); }

			int head = html.IndexOf("</head>", StringComparison.OrdinalIgnoreCase);
			PhpArray result = new PhpArray();
			foreach (Match tag in Regex.Matches(head < 0 ? html : html.Substring(0, head), @"<meta\s[^>]*>", RegexOptions.IgnoreCase))
			{
				Dictionary<string, string> attributes = Regex.Matches(tag.Value, @"(\w+)\s*=\s*(?:""([^""]*)""|'([^']*)'|([^\s>]+))")
					.GroupBy(m => m.Groups[1].Value.ToLowerInvariant()).ToDictionary(g => g.Key, g => g.First().Groups.Values.Skip(2).First(v => v.Success).Value);
				string name, content;
				if (attributes.TryGetValue("name", out name) && attributes.TryGetValue("content", out content))
					result[Regex.Replace(name.ToLowerInvariant(), @"[.\\+*?[^\]$() ]", "_")] = content;
			}
			return result;
		}

		public static bool SetCookie(string name) { return SetCookie(name, "", 0, "", "", false); }
		public static bool SetCookie(string name, string value) { return SetCookie(name, value, 0, "", "", false); }
		public static bool SetCookie(string name, string value, int expire) { return SetCookie(name, value, expire, "", "", false); }
		public static bool SetCookie(string name, string value, int expire, string path) { return SetCookie(name, value, expire, path, "", false); }
		public static bool SetCookie(string name, string value, int expire, string path, string domain) { return SetCookie(name, value, expire, path, domain, false); }

		/// <summary>
		/// Sends a cookie with the response's headers; as in PHP's console there is no response to carry it, but once
		/// output has gone out, headers can't be sent: false and a warning.
		/// </summary>
		public static bool SetCookie(string name, string value, int expire, string path, string domain, bool secure)
		{
			if (name.IndexOfAny("=,; \t\r\n\v\f".ToCharArray()) >= 0)
			{
				PhpException.Throw(PhpError.Warning, "setcookie(): Cookie names cannot contain any of the following '=,; \\t\\r\\n\\013\\014'");
				return false;
			}
			if (ScriptContext.CurrentContext.HeadersSent)
			{
				PhpException.Throw(PhpError.Warning, "setcookie(): Cannot modify header information - headers already sent");
				return false;
			}
			return true;
		}

		#endregion
	}
}
