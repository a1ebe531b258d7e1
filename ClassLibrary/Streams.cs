using System;
using System.IO;
using System.Net.Http;
using System.Runtime.InteropServices;
using Microsoft.Win32.SafeHandles;
using System.Text.RegularExpressions;
using PHP.Core;
using PHP.Core.Text;

namespace PHP.Library
{
	/// <summary>
	/// Options of fopen, readfile, file_get_contents (PHP's FILE_* flags).
	/// </summary>
	[Flags]
	public enum FileOpenOptions
	{
		/// <summary>
		/// The values are PHP's own FILE_* constants, so a script's flag number can be cast to this
		/// enum directly.
		/// </summary>
		Empty = 0,
		UseIncludePath = 1,
		NoDefaultContext = 16
	}

	/// <summary>
	/// A PHP stream: a resource over a .NET stream, which the file functions read and write byte for byte.
	/// </summary>
	public class PhpStream : PhpResource
	{
		/// <summary>
		/// When set, Write moves to the end before every write, so an fseek never makes appended
		/// data overwrite.
		/// </summary>
		private readonly bool append;
		/// <summary>
		/// Read and ReadLine set this on meeting the end, and only Seek clears it, so the flag
		/// stays set across later reads.
		/// </summary>
		private bool eof;

		public PhpStream(Stream stream, string path, bool append)
			: base("stream")
		{
			this.RawStream = stream;
			this.Path = path;
			this.append = append;
		}

		/// <summary>The .NET stream (a <see cref="FilterStream"/> over it once a filter is attached).</summary>
		public Stream RawStream { get; internal set; }

		/// <summary>The path or URL the stream was opened with.</summary>
		public string Path { get; private set; }

		/// <summary>The mode the stream was opened with ("r", "w+" …), or null.</summary>
		public string Mode { get; internal set; }

		/// <summary>Whether a read has met the end, or a user wrapper's stream_eof says so.</summary>
		public bool Eof
		{
			get { return eof || (RawStream is UserWrapperStream && ((UserWrapperStream)RawStream).AtEnd); }
		}

		/// <summary>Reads up to <paramref name="count"/> bytes, fewer at the end.</summary>
		public byte[] Read(int count)
		{
			MemoryStream data = new MemoryStream();
			// The buffer is capped at 8192 bytes, and a zero or negative count gives an empty
			// buffer. With such a count the loop never runs and an empty array comes back without
			// setting eof.
			byte[] chunk = new byte[Math.Min(Math.Max(count, 0), 8192)];
			int n = 0;
			SocketStream socket = RawStream as SocketStream;
			// Each read asks only for what is still missing. For example, count 10000 reads 8192
			// bytes and then at most 1808.
			while (data.Length < count && (n = RawStream.Read(chunk, 0, (int)Math.Min(chunk.Length, count - data.Length))) > 0)
			{
				data.Write(chunk, 0, n);
				// On a socket, the first read that returns data ends the call, so fewer than count
				// bytes can come back while the connection is still open.
				if (socket != null) break;
			}
			// A short read marks the end for ordinary streams but not for a socket, whose Ended
			// flag decides instead.
			eof |= socket != null ? socket.Ended : data.Length < count;
			return data.ToArray();
		}

		/// <summary>Reads a line with its end, at most <paramref name="maxLength"/> bytes; null at the end.</summary>
		public byte[] ReadLine(int maxLength)
		{
			MemoryStream line = new MemoryStream();
			int b = 0;
			// maxLength counts the newline too; when the limit is reached, the line comes back
			// without one.
			while (line.Length < maxLength && (b = RawStream.ReadByte()) >= 0)
			{
				line.WriteByte((byte)b);
				if (b == '\n') break;
			}
			// When the loop stopped at a newline or at maxLength, b is still a byte, so eof is not
			// set.
			eof |= RawStream is SocketStream ? ((SocketStream)RawStream).Ended : b < 0;
			// Null comes back only when nothing was read and the end was met; a last line without
			// a newline is returned as it is.
			return line.Length == 0 && b < 0 ? null : line.ToArray();
		}

		/// <summary>Writes the bytes (at the end in append mode); -1 if the stream can't be written.</summary>
		public int Write(byte[] data)
		{
			if (!RawStream.CanWrite) return -1;
			// A stream that cannot seek is written at its current position even in append mode.
			if (append && RawStream.CanSeek) RawStream.Seek(0, SeekOrigin.End);
			RawStream.Write(data, 0, data.Length);
			return data.Length;
		}

		/// <summary>Moves the position (whence: 0 from the start, 1 from here, 2 from the end); false if it can't.</summary>
		public bool Seek(long offset, int whence)
		{
			// Only whence values 0, 1 and 2 are accepted.
			if (!RawStream.CanSeek || whence < 0 || whence > 2) return false;
			// For example, offset -10 with whence 2 on a 100-byte stream gives position 90.
			long position = (whence == 0 ? 0 : whence == 1 ? RawStream.Position : RawStream.Length) + offset;
			// A negative target is refused, but a position past the end is allowed.
			if (position < 0) return false;
			RawStream.Position = position;
			// A successful seek lets reads go on after an earlier end.
			eof = false;
			return true;
		}

		/// <summary>The position, or -1.</summary>
		public long Tell()
		{
			// A user wrapper's stream reports its position even when it cannot seek.
			return RawStream.CanSeek || RawStream is UserWrapperStream ? RawStream.Position : -1;
		}

		public override void Close()
		{
			// The .NET stream is disposed before the resource itself is closed.
			RawStream.Dispose();
			base.Close();
		}

		#region Open

		/// <summary>
		/// One client is shared by every http and https open.
		/// </summary>
		private static readonly HttpClient http = new HttpClient();

		/// <summary>
		/// Opens a stream through the wrapper of the path's scheme: a file (a plain path or file://), php://stdin, stdout,
		/// stderr, output, memory or temp, an http:// URL for reading, or a user wrapper's; null and a warning if it can't be opened.
		/// </summary>
		public static PhpStream Open(string path, string mode, FileOpenOptions options, string function)
		{
			return Open(path, mode, options, null, function);
		}

		/// <summary>As <see cref="Open(string,string,FileOpenOptions,string)"/>, a user wrapper getting the context.</summary>
		public static PhpStream Open(string path, string mode, FileOpenOptions options, PhpResource context, string function)
		{
			Match scheme = Regex.Match(path, "^([A-Za-z][A-Za-z0-9+.-]*)://");
			string wrapper = scheme.Success ? scheme.Groups[1].Value.ToLowerInvariant() : "file";
			try
			{
				PhpStream stream;
				switch (wrapper)
				{
					case "file":
						stream = OpenFile(LocalPath(path, (options & FileOpenOptions.UseIncludePath) != 0), mode, path);
						break;
					case "php":
						stream = OpenPhp(path.Substring(6).ToLowerInvariant(), path);
						break;
					case "http":
					case "https":
						// Any mode that writes or creates is refused: "rb" passes, but "r+" and
						// "w" do not.
						if (mode.IndexOfAny(new[] { 'w', 'a', 'x', 'c', '+' }) >= 0) throw new IOException("HTTP wrapper does not support writeable connections");
						// Blocking on .Result wraps request failures in AggregateException, which
						// the catch accepts and ErrorMessage unwraps.
						HttpResponseMessage response = http.GetAsync(path).Result;
						if (!response.IsSuccessStatusCode) throw new IOException("HTTP request failed! HTTP/1.1 " + (int)response.StatusCode + " " + response.ReasonPhrase);
						// The whole body is read into memory, and the stream over it is read-only.
						stream = new PhpStream(new MemoryStream(response.Content.ReadAsByteArrayAsync().Result, false), path, false);
						break;
					default:
						stream = PhpWrappers.OpenUserStream(wrapper, path, mode, options, context);
						// A null from a user wrapper is passed on without a warning from here.
						if (stream == null) return null;
						break;
				}
				stream.Mode = mode;
				return stream;
			}
			catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is ArgumentException || e is AggregateException || e is NotSupportedException)
			{
				// Only the exception types in the filter become a warning and a null return; any
				// other exception reaches the caller.
				PhpException.Throw(PhpError.Warning, function + "(" + path + "): failed to open stream: " + ErrorMessage(e));
				return null;
			}
		}

		/// <summary>
		/// Opens a file as fopen's mode says (r, w, a, x, c, each with + to read and write), with open(2): .NET's own
		/// opening would hold a lock that PHP's flock does not expect.
		/// </summary>
		private static PhpStream OpenFile(string file, string mode, string path)
		{
			// These are the Linux values of open(2)'s flags. O_CLOEXEC keeps the descriptor from
			// passing into child processes.
			const int O_WRONLY = 1, O_RDWR = 2, O_CREAT = 0x40, O_EXCL = 0x80, O_TRUNC = 0x200, O_CLOEXEC = 0x80000;
			// A '+' anywhere means read and write, a leading 'r' alone means read only, and every
			// other mode is write only. For example, "a+" gives O_RDWR.
			int flags = O_CLOEXEC | (mode.Contains('+') ? O_RDWR : mode.StartsWith('r') ? 0 : O_WRONLY);
			// An empty mode falls to the default case and ends as an "invalid mode" warning.
			switch (mode.Length > 0 ? mode[0] : ' ')
			{
				case 'r': break;
				case 'w': flags |= O_CREAT | O_TRUNC; break;
				// 'a' and 'c' create the file if it is missing but never truncate it.
				case 'a': case 'c': flags |= O_CREAT; break;
				// O_EXCL makes the open fail if the file already exists.
				case 'x': flags |= O_CREAT | O_EXCL; break;
				default: throw new ArgumentException("`" + mode + "' is not a valid mode for fopen");
			}
			int fd = open(file, flags, 0x1b6);
			// The error text is only available because the import sets SetLastError.
			if (fd < 0) throw new IOException(Marshal.GetLastPInvokeErrorMessage());

			// The handle owns the descriptor, so disposing the stream closes it. The access mode
			// comes from the two low flag bits.
			FileStream stream = new FileStream(new SafeFileHandle((IntPtr)fd, true), (flags & 3) == 0 ? FileAccess.Read : (flags & 3) == O_WRONLY ? FileAccess.Write : FileAccess.ReadWrite);
			// Appending starts at the end, and the append flag passed on keeps each later write
			// there.
			if (mode[0] == 'a' && stream.CanSeek) stream.Seek(0, SeekOrigin.End);
			return new PhpStream(stream, path, mode[0] == 'a');
		}

		[DllImport("libc", SetLastError = true)]
		private static extern int open(string path, int flags, int mode);

		private static PhpStream OpenPhp(string name, string path)
		{
			switch (name)
			{
				case "stdin": return new PhpStream(Console.OpenStandardInput(), path, false);
				case "stdout": return new PhpStream(Console.OpenStandardOutput(), path, false);
				case "stderr": return new PhpStream(Console.OpenStandardError(), path, false);
				case "output": return new PhpStream(new OutputStream(), path, false);
				case "memory":
				case "temp": return new PhpStream(new MemoryStream(), path, false);
				default:
					if (name.StartsWith("temp/maxmemory:")) return new PhpStream(new MemoryStream(), path, false);
					throw new ArgumentException("Invalid php:// URL specified");
			}
		}

		/// <summary>
		/// The full path of a local file: file:// taken off, relative paths against the working directory or, if asked and
		/// found there, against the directories of the include path.
		/// </summary>
		public static string LocalPath(string path, bool useIncludePath)
		{
			if (path.StartsWith("file://", StringComparison.OrdinalIgnoreCase)) path = path.Substring(7);
			ScriptContext context = ScriptContext.CurrentContext;
			if (useIncludePath && !System.IO.Path.IsPathRooted(path))
			{
				// Include path entries are split on ':' with empty entries skipped, and each entry
				// is resolved against the working directory.
				foreach (string directory in context.IncludePath.Split(':', StringSplitOptions.RemoveEmptyEntries))
				{
					string candidate = System.IO.Path.Combine(context.ResolvePath(directory), path);
					// The first directory that holds the file wins. If none does, the path is
					// resolved against the working directory.
					if (File.Exists(candidate)) return candidate;
				}
			}
			return context.ResolvePath(path);
		}

		/// <summary>The message of an error as PHP words it.</summary>
		public static string ErrorMessage(Exception e)
		{
			// Only one level of wrapping is removed, which covers failures raised through .Result.
			if (e is AggregateException) e = e.InnerException;
			if (e is FileNotFoundException || e is DirectoryNotFoundException) return "No such file or directory";
			if (e is UnauthorizedAccessException) return "Permission denied";
			return e.Message;
		}

		#endregion

		/// <summary>
		/// The stream of php://output: what is written goes to the script's output.
		/// </summary>
		private sealed class OutputStream : Stream
		{
			public override bool CanRead { get { return false; } }
			public override bool CanSeek { get { return false; } }
			public override bool CanWrite { get { return true; } }
			public override long Length { get { throw new NotSupportedException(); } }
			public override long Position { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
			public override void Flush() { }
			public override int Read(byte[] buffer, int offset, int count) { throw new NotSupportedException(); }
			public override long Seek(long offset, SeekOrigin origin) { throw new NotSupportedException(); }
			public override void SetLength(long value) { throw new NotSupportedException(); }

			public override void Write(byte[] buffer, int offset, int count)
			{
				// Only the bytes from offset up to offset + count are written out.
				ScriptContext.CurrentContext.Output.Write(BinaryEncoding.GetString(buffer[offset..(offset + count)]));
			}
		}
	}
}
