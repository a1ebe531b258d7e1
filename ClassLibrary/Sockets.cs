using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using PHP.Core;

namespace PHP.Library
{
	/// <summary>
	/// A stream over a connected socket (TCP or UDP). A read takes what has come, waiting while the socket blocks, up to its
	/// timeout; one that times out gives nothing and marks the stream timed out.
	/// </summary>
	public sealed class SocketStream : Stream
	{
		public SocketStream(Socket socket)
		{
			this.Socket = socket;
			this.Blocking = true;
		}

		/// <summary>The socket.</summary>
		public Socket Socket { get; private set; }

		/// <summary>Whether a read waits for data.</summary>
		public bool Blocking { get; set; }

		/// <summary>Whether the last read timed out.</summary>
		public bool TimedOut { get; private set; }

		/// <summary>Whether the other side has closed the connection.</summary>
		public bool Ended { get; private set; }

		public override int Read(byte[] buffer, int offset, int count)
		{
			TimedOut = false;
			if (!Blocking && Socket.Available == 0) return 0;
			try
			{
				int n = Socket.Receive(buffer, offset, count, SocketFlags.None);
				Ended |= n == 0 && count > 0 && Socket.SocketType == SocketType.Stream;
				return n;
			}
			catch (SocketException e) when (e.SocketErrorCode == SocketError.TimedOut || e.SocketErrorCode == SocketError.WouldBlock)
			{
				TimedOut = true;
				return 0;
			}
		}

		public override void Write(byte[] buffer, int offset, int count)
		{
			Socket.Send(buffer, offset, count, SocketFlags.None);
		}

		public override bool CanRead { get { return true; } }
		public override bool CanSeek { get { return false; } }
		public override bool CanWrite { get { return true; } }
		public override long Length { get { throw new NotSupportedException(); } }
		public override long Position { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public override void Flush() { }
		public override long Seek(long offset, SeekOrigin origin) { throw new NotSupportedException(); }
		public override void SetLength(long value) { throw new NotSupportedException(); }

		protected override void Dispose(bool disposing)
		{
			if (disposing) Socket.Dispose();
			base.Dispose(disposing);
		}
	}

	/// <summary>
	/// fsockopen and pfsockopen: socket connections as streams that the file functions read and write; and their status,
	/// blocking and timeout.
	/// </summary>
	public static class Sockets
	{
		/// <summary>The seconds that a connection and a read may wait (PHP's default_socket_timeout).</summary>
		private const double DefaultTimeout = 60;

		#region Open, OpenPersistent

		public static PhpResource Open(string hostname, int port) { int errno; string errstr; return Open(hostname, port, out errno, out errstr, DefaultTimeout, false); }
		public static PhpResource Open(string hostname, int port, out int errno) { string errstr; return Open(hostname, port, out errno, out errstr, DefaultTimeout, false); }
		public static PhpResource Open(string hostname, int port, out int errno, out string errstr) { return Open(hostname, port, out errno, out errstr, DefaultTimeout, false); }
		public static PhpResource Open(string hostname, int port, out int errno, out string errstr, double timeout) { return Open(hostname, port, out errno, out errstr, timeout, false); }

		/// <summary>
		/// Connects to the port of the host ("host", "tcp://host" or "udp://host") within the timeout, giving a stream; null,
		/// the system's error number and message, and a warning if it can't.
		/// </summary>
		public static PhpResource Open(string hostname, int port, out int errno, out string errstr, double timeout, bool persistent)
		{
			Match target = Regex.Match(hostname, "^(?:([A-Za-z]+)://)?(.*)$");
			string scheme = target.Groups[1].Success ? target.Groups[1].Value.ToLowerInvariant() : "tcp";
			return Connect(scheme, target.Groups[2].Value, port, timeout, out errno, out errstr, persistent ? "pfsockopen" : "fsockopen");
		}

		public static PhpResource OpenPersistent(string hostname, int port) { int errno; string errstr; return Open(hostname, port, out errno, out errstr, DefaultTimeout, true); }
		public static PhpResource OpenPersistent(string hostname, int port, out int errno) { string errstr; return Open(hostname, port, out errno, out errstr, DefaultTimeout, true); }
		public static PhpResource OpenPersistent(string hostname, int port, out int errno, out string errstr) { return Open(hostname, port, out errno, out errstr, DefaultTimeout, true); }
		public static PhpResource OpenPersistent(string hostname, int port, out int errno, out string errstr, double timeout) { return Open(hostname, port, out errno, out errstr, timeout, true); }

		/// <summary>A stream connected over TCP or UDP to the port of the host; null with the error and a warning if it can't be.</summary>
		internal static PhpStream Connect(string scheme, string host, int port, double timeout, out int errno, out string errstr, string function)
		{
			errno = 0;
			errstr = "";
			Socket socket = null;
			try
			{
				if (scheme != "tcp" && scheme != "udp") throw new NotSupportedException("Unable to find the socket transport \"" + scheme + "\"");
				IPAddress address;
				if (!IPAddress.TryParse(host, out address)) address = System.Net.Dns.GetHostAddresses(host)[0];
				bool udp = scheme == "udp";
				socket = new Socket(address.AddressFamily, udp ? SocketType.Dgram : SocketType.Stream, udp ? ProtocolType.Udp : ProtocolType.Tcp);
				if (!socket.ConnectAsync(address, port).Wait(TimeSpan.FromSeconds(timeout))) throw new SocketException((int)SocketError.TimedOut);
				socket.ReceiveTimeout = (int)(DefaultTimeout * 1000);
				return new PhpStream(new SocketStream(socket), scheme + "://" + host + ":" + port, false);
			}
			catch (Exception e) when (e is SocketException || e is AggregateException || e is NotSupportedException)
			{
				if (socket != null) socket.Dispose();
				SocketException error = e as SocketException ?? e.InnerException as SocketException;
				errno = error != null ? error.ErrorCode : 0;
				errstr = error != null ? error.Message : e.Message;
				PhpException.Throw(PhpError.Warning, function + "(): unable to connect to " + host + ":" + port + " (" + errstr + ")");
				return null;
			}
		}

		#endregion

		#region GetStatus, SetBlocking, SetTimeout

		/// <summary>
		/// The state of a stream: timed_out, blocked, eof, stream_type (tcp_socket, udp_socket, or STDIO), mode, unread_bytes
		/// and seekable; null and a warning for another resource.
		/// </summary>
		public static PhpArray GetStatus(PhpResource handle)
		{
			PhpStream stream = handle as PhpStream;
			if (stream == null)
			{
				PhpException.Throw(PhpError.Warning, "socket_get_status(): supplied resource is not a valid stream resource");
				return null;
			}
			SocketStream socket = stream.RawStream as SocketStream;
			PhpArray result = new PhpArray();
			result["timed_out"] = socket != null && socket.TimedOut;
			result["blocked"] = socket == null || socket.Blocking;
			result["eof"] = stream.Eof;
			result["stream_type"] = socket == null ? "STDIO" : socket.Socket.SocketType == SocketType.Dgram ? "udp_socket" : "tcp_socket";
			result["mode"] = "r+";
			result["unread_bytes"] = socket != null ? socket.Socket.Available : 0;
			result["seekable"] = stream.RawStream.CanSeek;
			return result;
		}

		/// <summary>Makes reads of a socket stream wait for data (mode 1) or not (0); false for another stream.</summary>
		public static bool SetBlocking(PhpResource handle, int mode)
		{
			SocketStream socket = Socket(handle);
			if (socket != null) socket.Blocking = mode != 0;
			return socket != null;
		}

		public static bool SetTimeout(PhpResource handle, int seconds) { return SetTimeout(handle, seconds, 0); }

		/// <summary>Sets how long a read of a socket stream waits; false for another stream.</summary>
		public static bool SetTimeout(PhpResource handle, int seconds, int microseconds)
		{
			SocketStream socket = Socket(handle);
			if (socket != null) socket.Socket.ReceiveTimeout = Math.Max(1, seconds * 1000 + microseconds / 1000);
			return socket != null;
		}

		private static SocketStream Socket(PhpResource handle)
		{
			PhpStream stream = handle as PhpStream;
			return stream != null ? stream.RawStream as SocketStream : null;
		}

		#endregion
	}
}
