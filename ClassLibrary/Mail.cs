using System;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using PHP.Core;
using PHP.Core.Text;
using Convert = PHP.Core.Convert;

namespace PHP.Library
{
	/// <summary>
	/// mail(), which speaks SMTP to the server of the ini options SMTP and smtp_port, and ezmlm_hash.
	/// </summary>
	public static class Mailer
	{
		public static bool Mail(string to, string subject, string message) { return Mail(to, subject, message, null, null); }
		public static bool Mail(string to, string subject, string message, string additional_headers) { return Mail(to, subject, message, additional_headers, null); }

		/// <summary>
		/// Sends the message with the headers to the recipients (separated by commas) and those of the Cc and Bcc headers
		/// through the SMTP server, from the address of the From header or the ini option sendmail_from, without the Bcc
		/// header; false and a warning if it has no recipient, or the server can't be reached or refuses it.
		/// </summary>
		public static bool Mail(string to, string subject, string message, string additional_headers, string additional_parameters)
		{
			ScriptContext context = ScriptContext.CurrentContext;
			// Control characters become spaces, so a CR or LF in the value can't end the header
			// line. Only a fold, CRLF followed by a space or tab, stays.
			to = HeaderValue(to);
			subject = HeaderValue(subject);
			string headers = (additional_headers ?? "").Trim();
			// The first From: line of the headers is used. With CRLF lines, "$" stops before "\n",
			// and Trim drops the "\r" left in the group.
			Match from = Regex.Match(headers, @"^From:\s*(.*)$", RegexOptions.Multiline | RegexOptions.IgnoreCase);
			string sender = from.Success ? from.Groups[1].Value.Trim() : Convert.ObjectToString(context.Configuration["sendmail_from"]);
			if (sender.Length == 0)
			{
				PhpException.Throw(PhpError.Warning, "mail(): \"sendmail_from\" not set in php.ini or custom \"From:\" header missing");
				return false;
			}
			// "to" comes first, then each Cc and Bcc line, split at commas with empty entries
			// dropped. "A <a@x>, b@y" gives a@x and b@y.
			string[] recipients = Regex.Matches(headers, @"^(?:Cc|Bcc):(.*)$", RegexOptions.Multiline | RegexOptions.IgnoreCase)
				.Select(header => header.Groups[1].Value).Prepend(to).SelectMany(list => list.Split(',')).Select(Address).Where(address => address.Length > 0).ToArray();
			if (recipients.Length == 0)
			{
				PhpException.Throw(PhpError.Warning, "mail(): No recipient addresses found in header");
				return false;
			}
			// Bcc lines are removed only after their addresses are collected.
			headers = Regex.Replace(headers, @"^Bcc:.*\n?", "", RegexOptions.Multiline | RegexOptions.IgnoreCase).Trim();
			string host = Convert.ObjectToString(context.Configuration["SMTP"]);
			int port = Convert.ObjectToInteger(context.Configuration["smtp_port"]);
			try
			{
				using (TcpClient client = new TcpClient(host, port))
				{
					NetworkStream stream = client.GetStream();
					StreamReader reader = new StreamReader(stream, Encoding.ASCII);
					Func<string, string, bool> say = (command, expected) =>
					{
						if (command != null)
						{
							byte[] bytes = BinaryEncoding.GetBytes(command + "\r\n");
							stream.Write(bytes, 0, bytes.Length);
						}
						string reply;
						// Lines like "250-..." continue a reply; the last line is the one whose
						// fourth character is not "-".
						while ((reply = reader.ReadLine()) != null && reply.Length > 3 && reply[3] == '-') { }
						if (reply != null && reply.StartsWith(expected)) return true;
						PhpException.Throw(PhpError.Warning, "mail(): SMTP server response: " + reply);
						return false;
					};
					// Line ends become CRLF, and a line starting with "." gets a second dot so it
					// can't end the data early. say adds the CRLF after the final ".".
					string body = "To: " + to + "\r\nSubject: " + subject + "\r\n" + (headers.Length > 0 ? headers.Replace("\r\n", "\n").Replace("\n", "\r\n") + "\r\n" : "")
						+ "\r\n" + Regex.Replace(message.Replace("\r\n", "\n").Replace("\n", "\r\n"), "^\\.", "..", RegexOptions.Multiline) + "\r\n.";
					// && stops at the first refused step; QUIT is still sent.
					bool sent = say(null, "220") && say("HELO " + Environment.MachineName, "250") && say("MAIL FROM:<" + Address(sender) + ">", "250");
					foreach (string recipient in recipients)
						sent = sent && say("RCPT TO:<" + recipient + ">", "25");
					sent = sent && say("DATA", "354") && say(body, "250");
					say("QUIT", "221");
					return sent;
				}
			}
			catch (Exception e) when (e is SocketException || e is IOException)
			{
				PhpException.Throw(PhpError.Warning, "mail(): Failed to connect to mailserver at \"" + host + "\" port " + port
					+ ", verify your \"SMTP\" and \"smtp_port\" setting in php.ini or use ini_set()");
				return false;
			}
		}

		/// <summary>The text without trailing white space, each control character a space but where CRLF and a space or tab fold a line.</summary>
		private static string HeaderValue(string text)
		{
			return Regex.Replace(text.TrimEnd(), @"\r\n(?=[ \t])|[\x00-\x1f\x7f]", control => control.Length > 1 ? control.Value : " ");
		}

		/// <summary>The address of "Name &lt;address&gt;", or the text as it is.</summary>
		private static string Address(string text)
		{
			Match address = Regex.Match(text, "<([^>]*)>");
			return address.Success ? address.Groups[1].Value : text.Trim();
		}

		/// <summary>The hash (0 to 52) of an address by which ezmlm stores it.</summary>
		public static int ezmlm_hash(string address)
		{
			// h becomes h*33 (h + (h << 5)) XOR the lowercased byte, wrapping at 2^32. The
			// remainder mod 53 is always 0 to 52.
			uint h = 5381;
			foreach (byte b in BinaryEncoding.GetBytes(address))
				h = unchecked((h + (h << 5)) ^ (uint)Char.ToLowerInvariant((char)b));
			return (int)(h % 53);
		}
	}
}
