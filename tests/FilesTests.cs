using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using PHP.Core;
using Xunit;

namespace PHP.Tests
{
	public class FilesTests
	{
		/// <summary>
		/// Same values as the PHP constants of these names.
		/// </summary>
		private const int SEEK_END = 2, LOCK_SH = 1, LOCK_EX = 2, LOCK_UN = 3, LOCK_NB = 4;
		private const int FILE_IGNORE_NEW_LINES = 2, FILE_SKIP_EMPTY_LINES = 4, FILE_APPEND = 8;

		private static string NewFile(string name, string content)
		{
			string path = Path.Combine(Php.TempDirectory(), name);
			if (content != null) File.WriteAllText(path, content);
			return path;
		}

		[Fact]
		public void OpenModesReadAndWrite()
		{
			string path = NewFile("data.txt", null);
			object f = Php.Call("fopen", path, "w");
			Assert.Equal(6, Php.Call("fwrite", f, "line1\n"));
			// The length 3 cuts the write to "lin".
			Assert.Equal(3, Php.Call("fputs", f, "line2\nrest", 3));
			Assert.Equal(true, Php.Call("fflush", f));
			Assert.Equal(true, Php.Call("fclose", f));
			Assert.Equal("line1\nlin", File.ReadAllText(path));

			f = Php.Call("fopen", path, "a");
			Php.Call("fwrite", f, "e2\n<b>x</b>\n");
			Php.Call("fclose", f);
			StringWriter output = Php.CaptureOutput();
			// Mode "x" fails when the file already exists.
			Assert.Equal(false, Php.Call("fopen", path, "x"));
			Assert.Contains("failed to open stream: File exists", output.ToString());
			string fifo = NewFile("fifo", null);
			Php.Run("mkfifo", fifo);
			// With "a+", a FIFO reads back what was just written to it.
			f = Php.Call("fopen", fifo, "a+");
			Assert.Equal(3, Php.Call("fwrite", f, "hi\n"));
			Assert.Equal("hi\n", Php.Call("fgets", f));
			Php.Call("fclose", f);

			f = Php.Call("fopen", path, "r+b");
			Assert.Equal("line1\n", Php.Call("fgets", f));
			Assert.Equal("l", Php.Call("fgetc", f));
			Assert.Equal("ine", Php.Call("fread", f, 3));
			// 6 bytes of "line1\n", 1 from fgetc and 3 from fread give 10.
			Assert.Equal(10, Php.Call("ftell", f));
			Assert.Equal("2\n", Php.Call("fgets", f));
			// fgetss strips tags: "<b>x</b>\n" becomes "x\n".
			Assert.Equal("x\n", Php.Call("fgetss", f));
			// feof turns true only after a read fails.
			Assert.Equal(false, Php.Call("feof", f));
			Assert.Equal(false, Php.Call("fgets", f));
			Assert.Equal(true, Php.Call("feof", f));
			// fseek returns 0 on success; 4 bytes before the end is "/b>\n".
			Assert.Equal(0, Php.Call("fseek", f, -4, SEEK_END));
			Assert.Equal("/b>\n", Php.Call("fread", f, 100));
			Assert.Equal(true, Php.Call("rewind", f));
			Assert.Equal(true, Php.Call("ftruncate", f, 5));
			// %05.1f pads 3.1 to five characters, "003.1"; the line is 9 bytes.
			Assert.Equal(9, Php.Call("fprintf", f, "%s=%05.1f\n", "pi", 3.14159));
			Php.Call("fclose", f);
			Assert.Equal("pi=003.1\n", File.ReadAllText(path).Substring(0, 9));
		}

		[Fact]
		public void ScanfIntoReferences()
		{
			object f = Php.Call("fopen", NewFile("ages.txt", "Ann 42\nBob 7\n"), "r");
			PhpReference name = new PhpReference(), age = new PhpReference();
			// With references fscanf returns the number of values assigned; without them it
			// returns an array.
			Assert.Equal(2, Php.Call("fscanf", f, "%s %d", name, age));
			Assert.Equal("Ann", name.value);
			Assert.Equal(42, age.value);
			Assert.Equal("0=Bob 1=7", Php.Dump(Php.Call("fscanf", f, "%s %d")));
			// At end of file fscanf returns false.
			Assert.Equal(false, Php.Call("fscanf", f, "%s %d", name, age));
		}

		[Fact]
		public void CsvRoundTrip()
		{
			string path = NewFile("table.csv", null);
			object f = Php.Call("fopen", path, "w+");
			Php.Call("fputcsv", f, new PhpArray("plain", "with,comma", "say \"hi\"", "two\nlines"));
			// Delimiter ';' and enclosure '\''.
			Php.Call("fputcsv", f, new PhpArray("a;b", "c"), ';', '\'');
			Php.Call("rewind", f);
			Assert.Equal("0=plain 1=with,comma 2=say \"hi\" 3=two\nlines", Php.Dump(Php.Call("fgetcsv", f)));
			Assert.Equal("0=a;b 1=c", Php.Dump(Php.Call("fgetcsv", f, 0, ';', '\'')));
			Assert.Equal(false, Php.Call("fgetcsv", f, 0, ';', '\''));
			// Fields holding the delimiter, a quote or a newline are enclosed, and inner quotes
			// are doubled.
			Assert.Equal("plain,\"with,comma\",\"say \"\"hi\"\"\",\"two\nlines\"\n'a;b';c\n", File.ReadAllText(path));
		}

		[Fact]
		public void WholeFiles()
		{
			string path = NewFile("lines.txt", "one\n\nthree\n");
			Assert.Equal("0=one\n 1=\n 2=three\n", Php.Dump(Php.Call("file", path)));
			// The flags drop line ends and the empty line.
			Assert.Equal("0=one 1=three", Php.Dump(Php.Call("file", path, FILE_IGNORE_NEW_LINES | FILE_SKIP_EMPTY_LINES)));
			// Offset 2 and length 5 of "one\n\nthree\n" give "e\n\nth".
			Assert.Equal("e\n\nth", Php.Call("file_get_contents", path, 0, new PHP.Library.StreamContext(), 2, 5));

			Assert.Equal(4, Php.Call("file_put_contents", path, "more", FILE_APPEND | LOCK_EX));
			// An array is written as its values joined, 2 bytes here.
			Assert.Equal(2, Php.Call("file_put_contents", path, new PhpArray("a", "b"), FILE_APPEND));
			Assert.Equal("one\n\nthree\nmoreab", File.ReadAllText(path));

			StringWriter output = Php.CaptureOutput();
			// The file is now 17 bytes: "one\n\nthree\n" plus "moreab".
			Assert.Equal(17, Php.Call("readfile", path));
			object f = Php.Call("fopen", path, "r");
			Php.Call("fseek", f, 12);
			// From offset 12 remain the 5 bytes "oreab", which follow the readfile output.
			Assert.Equal(5, Php.Call("fpassthru", f));
			Assert.Equal("one\n\nthree\nmoreaboreab", output.ToString());
		}

		[Fact]
		public void MemoryTemporaryAndHttpStreams()
		{
			object memory = Php.Call("fopen", "php://memory", "w+");
			Php.Call("fwrite", memory, new PhpBytes(new byte[] { 0, 0xff, 0x41 }));
			Php.Call("rewind", memory);
			// Bytes 0 and 0xff survive the memory stream unchanged.
			Assert.Equal(new byte[] { 0, 0xff, 0x41 }, new PhpBytes((string)Php.Call("fread", memory, 10)).Data);

			object temp = Php.Call("tmpfile");
			Php.Call("fwrite", temp, "temporary");
			Php.Call("rewind", temp);
			Assert.Equal("temporary", Php.Call("fgets", temp));

			StringWriter output = Php.CaptureOutput();
			Php.Call("fwrite", Php.Call("fopen", "php://output", "w"), "to the output");
			Assert.Equal("to the output", output.ToString());

			// Binding port 0 asks the system for a free port, which the HTTP listener then takes.
			TcpListener free = new TcpListener(IPAddress.Loopback, 0);
			free.Start();
			int port = ((IPEndPoint)free.LocalEndpoint).Port;
			free.Stop();
			using (HttpListener server = new HttpListener())
			{
				server.Prefixes.Add("http://127.0.0.1:" + port + "/");
				server.Start();
				Task serving = Task.Run(() =>
				{
					HttpListenerContext request = server.GetContext();
					byte[] body = Encoding.UTF8.GetBytes("served " + request.Request.Url.AbsolutePath);
					request.Response.OutputStream.Write(body, 0, body.Length);
					request.Response.Close();
				});
				Assert.Equal("served /page.html", Php.Call("file_get_contents", "http://127.0.0.1:" + port + "/page.html"));
				// Waiting surfaces any exception from the serving task.
				serving.Wait();
			}
		}

		[Fact]
		public void FileSystem()
		{
			string path = NewFile("a.txt", "hello"), directory = Path.GetDirectoryName(path);
			string copy = Path.Combine(directory, "b.txt"), moved = Path.Combine(directory, "c.txt");
			Assert.Equal(true, Php.Call("copy", path, copy));
			Assert.Equal(true, Php.Call("rename", copy, moved));
			Assert.Equal(false, Php.Call("file_exists", copy));
			Assert.Equal(true, Php.Call("file_exists", moved));
			Assert.Equal(true, Php.Call("unlink", moved));
			Assert.Equal(false, Php.Call("is_file", moved));

			// Sets the modification time, then the access time.
			Assert.Equal(true, Php.Call("touch", path, 1000000000, 1100000000));
			Assert.Equal(1000000000, Php.Call("filemtime", path));
			Assert.Equal(1100000000, Php.Call("fileatime", path));
			Assert.IsType<int>(Php.Call("filectime", path));
			Assert.Equal(5, Php.Call("filesize", path));
			Assert.Equal("file", Php.Call("filetype", path));
			Assert.Equal("dir", Php.Call("filetype", directory));
			Assert.Equal(true, Php.Call("is_executable", directory));
			Assert.Equal(true, Php.Call("is_dir", directory));
			Assert.Equal(true, Php.Call("is_readable", path));
			Assert.Equal(true, Php.Call("is_writable", path));
			Assert.Equal(true, Php.Call("is_writeable", path));
			Assert.Equal(false, Php.Call("is_executable", path));

			// 0x1ed is octal 0755; fileperms adds the regular-file bit 0x8000, giving 0x81ed.
			Assert.Equal(true, Php.Call("chmod", path, 0x1ed));
			Assert.Equal(0x81ed, Php.Call("fileperms", path));
			Assert.Equal(true, Php.Call("is_executable", path));
			string[] owner = Php.Run("stat", "-c", "%u %g %i", path).Split();
			// The inode is cut to 32 bits to match what fileinode returns.
			Assert.Equal(new object[] { int.Parse(owner[0]), int.Parse(owner[1]), unchecked((int)long.Parse(owner[2])) },
				new[] { Php.Call("fileowner", path), Php.Call("filegroup", path), Php.Call("fileinode", path) });

			Assert.Equal(true, Php.Call("chown", path, Php.Run("id", "-un").Trim()));
			Assert.Equal(true, Php.Call("chgrp", path, int.Parse(owner[1])));
			StringWriter output = Php.CaptureOutput();
			Assert.Equal(false, Php.Call("chown", path, "no_such_user_here"));
			Assert.Contains("Warning: chown(): ", output.ToString());

			PhpArray stat = (PhpArray)Php.Call("stat", path);
			// 13 numbered and 13 named entries.
			Assert.Equal(26, stat.Count);
			Assert.Equal(stat[7], stat["size"]);
			Assert.Equal(1000000000, stat["mtime"]);
			object f = Php.Call("fopen", path, "r");
			Assert.Equal(stat["ino"], ((PhpArray)Php.Call("fstat", f))["ino"]);
			Php.Call("clearstatcache");

			Assert.True((double)Php.Call("disk_free_space", directory) > 0);
			// diskfreespace must behave as disk_free_space.
			Assert.Equal(Php.Call("disk_free_space", directory) is double, Php.Call("diskfreespace", directory) is double);
			Assert.True((double)Php.Call("disk_total_space", directory) >= (double)Php.Call("disk_free_space", directory));
		}

		[Fact]
		public void LocksAndLinks()
		{
			string path = NewFile("locked.txt", "x"), directory = Path.GetDirectoryName(path);
			object first = Php.Call("fopen", path, "r"), second = Php.Call("fopen", path, "r");
			Assert.Equal(true, Php.Call("flock", first, LOCK_EX));
			PhpReference wouldblock = new PhpReference(0);
			// A non-blocking shared lock fails while the exclusive one is held and sets wouldblock
			// to 1.
			Assert.Equal(false, Php.Call("flock", second, LOCK_SH | LOCK_NB, wouldblock));
			Assert.Equal(1, wouldblock.value);
			Php.Call("flock", first, LOCK_UN);
			Assert.Equal(true, Php.Call("flock", second, LOCK_SH | LOCK_NB, wouldblock));
			Assert.Equal(0, wouldblock.value);

			string hard = Path.Combine(directory, "hard.txt"), soft = Path.Combine(directory, "soft.txt");
			Assert.Equal(true, Php.Call("link", path, hard));
			Assert.Equal(Php.Call("fileinode", path), Php.Call("fileinode", hard));
			// The hard link raises the link count to 2.
			Assert.Equal(2, ((PhpArray)Php.Call("stat", path))["nlink"]);
			Assert.Equal(true, Php.Call("symlink", path, soft));
			Assert.Equal(path, Php.Call("readlink", soft));
			Assert.Equal(true, Php.Call("is_link", soft));
			Assert.Equal("link", Php.Call("filetype", soft));
			Assert.Equal(((PhpArray)Php.Call("lstat", soft))["dev"], Php.Call("linkinfo", soft));
			// lstat describes the link itself, stat its target, so the inodes differ.
			Assert.NotEqual(((PhpArray)Php.Call("lstat", soft))["ino"], ((PhpArray)Php.Call("stat", soft))["ino"]);

			// 0x3f is octal 077; the old mask is put back afterwards.
			int umask = (int)Php.Call("umask", 0x3f);
			Assert.Equal(0x3f, Php.Call("umask"));
			Php.Call("umask", umask);
		}

		[Fact]
		public void UrlsAndEncodings()
		{
			PhpArray url = (PhpArray)Php.Call("parse_url", "https://user:pw@example.com:8080/a/b.php?x=1&y=2#frag");
			Assert.Equal("scheme=https host=example.com port=8080 user=user pass=pw path=/a/b.php query=x=1&y=2 fragment=frag", Php.Dump(url));
			// Components 5, 2 and 1 below are path, port and host.
			Assert.Equal("/a/b.php", Php.Call("parse_url", "https://example.com/a/b.php?q", 5));
			Assert.Equal(8080, Php.Call("parse_url", "//example.com:8080/", 2));
			// A URL with an empty host is rejected.
			Assert.Equal(false, Php.Call("parse_url", "http:///example.com"));
			// Port 99999 is out of range.
			Assert.Equal(false, Php.Call("parse_url", "http://host:99999/", 1));

			PhpReference result = new PhpReference();
			// Brackets build arrays, "+" decodes to a space and the dot in "d.e" becomes "_".
			Php.Call("parse_str", "a=1&b[]=2&b[]=3&c[k]=v+w&d.e=%21", result);
			PhpArray parsed = (PhpArray)result.value;
			Assert.Equal("a=1 b=Array c=Array d_e=!", Php.Dump(parsed));
			Assert.Equal("0=2 1=3", Php.Dump(parsed["b"]));
			Assert.Equal("v w", ((PhpArray)parsed["c"])["k"]);

			// urlencode writes spaces as "+" and escapes "~"; rawurlencode uses "%20" and keeps
			// "~".
			Assert.Equal("a+b%26c%3D%C3%A9%7E", Php.Call("urlencode", "a b&c=é~"));
			Assert.Equal("a b&c=é~", Php.Call("urldecode", "a+b%26c%3D%C3%A9%7E"));
			Assert.Equal("a%20b%26c~", Php.Call("rawurlencode", "a b&c~"));
			// rawurldecode leaves "+" as it is.
			Assert.Equal("a+b", Php.Call("rawurldecode", "a+b"));
			Assert.Equal("a+%u00E9", Php.Call("urlencode_unicode", "a é"));

			string encoded = (string)Php.Call("base64_encode", new PhpBytes(new byte[] { 0, 0xff, 0xfe, 0x41 }));
			Assert.Equal("AP/+QQ==", encoded);
			// The decoder skips the newline inside the input.
			Assert.Equal(new byte[] { 0, 0xff, 0xfe, 0x41 }, ((PhpBytes)Php.Call("base64_decode", "AP/+\nQQ==")).Data);

			string html = NewFile("page.html", "<html><head><meta name=\"Author\" content=\"Ann\"><meta name='key words' content='php, .net'><meta name=reverse-order content=1></head><body><meta name=\"late\" content=\"no\"></body></html>");
			// Names are lowercased with spaces turned into "_"; the meta tag in the body is not
			// read.
			Assert.Equal("author=Ann key_words=php, .net reverse-order=1", Php.Dump(Php.Call("get_meta_tags", html)));
		}

		[Fact]
		public void CookiesOnlyBeforeOutput()
		{
			StringWriter output = Php.CaptureOutput();
			Assert.Equal(true, Php.Call("setcookie", "name", "value", 0, "/"));
			ScriptContext.CurrentContext.Output.Write("body");
			// Once body output is written, headers are sent and setcookie fails.
			Assert.Equal(false, Php.Call("setcookie", "name", "value"));
			Assert.Contains("Cannot modify header information - headers already sent", output.ToString());
		}

		[Fact]
		public void PackAndUnpack()
		{
			PhpBytes packed = (PhpBytes)Php.Call("pack", "a4A4h2H2cCsSnvNVx", "ab", "cd", "1f", "1f", -1, 255, -2, 65534, 258, 258, 16909060, 16909060);
			// a pads with NUL and A with spaces; h puts the low nibble first ("1f" → F1), H the
			// high one (1F); the trailing x adds one NUL.
			Assert.Equal("61 62 00 00 63 64 20 20 F1 1F FF FF FE FF FE FF 01 02 02 01 01 02 03 04 04 03 02 01 00",
				BitConverter.ToString(packed.Data).Replace('-', ' ').Substring(0, 86));
			Assert.Equal(29, packed.Length);

			PhpArray values = (PhpArray)Php.Call("unpack", "a4str/A4pad/h2lo/H2hi/cc/CC/ss/SS/nn/vv/NN/VV", packed);
			Assert.Equal("str=ab\0\0 pad=cd lo=1f hi=1f c=-1 C=255 s=-2 S=65534 n=258 v=258 N=16909060 V=16909060", Php.Dump(values));
			// A repeated code numbers its values from 1.
			Assert.Equal("1=1 2=2 3=3", Php.Dump(Php.Call("unpack", "C*", Php.Call("pack", "C*", 1, 2, 3))));
			// A count on a named code appends 1, 2 to the name.
			Assert.Equal("n1=1 n2=2", Php.Dump(Php.Call("unpack", "n2n", Php.Call("pack", "n2", 1, 2))));
			Assert.Equal("l=-5 d=2.5 f=0.5", Php.Dump(Php.Call("unpack", "ll/dd/ff", Php.Call("pack", "ldf", -5, 2.5, 0.5))));
			// X steps back one byte, so "B" overwrites the second byte of 0x4142, leaving "AB".
			Assert.Equal("0=AB", Php.Dump(new PhpArray(new PhpBytes(((PhpBytes)Php.Call("pack", "nXA", 0x4142, "B")).Data).ToString())));

			StringWriter output = Php.CaptureOutput();
			// N needs 4 bytes; one is too few.
			Assert.Null(Php.Call("unpack", "N", new PhpBytes(new byte[] { 1 })));
			Assert.Contains("not enough input", output.ToString());
			// The bad hex digit warns and counts as 0, so "1g" gives 0x10.
			Assert.Equal(new byte[] { 0x10 }, ((PhpBytes)Php.Call("pack", "H2", "1g")).Data);
			Assert.Contains("Warning: pack(): Type H: illegal hex digit g", output.ToString());
		}

		[Fact]
		public void WrongUseWarns()
		{
			StringWriter output = Php.CaptureOutput();
			Assert.Equal(false, Php.Call("fopen", "/nonexistent/file.txt", "r"));
			Assert.Contains("Warning: fopen(/nonexistent/file.txt): failed to open stream: No such file or directory", output.ToString());

			object f = Php.Call("fopen", NewFile("closed.txt", "x"), "r");
			Php.Call("fclose", f);
			Assert.Equal(false, Php.Call("fread", f, 1));
			Assert.Contains("is not a valid stream resource", output.ToString());

			// A non-resource argument gives false and a type warning.
			Assert.Equal(false, Php.Call("fclose", "not a resource"));
			Assert.Contains("Warning: fclose() expects parameter to be resource, string given", output.ToString());
		}
	}
}
