/*
 * Drives the sockets extension stubs over loopback TCP. A server listens on a port the system
 * picks, a client connects and exchanges data with the accepted socket, and select and the
 * vectored read and write functions are exercised. The second test checks the error reported for a
 * refused connection.
 */
using System.IO;
using PHP.Core;
using Xunit;
using Sockets = PHP.Dynamic.Sockets;

namespace PHP.Tests
{
	public class SocketsTests
	{
		/// <summary>
		/// These numeric values are passed to socket_create as the address family, socket type and
		/// protocol.
		/// </summary>
		private const int AF_INET = 2, SOCK_STREAM = 1, SOL_TCP = 6;

		/// <summary>
		/// A listening socket on a free loopback port, and the port.
		/// </summary>
		private static object Listen(out int port)
		{
			object server = Php.Call(Sockets.socket_create, AF_INET, SOCK_STREAM, SOL_TCP);
			// Binding to port 0 lets the system pick a free port; socket_getsockname then writes
			// the real address and port into the two references.
			Assert.Equal(true, Php.Call(Sockets.socket_bind, server, "127.0.0.1", 0));
			Assert.Equal(true, Php.Call(Sockets.socket_listen, server));
			PhpReference address = new PhpReference(), boundPort = new PhpReference();
			Assert.Equal(true, Php.Call(Sockets.socket_getsockname, server, address, boundPort));
			Assert.Equal("127.0.0.1", address.value);
			port = (int)boundPort.value;
			return server;
		}

		[Fact]
		public void ServerAndClientExchangeData()
		{
			int port;
			object server = Listen(out port);
			object client = Php.Call(Sockets.socket_create, AF_INET, SOCK_STREAM, SOL_TCP);
			Assert.Equal(true, Php.Call(Sockets.socket_connect, client, "127.0.0.1", port));
			object accepted = Php.Call(Sockets.socket_accept, server);

			Assert.Equal(5, Php.Call(Sockets.socket_write, client, "hello"));
			// socket_select takes its arrays by reference and rewrites them to hold only the ready
			// sockets. Because the client has already written, the accepted socket is ready within
			// the one-second timeout.
			PhpReference read = new PhpReference(new PhpArray(accepted)), write = new PhpReference(), except = new PhpReference();
			Assert.Equal(1, Php.Call(Sockets.socket_select, read, write, except, 1));
			Assert.Same(accepted, ((PhpArray)read.value)[0]);
			Assert.Equal("hello", Php.Call(Sockets.socket_read, accepted, 5));

			// There are two buffers of five bytes each, so readv splits helloworld into hello and
			// world.
			object iovec = Php.Call(Sockets.socket_iovec_alloc, 2, 5, 5);
			Php.Call(Sockets.socket_write, client, "helloworld");
			Assert.Equal(true, Php.Call(Sockets.socket_readv, accepted, iovec));
			Assert.Equal("world", Php.Call(Sockets.socket_iovec_fetch, iovec, 1));
			// Setting buffer 0 to ab, deleting buffer 1 and adding a new two-byte buffer filled
			// with cd makes writev send abcd.
			Php.Call(Sockets.socket_iovec_set, iovec, 0, "ab");
			Php.Call(Sockets.socket_iovec_delete, iovec, 1);
			Php.Call(Sockets.socket_iovec_add, iovec, 2);
			Php.Call(Sockets.socket_iovec_set, iovec, 1, "cd");
			Assert.Equal(true, Php.Call(Sockets.socket_writev, accepted, iovec));
			Assert.Equal("abcd", Php.Call(Sockets.socket_read, client, 4));
			Assert.Equal(true, Php.Call(Sockets.socket_iovec_free, iovec));
		}

		[Fact]
		public void RefusedConnectionTellsWhy()
		{
			int port;
			// The listener is closed right after binding, so nothing accepts on its port and the
			// connect is refused.
			Php.Call(Sockets.socket_close, Listen(out port));

			object client = Php.Call(Sockets.socket_create, AF_INET, SOCK_STREAM, SOL_TCP);
			StringWriter output = Php.CaptureOutput();
			Assert.Equal(false, Php.Call(Sockets.socket_connect, client, "127.0.0.1", port));
			Assert.Contains("Warning: socket_connect(): ", output.ToString());
			Assert.Equal("Connection refused", Php.Call(Sockets.socket_strerror, Php.Call(Sockets.socket_last_error, client)));
		}
	}
}
