using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using PHP.Core;
using PHP.Core.Reflection;
using PHP.Core.Text;
using Convert = PHP.Core.Convert;

namespace PHP.Library
{
	/// <summary>
	/// The stream functions (stream_*) over the streams of the file layer.
	/// </summary>
	public static class PhpStreams
	{
		#region Copy, ReadLine, ReadContents

		public static int Copy(PhpResource source, PhpResource destination) { return Copy(source, destination, -1); }

		/// <summary>Copies the rest of the source, at most <paramref name="maxLength"/> bytes (-1: all), to the destination; the count, or -1.</summary>
		public static int Copy(PhpResource source, PhpResource destination, int maxLength)
		{
			PhpStream from = PhpFile.Stream(source, "stream_copy_to_stream"), to = PhpFile.Stream(destination, "stream_copy_to_stream");
			if (from == null || to == null) return -1;
			// -1 reads up to Int32.MaxValue / 2 (1073741823) bytes, not without limit.
			byte[] data = from.Read(maxLength < 0 ? Int32.MaxValue / 2 : maxLength);
			// Gives the count read, not the count written, unless the write fails.
			return to.Write(data) < 0 ? -1 : data.Length;
		}

		/// <summary>
		/// A line up to the delimiter (which is read but not given) or of <paramref name="length"/> bytes; null at the end.
		/// </summary>
		public static string ReadLine(PhpResource handle, int length, string ending)
		{
			PhpStream stream = PhpFile.Stream(handle, "stream_get_line");
			if (stream == null) return null;
			byte[] delimiter = BinaryEncoding.GetBytes(ending ?? "");
			List<byte> line = new List<byte>();
			// A length of 0 or less means no limit.
			while (length <= 0 || line.Count < length)
			{
				byte[] b = stream.Read(1);
				if (b.Length == 0) break;
				line.Add(b[0]);
				// The tail is compared after every byte, so the delimiter is found however the
				// reads split it. For example "ab\r\n" with ending "\r\n" gives "ab".
				if (delimiter.Length > 0 && line.Count >= delimiter.Length && line.Skip(line.Count - delimiter.Length).SequenceEqual(delimiter))
				{
					line.RemoveRange(line.Count - delimiter.Length, delimiter.Length);
					return BinaryEncoding.GetString(line.ToArray());
				}
			}
			// Null only when nothing was read and the stream is at its end. When the length limit
			// is hit, the line is given without looking for the delimiter.
			return line.Count == 0 && stream.Eof ? null : BinaryEncoding.GetString(line.ToArray());
		}

		public static string ReadContents(PhpResource handle) { return ReadContents(handle, -1, -1); }
		public static string ReadContents(PhpResource handle, int maxLength) { return ReadContents(handle, maxLength, -1); }

		/// <summary>The rest of the stream from the offset (-1: from here), at most <paramref name="maxLength"/> bytes (-1: all).</summary>
		public static string ReadContents(PhpResource handle, int maxLength, int offset)
		{
			PhpStream stream = PhpFile.Stream(handle, "stream_get_contents");
			if (stream == null) return null;
			// An offset of -1 skips the seek. A failed seek gives a warning and null instead of
			// reading from the current place.
			if (offset >= 0 && !stream.Seek(offset, 0))
			{
				PhpException.Throw(PhpError.Warning, "stream_get_contents(): Failed to seek to position " + offset + " in the stream");
				return null;
			}
			return BinaryEncoding.GetString(stream.Read(maxLength < 0 ? Int32.MaxValue / 2 : maxLength));
		}

		#endregion

		#region GetMetaData, SetBlocking, SetTimeout, SetFileBuffer, SetWriteBuffer, Select

		/// <summary>
		/// What the stream is: timed_out, blocked, eof, wrapper_type (plainfile, PHP, http, user-space; none for a socket),
		/// stream_type, mode, unread_bytes, seekable and uri.
		/// </summary>
		public static PhpArray GetMetaData(PhpResource handle)
		{
			PhpStream stream = PhpFile.Stream(handle, "stream_get_meta_data");
			if (stream == null) return null;
			PhpArray status = Sockets.GetStatus(stream);
			// A socket gives its status as is.
			if (stream.RawStream is SocketStream) return status;

			string scheme = stream.Path.Contains("://") ? stream.Path.Substring(0, stream.Path.IndexOf("://")).ToLowerInvariant() : "file";
			bool user = stream.RawStream is UserWrapperStream;
			PhpArray result = new PhpArray();
			result["timed_out"] = false;
			result["blocked"] = true;
			result["eof"] = stream.Eof;
			result["wrapper_type"] = user ? "user-space" : scheme == "file" ? "plainfile" : scheme == "php" ? "PHP" : scheme;
			// A user wrapper is checked first; the prefix tests are case-sensitive.
			result["stream_type"] = user ? "user-space" : stream.Path.StartsWith("php://memory") ? "MEMORY" : stream.Path.StartsWith("php://temp") ? "TEMP" : "STDIO";
			result["mode"] = stream.Mode;
			result["unread_bytes"] = 0;
			result["seekable"] = stream.RawStream.CanSeek;
			result["uri"] = stream.Path;
			return result;
		}

		/// <summary>Makes reads of a socket wait for data or not; a file always blocks.</summary>
		public static bool SetBlocking(PhpResource handle, int mode)
		{
			PhpStream stream = PhpFile.Stream(handle, "stream_set_blocking");
			// A stream that is not a socket gets true and no change.
			return stream != null && (!(stream.RawStream is SocketStream) || Sockets.SetBlocking(stream, mode));
		}

		public static bool SetTimeout(PhpResource handle, int seconds) { return SetTimeout(handle, seconds, 0); }

		/// <summary>Sets how long a read of a socket waits; false for another stream.</summary>
		public static bool SetTimeout(PhpResource handle, int seconds, int microseconds)
		{
			PhpStream stream = PhpFile.Stream(handle, "stream_set_timeout");
			return stream != null && Sockets.SetTimeout(stream, seconds, microseconds);
		}

		/// <summary>Takes the size of the stream's write buffer; the streams write through, so it is noted and no more.</summary>
		public static bool SetFileBuffer(PhpResource handle, int size)
		{
			// Only checks that the handle is a stream; the size is ignored.
			return PhpFile.Stream(handle, "set_file_buffer") != null;
		}

		public static bool SetWriteBuffer(PhpResource handle, int size)
		{
			return PhpFile.Stream(handle, "stream_set_write_buffer") != null;
		}

		public static bool Select(PhpArray read, PhpArray write, PhpArray except, int seconds) { return Select(read, write, except, seconds, 0); }

		/// <summary>
		/// Waits up to the time (negative seconds: for ever) until a socket of the arrays can be read, written or has an error,
		/// leaving in each array the streams that are ready (any other stream always is); whether one is.
		/// </summary>
		public static bool Select(PhpArray read, PhpArray write, PhpArray except, int seconds, int microseconds)
		{
			// Null arrays become empty ones, so the loops below need no null checks.
			PhpArray[] arrays = { read ?? new PhpArray(), write ?? new PhpArray(), except ?? new PhpArray() };
			// Only socket streams are waited on; other values are left for the filtering below.
			List<Socket>[] sockets = arrays.Select(array => array.Select(item => item.Value as PhpStream)
				.Where(s => s != null && s.RawStream is SocketStream).Select(s => ((SocketStream)s.RawStream).Socket).ToList()).ToArray();
			// Socket.Select throws when all three lists are empty, so with no sockets it is
			// skipped and returns at once. The wait is in microseconds, e.g. 2 s and 500000 µs
			// give 2500000; -1 waits for ever. Select drops from each list the sockets that are
			// not ready.
			if (sockets.Any(list => list.Count > 0))
				System.Net.Sockets.Socket.Select(sockets[0], sockets[1], sockets[2], seconds < 0 ? -1 : seconds * 1000000 + microseconds);

			int ready = 0;
			for (int i = 0; i < arrays.Length; i++)
			{
				// Iterates over a snapshot, because items are removed from the array while
				// looping.
				foreach (KeyValuePair<object, object> item in arrays[i].ToList())
				{
					PhpStream stream = item.Value as PhpStream;
					SocketStream socket = stream != null ? stream.RawStream as SocketStream : null;
					// Values that are not streams are removed. Streams that are not sockets always
					// stay and count as ready; sockets stay only if Select left them in their
					// list.
					if (stream == null || (socket != null && !sockets[i].Contains(socket.Socket))) arrays[i].Remove(item.Key);
					else ready++;
				}
			}
			// True if any array kept an item, counting streams that are not sockets.
			return ready > 0;
		}

		#endregion
	}

	#region Filters

	/// <summary>
	/// A filter of the data that passes a stream.
	/// </summary>
	internal abstract class StreamFilter
	{
		/// <summary>The data filtered; <paramref name="closing"/> on the last call, when the stream ends or closes.</summary>
		public abstract byte[] Filter(byte[] data, bool closing);

		public virtual void Close() { }
	}

	/// <summary>
	/// A built-in filter that maps each byte (string.rot13, string.toupper, string.tolower).
	/// </summary>
	internal sealed class ByteFilter : StreamFilter
	{
		private readonly Func<byte, byte> map;

		public ByteFilter(Func<byte, byte> map)
		{
			this.map = map;
		}

		public override byte[] Filter(byte[] data, bool closing)
		{
			// Each byte maps to one byte, so the length is kept; closing is not needed since
			// nothing is held.
			return data.Select(map).ToArray();
		}
	}

	/// <summary>
	/// A user filter: an object of the class registered for it, whose filter($in, &amp;$out, &amp;$consumed, $closing) gets the
	/// data as a string and, returning PSFS_PASS_ON (2), passes on what it has put in $out (PSFS_FEED_ME, 1: nothing yet);
	/// onCreate() and onClose() are called when it is attached and when the stream closes.
	/// </summary>
	internal sealed class UserFilter : StreamFilter
	{
		private readonly DObject filter;

		public UserFilter(DObject filter)
		{
			this.filter = filter;
		}

		public override byte[] Filter(byte[] data, bool closing)
		{
			PhpReference output = new PhpReference(""), consumed = new PhpReference(0);
			object result = new PhpCallback(filter, "filter").Invoke(BinaryEncoding.GetString(data), output, consumed, closing);
			// Any result but 2 passes on nothing from this call and discards what the filter put
			// in $out; $consumed is never read.
			return Convert.ObjectToInteger(result) == 2 ? Convert.ObjectToPhpBytes(output.value).Data : new byte[0];
		}

		public override void Close()
		{
			new PhpCallback(filter, "onClose").Invoke();
		}
	}

	/// <summary>
	/// The stream of a <see cref="PhpStream"/> with filters: what is read passes the read filters in turn, what is written
	/// the write filters; closing lets the write filters give what they hold.
	/// </summary>
	public sealed class FilterStream : Stream
	{
		private readonly Stream inner;
		internal readonly List<StreamFilter> ReadFilters = new List<StreamFilter>(), WriteFilters = new List<StreamFilter>();
		private byte[] pending = new byte[0];
		private int taken;
		private bool ended;

		public FilterStream(Stream inner)
		{
			this.inner = inner;
		}

		public override int Read(byte[] buffer, int offset, int count)
		{
			// Loops until bytes are ready or the inner stream has ended, so a filter that holds a
			// whole chunk causes another read rather than a 0, which callers would take as the
			// end.
			while (taken >= pending.Length && !ended)
			{
				byte[] chunk = new byte[8192];
				int n = inner.Read(chunk, 0, chunk.Length);
				// The last pass gives every read filter empty data with closing true, so it can
				// emit what it held.
				ended = n == 0;
				pending = chunk[..n];
				// Each filter gets the output of the one before it in list order, so a prepended
				// filter runs first.
				foreach (StreamFilter filter in ReadFilters) pending = filter.Filter(pending, ended);
				taken = 0;
			}
			int length = Math.Min(count, pending.Length - taken);
			Array.Copy(pending, taken, buffer, offset, length);
			taken += length;
			return length;
		}

		public override void Write(byte[] buffer, int offset, int count)
		{
			byte[] data = buffer[offset..(offset + count)];
			// Write filters never get closing here; they may hold data until the stream is
			// disposed.
			foreach (StreamFilter filter in WriteFilters) data = filter.Filter(data, false);
			inner.Write(data, 0, data.Length);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				byte[] rest = new byte[0];
				// Each write filter gets the output of the earlier ones with closing true, so held
				// bytes reach the inner stream before it is disposed.
				foreach (StreamFilter filter in WriteFilters) rest = filter.Filter(rest, true);
				if (rest.Length > 0) inner.Write(rest, 0, rest.Length);
				// Filters close only after the final write, and the inner stream is disposed after
				// them.
				foreach (StreamFilter filter in ReadFilters.Concat(WriteFilters)) filter.Close();
				inner.Dispose();
			}
			base.Dispose(disposing);
		}

		public override bool CanRead { get { return inner.CanRead; } }
		/// <summary>
		/// Filtered bytes don't map to positions of the inner stream, so no seeking.
		/// </summary>
		public override bool CanSeek { get { return false; } }
		public override bool CanWrite { get { return inner.CanWrite; } }
		public override long Length { get { throw new NotSupportedException(); } }
		public override long Position { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public override void Flush() { inner.Flush(); }
		public override long Seek(long offset, SeekOrigin origin) { throw new NotSupportedException(); }
		public override void SetLength(long value) { throw new NotSupportedException(); }
	}

	/// <summary>
	/// Stream filters: the built-in string.rot13, string.toupper and string.tolower, and user filters registered by name.
	/// </summary>
	public static class PhpFilters
	{
		private const int FilterRead = 1, FilterWrite = 2;

		private static readonly Dictionary<string, Func<byte, byte>> builtIn = new Dictionary<string, Func<byte, byte>>
		{
			{ "string.rot13", b => (byte)(b >= 'a' && b <= 'z' ? 'a' + (b - 'a' + 13) % 26 : b >= 'A' && b <= 'Z' ? 'A' + (b - 'A' + 13) % 26 : b) },
			{ "string.toupper", b => (byte)(b >= 'a' && b <= 'z' ? b - 32 : b) },
			{ "string.tolower", b => (byte)(b >= 'A' && b <= 'Z' ? b + 32 : b) }
		};

		/// <summary>The classes of the user filters by their names ("name" or "name.*").</summary>
		[ThreadStatic]
		private static Dictionary<string, string> userFilters;

		private static Dictionary<string, string> UserFilters
		{
			// Made on first use on each thread, since a [ThreadStatic] field's initializer would
			// run on one thread only. Registrations are per thread.
			get { return userFilters ?? (userFilters = new Dictionary<string, string>()); }
		}

		/// <summary>The names of the filters.</summary>
		public static PhpArray GetFilterNames()
		{
			return new PhpArray(builtIn.Keys.Concat(UserFilters.Keys).ToArray());
		}

		/// <summary>Registers the class of the name as a filter; false if the name is taken.</summary>
		public static bool Register(string filterName, string className)
		{
			// Names match exactly and case-sensitively; empty names and built-in names are
			// refused.
			if (filterName.Length == 0 || className.Length == 0 || builtIn.ContainsKey(filterName) || UserFilters.ContainsKey(filterName)) return false;
			UserFilters[filterName] = className;
			return true;
		}

		public static bool Append(PhpResource stream, string filterName) { return Attach(stream, filterName, 0, null, false, "stream_filter_append"); }
		public static bool Append(PhpResource stream, string filterName, int readWrite) { return Attach(stream, filterName, readWrite, null, false, "stream_filter_append"); }
		public static bool Append(PhpResource stream, string filterName, int readWrite, object parameters) { return Attach(stream, filterName, readWrite, parameters, false, "stream_filter_append"); }
		public static bool Prepend(PhpResource stream, string filterName) { return Attach(stream, filterName, 0, null, true, "stream_filter_prepend"); }
		public static bool Prepend(PhpResource stream, string filterName, int readWrite) { return Attach(stream, filterName, readWrite, null, true, "stream_filter_prepend"); }
		public static bool Prepend(PhpResource stream, string filterName, int readWrite, object parameters) { return Attach(stream, filterName, readWrite, parameters, true, "stream_filter_prepend"); }

		/// <summary>
		/// Puts the filter at the end (or start) of the stream's read and/or write chain (STREAM_FILTER_READ 1, _WRITE 2;
		/// 0: as the stream's mode reads and writes); false and a warning for a filter that can't be made.
		/// </summary>
		private static bool Attach(PhpResource handle, string filterName, int readWrite, object parameters, bool prepend, string function)
		{
			PhpStream stream = handle as PhpStream;
			if (stream == null)
			{
				PhpException.Throw(PhpError.Warning, function + "(): supplied resource is not a valid stream resource");
				return false;
			}
			if (readWrite == 0)
			{
				// A stream without a mode gets both chains.
				string mode = stream.Mode ?? "r+";
				// For example "rb" gives 1 (read), "w" gives 2, "a+" gives 3.
				readWrite = (mode.IndexOfAny(new[] { 'r', '+' }) >= 0 ? FilterRead : 0) | (mode.IndexOfAny(new[] { 'w', 'a', 'x', 'c', '+' }) >= 0 ? FilterWrite : 0);
			}
			FilterStream filters = stream.RawStream as FilterStream;
			foreach (int direction in new[] { FilterRead, FilterWrite })
			{
				if ((readWrite & direction) == 0) continue;
				// Each direction gets its own filter, so a user class is instantiated and its
				// onCreate called twice for read and write. If the second cannot be made, the
				// first stays attached.
				StreamFilter filter = Create(filterName, parameters, function);
				if (filter == null) return false;
				// The stream is wrapped only once a filter exists, and only once, so every chain
				// lives in the same FilterStream.
				if (filters == null) stream.RawStream = filters = new FilterStream(stream.RawStream);
				List<StreamFilter> chain = direction == FilterRead ? filters.ReadFilters : filters.WriteFilters;
				// Prepending puts the filter at index 0, where it runs first.
				chain.Insert(prepend ? 0 : chain.Count, filter);
			}
			return true;
		}

		/// <summary>A new filter of the name: a built-in one, or an object of the user class registered for the name or for "prefix.*".</summary>
		private static StreamFilter Create(string name, object parameters, string function)
		{
			Func<byte, byte> map;
			// Built-in names are looked up first, so they can never be replaced.
			if (builtIn.TryGetValue(name, out map)) return new ByteFilter(map);

			string className;
			// An exact name is tried first, then wildcards from the longest prefix: "a.b.c" tries
			// "a.b.*", then "a.*". dot > 0 means ".*" alone is never tried.
			if (!UserFilters.TryGetValue(name, out className))
				for (int dot = name.LastIndexOf('.'); className == null && dot > 0; dot = name.LastIndexOf('.', dot - 1))
					UserFilters.TryGetValue(name.Substring(0, dot) + ".*", out className);
			if (className == null)
			{
				PhpException.Throw(PhpError.Warning, function + "(): unable to locate filter \"" + name + "\"");
				return null;
			}
			Type type = ScriptContext.CurrentContext.GetDeclaredType(className);
			if (type == null)
			{
				PhpException.Throw(PhpError.Warning, function + "(): user-filter \"" + name + "\" requires class \"" + className + "\", but that class is not defined");
				return null;
			}
			// filtername is set at creation and params right after, both before onCreate runs.
			DObject filter = PhpWrappers.Instantiate(type, "filtername", name);
			PhpWrappers.SetMember(filter, "params", parameters);
			// Only a boolean false from onCreate fails; null or any other value is accepted.
			if (false.Equals(new PhpCallback(filter, "onCreate").Invoke()))
			{
				PhpException.Throw(PhpError.Warning, function + "(): unable to create or locate filter \"" + name + "\"");
				return null;
			}
			return new UserFilter(filter);
		}
	}

	#endregion

	/// <summary>
	/// Stream contexts: resources holding the options of each wrapper, and parameters.
	/// </summary>
	public static class PhpContexts
	{
		public static PhpResource CreateContext() { return CreateContext(null); }

		/// <summary>A context with the options (options["wrapper"]["option"] = value).</summary>
		public static PhpResource CreateContext(PhpArray options)
		{
			StreamContext context = new StreamContext();
			if (options != null) context.Options = (PhpArray)PhpVariable.Copy(options, CopyReason.Assigned);
			return context;
		}

		private static StreamContext Context(PhpResource resource, string function)
		{
			StreamContext context = resource as StreamContext;
			if (context == null) PhpException.Throw(PhpError.Warning, function + "(): supplied resource is not a valid Stream-Context resource");
			return context;
		}

		/// <summary>The context's options; null and a warning for another resource.</summary>
		public static PhpArray GetContextOptions(PhpResource resource)
		{
			StreamContext context = Context(resource, "stream_context_get_options");
			return context != null ? (PhpArray)PhpVariable.Copy(context.Options, CopyReason.ReturnedByCopy) : null;
		}

		/// <summary>Sets an option of a wrapper.</summary>
		public static bool SetContextOption(PhpResource resource, string wrapper, string option, object value)
		{
			StreamContext context = Context(resource, "stream_context_set_option");
			if (context == null) return false;
			// A missing entry for the wrapper, or one that is not an array, is replaced by a new
			// array.
			PhpArray options = context.Options[wrapper] as PhpArray;
			if (options == null) context.Options[wrapper] = options = new PhpArray();
			options[option] = PhpVariable.Copy(value, CopyReason.Assigned);
			return true;
		}

		/// <summary>Sets the parameters; those under "options" are added to the options.</summary>
		public static bool SetContextParameters(PhpResource resource, PhpArray parameters)
		{
			StreamContext context = Context(resource, "stream_context_set_params");
			if (context == null) return false;
			foreach (KeyValuePair<object, object> item in parameters)
			{
				// Only the string key "options" holding an array is merged; any other "options"
				// value is kept as a parameter.
				if ("options".Equals(item.Key) && item.Value is PhpArray)
				{
					foreach (KeyValuePair<object, object> wrapper in (PhpArray)item.Value)
						if (wrapper.Value is PhpArray)
							foreach (KeyValuePair<object, object> option in (PhpArray)wrapper.Value)
								SetContextOption(context, Convert.ObjectToString(wrapper.Key), Convert.ObjectToString(option.Key), option.Value);
				}
				else context.Parameters[item.Key] = PhpVariable.Copy(item.Value, CopyReason.Assigned);
			}
			return true;
		}
	}

	/// <summary>
	/// The stream of a user wrapper's object: reads, writes, seeks and the end are its stream_read, stream_write, stream_seek,
	/// stream_tell and stream_eof, flushing its stream_flush and closing its stream_close. The stream keeps its position as
	/// it reads and writes, and takes stream_tell's after a seek.
	/// </summary>
	public sealed class UserWrapperStream : Stream
	{
		private readonly DObject wrapper;
		private long position;

		public UserWrapperStream(DObject wrapper)
		{
			this.wrapper = wrapper;
		}

		private object Call(string method, params object[] args)
		{
			return new PhpCallback(wrapper, method).Invoke(args);
		}

		/// <summary>Whether the wrapper's stream_eof says the end is reached.</summary>
		public bool AtEnd
		{
			get { return Convert.ObjectToBoolean(Call("stream_eof")); }
		}

		public override int Read(byte[] buffer, int offset, int count)
		{
			// stream_read may return more than count; the extra bytes are dropped, and the
			// position advances only by what was copied.
			byte[] data = Convert.ObjectToPhpBytes(Call("stream_read", count)).Data;
			int length = Math.Min(data.Length, count);
			Array.Copy(data, 0, buffer, offset, length);
			position += length;
			return length;
		}

		public override void Write(byte[] buffer, int offset, int count)
		{
			Call("stream_write", BinaryEncoding.GetString(buffer[offset..(offset + count)]));
			// The position advances by count whatever stream_write returns.
			position += count;
		}

		public override bool CanRead { get { return true; } }
		public override bool CanWrite { get { return true; } }
		/// <summary>
		/// Seekable exactly when the wrapper class declares stream_seek.
		/// </summary>
		public override bool CanSeek { get { return PhpTypeDesc.Get(wrapper.GetType()).GetMethod("stream_seek") != null; } }
		public override long Length { get { throw new NotSupportedException(); } }

		public override long Position
		{
			get { return position; }
			// Setting the position is a seek from the beginning.
			set { Seek(value, SeekOrigin.Begin); }
		}

		public override long Seek(long offset, SeekOrigin origin)
		{
			// PHP's SEEK_SET, SEEK_CUR and SEEK_END are 0, 1 and 2, the same as SeekOrigin. The
			// offset is cast to int. On failure the position is kept.
			if (!Convert.ObjectToBoolean(Call("stream_seek", (int)offset, (int)origin))) throw new IOException("stream_seek failed");
			// The position comes from stream_tell, not from offset and origin.
			return position = Convert.ObjectToInteger(Call("stream_tell"));
		}

		public override void Flush() { Call("stream_flush"); }
		public override void SetLength(long value) { throw new NotSupportedException(); }

		protected override void Dispose(bool disposing)
		{
			if (disposing) Call("stream_close");
			base.Dispose(disposing);
		}
	}

	/// <summary>
	/// Stream wrappers: the built-in file, php, http and https, and user wrappers, classes registered for a scheme.
	/// </summary>
	public static class PhpWrappers
	{
		private static readonly string[] builtIn = { "php", "file", "http", "https" };

		/// <summary>The classes of the user wrappers by their schemes.</summary>
		[ThreadStatic]
		private static Dictionary<string, Type> userWrappers;

		private static Dictionary<string, Type> UserWrappers
		{
			// Schemes match case-insensitively, so "Foo" and "foo" are one wrapper.
			get { return userWrappers ?? (userWrappers = new Dictionary<string, Type>(StringComparer.OrdinalIgnoreCase)); }
		}

		public static bool RegisterUserWrapperByName(string protocol, string className) { return Register(protocol, className, "stream_wrapper_register"); }
		public static bool RegisterUserWrapperByName2(string protocol, string className) { return Register(protocol, className, "stream_register_wrapper"); }

		/// <summary>Registers the class as the wrapper of the scheme; false and a warning if the scheme is taken or the class unknown.</summary>
		private static bool Register(string protocol, string className, string function)
		{
			// The built-in check lowercases the scheme, so "PHP" is refused as well.
			if (Array.IndexOf(builtIn, protocol.ToLowerInvariant()) >= 0 || UserWrappers.ContainsKey(protocol))
			{
				PhpException.Throw(PhpError.Warning, function + "(): Protocol " + protocol + ":// is already defined.");
				return false;
			}
			Type type = ScriptContext.CurrentContext.GetDeclaredType(className);
			if (type == null)
			{
				PhpException.Throw(PhpError.Warning, function + "(): class '" + className + "' is undefined");
				return false;
			}
			UserWrappers[protocol] = type;
			return true;
		}

		/// <summary>The schemes of the wrappers.</summary>
		public static PhpArray GetWrapperSchemes()
		{
			return new PhpArray(builtIn.Concat(UserWrappers.Keys).ToArray());
		}

		/// <summary>
		/// Opens a stream through the user wrapper of the scheme: a new object of its class, with the context as its context,
		/// whose stream_open(path, mode, options, &amp;opened_path) must return true.
		/// </summary>
		internal static PhpStream OpenUserStream(string scheme, string path, string mode, FileOpenOptions options, PhpResource context)
		{
			Type type;
			if (!UserWrappers.TryGetValue(scheme, out type)) throw new IOException("Unable to find the wrapper \"" + scheme + "\"");
			// The context is set before stream_open, so stream_open can read it.
			DObject wrapper = Instantiate(type, "context", context);
			// opened_path is a fresh reference that is never read back.
			if (!Convert.ObjectToBoolean(new PhpCallback(wrapper, "stream_open").Invoke(path, mode, (int)options, new PhpReference())))
				throw new IOException("\"" + type.Name + "::stream_open\" call failed");
			return new PhpStream(new UserWrapperStream(wrapper), path, false);
		}

		/// <summary>A new object of a user class, with the public field or property of the name set to the value if it has one.</summary>
		internal static DObject Instantiate(Type type, string member, object value)
		{
			DObject instance = (DObject)Activator.CreateInstance(type, ScriptContext.CurrentContext, true);
			SetMember(instance, member, value);
			return instance;
		}

		internal static void SetMember(DObject instance, string member, object value)
		{
			// A public field wins over a property. A read-only property, or no member of that
			// name, leaves the instance unchanged.
			FieldInfo field = instance.GetType().GetField(member);
			PropertyInfo property = instance.GetType().GetProperty(member);
			if (field != null) field.SetValue(instance, value);
			else if (property != null && property.CanWrite) property.SetValue(instance, value);
		}
	}
}
