/*
 * Creates a shared memory segment, writes to it and reads it back through both direct and stub
 * calls, then deletes it.
 */
using System;
using Xunit;
using Shmop = PHP.Library.Shmop;
using ShmopStubs = PHP.Dynamic.Shmop;

namespace PHP.Tests
{
	public class ShmopTests
	{
		[Fact]
		public void SharedMemoryWrittenReadAndDeleted()
		{
			// Adding the process id modulo 0x10000 gives concurrent test processes different keys.
			// The permission string 644 is parsed as octal.
			int key = 0x50480000 + Environment.ProcessId % 0x10000;
			int id = Shmop.shmop_open(key, "c", Convert.ToInt32("644", 8), 100);
			Assert.NotEqual(0, id);
			Assert.Equal(5, Shmop.shmop_write(id, "hello", 0));
			Assert.Equal("hello", Shmop.shmop_read(id, 0, 5));
			Assert.Equal(100, Php.Call(ShmopStubs.shmop_size, id));
			Assert.Equal("ll", Php.Call(ShmopStubs.shmop_read, id, 2, 2));
			Assert.True(Shmop.shmop_delete(id));
			Shmop.shmop_close(id);
		}
	}
}
