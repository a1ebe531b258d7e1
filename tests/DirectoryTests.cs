/*
 * Tests the directory functions on fresh temporary directories, with Filled adding two files to
 * each. readdir and Directory::read results are sorted before comparison, while scandir's order is
 * asserted as returned. Failures are checked through the warnings in captured output.
 */
using System.IO;
using System.Linq;
using PHP.Core;
using Xunit;

namespace PHP.Tests
{
	public class DirectoryTests
	{
		private static string Filled()
		{
			string directory = Php.TempDirectory();
			File.WriteAllText(Path.Combine(directory, "b.txt"), "b");
			File.WriteAllText(Path.Combine(directory, "a.txt"), "a");
			return directory;
		}

		[Fact]
		public void MakeAndRemoveDirectories()
		{
			string root = Php.TempDirectory(), deep = Path.Combine(root, "a", "b", "c");
			StringWriter output = Php.CaptureOutput();
			// Without the recursive flag, missing parent directories make mkdir fail.
			Assert.Equal(false, Php.Call("mkdir", deep));
			Assert.Contains("Warning: mkdir(): No such file or directory", output.ToString());
			Assert.Equal(false, Php.Call("mkdir", "/sys/phalanger"));
			Assert.Contains("Warning: mkdir(): Permission denied", output.ToString());

			// 448 is octal 0700. Recursive creation applies it to every level, as the checks on
			// the deepest and the first level show.
			Assert.Equal(true, Php.Call("mkdir", deep, 448, true));
			Assert.Equal(UnixFileMode.UserRead | UnixFileMode.UserWrite | UnixFileMode.UserExecute, File.GetUnixFileMode(deep));
			Assert.Equal(UnixFileMode.UserRead | UnixFileMode.UserWrite | UnixFileMode.UserExecute, File.GetUnixFileMode(Path.Combine(root, "a")));

			// A directory that still contains anything cannot be removed.
			Assert.Equal(false, Php.Call("rmdir", Path.Combine(root, "a")));
			Assert.Contains("Directory not empty", output.ToString());
			Assert.Equal(true, Php.Call("rmdir", deep));
			Assert.False(Directory.Exists(deep));
		}

		[Fact]
		public void ReadDirectoryHandles()
		{
			string directory = Filled();
			object handle = Php.Call("opendir", directory);
			// Four reads return the two files plus "." and "..", and the fifth gives false.
			string[] names = { (string)Php.Call("readdir", handle), (string)Php.Call("readdir", handle), (string)Php.Call("readdir", handle), (string)Php.Call("readdir", handle) };
			Assert.Equal(new[] { ".", "..", "a.txt", "b.txt" }, names.Order());
			Assert.Equal(false, Php.Call("readdir", handle));
			Php.Call("rewinddir", handle);
			Assert.Equal(".", Php.Call("readdir", handle));
			Php.Call("closedir", handle);

			StringWriter output = Php.CaptureOutput();
			// Once closed, the handle is no longer a valid Directory resource.
			Assert.Equal(false, Php.Call("readdir", handle));
			Assert.Contains("is not a valid Directory resource", output.ToString());
		}

		[Fact]
		public void ScanBothOrdersAndDirObject()
		{
			string directory = Filled();
			Assert.Equal("0=. 1=.. 2=a.txt 3=b.txt", Php.Dump(Php.Call("scandir", directory)));
			// Sorting order 1 lists the names in descending order.
			Assert.Equal("0=b.txt 1=a.txt 2=.. 3=.", Php.Dump(Php.Call("scandir", directory, 1)));
			Assert.Equal(false, Php.Call("scandir", Path.Combine(directory, "missing")));

			// dir returns a Directory object whose path is the opened directory. Its read, rewind
			// and close work both through PhpCallback and directly.
			PHP.Library.Directory dir = (PHP.Library.Directory)Php.Call("dir", directory);
			Assert.Equal(directory, dir.path);
			PhpCallback read = new PhpCallback(dir, "read");
			Assert.Equal(new object[] { ".", "..", "a.txt", "b.txt" }, new[] { read.Invoke(), read.Invoke(), read.Invoke(), read.Invoke() }.OrderBy(name => (string)name));
			Assert.Equal(false, read.Invoke());
			new PhpCallback(dir, "rewind").Invoke();
			Assert.Equal(".", dir.read());
			new PhpCallback(dir, "close").Invoke();
		}

		[Fact]
		public void WorkingDirectoryAndRoot()
		{
			string directory = Filled();
			Assert.Equal(true, Php.Call("chdir", directory));
			Assert.Equal(directory, Php.Call("getcwd"));
			// After chdir, relative paths such as "." resolve against the new working directory.
			Assert.Equal("0=. 1=.. 2=a.txt 3=b.txt", Php.Dump(Php.Call("scandir", ".")));
			Assert.Equal(true, Php.Call("chdir", ".."));
			Assert.Equal(Path.GetDirectoryName(directory), Php.Call("getcwd"));

			StringWriter output = Php.CaptureOutput();
			Assert.Equal(false, Php.Call("chdir", Path.Combine(directory, "missing")));
			Assert.Contains("Warning: chdir(): No such file or directory", output.ToString());
			// chroot on a missing path fails with a warning.
			Assert.Equal(false, Php.Call("chroot", Path.Combine(directory, "missing")));
			Assert.Contains("Warning: chroot(): ", output.ToString());
		}
	}
}
