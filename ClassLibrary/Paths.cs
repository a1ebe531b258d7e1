using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using PHP.Core;

namespace PHP.Library
{
	/// <summary>
	/// The parts of a path that pathinfo gives.
	/// </summary>
	[Flags]
	public enum PathInfoOptions
	{
		[ImplementsConstant("PATHINFO_DIRNAME")] DirName = 1,
		[ImplementsConstant("PATHINFO_BASENAME")] BaseName = 2,
		[ImplementsConstant("PATHINFO_EXTENSION")] Extension = 4,
		[ImplementsConstant("PATHINFO_FILENAME")] FileName = 8,
		All = DirName | BaseName | Extension | FileName
	}

	/// <summary>
	/// PHP's path functions; realpath, fnmatch and glob are the system's calls.
	/// </summary>
	public static class PhpPath
	{
		/// <summary>The flags of glob (the system's GLOB_* values, as PHP's are).</summary>
		[Flags]
		public enum GlobOptions
		{
			None = 0,
			[ImplementsConstant("GLOB_ERR")] StopOnError = 1,
			[ImplementsConstant("GLOB_MARK")] Mark = 2,
			[ImplementsConstant("GLOB_NOSORT")] NoSort = 4,
			[ImplementsConstant("GLOB_NOCHECK")] NoCheck = 16,
			[ImplementsConstant("GLOB_NOESCAPE")] NoEscape = 64,
			[ImplementsConstant("GLOB_BRACE")] Brace = 1024,
			[ImplementsConstant("GLOB_ONLYDIR")] OnlyDir = 8192
		}

		/// <summary>The flags of fnmatch (the system's FNM_* values, as PHP's are).</summary>
		[ImplementsConstant("FNM_PATHNAME")] public const int FNM_PATHNAME = 1;
		[ImplementsConstant("FNM_NOESCAPE")] public const int FNM_NOESCAPE = 2;
		[ImplementsConstant("FNM_PERIOD")] public const int FNM_PERIOD = 4;
		[ImplementsConstant("FNM_CASEFOLD")] public const int FNM_CASEFOLD = 16;

		#region System calls

		[DllImport("libc", EntryPoint = "realpath")]
		private static extern IntPtr realpath(string path, IntPtr resolved);

		[DllImport("libc")]
		private static extern void free(IntPtr pointer);

		[DllImport("libc", EntryPoint = "fnmatch")]
		private static extern int fnmatch(string pattern, string str, int flags);

		[DllImport("libc", EntryPoint = "glob")]
		private static extern int glob(string pattern, int flags, IntPtr errfunc, IntPtr pglob);

		[DllImport("libc")]
		private static extern void globfree(IntPtr pglob);

		#endregion

		#region GetBase, GetDirectory, GetInfo

		public static object GetBase(string path) { return GetBase(path, null); }

		/// <summary>The last part of the path, without the suffix if it ends with it.</summary>
		public static object GetBase(string path, string suffix)
		{
			string trimmed = path.TrimEnd('/');
			string name = trimmed.Substring(trimmed.LastIndexOf('/') + 1);
			if (!String.IsNullOrEmpty(suffix) && name.Length > suffix.Length && name.EndsWith(suffix, StringComparison.Ordinal))
				name = name.Substring(0, name.Length - suffix.Length);
			return name;
		}

		/// <summary>The path of the directory that holds the path's last part: "." for none, "/" for the root.</summary>
		public static object GetDirectory(string path)
		{
			if (path.Length == 0) return "";
			string trimmed = path.TrimEnd('/');
			if (trimmed.Length == 0) return "/";
			int slash = trimmed.LastIndexOf('/');
			if (slash < 0) return ".";
			string directory = trimmed.Substring(0, slash).TrimEnd('/');
			return directory.Length == 0 ? "/" : directory;
		}

		public static object GetInfo(string path) { return GetInfo(path, PathInfoOptions.All); }

		/// <summary>
		/// The path's dirname, basename, extension (if it has one) and filename; with other options than all, the first
		/// of those asked for that it has, or "".
		/// </summary>
		public static object GetInfo(string path, PathInfoOptions options)
		{
			PhpArray result = new PhpArray();
			string name = (string)GetBase(path);
			int dot = name.LastIndexOf('.');
			if ((options & PathInfoOptions.DirName) != 0 && path.Length > 0) result["dirname"] = GetDirectory(path);
			if ((options & PathInfoOptions.BaseName) != 0) result["basename"] = name;
			if ((options & PathInfoOptions.Extension) != 0 && dot >= 0) result["extension"] = name.Substring(dot + 1);
			if ((options & PathInfoOptions.FileName) != 0) result["filename"] = dot >= 0 ? name.Substring(0, dot) : name;
			if (options == PathInfoOptions.All) return result;
			foreach (System.Collections.Generic.KeyValuePair<object, object> item in result) return item.Value;
			return "";
		}

		#endregion

		#region GetTemporaryFilename, RealPath

		/// <summary>
		/// Makes a new empty file, readable and writable by its owner alone, named by the prefix and a unique ending in the
		/// directory (the system's temporary directory if that is not there), and gives its path; false if it can't.
		/// </summary>
		public static object GetTemporaryFilename(string dir, string prefix)
		{
			string directory = ScriptContext.CurrentContext.ResolvePath(dir);
			if (dir.Length == 0 || !System.IO.Directory.Exists(directory)) directory = Path.GetTempPath();
			if (prefix.Length > 63) prefix = prefix.Substring(0, 63);
			FileStreamOptions create = new FileStreamOptions { Mode = FileMode.CreateNew, Access = FileAccess.Write, UnixCreateMode = UnixFileMode.UserRead | UnixFileMode.UserWrite };
			for (int attempt = 0; attempt < 100; attempt++)
			{
				string path = Path.Combine(directory, prefix + Path.GetRandomFileName().Replace(".", "").Substring(0, 6));
				try
				{
					new FileStream(path, create).Dispose();
					return path;
				}
				catch (IOException) when (File.Exists(path)) { }
				catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
				{
					PhpException.Throw(PhpError.Warning, "tempnam(): " + PhpStream.ErrorMessage(e));
					return false;
				}
			}
			return false;
		}

		/// <summary>The absolute path with links, "." and ".." resolved; null if it is not there.</summary>
		public static string RealPath(string path)
		{
			IntPtr resolved = realpath(Path.Combine(ScriptContext.CurrentContext.WorkingDirectory, path), IntPtr.Zero);
			if (resolved == IntPtr.Zero) return null;
			try { return Marshal.PtrToStringUTF8(resolved); }
			finally { free(resolved); }
		}

		#endregion

		#region Match, Glob

		public static object Match(string pattern, string str) { return Match(pattern, str, 0); }

		/// <summary>Whether the string matches the shell wildcard pattern (fnmatch(3) with its FNM_* flags).</summary>
		public static object Match(string pattern, string str, int flags)
		{
			return fnmatch(pattern, str, flags) == 0;
		}

		public static object Glob(string pattern) { return Glob(pattern, GlobOptions.None); }

		/// <summary>
		/// The paths that match the pattern (glob(3) with its flags; relative to the working directory); false on an error
		/// that GLOB_ERR stops at.
		/// </summary>
		public static object Glob(string pattern, GlobOptions flags)
		{
			string directory = ScriptContext.CurrentContext.WorkingDirectory.TrimEnd('/') + "/";
			bool relative = !pattern.StartsWith('/');
			if (relative) pattern = ((flags & GlobOptions.NoEscape) != 0 ? directory : Regex.Replace(directory, @"[*?\[\]\\{}]", @"\$0")) + pattern;

			const int size = 256, GLOB_NOMATCH = 3;
			IntPtr buffer = Marshal.AllocHGlobal(size);
			try
			{
				Marshal.Copy(new byte[size], 0, buffer, size);
				int status = glob(pattern, (int)flags, IntPtr.Zero, buffer);
				if (status != 0) return status == GLOB_NOMATCH ? new PhpArray() : (object)false;

				PhpArray result = new PhpArray();
				long count = Marshal.ReadInt64(buffer, 0);
				IntPtr paths = Marshal.ReadIntPtr(buffer, 8);
				for (int i = 0; i < count; i++)
				{
					string path = Marshal.PtrToStringUTF8(Marshal.ReadIntPtr(paths, i * IntPtr.Size));
					if ((flags & GlobOptions.OnlyDir) != 0 && !System.IO.Directory.Exists(path)) continue;
					result.Add(relative && path.StartsWith(directory, StringComparison.Ordinal) ? path.Substring(directory.Length) : path);
				}
				globfree(buffer);
				return result;
			}
			finally
			{
				Marshal.FreeHGlobal(buffer);
			}
		}

		#endregion
	}
}
