using System;
using System.IO;
using System.Runtime.InteropServices;
using PHP.Core;
using Convert = PHP.Core.Convert;

namespace PHP.Library
{
	/// <summary>
	/// PHP's file functions of Unix (owners, modes, links), through the system's calls.
	/// </summary>
	public static class UnixFile
	{
		#region System calls

		[DllImport("libc", SetLastError = true)]
		private static extern int statx(int dirfd, string path, int flags, uint mask, byte[] buffer);

		[DllImport("libc", SetLastError = true)]
		private static extern int chown(string path, int owner, int group);

		[DllImport("libc", SetLastError = true)]
		private static extern int link(string target, string linkpath);

		[DllImport("libc")]
		private static extern int umask(int mask);

		[DllImport("libc", SetLastError = true)]
		private static extern int access(string path, int mode);

		[DllImport("libc")]
		private static extern IntPtr getpwnam(string name);

		[DllImport("libc")]
		private static extern IntPtr getgrnam(string name);

		private const int AT_FDCWD = -100, AT_SYMLINK_NOFOLLOW = 0x100, AT_EMPTY_PATH = 0x1000;

		/// <summary>
		/// The status of a file (stat(2)) as PHP's stat array: the values under 0 to 12 and under their names; null if
		/// the file is not there. <paramref name="link"/> tells of a link itself (lstat); a handle's file goes by its descriptor.
		/// </summary>
		internal static PhpArray Stat(string path, bool link, SafeHandle file)
		{
			byte[] b = new byte[256];
			int result = file != null
				? statx((int)file.DangerousGetHandle(), "", AT_EMPTY_PATH, 0x7ff, b)
				: statx(AT_FDCWD, path, link ? AT_SYMLINK_NOFOLLOW : 0, 0x7ff, b);
			if (result != 0) return null;

			long[] values =
			{
				Device(BitConverter.ToUInt32(b, 136), BitConverter.ToUInt32(b, 140)), BitConverter.ToInt64(b, 32), BitConverter.ToUInt16(b, 28),
				BitConverter.ToUInt32(b, 16), BitConverter.ToUInt32(b, 20), BitConverter.ToUInt32(b, 24),
				Device(BitConverter.ToUInt32(b, 128), BitConverter.ToUInt32(b, 132)), BitConverter.ToInt64(b, 40),
				BitConverter.ToInt64(b, 64), BitConverter.ToInt64(b, 112), BitConverter.ToInt64(b, 96), BitConverter.ToUInt32(b, 4), BitConverter.ToInt64(b, 48)
			};
			string[] names = { "dev", "ino", "mode", "nlink", "uid", "gid", "rdev", "size", "atime", "mtime", "ctime", "blksize", "blocks" };
			PhpArray stat = new PhpArray();
			for (int i = 0; i < values.Length; i++) stat[i] = PhpVariable.Integer(values[i]);
			for (int i = 0; i < values.Length; i++) stat[names[i]] = PhpVariable.Integer(values[i]);
			return stat;
		}

		private static long Device(uint major, uint minor)
		{
			return (long)(((ulong)(major & 0xfffff000) << 32) | ((major & 0xfff) << 8) | ((ulong)(minor & 0xffffff00) << 12) | (minor & 0xff));
		}

		/// <summary>Whether the process may read (4), write (2) or execute (1) the file.</summary>
		internal static bool Access(string path, int mode)
		{
			return access(path, mode) == 0;
		}

		private static bool Fail(string function, string filename)
		{
			PhpException.Throw(PhpError.Warning, function + "(): " + Marshal.GetLastPInvokeErrorMessage() + (filename != null ? " (" + filename + ")" : ""));
			return false;
		}

		private static string Local(string path)
		{
			return PhpStream.LocalPath(path, false);
		}

		#endregion

		#region ChangeFileMode, ChangeFileOwner, ChangeFileGroup, UMask

		/// <summary>Sets the file's permissions.</summary>
		public static bool ChangeFileMode(string filename, int permissions)
		{
			try
			{
				File.SetUnixFileMode(Local(filename), (UnixFileMode)(permissions & 0xfff));
				return true;
			}
			catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
			{
				PhpException.Throw(PhpError.Warning, "chmod(): " + PhpStream.ErrorMessage(e));
				return false;
			}
		}

		/// <summary>Sets the file's owner: a user's name or number.</summary>
		public static bool ChangeFileOwner(string filename, object user)
		{
			int uid = Id(user, getpwnam);
			return uid < 0 ? Fail("chown", null) : chown(Local(filename), uid, -1) == 0 || Fail("chown", null);
		}

		/// <summary>Sets the file's group: a group's name or number.</summary>
		public static bool ChangeFileGroup(string filename, object group)
		{
			int gid = Id(group, getgrnam);
			return gid < 0 ? Fail("chgrp", null) : chown(Local(filename), -1, gid) == 0 || Fail("chgrp", null);
		}

		/// <summary>The number of a user or group given by name (its entry's id follows two pointers), or the number given.</summary>
		private static int Id(object nameOrId, Func<string, IntPtr> lookup)
		{
			if (nameOrId is int || nameOrId is long) return Convert.ObjectToInteger(nameOrId);
			IntPtr entry = lookup(Convert.ObjectToString(nameOrId));
			return entry == IntPtr.Zero ? -1 : Marshal.ReadInt32(entry, 2 * IntPtr.Size);
		}

		/// <summary>The process's umask.</summary>
		public static int UMask()
		{
			int mask = umask(0);
			umask(mask);
			return mask;
		}

		/// <summary>Sets the process's umask; gives the one before.</summary>
		public static int UMask(int mask)
		{
			return umask(mask & 0x1ff);
		}

		#endregion

		#region MakeHardLink, MakeSymbolicLink, ReadLink, GetLinkInfo

		/// <summary>Makes a hard link <paramref name="link"/> of the file <paramref name="target"/>.</summary>
		public static bool MakeHardLink(string target, string link)
		{
			return UnixFile.link(Local(target), Local(link)) == 0 || Fail("link", null);
		}

		/// <summary>Makes a symbolic link <paramref name="link"/> to <paramref name="target"/>.</summary>
		public static bool MakeSymbolicLink(string target, string link)
		{
			try
			{
				File.CreateSymbolicLink(Local(link), target);
				return true;
			}
			catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
			{
				PhpException.Throw(PhpError.Warning, "symlink(): " + PhpStream.ErrorMessage(e));
				return false;
			}
		}

		/// <summary>The target of a symbolic link, or null and a warning.</summary>
		public static string ReadLink(string filename)
		{
			string target = new FileInfo(Local(filename)).LinkTarget;
			if (target == null) PhpException.Throw(PhpError.Warning, "readlink(): Invalid argument");
			return target;
		}

		/// <summary>The device of a link (lstat's st_dev), or -1 and a warning.</summary>
		public static int GetLinkInfo(string filename)
		{
			PhpArray stat = Stat(Local(filename), true, null);
			if (stat == null) Fail("linkinfo", filename);
			return stat == null ? -1 : Convert.ObjectToInteger(stat["dev"]);
		}

		#endregion
	}
}
