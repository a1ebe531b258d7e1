/*
 * Checks name resolution, IPv4 conversions, protocol and service lookups, DNS record queries and
 * TCP socket streams. The DNS tests need the name server named by the PHALANGER_DNS variable. The
 * socket tests start their own listener on loopback through EchoServer, on a port the OS picks.
 * Warnings are read back from a writer installed by CaptureOutput.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using PHP.Core;
using Xunit;

namespace PHP.Tests
{
	/// <summary>
	/// DNS against the test command's dnsmasq (PHALANGER_DNS) with the records of phalanger.test, and socket streams
	/// against a server of the test's own on loopback.
	/// </summary>
	public class NetworkTests
	{
		private const int DNS_MX = 16384, DNS_TXT = 32768;

		[Fact]
		public void HostNamesAndAddresses()
		{
			// Fails first if the name server variable is absent, so a missing setup is not read as
			// a resolver fault.
			Assert.NotNull(Environment.GetEnvironmentVariable("PHALANGER_DNS"));
			Assert.Equal("127.0.0.1", Php.Call("gethostbyname", "localhost"));
			Assert.Equal("127.0.0.5", Php.Call("gethostbyname", "www.phalanger.test"));
			Assert.Equal("0=127.0.0.5", Php.Dump(Php.Call("gethostbynamel", "www.phalanger.test")));
			Assert.Equal("localhost", Php.Call("gethostbyaddr", "127.0.0.1"));
			Assert.Equal("www.phalanger.test", Php.Call("gethostbyaddr", "127.0.0.5"));
			// An unresolvable name comes back unchanged from gethostbyname, while gethostbynamel
			// gives false.
			Assert.Equal("nothing.phalanger.test", Php.Call("gethostbyname", "nothing.phalanger.test"));
			Assert.Equal(false, Php.Call("gethostbynamel", "nothing.phalanger.test"));

			// 127*16777216 + 1 = 2130706433.
			Assert.Equal(2130706433, Php.Call("ip2long", "127.0.0.1"));
			Assert.Equal("127.0.0.1", Php.Call("long2ip", 2130706433));
			// -2 is read as an unsigned 32-bit value, 2^32 - 2, whose octets are 255.255.255.254.
			Assert.Equal("255.255.255.254", Php.Call("long2ip", -2));
			// Only four parts, each at most 255, are accepted.
			Assert.Equal(false, Php.Call("ip2long", "127.0.1"));
			Assert.Equal(false, Php.Call("ip2long", "300.1.1.1"));

			Assert.Equal(6, Php.Call("getprotobyname", "tcp"));
			Assert.Equal("udp", Php.Call("getprotobynumber", 17));
			Assert.Equal(80, Php.Call("getservbyname", "http", "tcp"));
			Assert.Equal("http", Php.Call("getservbyport", 80, "tcp"));
			Assert.Equal(false, Php.Call("getprotobyname", "nothing"));
		}

		[Fact]
		public void RecordsOfTheNameServer()
		{
			// With no type given, the zone apex answers 1. The www name has an A record but no MX,
			// so asking for MX gives 0.
			Assert.Equal(1, Php.Call("checkdnsrr", "phalanger.test"));
			Assert.Equal(1, Php.Call("dns_check_record", "www.phalanger.test", "A"));
			Assert.Equal(0, Php.Call("checkdnsrr", "www.phalanger.test", "MX"));

			PhpArray hosts = new PhpArray(), weights = new PhpArray();
			// hosts and weights fill in parallel. The sum of 30 checks the weights without fixing
			// the order of the records.
			Assert.Equal(true, Php.Call("getmxrr", "phalanger.test", hosts, weights));
			Assert.Contains("mail.phalanger.test", Php.Dump(hosts));
			Assert.Equal(30, (int)weights[0] + (int)weights[1]);
			Assert.Equal(true, Php.Call("dns_get_mx", "phalanger.test", hosts));
			// hosts already held two entries from getmxrr, so a count of 2 shows the array is
			// refilled, not appended to.
			Assert.Equal(2, hosts.Count);

			// Each record is its own array with keys such as type and host.
			PhpArray mx = (PhpArray)Php.Call("dns_get_record", "phalanger.test", DNS_MX);
			Assert.Equal(2, mx.Count);
			Assert.Equal("MX", ((PhpArray)mx[0])["type"]);
			Assert.Equal("phalanger.test", ((PhpArray)mx[0])["host"]);
			PhpReference authns = new PhpReference(), addtl = new PhpReference();
			// The two extra references receive the authority and additional sections as arrays;
			// the additional one is empty here.
			PhpArray txt = (PhpArray)Php.Call("dns_get_record", "phalanger.test", DNS_TXT, authns, addtl);
			Assert.Equal("v=test", ((PhpArray)txt[0])["txt"]);
			Assert.IsType<PhpArray>(authns.value);
			Assert.Equal(0, ((PhpArray)addtl.value).Count);
		}

		/// <summary>A server on loopback that answers a line with "echo: " and the line, then keeps silent until the client closes.</summary>
		private static int EchoServer()
		{
			// Port 0 lets the OS choose a free port, read back from LocalEndpoint once Start has
			// bound it.
			TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			// The thread serves a single client and is a background thread, so it cannot keep the
			// test process alive.
			new Thread(() =>
			{
				using (TcpClient client = listener.AcceptTcpClient())
				{
					StreamReader reader = new StreamReader(client.GetStream());
					StreamWriter writer = new StreamWriter(client.GetStream()) { AutoFlush = true };
					writer.Write("echo: " + reader.ReadLine() + "\n");
					// This second read blocks until the client closes, so the server stays silent
					// with the connection open. The later timed read can then only time out, not
					// reach EOF.
					reader.ReadLine();
				}
				// The listener stops after its one client, so each socket test calls EchoServer
				// again.
				listener.Stop();
			}) { IsBackground = true }.Start();
			return ((IPEndPoint)listener.LocalEndpoint).Port;
		}

		[Fact]
		public void SocketStreamsReadWriteAndTimeOut()
		{
			PhpReference errno = new PhpReference(), errstr = new PhpReference();
			PhpResource socket = (PhpResource)Php.Call("fsockopen", "127.0.0.1", EchoServer(), errno, errstr, 5.0);
			Assert.Equal(0, errno.value);
			// fwrite returns the 6 bytes written, newline included.
			Assert.Equal(6, Php.Call("fwrite", socket, "hello\n"));
			Assert.Equal("echo: hello\n", Php.Call("fgets", socket));
			PhpArray status = (PhpArray)Php.Call("socket_get_status", socket);
			// Dump prints false as an empty string and true as "1", hence "timed_out=" and
			// "blocked=1".
			Assert.Equal("timed_out= blocked=1 eof= stream_type=tcp_socket mode=r+ unread_bytes=0 seekable=", Php.Dump(status));

			// 0 seconds plus 200000 microseconds is a 0.2 s timeout. Since the server sends
			// nothing more, fgets fails and timed_out turns true.
			Assert.Equal(true, Php.Call("socket_set_timeout", socket, 0, 200000));
			Assert.Equal(false, Php.Call("fgets", socket));
			Assert.Equal(true, ((PhpArray)Php.Call("socket_get_status", socket))["timed_out"]);
			Assert.Equal(true, Php.Call("socket_set_blocking", socket, 0));
			Assert.Equal(false, ((PhpArray)Php.Call("socket_get_status", socket))["blocked"]);
			Assert.Equal(true, Php.Call("fclose", socket));
			StringWriter output = Php.CaptureOutput();
			// After fclose the resource id is no longer valid, so the call gives null and warns
			// with that id.
			Assert.Null(Php.Call("socket_get_status", socket));
			Assert.Contains("Warning: socket_get_status(): " + socket.Id + " is not a valid stream resource", output.ToString());

			socket = (PhpResource)Php.Call("pfsockopen", "tcp://127.0.0.1", EchoServer());
			Php.Call("fwrite", socket, "again\n");
			Assert.Equal("echo: again\n", Php.Call("fgets", socket));
			Php.Call("fclose", socket);
		}

		[Fact]
		public void ClosedPortGivesFalseWithTheError()
		{
			// Binding and then stopping a listener leaves a port known to be free, so the connect
			// is refused.
			TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			int port = ((IPEndPoint)listener.LocalEndpoint).Port;
			listener.Stop();

			StringWriter output = Php.CaptureOutput();
			PhpReference errno = new PhpReference(), errstr = new PhpReference();
			Assert.Equal(false, Php.Call("fsockopen", "127.0.0.1", port, errno, errstr, 5.0));
			Assert.Equal(111, errno.value);
			Assert.Equal("Connection refused", errstr.value);
			Assert.Contains("Warning: fsockopen(): unable to connect to 127.0.0.1:" + port + " (Connection refused)", output.ToString());
			// A name under .invalid does not resolve. The failure then reports errno 0 and the
			// getaddrinfo message instead of a socket error.
			Assert.Equal(false, Php.Call("fsockopen", "no-such-host.invalid", 80, errno, errstr, 5.0));
			Assert.Equal("0 php_network_getaddresses: getaddrinfo failed: Name or service not known", errno.value + " " + errstr.value);
		}
	}
}
