/*
 * Exposes PHP built-in functions for files, file status, Unix permissions and links, binary
 * packing, URLs, base64 and cookies through one calling shape: a static method that takes an
 * object and a PhpStack and returns a boxed object. Each method branches on stack.ArgCount, reads
 * the positional arguments with PeekValueUnchecked (position 1 is the first), converts them with
 * PHP.Core.Convert, and removes the frame. It then calls PhpFile, UnixFile, PhpBitConverter or
 * Library.Web and returns that result. Many methods turn a library sentinel (-1 or null) into PHP
 * false. An unsupported argument count is reported through PhpException.InvalidArgumentCount and
 * yields null.
 */
using System;
using PHP.Core;
using PHP.Library;

namespace PHP.Dynamic
{
	public sealed partial class PhpNetClassLibrary
	{
		/// <summary>
		/// Handles copy with exactly two arguments, source then destination, both converted to
		/// strings; the boolean from PhpFile.Copy is boxed as the result.
		/// </summary>
		public static object copy(object a, PhpStack stack)
		{
			switch (stack.ArgCount)
			{
			case 2:
				string copy_source = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
				string copy_destination = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(2));
				// All arguments are read before RemoveFrame, and the library call comes after it;
				// every method in this class keeps that order, so no value is peeked once the
				// frame is gone.
				stack.RemoveFrame();
				bool _copy = PhpFile.Copy(copy_source, copy_destination);
				return _copy;

			// Any other count, whether zero, one or three, is reported as an invalid argument
			// count, and null is returned instead of a boolean.
			default:
				PhpException.InvalidArgumentCount(null, "copy");
				return null;
			}
		}

		/// <summary>
		/// Returns the stream position from PhpFile.Tell as an int, or false when Tell yields -1; a
		/// non-resource argument gives null after a cast warning.
		/// </summary>
		public static object ftell(object a, PhpStack stack)
		{
			object ftell_handle;
			PhpResource __ftell_handle;
			int __ftell = default(int);
			// Starts as null, so the non-resource path returns null rather than false.
			object _ftell = null;

			switch (stack.ArgCount)
			{
			case 1:

				ftell_handle = stack.PeekValueUnchecked(1);
				__ftell_handle = ftell_handle as PhpResource;
				// The argument is not a PhpResource here, so a cast warning is raised and Tell is
				// never called.
				if (__ftell_handle == null) PhpException.InvalidImplicitCast(ftell_handle, "resource", "ftell");
				else
				{
					PhpResource handle = (PhpResource)__ftell_handle;
					stack.RemoveFrame();

					__ftell = PhpFile.Tell(handle);
					// Example: a position of 0 stays the int 0, while -1 from Tell becomes false,
					// so a caller can tell a start-of-stream position from a failure.
					_ftell = (__ftell != -1) ? (object)__ftell : (object)false;
				}

				return _ftell;

			default:
				PhpException.InvalidArgumentCount(null, "ftell");
				return null;
			}
		}

		/// <summary>
		/// Truncates through PhpFile.Truncate with the second argument as an int length; a
		/// non-resource handle leaves the default false as the result.
		/// </summary>
		public static object ftruncate(object a, PhpStack stack)
		{
			object ftruncate_handle;
			PhpResource __ftruncate_handle;
			bool _ftruncate = default(bool);

			switch (stack.ArgCount)
			{
			case 2:
				ftruncate_handle = stack.PeekValueUnchecked(1);
				__ftruncate_handle = ftruncate_handle as PhpResource;
				if (__ftruncate_handle == null) PhpException.InvalidImplicitCast(ftruncate_handle, "resource", "ftruncate");
				else
				{
					PhpResource handle = (PhpResource)__ftruncate_handle;
					// The length is converted only after the handle check passes, so a bad handle
					// never causes the second argument to be converted.
					int length = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(2));
					stack.RemoveFrame();

					_ftruncate = PhpFile.Truncate(handle, length);
				}
				return _ftruncate;

			default:
				PhpException.InvalidArgumentCount(null, "ftruncate");
				return null;
			}
		}

		/// <summary>
		/// Maps rename onto PhpFile.Rename with the old name first and the new name second, both as
		/// strings.
		/// </summary>
		public static object rename(object a, PhpStack stack)
		{
			switch (stack.ArgCount)
			{
			case 2:
				string old_name = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
				string new_name = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(2));
				stack.RemoveFrame();
				bool _rename = PhpFile.Rename(old_name, new_name);
				return _rename;

			default:
				PhpException.InvalidArgumentCount(null, "rename");
				return null;
			}
		}

		/// <summary>
		/// Maps unlink onto PhpFile.Delete, with the single argument converted to a path string.
		/// </summary>
		public static object unlink(object a, PhpStack stack)
		{
			switch (stack.ArgCount)
			{
			case 1:
				string filename = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
				stack.RemoveFrame();
				bool _unlink = PhpFile.Delete(filename);
				return _unlink;

			default:
				PhpException.InvalidArgumentCount(null, "unlink");
				return null;
			}
		}

		/// <summary>
		/// Supports two forms: (handle, operation) and (handle, operation, wouldblock by
		/// reference). Both first check that the handle is a PhpResource; if it is not, they return
		/// false after a cast warning.
		/// </summary>
		public static object flock(object a, PhpStack stack)
		{
			object __handle;
			PhpResource _handle;
			bool flock = default(bool);
			int operation;
			object __handle2;
			PhpResource _handle2;
			PhpReference wouldblock;
			int _operation, _wouldblock;
			bool _flock = default(bool);

			switch (stack.ArgCount)
			{
			case 2:
				__handle = stack.PeekValueUnchecked(1);
				_handle = __handle as PhpResource;
				if (_handle == null) PhpException.InvalidImplicitCast(__handle, "resource", "flock");
				else
				{
					PhpResource handle = (PhpResource)_handle;
					// The operation is passed through as an int with no range check, so its
					// meaning is left to PhpFile.Lock.
					operation = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(2));
					stack.RemoveFrame();

					flock = PhpFile.Lock(handle, operation);
				}

				return flock;

			case 3:
				__handle2 = stack.PeekValueUnchecked(1);
				_handle2 = __handle2 as PhpResource;
				if (_handle2 == null) PhpException.InvalidImplicitCast(__handle2, "resource", "flock");
				else
				{
					PhpResource handle = (PhpResource)_handle2;
					_operation = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(2));
					// The three-argument form takes a PhpReference so that the value updated by
					// Lock can be written back to the PHP variable.
					wouldblock = stack.PeekReferenceUnchecked(2);
					// The referenced value is converted to int before the call because Lock takes
					// it by ref and needs a starting value.
					_wouldblock = PHP.Core.Convert.ObjectToInteger(wouldblock.value);
					stack.RemoveFrame();

					_flock = PhpFile.Lock(handle, _operation, ref _wouldblock);
					// Writes the updated flag back through the reference, replacing whatever type
					// it held with an int.
					wouldblock.value = _wouldblock;
				}
				return _flock;
			default:
				PhpException.InvalidArgumentCount(null, "flock");
				return null;
			}
		}

		/// <summary>
		/// Returns the array from PhpFile.LinkStat, or false when it yields null; stat below uses
		/// the same null-to-false mapping.
		/// </summary>
		public static object lstat(object a, PhpStack stack)
		{
			switch (stack.ArgCount)
			{
			case 1:
				string filename = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
				stack.RemoveFrame();

				PhpArray _lstat = PhpFile.LinkStat(filename);
				var _lstatResult = (_lstat != null ? (object)_lstat : (object)false);
				return _lstatResult;

			default:
				PhpException.InvalidArgumentCount(null, "lstat");
				return null;
			}
		}

		/// <summary>
		/// Same shape as lstat but calls PhpFile.Stat on a path string.
		/// </summary>
		public static object stat(object a, PhpStack stack)
		{
			switch (stack.ArgCount)
			{
			case 1:
				string filename = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
				stack.RemoveFrame();
				PhpArray _stat = PhpFile.Stat(filename);
				var _statResult = (_stat != null ? (object)_stat : (object)false);
				return _statResult;

			default:
				PhpException.InvalidArgumentCount(null, "stat");
				return null;
			}
		}

		/// <summary>
		/// Unlike stat, a null array from PhpFile.Stat is returned as is, not mapped to false; a
		/// non-resource argument returns null after a cast warning.
		/// </summary>
		public static object fstat(object a, PhpStack stack)
		{
			object fstat_handle;
			PhpResource __fstat_handle;
			PhpArray _fstat = default(PhpArray);

			switch (stack.ArgCount)
			{
			case 1:
				fstat_handle = stack.PeekValueUnchecked(1);
				__fstat_handle = fstat_handle as PhpResource;
				if (__fstat_handle == null) PhpException.InvalidImplicitCast(fstat_handle, "resource", "fstat");
				else
				{
					PhpResource handle = (PhpResource)__fstat_handle;
					stack.RemoveFrame();

					_fstat = PhpFile.Stat(handle);
				}

				return _fstat;

			default:
				PhpException.InvalidArgumentCount(null, "fstat");
				return null;
			}
		}

		/// <summary>
		/// Accepts only zero arguments; the frame is still removed before PhpFile.ClearStatCache
		/// runs, and null is returned.
		/// </summary>
		public static object clearstatcache(object a, PhpStack stack)
		{
			// Subtracting zero leaves the count unchanged, so the switch branches on the raw
			// ArgCount.
			switch (stack.ArgCount - 0)
			{
			case 0:
				stack.RemoveFrame();

				PhpFile.ClearStatCache();
				return null;

			default:
				PhpException.InvalidArgumentCount(null, "clearstatcache");
				return null;
			}
		}

		/// <summary>
		/// Returns the boolean from PhpFile.Exists for the path string, with no sentinel mapping.
		/// </summary>
		public static object file_exists(object a, PhpStack stack)
		{
			switch (stack.ArgCount)
			{
			case 1:
				string filename = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
				stack.RemoveFrame();

				bool _file_exists = PhpFile.Exists(filename);
				return _file_exists;

			default:
				PhpException.InvalidArgumentCount(null, "file_exists");
				return null;
			}
		}

		/// <summary>
		/// Dispatches one to three arguments to the matching PhpFile.Touch overload; the second and
		/// third arguments are converted to int.
		/// </summary>
		public static object touch(object a, PhpStack stack)
		{
			switch (stack.ArgCount)
			{
			case 1:
				string filename = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
				stack.RemoveFrame();

				bool _touch = PhpFile.Touch(filename);
				return _touch;

			// Example: touch with a name and 100 reaches this branch, and 100 is passed as the int
			// time along with the name.
			case 2:
				string filename2 = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
				int time = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(2));
				stack.RemoveFrame();

				bool _touch2 = PhpFile.Touch(filename2, time);
				return _touch2;

			case 3:
				string filename3 = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
				int time3 = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(2));
				int atime = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(3));
				stack.RemoveFrame();

				bool _touch3 = PhpFile.Touch(filename3, time3, atime);
				return _touch3;

			default:
				PhpException.InvalidArgumentCount(null, "touch");
				return null;
			}
		}

		/// <summary>
		/// Returns whatever PhpFile.GetDiskFreeSpace yields, boxed, with no null or sentinel
		/// mapping.
		/// </summary>
		public static object disk_free_space(object a, PhpStack stack)
		{
			switch (stack.ArgCount)
			{
			case 1:
				string path = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
				stack.RemoveFrame();
				var _free_space = PhpFile.GetDiskFreeSpace(path);
				return _free_space;

			default:
				PhpException.InvalidArgumentCount(null, "disk_free_space");
				return null;
			}
		}

		/// <summary>
		/// Has the same one-argument shape as disk_free_space but calls PhpFile.GetFreeSpace
		/// instead of GetDiskFreeSpace.
		/// </summary>
		public static object diskfreespace(object a, PhpStack stack)
		{
			switch (stack.ArgCount)
			{
			case 1:
				string path = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
				stack.RemoveFrame();
				var _free_space = PhpFile.GetFreeSpace(path);
				return _free_space;

			default:
				PhpException.InvalidArgumentCount(null, "diskfreespace");
				return null;
			}
		}

		/// <summary>
		/// The local is named _free_space but holds the total from PhpFile.GetDiskTotalSpace, which
		/// is returned as is.
		/// </summary>
		public static object disk_total_space(object a, PhpStack stack)
		{
			switch (stack.ArgCount)
			{
			case 1:
				string path = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
				stack.RemoveFrame();
				var _free_space = PhpFile.GetDiskTotalSpace(path);
				return _free_space;

			default:
				PhpException.InvalidArgumentCount(null, "disk_total_space");
				return null;
			}
		}

		/// <summary>
		/// A null type string from PhpFile.GetType is mapped to false; any non-null string is
		/// returned unchanged.
		/// </summary>
		public static object filetype(object a, PhpStack stack)
		{
			switch (stack.ArgCount)
			{
			case 1:
				string filename = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
				stack.RemoveFrame();
				string __filetype = PhpFile.GetType(filename);
				var _filetype = (__filetype != null ? __filetype : (object)false);
				return _filetype;

			default:
				PhpException.InvalidArgumentCount(null, "filetype");
				return null;
			}
		}

		/// <summary>
		/// Like the other file* queries below, turns -1 from PhpFile into false and boxes any other
		/// int, including 0.
		/// </summary>
		public static object fileatime(object a, PhpStack stack)
		{
			switch (stack.ArgCount)
			{
			case 1:
				string filename = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
				stack.RemoveFrame();
				int __atime = PhpFile.GetAccessTime(filename);
				var _atime = (__atime != -1 ? (object)__atime : (object)false);
				return _atime;

			default:
				PhpException.InvalidArgumentCount(null, "fileatime");
				return null;
			}
		}

		/// <summary>
		/// Reports PhpFile.GetCreationTime, with -1 mapped to false.
		/// </summary>
		public static object filectime(object a, PhpStack stack)
		{
			switch (stack.ArgCount)
			{
			case 1:
				string filename = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
				stack.RemoveFrame();
				int __ctime = PhpFile.GetCreationTime(filename);
				var _ctime = (__ctime != -1 ? (object)__ctime : (object)false);
				return _ctime;

			default:
				PhpException.InvalidArgumentCount(null, "filectime");
				return null;
			}
		}

		/// <summary>
		/// Reports PhpFile.GetGroup, with -1 mapped to false and any other id boxed as an int.
		/// </summary>
		public static object filegroup(object a, PhpStack stack)
		{
			switch (stack.ArgCount)
			{
			case 1:
				string filename = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
				stack.RemoveFrame();
				int __group = PhpFile.GetGroup(filename);
				var _group = (__group != -1 ? (object)__group : (object)false);
				return _group;

			default:
				PhpException.InvalidArgumentCount(null, "filegroup");
				return null;
			}
		}

		/// <summary>
		/// Reports PhpFile.GetINode, with -1 mapped to false.
		/// </summary>
		public static object fileinode(object a, PhpStack stack)
		{
			switch (stack.ArgCount)
			{
			case 1:
				string filename = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
				stack.RemoveFrame();
				int __inode = PhpFile.GetINode(filename);
				var _inode = (__inode != -1 ? (object)__inode : (object)false);
				return _inode;

			default:
				PhpException.InvalidArgumentCount(null, "fileinode");
				return null;
			}
		}

		/// <summary>
		/// Reports PhpFile.GetModificationTime, with -1 mapped to false.
		/// </summary>
		public static object filemtime(object a, PhpStack stack)
		{
			switch (stack.ArgCount)
			{
			case 1:
				string filename = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
				stack.RemoveFrame();
				int __mtime = PhpFile.GetModificationTime(filename);
				var _mtime = (__mtime != -1 ? (object)__mtime : (object)false);
				return _mtime;

			default:
				PhpException.InvalidArgumentCount(null, "filemtime");
				return null;
			}
		}

		/// <summary>
		/// Reports PhpFile.GetOwner, with -1 mapped to false and any other id boxed as an int.
		/// </summary>
		public static object fileowner(object a, PhpStack stack)
		{
			switch (stack.ArgCount)
			{
			case 1:
				string filename = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
				stack.RemoveFrame();
				int __owner = PhpFile.GetOwner(filename);
				var _owner = (__owner != -1 ? (object)__owner : (object)false);
				return _owner;

			default:
				PhpException.InvalidArgumentCount(null, "fileowner");
				return null;
			}
		}

		/// <summary>
		/// Reports PhpFile.GetPermissions as an int, with -1 mapped to false.
		/// </summary>
		public static object fileperms(object a, PhpStack stack)
		{
			switch (stack.ArgCount)
			{
			case 1:
				string filename = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
				stack.RemoveFrame();
				int __perms = PhpFile.GetPermissions(filename);
				var _perms = (__perms != -1 ? (object)__perms : (object)false);
				return _perms;

			default:
				PhpException.InvalidArgumentCount(null, "fileperms");
				return null;
			}
		}

		/// <summary>
		/// Example: an existing empty file gives 0, which stays the int 0, while -1 from GetSize
		/// becomes false, so a zero size is kept distinct from failure.
		/// </summary>
		public static object filesize(object a, PhpStack stack)
		{
			switch (stack.ArgCount)
			{
			case 1:
				string filename = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
				stack.RemoveFrame();
				int __size = PhpFile.GetSize(filename);
				var _size = (__size != -1 ? (object)__size : (object)false);
				return _size;

			default:
				PhpException.InvalidArgumentCount(null, "filesize");
				return null;
			}
		}

		/// <summary>
		/// The boolean from PhpFile.IsDirectory is passed straight through with no sentinel
		/// mapping, as in the other is_* checks below.
		/// </summary>
		public static object is_dir(object a, PhpStack stack)
		{
			switch (stack.ArgCount)
			{
			case 1:
				string dirname = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
				stack.RemoveFrame();
				bool __isdir = PhpFile.IsDirectory(dirname);
				return __isdir;

			default:
				PhpException.InvalidArgumentCount(null, "is_dir");
				return null;
			}
		}

		/// <summary>
		/// Returns the boolean from PhpFile.IsExecutable for the path string.
		/// </summary>
		public static object is_executable(object a, PhpStack stack)
		{
			switch (stack.ArgCount)
			{
			case 1:
				string filename = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
				stack.RemoveFrame();
				bool __executable = PhpFile.IsExecutable(filename);
				return __executable;

			default:
				PhpException.InvalidArgumentCount(null, "is_executable");
				return null;
			}
		}

		/// <summary>
		/// Returns the boolean from PhpFile.IsFile for the path string.
		/// </summary>
		public static object is_file(object a, PhpStack stack)
		{
			switch (stack.ArgCount)
			{
			case 1:
				string filename = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
				stack.RemoveFrame();
				bool __isfile = PhpFile.IsFile(filename);
				return __isfile;

			default:
				PhpException.InvalidArgumentCount(null, "is_file");
				return null;
			}
		}

		/// <summary>
		/// Returns the boolean from PhpFile.IsLink for the path string.
		/// </summary>
		public static object is_link(object a, PhpStack stack)
		{
			switch (stack.ArgCount)
			{
			case 1:
				string filename = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
				stack.RemoveFrame();
				bool __islink = PhpFile.IsLink(filename);
				return __islink;

			default:
				PhpException.InvalidArgumentCount(null, "is_link");
				return null;
			}
		}

		/// <summary>
		/// Returns the boolean from PhpFile.IsReadable for the path string.
		/// </summary>
		public static object is_readable(object a, PhpStack stack)
		{
			switch (stack.ArgCount)
			{
			case 1:
				string filename = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
				stack.RemoveFrame();
				bool __readable = PhpFile.IsReadable(filename);
				return __readable;

			default:
				PhpException.InvalidArgumentCount(null, "is_readable");
				return null;
			}
		}

		/// <summary>
		/// Calls PhpFile.IsWriteable; is_writable below calls the separately named
		/// PhpFile.IsWritable.
		/// </summary>
		public static object is_writeable(object a, PhpStack stack)
		{
			switch (stack.ArgCount)
			{
			case 1:
				string filename = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
				stack.RemoveFrame();
				bool __writeable = PhpFile.IsWriteable(filename);
				return __writeable;

			default:
				PhpException.InvalidArgumentCount(null, "is_writeable");
				return null;
			}
		}

		/// <summary>
		/// Returns the boolean from PhpFile.IsWritable, kept apart from is_writeable above.
		/// </summary>
		public static object is_writable(object a, PhpStack stack)
		{
			switch (stack.ArgCount)
			{
			case 1:
				string filename = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
				stack.RemoveFrame();
				bool __writable = PhpFile.IsWritable(filename);
				return __writable;

			default:
				PhpException.InvalidArgumentCount(null, "is_writable");
				return null;
			}
		}

		/// <summary>
		/// The group argument is passed unconverted, so UnixFile.ChangeFileGroup receives the value
		/// with its original runtime type.
		/// </summary>
		public static object chgrp(object a, PhpStack stack)
		{
			switch (stack.ArgCount)
			{
			case 2:
				string filename = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
				object group = stack.PeekValueUnchecked(2);
				stack.RemoveFrame();
				bool _chgrp = UnixFile.ChangeFileGroup(filename, group);
				return _chgrp;

			default:
				PhpException.InvalidArgumentCount(null, "chgrp");
				return null;
			}
		}

		/// <summary>
		/// Permissions are converted to int before the call to UnixFile.ChangeFileMode, whose
		/// boolean is returned.
		/// </summary>
		public static object chmod(object a, PhpStack stack)
		{
			switch (stack.ArgCount)
			{
			case 2:
				string filename = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
				int permissions = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(2));
				stack.RemoveFrame();
				bool _chmod = UnixFile.ChangeFileMode(filename, permissions);
				return _chmod;

			default:
				PhpException.InvalidArgumentCount(null, "chmod");
				return null;
			}
		}

		/// <summary>
		/// As in chgrp, the user argument is passed as the raw object, without conversion, to
		/// UnixFile.ChangeFileOwner.
		/// </summary>
		public static object chown(object a, PhpStack stack)
		{
			switch (stack.ArgCount)
			{
			case 2:
				string filename = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
				object user = stack.PeekValueUnchecked(2);
				stack.RemoveFrame();
				bool _chown = UnixFile.ChangeFileOwner(filename, user);
				return _chown;

			default:
				PhpException.InvalidArgumentCount(null, "chown");
				return null;
			}
		}

		/// <summary>
		/// With no argument it calls the parameterless UnixFile.UMask; with one, the mask converted
		/// to int goes to UMask(int). The int result is boxed in both cases.
		/// </summary>
		public static object umask(object a, PhpStack stack)
		{
			switch (stack.ArgCount - 0)
			{
			case 0:
				stack.RemoveFrame();

				int _umask = UnixFile.UMask();
				return _umask;

			case 1:
				int mask = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(1));
				stack.RemoveFrame();

				int _umask2 = UnixFile.UMask(mask);
				return _umask2;

			default:
				PhpException.InvalidArgumentCount(null, "umask");
				return null;
			}
		}

		/// <summary>
		/// The first argument is passed to UnixFile.MakeHardLink as the link name and the second as
		/// the target, in that order.
		/// </summary>
		public static object link(object a, PhpStack stack)
		{
			switch (stack.ArgCount)
			{
			case 2:
				string linkname = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
				string target = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(2));
				stack.RemoveFrame();
				bool _link = UnixFile.MakeHardLink(linkname, target);
				return _link;

			default:
				PhpException.InvalidArgumentCount(null, "link");
				return null;
			}
		}

		/// <summary>
		/// Same argument order as link, passed to UnixFile.MakeSymbolicLink.
		/// </summary>
		public static object symlink(object a, PhpStack stack)
		{
			switch (stack.ArgCount)
			{
			case 2:
				string linkname = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
				string target = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(2));
				stack.RemoveFrame();
				bool _symlink = UnixFile.MakeSymbolicLink(linkname, target);
				return _symlink;

			default:
				PhpException.InvalidArgumentCount(null, "symlink");
				return null;
			}
		}

		/// <summary>
		/// Returns the string from UnixFile.ReadLink directly, so a null result comes back as null,
		/// not false.
		/// </summary>
		public static object readlink(object a, PhpStack stack)
		{
			switch (stack.ArgCount)
			{
			case 1:
				string filename = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
				stack.RemoveFrame();

				string _readlink = UnixFile.ReadLink(filename);
				return _readlink;

			default:
				PhpException.InvalidArgumentCount(null, "readlink");
				return null;
			}
		}

		/// <summary>
		/// Returns the int from UnixFile.GetLinkInfo without mapping any value to false.
		/// </summary>
		public static object linkinfo(object a, PhpStack stack)
		{
			switch (stack.ArgCount)
			{
			case 1:
				string filename = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
				stack.RemoveFrame();
				int _linkinfo = UnixFile.GetLinkInfo(filename);
				return _linkinfo;

			default:
				PhpException.InvalidArgumentCount(null, "linkinfo");
				return null;
			}
		}

		/// <summary>
		/// Variadic: the first argument is the format, and each later argument is collected in
		/// order into an object array for PhpBitConverter.Pack.
		/// </summary>
		public static object pack(object a, PhpStack stack)
		{
			// userargs counts the values after the format; with zero arguments it is -1, which
			// skips the block and reaches the argument-count error.
			int userargs = stack.ArgCount - 1;

			if (userargs >= 0)
			{
				String format = Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));

				// With only a format, userargs is 0 and an empty array is passed to Pack.
				object[] args = new object[userargs];
				// Example: a format plus two values gives ArgCount 3 and userargs 2, and positions
				// 2 and 3 are read into args[0] and args[1].
				for (int i = 0; i < userargs; i++)
				{
					object arg = stack.PeekValueUnchecked(i + 2);
					args[i] = arg;
				}
				stack.RemoveFrame();

				PhpBytes _pack = PhpBitConverter.Pack(format, args);
				return _pack;
			}

			PhpException.InvalidArgumentCount(null, "pack");
			return null;
		}

		/// <summary>
		/// Takes a format string and a buffer converted to PhpBytes, and returns the array from
		/// PhpBitConverter.Unpack unchanged.
		/// </summary>
		public static object unpack(object a, PhpStack stack)
		{
			switch (stack.ArgCount)
			{
			case 2:
				string findex = Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
				PhpBytes buffer = Core.Convert.ObjectToPhpBytes(stack.PeekValueUnchecked(2));
				stack.RemoveFrame();

				PhpArray _unpack = PhpBitConverter.Unpack(findex, buffer);
				return _unpack;

			default:
				PhpException.InvalidArgumentCount(null, "unpack");
				return null;
			}
		}

		// Web
		#region base64_decode, base64_encode, parse_url, parse_str, rawurldecode, rawurlencode, urldecode, urlencode, urlencode_unicode, get_meta_tags

		/// <summary>
		/// Decodes base64 string.
		/// </summary>
		/// <returns>Decoded data, or false on failure.</returns>
		public static object base64_decode(object a, PhpStack stack)
		{
			// Only the one-argument form is accepted; the input is converted to a string before
			// decoding.
			switch (stack.ArgCount)
			{
			case 1:
				string encoded_data = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
				stack.RemoveFrame();

				PhpBytes _decode = Library.Web.DecodeBase64(encoded_data);
				// A null result from DecodeBase64 becomes false, which gives the false-on-failure
				// return.
				var _decodeResult = (_decode != null ? (object)_decode : (object)false);
				return _decodeResult;

			default:
				PhpException.InvalidArgumentCount(null, "base64_decode");
				return null;
			}
		}

		/// <summary>
		/// Converts binary data into base64.
		/// </summary>
		/// <returns>Encoded data (containing only A-Z, a-z, 0-9, + and /, and = as padding).</returns>
		public static object base64_encode(object a, PhpStack stack)
		{
			switch (stack.ArgCount)
			{
			case 1:
				// The input is converted to PhpBytes rather than to a string, because EncodeBase64
				// takes binary data.
				PhpBytes binary_data = Core.Convert.ObjectToPhpBytes(stack.PeekValueUnchecked(1));
				stack.RemoveFrame();

				string _encode = Library.Web.EncodeBase64(binary_data);
				return _encode;

			default:
				PhpException.InvalidArgumentCount(null, "base64_encode");
				return null;
			}
		}

		/// <summary>
		/// Parses an URL.
		/// </summary>
		/// <returns>Array of parsed URL parameters, or the requested component.</returns>
		public static object parse_url(object a, PhpStack stack)
		{
			// One argument returns the full parsed array, and two select a single component.
			switch (stack.ArgCount)
			{
			case 1:
				string url = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
				stack.RemoveFrame();

				PhpArray _url = Library.Web.ParseUrl(url);
				// The null-coalescing form maps a null array from ParseUrl to false.
				return (object)_url ?? false;

			case 2:
				string url2 = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
				// The second argument is cast straight from int to UrlComponent with no range
				// check, and the component result is returned without null mapping.
				Library.Web.UrlComponent component = (Library.Web.UrlComponent)PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(2));
				stack.RemoveFrame();
				object _parseurl = Library.Web.ParseUrl(url2, component);
				return _parseurl;

			default:
				PhpException.InvalidArgumentCount(null, "parse_url");
				return null;
			}
		}

		/// <summary>
		/// Parses URL query string into PHP variables.
		/// </summary>
		public static object parse_str(object a, PhpStack stack)
		{
			switch (stack.ArgCount)
			{
			case 1:
				// stack.Variables is read before RemoveFrame, so the variable table is taken while
				// the frame is in place; the one-argument form passes it to ParseUrlQuery.
				var variables = stack.Variables;

				string query = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
				stack.RemoveFrame();

				Library.Web.ParseUrlQuery(variables, query);
				// Both forms return null; the parsed values are delivered only through the
				// variables or the reference.
				return null;

			case 2:
				var variables2 = stack.Variables;

				string query2 = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
				// A PhpReference is taken so that the parsed array can be stored into the PHP
				// variable passed by reference.
				PhpReference result = stack.PeekReferenceUnchecked(1);
				stack.RemoveFrame();

				PhpArray _result;
				Library.Web.ParseUrlQuery(variables2, query2, out _result);

				// The array produced by the out overload of ParseUrlQuery replaces the reference's
				// previous value.
				result.value = _result;

				return null;

			default:
				PhpException.InvalidArgumentCount(null, "parse_str");
				return null;
			}
		}

		/// <summary>
		/// Decodes URL encoded using RFC1738.
		/// </summary>
		/// <returns>Decoded URL.</returns>
		public static object rawurldecode(object a, PhpStack stack)
		{
			switch (stack.ArgCount)
			{
			case 1:
				string url = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
				stack.RemoveFrame();

				// The local is named encode but holds the result of RawUrlDecode, which is
				// returned unchanged.
				string encode = Library.Web.RawUrlDecode(url);
				return encode;

			default:
				PhpException.InvalidArgumentCount(null, "rawurldecode");
				return null;
			}
		}

		/// <summary>
		/// Encodes URL using RFC1738.
		/// </summary>
		/// <returns>Encoded URL.</returns>
		public static object rawurlencode(object a, PhpStack stack)
		{
			switch (stack.ArgCount)
			{
			case 1:
				string url = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
				stack.RemoveFrame();

				// The local is named _decode but holds the result of RawUrlEncode.
				string _decode = Library.Web.RawUrlEncode(url);
				return _decode;

			default:
				PhpException.InvalidArgumentCount(null, "rawurlencode");
				return null;
			}
		}

		/// <summary>
		/// Decodes URL.
		/// </summary>
		/// <returns>Decoded URL.</returns>
		public static object urldecode(object a, PhpStack stack)
		{
			switch (stack.ArgCount)
			{
			case 1:
				string url = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
				stack.RemoveFrame();

				// Returns the string from Library.Web.UrlDecode with no null mapping.
				string decode = Library.Web.UrlDecode(url);
				return decode;

			default:
				PhpException.InvalidArgumentCount(null, "urldecode");
				return null;
			}
		}

		/// <summary>
		/// Encodes URL.
		/// </summary>
		/// <returns>Encoded URL.</returns>
		public static object urlencode(object a, PhpStack stack)
		{
			switch (stack.ArgCount)
			{
			case 1:
				string url = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
				stack.RemoveFrame();

				// The local is named _decode but holds the result of UrlEncode.
				string _decode = Library.Web.UrlEncode(url);
				return _decode;

			default:
				PhpException.InvalidArgumentCount(null, "urlencode");
				return null;
			}
		}

		/// <summary>
		/// Encodes URL from Unicode format.
		/// </summary>
		/// <returns>Encoded URL.</returns>
		public static object urlencode_unicode(object a, PhpStack stack)
		{
			switch (stack.ArgCount)
			{
			case 1:
				string url = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
				stack.RemoveFrame();

				// The local is named _decode but holds the result of UrlEncodeUnicode.
				string _decode = Library.Web.UrlEncodeUnicode(url);
				return _decode;

			default:
				PhpException.InvalidArgumentCount(null, "urlencode_unicode");
				return null;
			}
		}

		/// <summary>
		/// Extracts all meta tag content attributes from the given file or URL and returns them as a PhpArray.
		/// </summary>
		/// <returns>Array of meta tags and values, or false on failure.</returns>
		public static object get_meta_tags(object a, PhpStack stack)
		{
			// Both forms turn a null array from GetMetaTags into false and return any non-null
			// array as is.
			switch (stack.ArgCount)
			{
			case 1:
				string filename = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
				stack.RemoveFrame();

				PhpArray _meta_tags = Library.Web.GetMetaTags(filename);
				var _meta_tagsResult = (_meta_tags != null ? (object)_meta_tags : (object)false);
				return _meta_tagsResult;

			case 2:
				string filename2 = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
				// The second argument is cast from int to FileOpenOptions and passed to the
				// two-argument overload of GetMetaTags.
				FileOpenOptions options = (FileOpenOptions)PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(2));
				stack.RemoveFrame();

				PhpArray _meta_tags2 = Library.Web.GetMetaTags(filename2, options);
				var _meta_tagsResult2 = (_meta_tags2 != null ? (object)_meta_tags2 : (object)false);
				return _meta_tagsResult2;

			default:
				PhpException.InvalidArgumentCount(null, "get_meta_tags");
				return null;
			}
		}

		/// <summary>
		/// Sets an HTTP response cookie.
		/// </summary>
		/// <returns>True if cookie was successfully set, False otherwise.</returns>
		public static object setcookie(object a, PhpStack stack)
		{
			// Each extra argument, up to six, selects a longer SetCookie overload in this order:
			// name, value, expire as int, path, domain, then secure as boolean.
			switch (stack.ArgCount)
			{
			case 1:
				string name = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
				stack.RemoveFrame();

				bool _setcookie = Library.Web.SetCookie(name);
				return _setcookie;

			case 2:
				string name2 = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
				string value = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(2));
				stack.RemoveFrame();

				bool _setcookie2 = Library.Web.SetCookie(name2, value);
				return _setcookie2;

			case 3:
				string name3 = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
				string value3 = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(2));
				int expire = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(3));
				stack.RemoveFrame();

				bool _setcookie3 = Library.Web.SetCookie(name3, value3, expire);
				return _setcookie3;

			case 4:
				string name4 = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
				string value4 = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(2));
				int expire4 = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(3));
				string path = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(4));
				stack.RemoveFrame();

				bool _setcookie4 = Library.Web.SetCookie(name4, value4, expire4, path);
				return _setcookie4;

			case 5:
				string name5 = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
				string value5 = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(2));
				int expire5 = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(3));
				string path5 = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(4));
				string domain = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(5));
				stack.RemoveFrame();

				bool _setcookie5 = Library.Web.SetCookie(name5, value5, expire5, path5, domain);
				return _setcookie5;

			case 6:
				string name6 = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
				string value6 = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(2));
				int expire6 = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(3));
				string path6 = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(4));
				string domain6 = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(5));
				// secure is the only argument here converted with ObjectToBoolean; all the others
				// become strings or an int.
				bool secure = PHP.Core.Convert.ObjectToBoolean(stack.PeekValueUnchecked(6));
				stack.RemoveFrame();

				bool _setcookie6 = Library.Web.SetCookie(name6, value6, expire6, path6, domain6, secure);
				return _setcookie6;

			// Zero arguments, or more than six, reach this branch and return null instead of a
			// boolean.
			default:
				PhpException.InvalidArgumentCount(null, "setcookie");
				return null;
			}
		}

		#endregion
	}
}
