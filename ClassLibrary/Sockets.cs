using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using PHP.Core;
using PHP.Core.Text;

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
				Transport(scheme);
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
				bool unresolved = error != null && error.SocketErrorCode is SocketError.HostNotFound or SocketError.TryAgain or SocketError.NoData;
				errno = error != null && !unresolved ? error.ErrorCode : 0;
				errstr = error != null ? (unresolved ? "php_network_getaddresses: getaddrinfo failed: " : "") + error.Message : e.Message;
				PhpException.Throw(PhpError.Warning, function + "(): unable to connect to " + host + ":" + port + " (" + errstr + ")");
				return null;
			}
		}

		/// <summary>Refuses a transport other than tcp and udp, as PHP does.</summary>
		internal static void Transport(string scheme)
		{
			if (scheme != "tcp" && scheme != "udp")
				throw new NotSupportedException("Unable to find the socket transport \"" + scheme + "\" - did you forget to enable it when you configured PHP?");
		}

		#endregion

		#region GetStatus, SetBlocking, SetTimeout

		/// <summary>
		/// The state of a stream: timed_out, blocked, eof, stream_type (tcp_socket, udp_socket, or STDIO), mode, unread_bytes
		/// and seekable; null and a warning for another resource.
		/// </summary>
		public static PhpArray GetStatus(PhpResource handle)
		{
			PhpStream stream = PhpFile.Stream(handle, "socket_get_status");
			if (stream == null) return null;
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

	/// <summary>
	/// The stream_socket_* functions: client and server sockets (tcp://, udp://) as streams, accepting connections, the
	/// names of the ends, and datagrams.
	/// </summary>
	public static class StreamSocket
	{
		/// <summary>The flags of stream_socket_client and stream_socket_server.</summary>
		[Flags]
		public enum SocketOptions
		{
			None = 0,
			[ImplementsConstant("STREAM_CLIENT_PERSISTENT")] Persistent = 1,
			[ImplementsConstant("STREAM_CLIENT_ASYNC_CONNECT")] AsyncConnect = 2,
			[ImplementsConstant("STREAM_CLIENT_CONNECT")] Connect = 4,
			[ImplementsConstant("STREAM_SERVER_BIND")] Bind = 4,
			[ImplementsConstant("STREAM_SERVER_LISTEN")] Listen = 8
		}

		/// <summary>The flags of stream_socket_recvfrom and stream_socket_sendto.</summary>
		[Flags]
		public enum SendReceiveOptions
		{
			None = 0,
			[ImplementsConstant("STREAM_OOB")] OutOfBand = 1,
			[ImplementsConstant("STREAM_PEEK")] Peek = 2
		}

		private const double DefaultTimeout = 60;

		/// <summary>The transports that the socket functions take.</summary>
		public static PhpArray GetTransports()
		{
			return new PhpArray("tcp", "udp");
		}

		/// <summary>The transport, host and port of "transport://host:port"; false and a warning if it is not one.</summary>
		private static Match Target(string address, string function, out int errno, out string errstr)
		{
			Match target = Regex.Match(address, @"^(?:([A-Za-z]+)://)?\[?(.*?)\]?:(\d+)$");
			errno = 0;
			errstr = target.Success ? "" : "Failed to parse address \"" + address + "\"";
			if (!target.Success) PhpException.Throw(PhpError.Warning, function + "(): " + errstr);
			return target;
		}

		#region ConnectClient, ConnectServer

		public static PhpResource ConnectClient(string remote_socket) { int errno; string errstr; return ConnectClient(remote_socket, out errno, out errstr, DefaultTimeout, SocketOptions.Connect, null); }
		public static PhpResource ConnectClient(string remote_socket, out int errno) { string errstr; return ConnectClient(remote_socket, out errno, out errstr, DefaultTimeout, SocketOptions.Connect, null); }
		public static PhpResource ConnectClient(string remote_socket, out int errno, out string errstr) { return ConnectClient(remote_socket, out errno, out errstr, DefaultTimeout, SocketOptions.Connect, null); }
		public static PhpResource ConnectClient(string remote_socket, out int errno, out string errstr, double timeout) { return ConnectClient(remote_socket, out errno, out errstr, timeout, SocketOptions.Connect, null); }
		public static PhpResource ConnectClient(string remote_socket, out int errno, out string errstr, double timeout, SocketOptions flags) { return ConnectClient(remote_socket, out errno, out errstr, timeout, flags, null); }

		/// <summary>
		/// A stream connected to "transport://host:port" (tcp by default) within the timeout; null, the system's error and a
		/// warning if it can't be connected.
		/// </summary>
		public static PhpResource ConnectClient(string remote_socket, out int errno, out string errstr, double timeout, SocketOptions flags, PhpResource context)
		{
			Match target = Target(remote_socket, "stream_socket_client", out errno, out errstr);
			if (!target.Success) return null;
			string scheme = target.Groups[1].Success ? target.Groups[1].Value.ToLowerInvariant() : "tcp";
			return Sockets.Connect(scheme, target.Groups[2].Value, Int32.Parse(target.Groups[3].Value), timeout, out errno, out errstr, "stream_socket_client");
		}

		public static PhpResource ConnectServer(string local_socket) { int errno; string errstr; return ConnectServer(local_socket, out errno, out errstr, DefaultTimeout, SocketOptions.Bind | SocketOptions.Listen, null); }
		public static PhpResource ConnectServer(string local_socket, out int errno) { string errstr; return ConnectServer(local_socket, out errno, out errstr, DefaultTimeout, SocketOptions.Bind | SocketOptions.Listen, null); }
		public static PhpResource ConnectServer(string local_socket, out int errno, out string errstr) { return ConnectServer(local_socket, out errno, out errstr, DefaultTimeout, SocketOptions.Bind | SocketOptions.Listen, null); }
		public static PhpResource ConnectServer(string local_socket, out int errno, out string errstr, double timeout) { return ConnectServer(local_socket, out errno, out errstr, timeout, SocketOptions.Bind | SocketOptions.Listen, null); }
		public static PhpResource ConnectServer(string local_socket, out int errno, out string errstr, double timeout, SocketOptions flags) { return ConnectServer(local_socket, out errno, out errstr, timeout, flags, null); }

		/// <summary>
		/// A socket bound to "transport://host:port" (port 0: one the system picks) and, for TCP, listening; null, the
		/// system's error and a warning if it can't be.
		/// </summary>
		public static PhpResource ConnectServer(string local_socket, out int errno, out string errstr, double timeout, SocketOptions flags, PhpResource context)
		{
			Match target = Target(local_socket, "stream_socket_server", out errno, out errstr);
			if (!target.Success) return null;
			string scheme = target.Groups[1].Success ? target.Groups[1].Value.ToLowerInvariant() : "tcp";
			bool udp = scheme == "udp";
			Socket socket = null;
			try
			{
				Sockets.Transport(scheme);
				IPAddress address;
				if (!IPAddress.TryParse(target.Groups[2].Value, out address)) address = System.Net.Dns.GetHostAddresses(target.Groups[2].Value)[0];
				socket = new Socket(address.AddressFamily, udp ? SocketType.Dgram : SocketType.Stream, udp ? ProtocolType.Udp : ProtocolType.Tcp);
				if ((flags & SocketOptions.Bind) != 0) socket.Bind(new IPEndPoint(address, Int32.Parse(target.Groups[3].Value)));
				if (!udp && (flags & SocketOptions.Listen) != 0) socket.Listen(32);
				return new PhpStream(new SocketStream(socket), local_socket, false);
			}
			catch (Exception e) when (e is SocketException || e is NotSupportedException)
			{
				if (socket != null) socket.Dispose();
				errno = e is SocketException ? ((SocketException)e).ErrorCode : 0;
				errstr = e.Message;
				PhpException.Throw(PhpError.Warning, "stream_socket_server(): unable to connect to " + local_socket + " (" + errstr + ")");
				return null;
			}
		}

		#endregion

		#region Accept, SocketGetName, ReceiveFrom, SendTo

		private static Socket Socket(PhpResource handle, string function)
		{
			PhpStream stream = handle as PhpStream;
			SocketStream socket = stream != null ? stream.RawStream as SocketStream : null;
			if (socket == null) PhpException.Throw(PhpError.Warning, function + "(): supplied resource is not a valid socket resource");
			return socket != null ? socket.Socket : null;
		}

		public static PhpResource Accept(PhpResource serverSocket) { string peerName; return Accept(serverSocket, (int)DefaultTimeout, out peerName); }
		public static PhpResource Accept(PhpResource serverSocket, int timeout) { string peerName; return Accept(serverSocket, timeout, out peerName); }

		/// <summary>
		/// The stream of a connection to the listening socket, waiting for one up to the timeout, with the peer's address; null
		/// and a warning if none comes.
		/// </summary>
		public static PhpResource Accept(PhpResource serverSocket, int timeout, out string peerName)
		{
			peerName = null;
			Socket listener = Socket(serverSocket, "stream_socket_accept");
			if (listener == null) return null;
			if (!listener.Poll(timeout < 0 ? -1 : timeout * 1000000L > Int32.MaxValue ? Int32.MaxValue : timeout * 1000000, SelectMode.SelectRead))
			{
				PhpException.Throw(PhpError.Warning, "stream_socket_accept(): accept failed: Connection timed out");
				return null;
			}
			Socket accepted = listener.Accept();
			peerName = accepted.RemoteEndPoint.ToString();
			return new PhpStream(new SocketStream(accepted), "tcp://" + peerName, false);
		}

		/// <summary>The address ("host:port") of the socket's end, or with <paramref name="want_peer"/> the other end's; null if it has none.</summary>
		public static string SocketGetName(PhpResource handle, bool want_peer)
		{
			Socket socket = Socket(handle, "stream_socket_get_name");
			if (socket == null) return null;
			try
			{
				EndPoint end = want_peer ? socket.RemoteEndPoint : socket.LocalEndPoint;
				return end != null ? end.ToString() : null;
			}
			catch (SocketException) { return null; }
		}

		public static string ReceiveFrom(PhpResource serverSocket, int bufferLength) { string peerName; return ReceiveFrom(serverSocket, bufferLength, SendReceiveOptions.None, out peerName); }
		public static string ReceiveFrom(PhpResource serverSocket, int bufferLength, SendReceiveOptions options) { string peerName; return ReceiveFrom(serverSocket, bufferLength, options, out peerName); }

		/// <summary>Up to <paramref name="bufferLength"/> bytes that have come to the socket (peeked with STREAM_PEEK), with the sender's address.</summary>
		public static string ReceiveFrom(PhpResource serverSocket, int bufferLength, SendReceiveOptions options, out string peerName)
		{
			peerName = null;
			Socket socket = Socket(serverSocket, "stream_socket_recvfrom");
			if (socket == null) return null;
			byte[] buffer = new byte[Math.Max(bufferLength, 0)];
			EndPoint remote = new IPEndPoint(socket.AddressFamily == AddressFamily.InterNetworkV6 ? IPAddress.IPv6Any : IPAddress.Any, 0);
			int n = socket.ReceiveFrom(buffer, 0, buffer.Length, (SocketFlags)options, ref remote);
			peerName = remote.ToString();
			return BinaryEncoding.GetString(buffer[..n]);
		}

		public static int SendTo(PhpResource serverSocket, string data) { return SendTo(serverSocket, data, SendReceiveOptions.None, null); }
		public static int SendTo(PhpResource serverSocket, string data, SendReceiveOptions options) { return SendTo(serverSocket, data, options, null); }

		/// <summary>Sends the data over the socket, to the address ("host:port") if given; the count of bytes sent, or -1.</summary>
		public static int SendTo(PhpResource serverSocket, string data, SendReceiveOptions options, string peerName)
		{
			Socket socket = Socket(serverSocket, "stream_socket_sendto");
			if (socket == null) return -1;
			byte[] bytes = BinaryEncoding.GetBytes(data);
			try
			{
				return String.IsNullOrEmpty(peerName) ? socket.Send(bytes, (SocketFlags)options) : socket.SendTo(bytes, (SocketFlags)options, IPEndPoint.Parse(peerName));
			}
			catch (Exception e) when (e is SocketException || e is FormatException)
			{
				PhpException.Throw(PhpError.Warning, "stream_socket_sendto(): " + e.Message);
				return -1;
			}
		}

		#endregion
	}
}
