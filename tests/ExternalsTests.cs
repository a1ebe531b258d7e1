using System.Diagnostics;
using System.IO;
using System.Threading;
using PHP.Core;
using Xunit;

namespace PHP.Tests
{
	public class ExternalsTests
	{
		[Fact]
		public void ByReferenceFlagsGiveBackValuesAndResources()
		{
			PhpReference pair = new PhpReference();
			// Domain 1 and type 1 are AF_UNIX and SOCK_STREAM; the pair of sockets comes back in
			// the by-reference argument.
			Assert.Equal(true, Php.Call(PHP.Dynamic.Sockets.socket_create_pair, 1, 1, 0, pair));

			PhpArray sockets = (PhpArray)pair.value;
			Assert.Equal("Socket", ((PhpResource)sockets[0]).TypeName);
			Assert.Equal(4, Php.Call(PHP.Dynamic.Sockets.socket_write, sockets[0], "ping"));
			Assert.Equal("ping", Php.Call(PHP.Dynamic.Sockets.socket_read, sockets[1], 4));
		}

		[Fact]
		public void MissingModuleOrFunctionWarns()
		{
			StringWriter output = Php.CaptureOutput();
			// Null args means no arguments.
			object[] args = null;
			Assert.Null(Externals.InvokeFunction("php_nosuch", "nosuch_open", ref args));
			Assert.Contains("Warning: nosuch_open(): the module php_nosuch is not available", output.ToString());

			Assert.Null(Externals.InvokeFunction("php_zlib", "gznosuch", ref args));
			Assert.Contains("Warning: Call to undefined function gznosuch()", output.ToString());
		}

		[Fact]
		public void EndedHostWarnsAndStartsAnew()
		{
			object[] args = null;
			// The process id is that of the extension host, not of the test process.
			int pid = Convert.ObjectToInteger(Externals.InvokeFunction("php_posix", "posix_getpid", ref args));
			using (Process host = Process.GetProcessById(pid))
			{
				host.Kill();
				host.WaitForExit();
			}

			StringWriter output = Php.CaptureOutput();
			// The first call after the host dies only warns and returns null.
			Assert.Null(Externals.InvokeFunction("php_posix", "posix_getpid", ref args));
			Assert.Contains("Warning: The extension manager has ended", output.ToString());

			// The next call starts a new host, so the process id changes.
			Assert.NotEqual(pid, Convert.ObjectToInteger(Externals.InvokeFunction("php_posix", "posix_getpid", ref args)));
		}

		[Fact]
		public void EachContextHasItsOwnHost()
		{
			object[] args = null;
			object mine = Externals.InvokeFunction("php_posix", "posix_getpid", ref args), other = null;
			// A new thread gets its own script context and so its own host process.
			Thread thread = new Thread(() => { object[] none = null; other = Externals.InvokeFunction("php_posix", "posix_getpid", ref none); });
			thread.Start();
			thread.Join();

			Assert.IsType<int>(other);
			Assert.NotEqual(mine, other);
		}
	}
}
