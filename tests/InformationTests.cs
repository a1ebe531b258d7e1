/*
 * Covers the runtime's information, output and network functions, all called by name through
 * Php.Call and compared with the system tools or a local peer. Warnings and printed output are
 * read from the StringWriter that Php.CaptureOutput installs. Php.Dump renders arrays as
 * space-separated key=value pairs. Several tests change shared state (output buffers, ini options,
 * locale) and reset it before they end so later tests see defaults.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using PHP.Core;
using PHP.Core.Text;
using Xunit;
using Convert = PHP.Core.Convert;

namespace PHP.Tests
{
	public class InformationTests
	{
		[Fact]
		public void VersionsSystemAndProcess()
		{
			string version = (string)Php.Call("phpversion");
			Assert.Matches(@"^5\.\d+\.\d+$", version);
			// phpversion with an extension name returns the same version string here, and an
			// unknown extension yields false.
			Assert.Equal(version, Php.Call("phpversion", "zlib"));
			Assert.Equal(false, Php.Call("phpversion", "nothing"));
			Assert.Matches(@"^2\.\d+\.\d+$", (string)Php.Call("zend_version"));
			Assert.Equal(Php.Run("uname", "-m").Trim(), Php.Call("php_uname", "m"));
			Assert.Equal(Php.Run("uname", "-s").Trim(), Php.Call("php_uname", "s"));
			Assert.StartsWith(Php.Run("uname", "-s").Trim() + " " + Php.Run("uname", "-n").Trim() + " " + Php.Run("uname", "-r").Trim(), (string)Php.Call("php_uname"));
			Assert.Equal("cli", Php.Call("php_sapi_name"));
			Assert.Equal("PHPE9568F34-D428-11d2-A769-00AA001ACF42 PHPE9568F35-D428-11d2-A769-00AA001ACF42", Php.Call("php_logo_guid") + " " + Php.Call("zend_logo_guid"));

			// "rc" sorts before a plain release and "pl" after it. "1.0.0" and "1.0-0" compare
			// equal, so '-' separates parts like '.'. An operator argument turns the result into a
			// bool, and an unknown operator gives null.
			Assert.Equal(new object[] { -1, -1, 1, 0, true, false, null, 1 }, new[]
			{
				Php.Call("version_compare", "1.0rc1", "1.0"), Php.Call("version_compare", "1.0", "1.0.1"), Php.Call("version_compare", "1.0pl1", "1.0"),
				Php.Call("version_compare", "1.0.0", "1.0-0"), Php.Call("version_compare", "1.0", "1.0.1", "<"), Php.Call("version_compare", "1.0rc1", "1.0", "ge"),
				Php.Call("version_compare", "1", "2", "nothing"), Php.Call("version_compare", "1#0", "1.0")
			});

			string script = Assembly.GetEntryAssembly().Location;
			// stat prints the owner uid, gid, inode, modification time and owner name of the entry
			// assembly. These are the file facts the getmy* functions and getlastmod report for
			// the running script.
			string[] stat = Php.Run("stat", "-c", "%u %g %i %Y %U", script).Split();
			// getmyinode returns an int, so the 64-bit inode is truncated with an unchecked cast
			// before comparing.
			Assert.Equal(new object[] { Environment.ProcessId, Int32.Parse(stat[0]), Int32.Parse(stat[1]), unchecked((int)Int64.Parse(stat[2])), Int32.Parse(stat[3]), stat[4] }, new[]
			{
				Php.Call("getmypid"), Php.Call("getmyuid"), Php.Call("getmygid"), Php.Call("getmyinode"), Php.Call("getlastmod"), Php.Call("get_current_user")
			});
			// The entry assembly is the only entry in both included-file lists.
			Assert.Equal("0=" + script, Php.Dump(Php.Call("get_included_files")));
			Assert.Equal("0=" + script, Php.Dump(Php.Call("get_required_files")));

			int before = (int)Php.Call("memory_get_usage");
			// 20 << 20 bytes is 20 MiB. GC.KeepAlive keeps the array reachable past the second
			// memory reading so it cannot be collected before the comparison.
			byte[] big = new byte[20 << 20];
			Assert.True((int)Php.Call("memory_get_usage") > before);
			GC.KeepAlive(big);
			DateTime start = DateTime.UtcNow;
			Php.Call("usleep", 200000);
			// usleep takes microseconds, so 200000 is 0.2 s, and the 0.19 lower bound leaves room
			// for timer rounding. The following sleep(1) raises the cumulative minimum to 1.19 s.
			Assert.InRange((DateTime.UtcNow - start).TotalSeconds, 0.19, 2);
			Php.Call("sleep", 1);
			Assert.InRange((DateTime.UtcNow - start).TotalSeconds, 1.19, 3);

			string directory = Php.TempDirectory(), png = Path.Combine(directory, "dot.png"), text = Path.Combine(directory, "note.txt");
			File.WriteAllBytes(png, System.Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mNk+M9QDwADhgGAWjR9awAAAABJRU5ErkJggg=="));
			File.WriteAllText(text, "plain words\n");
			// mime_content_type identifies each file by its content.
			Assert.Equal("image/png text/plain", Php.Call("mime_content_type", png) + " " + Php.Call("mime_content_type", text));
		}

		[Fact]
		public void InfoAndCreditsPrintTheirSections()
		{
			StringWriter output = Php.CaptureOutput();
			// phpinfo with no argument prints every section, credits included, and returns 1. With
			// argument 8 only the module list is printed, so configuration lines such as precision
			// are absent.
			Assert.Equal(1, Php.Call("phpinfo"));
			Assert.Contains("PHP Version => " + Php.Call("phpversion"), output.ToString());
			Assert.Contains("precision => 14 => 14", output.ToString());
			Assert.Contains("PHP Credits", output.ToString());
			output = Php.CaptureOutput();
			Php.Call("phpinfo", 8);
			Assert.Contains("Modules", output.ToString());
			Assert.Contains("\ncalendar\n", output.ToString());
			Assert.DoesNotContain("precision", output.ToString());
			output = Php.CaptureOutput();
			Php.Call("phpcredits", 1);
			// phpcredits with 1 prints just the group section.
			Assert.Equal("PHP Credits\n\nPHP Group\nThe PHP Group\n\n", output.ToString());
		}

		[Fact]
		public void Extensions()
		{
			Assert.Equal(true, Php.Call("extension_loaded", "zlib"));
			Assert.Equal(false, Php.Call("extension_loaded", "nothing"));
			string loaded = Php.Dump(Php.Call("get_loaded_extensions"));
			foreach (string name in new[] { "=calendar", "=zlib", "=standard", "=pcre", "=ctype", "=gd" }) Assert.Contains(name, loaded);
			Assert.Contains("=cal_days_in_month", Php.Dump(Php.Call("get_extension_funcs", "calendar")));
			Assert.Contains("=frenchtojd", Php.Dump(Php.Call("get_extension_funcs", "calendar")));
			Assert.Contains("=preg_match", Php.Dump(Php.Call("get_extension_funcs", "pcre")));

			// dl accepts the zlib library name, and the compress round trip shows the extension's
			// functions work afterwards. An unknown library gives false and a warning.
			Assert.Equal(true, Php.Call("dl", "php_zlib.dll"));
			Assert.Equal("dl", Php.Call("gzuncompress", Php.Call("gzcompress", "dl")));
			StringWriter output = Php.CaptureOutput();
			Assert.Equal(false, Php.Call("dl", "nothing.so"));
			Assert.Contains("Warning: dl(): Unable to load dynamic library 'nothing.so'", output.ToString());
		}

		/// <summary>A writer that counts its flushes.</summary>
		private sealed class CountingWriter : StringWriter
		{
			public int Flushes;
			public override void Flush() { Flushes++; }
		}

		[Fact]
		public void OutputControl()
		{
			CountingWriter below = new CountingWriter();
			ScriptContext context = ScriptContext.CurrentContext;
			context.Output = below;
			string handler = "marked" + Guid.NewGuid().ToString("N");
			// The handler gets a unique name so it cannot clash with an earlier declaration. It
			// reads the buffered text from stack argument 1 and must remove its own frame before
			// returning. Its brackets show where the handler was applied.
			context.DeclareFunction(handler, (instance, stack) =>
			{
				string text = Convert.ObjectToString(stack.PeekValueUnchecked(1));
				stack.RemoveFrame();
				return "[" + text + "]";
			});

			// With no buffer active ob_get_length returns false. After ob_start it counts the
			// three buffered bytes.
			Assert.Equal(false, Php.Call("ob_get_length"));
			Assert.Equal(true, Php.Call("ob_start"));
			context.Output.Write("abc");
			Assert.Equal(3, Php.Call("ob_get_length"));
			Assert.Equal("level=0 type=0 status=0 name=default output handler del=1", Php.Dump(Php.Call("ob_get_status")));
			Php.Call("ob_start", handler, 0);
			context.Output.Write("inner");
			Assert.Equal("0=default output handler 1=" + handler, Php.Dump(Php.Call("ob_list_handlers")));
			PhpArray full = (PhpArray)Php.Call("ob_get_status", true);
			Assert.Equal(2, full.Count);
			Assert.Equal(handler, ((PhpArray)full[1])["name"]);
			// ob_flush sends the inner level through the handler into the outer level and leaves
			// the inner one empty. ob_end_clean then drops the empty inner level, so the outer
			// level holds "abc[inner]" until ob_end_flush writes it to the underlying writer.
			Php.Call("ob_flush");
			Assert.Equal("", Php.Call("ob_get_contents"));
			Php.Call("ob_end_clean");
			Assert.Equal("abc[inner]", Php.Call("ob_get_contents"));
			Php.Call("ob_end_flush");
			Assert.Equal("abc[inner]", below.ToString());

			int flushes = below.Flushes;
			// flush forwards exactly one Flush to the underlying writer. With implicit flush off a
			// write adds none, and ob_implicit_flush with no argument turns it back on so the
			// write of "y" flushes.
			Php.Call("flush");
			Assert.Equal(flushes + 1, below.Flushes);
			Php.Call("ob_implicit_flush", false);
			context.Output.Write("x");
			Assert.Equal(flushes + 1, below.Flushes);
			Php.Call("ob_implicit_flush");
			context.Output.Write("y");
			Assert.Equal(flushes + 2, below.Flushes);

			StringWriter output = Php.CaptureOutput();
			Php.Call("ob_start", "ob_gzhandler");
			context.Output.Write("compressed text");
			Php.Call("ob_end_flush");
			MemoryStream plain = new MemoryStream();
			// The gzip handler emits binary data through a text writer. BinaryEncoding.GetBytes
			// recovers the raw bytes before decompressing them.
			new GZipStream(new MemoryStream(BinaryEncoding.GetBytes(output.ToString())), CompressionMode.Decompress).CopyTo(plain);
			Assert.Equal("compressed text", Encoding.UTF8.GetString(plain.ToArray()));
		}

		[Fact]
		public void TokensAndHighlighting()
		{
			// The source mixes a heredoc, an interpolated string with {$b}, a cast, a closing tag
			// and trailing HTML. Array tokens are listed as name(text), and single-character
			// tokens, which come back as plain strings, are listed quoted.
			PhpArray tokens = (PhpArray)Php.Call("token_get_all", "<?php\n$a = <<<EOT\nhi $name\nEOT;\necho \"x{$b}y\", (int)$c; ?>\n<b>");
			string listed = String.Join(" ", tokens.Select(item => item.Value is PhpArray
				? Php.Call("token_name", ((PhpArray)item.Value)[0]) + "(" + ((PhpArray)item.Value)[1] + ")" : "'" + item.Value + "'"));
			Assert.Equal("T_OPEN_TAG(<?php\n) T_VARIABLE($a) T_WHITESPACE( ) '=' T_WHITESPACE( ) T_START_HEREDOC(<<<EOT\n) T_ENCAPSED_AND_WHITESPACE(hi ) "
				+ "T_VARIABLE($name) T_ENCAPSED_AND_WHITESPACE(\n) T_END_HEREDOC(EOT) ';' T_WHITESPACE(\n) T_ECHO(echo) T_WHITESPACE( ) '\"' T_ENCAPSED_AND_WHITESPACE(x) "
				+ "T_CURLY_OPEN({) T_VARIABLE($b) '}' T_ENCAPSED_AND_WHITESPACE(y) '\"' ',' T_WHITESPACE( ) T_INT_CAST((int)) T_VARIABLE($c) ';' T_WHITESPACE( ) "
				+ "T_CLOSE_TAG(?>\n) T_INLINE_HTML(<b>)", listed);
			// A number that names no token maps to "UNKNOWN".
			Assert.Equal("UNKNOWN", Php.Call("token_name", 5));

			const string source = "<?php echo \"hi\"; // note\n$a = 1;\n?>\n<b>x</b>";
			const string html = "<code><span style=\"color: #000000\">\n<span style=\"color: #0000BB\">&lt;?php&nbsp;</span><span style=\"color: #007700\">echo&nbsp;</span>"
				+ "<span style=\"color: #DD0000\">\"hi\"</span><span style=\"color: #007700\">;&nbsp;</span><span style=\"color: #FF8000\">//&nbsp;note<br /></span>"
				+ "<span style=\"color: #0000BB\">$a&nbsp;</span><span style=\"color: #007700\">=&nbsp;</span><span style=\"color: #0000BB\">1</span>"
				+ "<span style=\"color: #007700\">;<br /></span><span style=\"color: #0000BB\">?&gt;<br /></span>&lt;b&gt;x&lt;/b&gt;</span>\n</code>";
			// With true, highlight_string returns the HTML. Without it, the HTML is printed and
			// the call returns true. show_source and highlight_file produce the same markup from a
			// file.
			Assert.Equal(html, Php.Call("highlight_string", source, true));
			Assert.Contains("&lt;&lt;&lt;EOT<br /></span><span style=\"color: #DD0000\">hi<br /></span><span style=\"color: #007700\">EOT;",
				(string)Php.Call("highlight_string", "<?php $a = <<<EOT\nhi\nEOT;\n", true));
			StringWriter output = Php.CaptureOutput();
			Assert.Equal(true, Php.Call("highlight_string", source));
			Assert.Equal(html, output.ToString());

			string file = Path.Combine(Php.TempDirectory(), "source.php");
			File.WriteAllText(file, source);
			Assert.Equal(html, Php.Call("show_source", file, true));
			output = Php.CaptureOutput();
			Assert.Equal(true, Php.Call("highlight_file", file));
			Assert.Equal(html, output.ToString());
			Assert.Equal(false, Php.Call("highlight_file", file + ".missing"));
			// A missing file makes highlight_file return false and warn, and the output still
			// captured from before ends with that warning.
			Assert.Contains("Warning: highlight_file(): Failed opening '" + file + ".missing' for highlighting", output.ToString());
		}

		[Fact]
		public void MailReachesTheSmtpSink()
		{
			// The SMTP sink's address comes from the environment as host:port, split into
			// server[0] and server[1]. The log variable names the file where the sink records what
			// it receives.
			string[] server = (Environment.GetEnvironmentVariable("PHALANGER_SMTP") ?? throw new InvalidOperationException("PHALANGER_SMTP names no SMTP sink; the test command starts one")).Split(':');
			string log = Environment.GetEnvironmentVariable("PHALANGER_SMTP_LOG");
			string subject = "Report " + Guid.NewGuid().ToString("N");
			Php.Call("ini_set", "SMTP", server[0]);
			Php.Call("ini_set", "smtp_port", server[1]);
			Assert.Equal(true, Php.Call("mail", "ann@phalanger.test, bob@phalanger.test", subject, "First line\n.dot line", "From: Me <me@phalanger.test>\r\nX-Extra: yes"));
			string received = "";
			// Delivery to the sink is asynchronous, so the log is polled up to 50 times at 100 ms
			// intervals (about 5 s) until the extra header appears.
			for (int i = 0; i < 50 && !received.Contains("X-Extra: yes"); i++, Thread.Sleep(100)) received = File.ReadAllText(log);
			int at = received.IndexOf("Subject: " + subject);
			Assert.True(at >= 0);
			Assert.Contains("To: ann@phalanger.test, bob@phalanger.test", received);
			Assert.Contains("First line", received.Substring(at));
			// The body line beginning with a dot arrives with its text intact.
			Assert.Contains(".dot line", received.Substring(at));

			StringWriter output = Php.CaptureOutput();
			// Nothing listens on port 1, so mail fails with a connect warning. An empty recipient
			// list fails before any connection is attempted.
			Php.Call("ini_set", "smtp_port", "1");
			Assert.Equal(false, Php.Call("mail", "ann@phalanger.test", "lost", "body", "From: me@phalanger.test"));
			Assert.Contains("Warning: mail(): Failed to connect to mailserver at \"" + server[0] + "\" port 1", output.ToString());
			Assert.Equal(false, Php.Call("mail", "", "s", "b", "From: me@phalanger.test"));
			Assert.Contains("Warning: mail(): No recipient addresses found in header", output.ToString());

			// Port 0 lets the system choose a free port, read back from LocalEndpoint. The peer
			// thread plays a minimal SMTP server: it greets with 220, answers 250 to commands and
			// 354 to DATA, and records every line until QUIT.
			TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			StringBuilder session = new StringBuilder();
			Thread peer = new Thread(() =>
			{
				using (TcpClient client = listener.AcceptTcpClient())
				{
					StreamReader reader = new StreamReader(client.GetStream());
					StreamWriter writer = new StreamWriter(client.GetStream()) { AutoFlush = true };
					writer.Write("220 peer\r\n");
					bool data = false;
					for (string line; (line = reader.ReadLine()) != null && line != "QUIT"; )
					{
						session.Append(line).Append('\n');
						// Message lines inside DATA get no reply. The "." terminator falls
						// through, clears the data flag because it is not "DATA", and is answered
						// with 250.
						if (data && line != ".") continue;
						data = line == "DATA";
						writer.Write(data ? "354 go\r\n" : "250 ok\r\n");
					}
					writer.Write("221 bye\r\n");
				}
			});
			peer.Start();
			Php.Call("ini_set", "SMTP", "127.0.0.1");
			Php.Call("ini_set", "smtp_port", ((IPEndPoint)listener.LocalEndpoint).Port.ToString());
			// Recipients from To, Cc and Bcc each become an RCPT TO in that order, but the Bcc
			// header itself is not transmitted. The subject's newline is sent as a space.
			Assert.Equal(true, Php.Call("mail", "ann@phalanger.test", "two\nlines", "b", "From: me@phalanger.test\r\nCc: Cy <cy@phalanger.test>\r\nBcc: bo@phalanger.test\r\nX-Extra: yes"));
			// Joining the peer before reading the session makes sure every line up to QUIT has
			// been recorded.
			peer.Join();
			listener.Stop();
			Assert.Contains("RCPT TO:<ann@phalanger.test>\nRCPT TO:<cy@phalanger.test>\nRCPT TO:<bo@phalanger.test>\nDATA\n", session.ToString());
			// ReadLine strips the CRLF endings and the session joins lines with '\n', so the
			// endings are restored before matching the header text as passed to mail.
			Assert.Contains("Cc: Cy <cy@phalanger.test>\r\nX-Extra: yes", session.ToString().Replace("\n", "\r\n"));
			Assert.DoesNotContain("Bcc", session.ToString());
			Assert.Contains("\nSubject: two lines\n", session.ToString());
			Php.Call("ini_restore", "SMTP");
			Php.Call("ini_restore", "smtp_port");
			Assert.Equal(44, Php.Call("ezmlm_hash", "user@example.com"));
		}

		[Fact]
		public void UrlRewritingAndLocale()
		{
			StringWriter output = Php.CaptureOutput();
			// The rewrite variables are URL-encoded and inserted before the fragment of relative
			// links, and HTML-escaped into hidden inputs added to forms. The link to another host
			// is left alone. Output is pushed with ob_flush and later ob_end_flush without any
			// ob_start here, relying on the buffer the rewrite call sets up.
			Assert.Equal(true, Php.Call("output_add_rewrite_var", "sid", "42"));
			Php.Call("output_add_rewrite_var", "tok", "a b&c\"");
			ScriptContext.CurrentContext.Output.Write("<a href=\"page.php#top\">x</a><a href='http://other.test/'>y</a><form action=\"f.php\"></form>");
			Php.Call("ob_flush");
			Assert.Equal("<a href=\"page.php?sid=42&tok=a+b%26c%22#top\">x</a><a href='http://other.test/'>y</a><form action=\"f.php\"><input type=\"hidden\" name=\"sid\" value=\"42\" />"
				+ "<input type=\"hidden\" name=\"tok\" value=\"a b&amp;c&quot;\" /></form>", output.ToString());
			Assert.Equal(true, Php.Call("output_reset_rewrite_vars"));
			ScriptContext.CurrentContext.Output.Write("<a href=\"page.php\">x</a>");
			Php.Call("ob_end_flush");
			Assert.EndsWith("<a href=\"page.php\">x</a>", output.ToString());

			try
			{
				// Given an array or several names, setlocale returns the first one it accepts. "0"
				// queries the current setting, and a list that yields nothing usable returns
				// false. The finally block resets category 6 to "C" so later tests see the
				// default.
				Assert.Equal("C", Php.Call("setlocale", 6, "C"));
				Assert.Equal("C.UTF-8", Php.Call("setlocale", 6, new PhpArray("xx_NONE", "C.UTF-8")));
				Assert.Equal("C.UTF-8", Php.Call("setlocale", 6, "xx_NONE", "C.UTF-8"));
				Assert.Equal("C.UTF-8", Php.Call("setlocale", 6, "0"));
				Assert.Equal(false, Php.Call("setlocale", 6, "xx_NONE"));
				Assert.Equal("UTF-8", Php.Call("nl_langinfo", 14));
				// An item number that nl_langinfo does not know gives null and a warning.
				Assert.Null(Php.Call("nl_langinfo", 99999));
				Assert.Contains("Warning: nl_langinfo(): Item '99999' is not valid", output.ToString());
				PhpArray conventions = (PhpArray)Php.Call("localeconv");
				Assert.Equal(".", conventions["decimal_point"]);
				Assert.Equal(-1, conventions["p_sign_posn"]);
				Assert.True((int)Php.Call("strcoll", "apple", "banana") < 0);
			}
			finally
			{
				Php.Call("setlocale", 6, "C");
			}
		}

		[Fact]
		public void StreamSockets()
		{
			Assert.Equal("0=tcp 1=udp", Php.Dump(Php.Call("stream_get_transports")));
			PhpReference errno = new PhpReference(), errstr = new PhpReference();
			// Port 0 lets the system assign a port. Asked with false, stream_socket_get_name gives
			// the local address, and the client's remote name (true) equals the server's local
			// name.
			PhpResource server = (PhpResource)Php.Call("stream_socket_server", "tcp://127.0.0.1:0", errno, errstr);
			string name = (string)Php.Call("stream_socket_get_name", server, false);
			Assert.Matches(@"^127\.0\.0\.1:\d+$", name);
			PhpResource client = (PhpResource)Php.Call("stream_socket_client", "tcp://" + name, errno, errstr);
			Assert.Equal(0, errno.value);
			Assert.Equal(name, Php.Call("stream_socket_get_name", client, true));
			Assert.Matches(@"^127\.0\.0\.1:\d+$", (string)Php.Call("stream_socket_get_name", client, false));
			PhpResource udp = (PhpResource)Php.Call("stream_socket_server", "udp://127.0.0.1:0", errno, errstr, 60.0, 4);
			Assert.Matches(@"^127\.0\.0\.1:\d+$", (string)Php.Call("stream_socket_get_name", udp, false));
			Php.Call("fclose", client);
			Php.Call("fclose", server);

			StringWriter output = Php.CaptureOutput();
			// With the server closed the connection is refused. errno and errstr are filled
			// through their PhpReference arguments, and a warning is printed.
			Assert.Equal(false, Php.Call("stream_socket_client", "tcp://" + name, errno, errstr, 5.0));
			Assert.Equal(111, errno.value);
			Assert.Equal("Connection refused", errstr.value);
			Assert.Contains("Warning: stream_socket_client(): unable to connect to 127.0.0.1:", output.ToString());
			// An unknown scheme fails with errno 0 and a message naming the transport.
			Assert.Equal(false, Php.Call("stream_socket_server", "bogus://127.0.0.1:0", errno, errstr));
			Assert.Equal("0 Unable to find the socket transport \"bogus\" - did you forget to enable it when you configured PHP?", errno.value + " " + errstr.value);
		}
	}
}
