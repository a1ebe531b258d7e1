using System;
using System.IO;
using System.Linq;
using PHP.Core;
using Xunit;
using Ftp = PHP.Library.Ftp;
using FtpStubs = PHP.Dynamic.Ftp;

namespace PHP.Tests
{
	public class FtpTests
	{
		/// <summary>The local FTP server and its test account, as the test command sets PHALANGER_FTP (ftp://user:password@host:port).</summary>
		private static readonly Uri server = new Uri(Environment.GetEnvironmentVariable("PHALANGER_FTP")
			?? throw new InvalidOperationException("PHALANGER_FTP names no FTP server; the test command starts one"));

		private static readonly string[] account = server.UserInfo.Split(':');

		[Fact]
		public void PutListGetAndDeleteAFile()
		{
			byte[] data = Enumerable.Range(0, 256).Select(i => (byte)i).Concat(new byte[] { 13, 10, 10, 13 }).ToArray();
			string directory = Php.TempDirectory(), local = Path.Combine(directory, "data.bin"), back = Path.Combine(directory, "back.bin");
			File.WriteAllBytes(local, data);
			string remote = Guid.NewGuid().ToString("N") + ".bin";

			PhpResource ftp = Ftp.ftp_connect(server.Host, server.Port);
			Assert.True(Ftp.ftp_login(ftp, account[0], account[1]));
			Assert.True(Ftp.ftp_put(ftp, remote, local, Ftp.FTP_BINARY));
			Assert.Contains(remote, Php.Dump(Php.Call(FtpStubs.ftp_nlist, ftp, ".")));
			Assert.Equal(data.Length, Ftp.ftp_size(ftp, remote));
			Assert.Equal(true, Php.Call(FtpStubs.ftp_get, ftp, back, remote, Ftp.FTP_BINARY));
			Assert.Equal(data, File.ReadAllBytes(back));

			File.WriteAllText(local, "a\r\nb\r\n");
			Assert.Equal(true, Php.Call(FtpStubs.ftp_put, ftp, remote, local, Ftp.FTP_ASCII));
			Assert.True(Ftp.ftp_delete(ftp, remote));
			Assert.Equal(-1, Ftp.ftp_size(ftp, remote));
			Assert.True(Ftp.ftp_quit(ftp));
		}

		[Fact]
		public void WrongPasswordGivesFalse()
		{
			StringWriter output = Php.CaptureOutput();
			object ftp = Php.Call(FtpStubs.ftp_connect, server.Host, server.Port);
			Assert.Equal(false, Php.Call(FtpStubs.ftp_login, ftp, account[0], "wrong"));
			Assert.Contains("Warning: ftp_login(): ", output.ToString());
		}
	}
}
