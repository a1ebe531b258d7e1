using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using PHP.Core;
using PHP.Core.Reflection;
using Convert = PHP.Core.Convert;

namespace PHP.Library
{
	/// <summary>
	/// A stream context (stream_context_create): options that the stream functions take.
	/// </summary>
	public class StreamContext : PhpResource
	{
		/// <summary>
		/// "stream-context" is the resource's type name.
		/// </summary>
		public StreamContext()
			: base("stream-context")
		{
		}

		/// <summary>The options of each wrapper: options["wrapper"]["option"].</summary>
		public PhpArray Options = new PhpArray();

		/// <summary>The parameters (stream_context_set_params) other than the options.</summary>
		public PhpArray Parameters = new PhpArray();
	}

	/// <summary>
	/// PHP's class Directory that dir() returns: the path, the handle, and read, rewind and close over the handle.
	/// </summary>
	[ImplementsType]
	public class Directory : PhpObject
	{
		/// <summary>The directory's path.</summary>
		public object path;

		/// <summary>The directory's handle, as opendir gives it.</summary>
		public object handle;

		public Directory(ScriptContext context, bool newInstance)
			: base(context, newInstance)
		{
		}

		protected Directory(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}

		/// <summary>The next entry's name, or false.</summary>
		public object read() { return PhpDirectory.Read(handle as PhpResource) ?? (object)false; }

		/// <summary>Goes back to the first entry.</summary>
		public void rewind() { PhpDirectory.Rewind(handle as PhpResource); }

		/// <summary>Closes the handle.</summary>
		public void close() { PhpDirectory.Close(handle as PhpResource); }

		/// <summary>
		/// None of the methods takes arguments, so each removes its frame first; the void ones
		/// return null.
		/// </summary>
		private static void __PopulateTypeDesc(PhpTypeDesc desc)
		{
			desc.AddMethod("read", PhpMemberAttributes.Public, (instance, stack) => { stack.RemoveFrame(); return ((Directory)instance).read(); });
			desc.AddMethod("rewind", PhpMemberAttributes.Public, (instance, stack) => { stack.RemoveFrame(); ((Directory)instance).rewind(); return null; });
			desc.AddMethod("close", PhpMemberAttributes.Public, (instance, stack) => { stack.RemoveFrame(); ((Directory)instance).close(); return null; });
		}
	}

	/// <summary>
	/// PHP's directory functions; relative paths resolve against the context's working directory.
	/// </summary>
	public static class PhpDirectory
	{
		/// <summary>
		/// A directory handle: the directory's entries, "." and ".." first, read in turn.
		/// </summary>
		private sealed class DirectoryHandle : PhpResource
		{
			/// <summary>
			/// Entries are read once, at open; later changes to the directory show only after it is
			/// opened again.
			/// </summary>
			public readonly List<string> Entries;
			public int Position;

			public DirectoryHandle(string path)
				: base("stream")
			{
				// The enumeration lists neither "." nor "..", so they are added first, the way
				// readdir returns them.
				Entries = new List<string> { ".", ".." };
				// Enumeration errors surface here, at open time, where Open catches them.
				Entries.AddRange(new DirectoryInfo(path).EnumerateFileSystemInfos().Select(info => info.Name));
			}
		}

		#region GetWorking, SetWorking, SetRoot

		/// <summary>The working directory.</summary>
		public static string GetWorking()
		{
			return ScriptContext.CurrentContext.WorkingDirectory;
		}

		/// <summary>Changes the working directory; false and a warning if there is no such directory.</summary>
		public static bool SetWorking(string directory)
		{
			ScriptContext context = ScriptContext.CurrentContext;
			// The resolved path is stored, so later relative paths resolve from it rather than
			// from the argument as given.
			string path = context.ResolvePath(directory);
			if (!System.IO.Directory.Exists(path)) return Fail("chdir(): No such file or directory (errno 2)");
			context.WorkingDirectory = path;
			return true;
		}

		/// <summary>
		/// Changes the process's root directory to the directory (chroot(2)), and the working directory to the new root.
		/// </summary>
		public static bool SetRoot(string directory)
		{
			// SetLastError lets the warning carry chroot's errno and its message.
			if (chroot(ScriptContext.CurrentContext.ResolvePath(directory)) != 0) return Fail("chroot(): " + Marshal.GetLastPInvokeErrorMessage() + " (errno " + Marshal.GetLastPInvokeError() + ")");
			// The old working directory has no meaning under the new root, so both the context's
			// and the process's move to "/".
			ScriptContext.CurrentContext.WorkingDirectory = "/";
			Environment.CurrentDirectory = "/";
			return true;
		}

		[DllImport("libc", SetLastError = true)]
		private static extern int chroot(string path);

		#endregion

		#region GetIterator, Open, Read, Rewind, Close, Scan

		/// <summary>A Directory object over the directory's handle, or null and a warning.</summary>
		public static Directory GetIterator(string directory)
		{
			PhpResource handle = Open(directory);
			// Open has already raised the warning.
			if (handle == null) return null;
			Directory result = new Directory(ScriptContext.CurrentContext, true);
			result.path = directory;
			result.handle = handle;
			return result;
		}

		/// <summary>A handle of the directory's entries, or null and a warning.</summary>
		public static PhpResource Open(string directory)
		{
			try
			{
				// Only IO, access and argument errors become a warning and null; any other
				// exception propagates.
				return new DirectoryHandle(ScriptContext.CurrentContext.ResolvePath(directory));
			}
			catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is ArgumentException)
			{
				PhpException.Throw(PhpError.Warning, "opendir(" + directory + "): failed to open dir: " + e.Message);
				return null;
			}
		}

		/// <summary>The next entry's name, or null at the end.</summary>
		public static string Read(PhpResource dir)
		{
			DirectoryHandle handle = Handle(dir, "readdir");
			// Position stays at Count after the last entry, so further reads keep giving null
			// until Rewind.
			return handle != null && handle.Position < handle.Entries.Count ? handle.Entries[handle.Position++] : null;
		}

		/// <summary>Goes back to the first entry.</summary>
		public static void Rewind(PhpResource dir)
		{
			DirectoryHandle handle = Handle(dir, "rewinddir");
			if (handle != null) handle.Position = 0;
		}

		/// <summary>Closes the handle.</summary>
		public static void Close(PhpResource dir)
		{
			DirectoryHandle handle = Handle(dir, "closedir");
			if (handle != null) handle.Close();
		}

		private static DirectoryHandle Handle(PhpResource dir, string function)
		{
			DirectoryHandle handle = dir as DirectoryHandle;
			// A closed handle is rejected like a resource of another kind; the id appears only
			// when there is a resource.
			if (handle == null || !handle.IsValid)
			{
				PhpException.Throw(PhpError.Warning, function + "(): " + (dir != null ? dir.Id.ToString() : "") + " is not a valid Directory resource");
				return null;
			}
			return handle;
		}

		public static PhpArray Scan(string directory) { return Scan(directory, 0); }

		/// <summary>The directory's entries sorted in ascending order, or descending if <paramref name="sortingOrder"/> is 1.</summary>
		public static PhpArray Scan(string directory, int sortingOrder)
		{
			DirectoryHandle handle = Open(directory) as DirectoryHandle;
			if (handle == null) return null;
			// Ordinal order compares character codes, so "B" sorts before "a".
			IEnumerable<string> entries = handle.Entries.Order(StringComparer.Ordinal);
			// Any sortingOrder other than 1 gives ascending order.
			return new PhpArray((sortingOrder == 1 ? entries.Reverse() : entries).ToArray<object>());
		}

		#endregion

		#region MakeDirectory, RemoveDirectory

		/// <summary>
		/// 0x1ff is octal 0777.
		/// </summary>
		public static bool MakeDirectory(string directory) { return MakeDirectory(directory, 0x1ff, false, null); }
		public static bool MakeDirectory(string directory, int mode) { return MakeDirectory(directory, mode, false, null); }
		public static bool MakeDirectory(string directory, int mode, bool recursive) { return MakeDirectory(directory, mode, recursive, null); }

		/// <summary>
		/// Makes the directory with the mode (less the umask), and its missing parents if <paramref name="recursive"/>.
		/// </summary>
		public static bool MakeDirectory(string directory, int mode, bool recursive, PhpResource context)
		{
			string path = ScriptContext.CurrentContext.ResolvePath(directory);
			// Checked first because CreateDirectory succeeds quietly on an existing directory.
			if (System.IO.Directory.Exists(path) || File.Exists(path)) return Fail("mkdir(): File exists");
			// The trailing slash is trimmed so "a/b/" yields parent "a", not "a/b".
			string parent = Path.GetDirectoryName(path.TrimEnd('/'));
			if (parent != null && !System.IO.Directory.Exists(parent))
			{
				if (!recursive) return Fail("mkdir(): No such file or directory");
				// Parents are made first, with the same mode; a failure there has already warned
				// and stops here.
				if (!MakeDirectory(parent, mode, true, context)) return false;
			}
			try
			{
				// Masking with 0xfff keeps the permission bits plus setuid, setgid and sticky.
				System.IO.Directory.CreateDirectory(path, (UnixFileMode)(mode & 0xfff));
			}
			catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
			{
				return Fail("mkdir(): " + PhpStream.ErrorMessage(e));
			}
			return true;
		}

		public static bool RemoveDirectory(string directory) { return RemoveDirectory(directory, null); }

		/// <summary>Removes the empty directory; false and a warning if it is not there or not empty.</summary>
		public static bool RemoveDirectory(string directory, StreamContext context)
		{
			string path = ScriptContext.CurrentContext.ResolvePath(directory);
			if (!System.IO.Directory.Exists(path)) return Fail("rmdir(" + directory + "): No such file or directory");
			// Checked first so the warning carries PHP's "Directory not empty" message.
			if (System.IO.Directory.EnumerateFileSystemEntries(path).Any()) return Fail("rmdir(" + directory + "): Directory not empty");
			try
			{
				System.IO.Directory.Delete(path);
			}
			catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
			{
				return Fail("rmdir(" + directory + "): " + PhpStream.ErrorMessage(e));
			}
			return true;
		}

		/// <summary>
		/// Returning false lets callers return the warning's result directly.
		/// </summary>
		private static bool Fail(string warning)
		{
			PhpException.Throw(PhpError.Warning, warning);
			return false;
		}

		#endregion
	}
}
