using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using PHP.Core;
using PHP.Core.Text;
using Convert = PHP.Core.Convert;

namespace PHP.Library
{
	/// <summary>
	/// Options of file() (PHP's FILE_* flags).
	/// </summary>
	[Flags]
	public enum FileOptions
	{
		Empty = 0,
		UseIncludePath = 1,
		TrimLineEndings = 2,
		SkipEmptyLines = 4
	}

	/// <summary>
	/// Options of file_put_contents (PHP's FILE_* and LOCK_* flags).
	/// </summary>
	[Flags]
	public enum WriteContentsOptions
	{
		Empty = 0,
		UseIncludePath = 1,
		LockExclusive = 2,
		AppendContents = 8
	}

	/// <summary>
	/// PHP's file functions over <see cref="PhpStream"/>s, and those of the file system; relative paths resolve against
	/// the context's working directory.
	/// </summary>
	public static class PhpFile
	{
		#region Open, OpenTemporary, Close, Eof, Flush, Seek, Rewind, Tell, Truncate, Lock

		public static PhpResource Open(string path, string mode) { return Open(path, mode, FileOpenOptions.Empty, null); }
		public static PhpResource Open(string path, string mode, FileOpenOptions flags) { return Open(path, mode, flags, null); }

		/// <summary>Opens a file or URL (<see cref="PhpStream.Open"/>); null and a warning if it can't.</summary>
		public static PhpResource Open(string path, string mode, FileOpenOptions flags, PhpResource context)
		{
			return PhpStream.Open(path, mode, flags, context, "fopen");
		}

		/// <summary>Opens a new temporary file for reading and writing, deleted when it is closed.</summary>
		public static PhpResource OpenTemporary()
		{
			string path = Path.GetTempFileName();
			return new PhpStream(new FileStream(path, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite | FileShare.Delete, 4096, System.IO.FileOptions.DeleteOnClose), path, false);
		}

		public static bool Close(PhpResource handle)
		{
			PhpStream stream = Stream(handle, "fclose");
			if (stream != null) stream.Close();
			return stream != null;
		}

		public static bool Eof(PhpResource handle)
		{
			PhpStream stream = Stream(handle, "feof");
			return stream == null || stream.Eof;
		}

		public static bool Flush(PhpResource handle)
		{
			PhpStream stream = Stream(handle, "fflush");
			if (stream != null) stream.RawStream.Flush();
			return stream != null;
		}

		public static int Seek(PhpResource handle, int offset) { return Seek(handle, offset, 0); }

		/// <summary>Moves the position (whence: SEEK_SET 0, SEEK_CUR 1, SEEK_END 2); 0, or -1 if it can't.</summary>
		public static int Seek(PhpResource handle, int offset, int whence)
		{
			PhpStream stream = Stream(handle, "fseek");
			return stream != null && stream.Seek(offset, whence) ? 0 : -1;
		}

		public static bool Rewind(PhpResource handle)
		{
			PhpStream stream = Stream(handle, "rewind");
			return stream != null && stream.Seek(0, 0);
		}

		/// <summary>The position, or -1.</summary>
		public static int Tell(PhpResource handle)
		{
			PhpStream stream = Stream(handle, "ftell");
			return stream == null ? -1 : (int)stream.Tell();
		}

		/// <summary>Cuts or extends the file to the length.</summary>
		public static bool Truncate(PhpResource handle, int length)
		{
			PhpStream stream = Stream(handle, "ftruncate");
			if (stream == null || !stream.RawStream.CanSeek || !stream.RawStream.CanWrite) return false;
			stream.RawStream.SetLength(length);
			return true;
		}

		public static bool Lock(PhpResource handle, int operation)
		{
			int wouldblock = 0;
			return Lock(handle, operation, ref wouldblock);
		}

		/// <summary>
		/// Locks the file (flock: LOCK_SH 1, LOCK_EX 2, LOCK_UN 3, with LOCK_NB 4 not waiting); <paramref name="wouldblock"/>
		/// is 1 where the lock was held by another.
		/// </summary>
		public static bool Lock(PhpResource handle, int operation, ref int wouldblock)
		{
			PhpStream stream = Stream(handle, "flock");
			FileStream file = stream != null ? stream.RawStream as FileStream : null;
			wouldblock = 0;
			if (file == null) return false;

			int op = ((operation & 3) == 1 ? 1 : (operation & 3) == 2 ? 2 : 8) | ((operation & 4) != 0 ? 4 : 0);
			if (flock((int)file.SafeFileHandle.DangerousGetHandle(), op) == 0) return true;
			if (Marshal.GetLastPInvokeError() == 11) wouldblock = 1;
			return false;
		}

		[DllImport("libc", SetLastError = true)]
		private static extern int flock(int fd, int operation);

		/// <summary>The stream of a handle; a warning and null if it is not an open stream.</summary>
		internal static PhpStream Stream(PhpResource handle, string function)
		{
			PhpStream stream = handle as PhpStream;
			if (stream == null || !stream.IsValid)
			{
				PhpException.Throw(PhpError.Warning, function + "(): " + (handle != null ? handle.Id.ToString() : "") + " is not a valid stream resource");
				return null;
			}
			return stream;
		}

		#endregion

		#region Read, ReadChar, ReadLine, ReadLineStripTags, ReadLineFormat, ReadLineCsv, PassThrough

		/// <summary>Reads up to the length of bytes.</summary>
		public static object Read(PhpResource handle, int length)
		{
			PhpStream stream = Stream(handle, "fread");
			return stream == null ? (object)false : Text(ReadOrWarn(stream, s => s.Read(length), "fread") ?? new byte[0]);
		}

		/// <summary>One byte, or null at the end.</summary>
		public static object ReadChar(PhpResource handle)
		{
			PhpStream stream = Stream(handle, "fgetc");
			byte[] data = stream == null ? null : ReadOrWarn(stream, s => s.Read(1), "fgetc");
			return data == null || data.Length == 0 ? null : Text(data);
		}

		public static object ReadLine(PhpResource handle) { return ReadLine(handle, Int32.MaxValue); }

		/// <summary>A line with its end, at most <paramref name="length"/> - 1 bytes; null at the end.</summary>
		public static object ReadLine(PhpResource handle, int length)
		{
			PhpStream stream = Stream(handle, "fgets");
			byte[] line = stream == null ? null : ReadOrWarn(stream, s => s.ReadLine(length == Int32.MaxValue ? length : length - 1), "fgets");
			return line == null ? null : Text(line);
		}

		public static string ReadLineStripTags(PhpResource handle) { return ReadLineStripTags(handle, Int32.MaxValue, null); }
		public static string ReadLineStripTags(PhpResource handle, int length) { return ReadLineStripTags(handle, length, null); }

		/// <summary>A line without its tags (<see cref="PhpStrings.StripTags(string,string)"/>); null at the end.</summary>
		public static string ReadLineStripTags(PhpResource handle, int length, string allowableTags)
		{
			object line = ReadLine(handle, length);
			return line == null ? null : (string)PhpStrings.StripTags((string)line, allowableTags);
		}

		/// <summary>The values that a line holds as the format says (sscanf); null at the end.</summary>
		public static PhpArray ReadLineFormat(PhpResource handle, string format)
		{
			object line = ReadLine(handle);
			return line == null ? null : new PhpArray(PhpStrings.Scan((string)line, format).ToArray());
		}

		/// <summary>Puts the values that a line holds as the format says into the references; the count of values put, or -1 at the end.</summary>
		public static int ReadLineFormat(PhpResource handle, string format, PhpReference first, params PhpReference[] others)
		{
			object line = ReadLine(handle);
			if (line == null) return -1;
			List<object> values = PhpStrings.Scan((string)line, format);
			PhpReference[] references = new[] { first }.Concat(others).ToArray();
			int count = 0;
			for (int i = 0; i < references.Length && i < values.Count; i++)
			{
				if (values[i] == null) continue;
				references[i].value = values[i];
				count++;
			}
			return count;
		}

		public static PhpArray ReadLineCsv(PhpResource handle) { return ReadLineCsv(handle, 0, ',', '"'); }
		public static PhpArray ReadLineCsv(PhpResource handle, int length) { return ReadLineCsv(handle, length, ',', '"'); }
		public static PhpArray ReadLineCsv(PhpResource handle, int length, char delimiter) { return ReadLineCsv(handle, length, delimiter, '"'); }

		/// <summary>
		/// The fields of a CSV record, which goes on over new lines inside enclosures; a blank line is one null field;
		/// null at the end.
		/// </summary>
		public static PhpArray ReadLineCsv(PhpResource handle, int length, char delimiter, char enclosure)
		{
			string record = (string)ReadLine(handle);
			if (record == null) return null;
			while (record.Count(c => c == enclosure) % 2 == 1)
			{
				string more = (string)ReadLine(handle);
				if (more == null) break;
				record += more;
			}
			record = record.TrimEnd('\n', '\r');
			if (record.Length == 0) return new PhpArray(new object[] { null });

			PhpArray fields = new PhpArray();
			StringBuilder field = new StringBuilder();
			bool quoted = false;
			for (int i = 0; i < record.Length; i++)
			{
				char c = record[i];
				if (quoted)
				{
					if (c != enclosure) field.Append(c);
					else if (i + 1 < record.Length && record[i + 1] == enclosure) field.Append(record[++i]);
					else quoted = false;
				}
				else if (c == enclosure) quoted = true;
				else if (c == delimiter)
				{
					fields.Add(field.ToString());
					field.Clear();
				}
				else field.Append(c);
			}
			fields.Add(field.ToString());
			return fields;
		}

		/// <summary>Sends the rest of the stream to the output; the count of bytes, or -1.</summary>
		public static int PassThrough(PhpResource handle)
		{
			PhpStream stream = Stream(handle, "fpassthru");
			byte[] rest = stream == null ? null : ReadOrWarn(stream, s => s.Read(Int32.MaxValue / 2), "fpassthru");
			if (rest == null) return -1;
			ScriptContext.CurrentContext.Output.Write(Text(rest));
			return rest.Length;
		}

		private static byte[] ReadOrWarn(PhpStream stream, Func<PhpStream, byte[]> read, string function)
		{
			try
			{
				return read(stream);
			}
			catch (NotSupportedException)
			{
				PhpException.Throw(PhpError.Notice, function + "(): read of 8192 bytes failed with errno=9 Bad file descriptor");
				return null;
			}
		}

		private static string Text(byte[] bytes)
		{
			return BinaryEncoding.GetString(bytes);
		}

		#endregion

		#region Write, Write2, WriteFormatted, WriteLineCsv

		public static int Write(PhpResource handle, object data) { return Write(handle, data, Int32.MaxValue); }

		/// <summary>Writes the data's bytes, at most the length; the count written, or -1.</summary>
		public static int Write(PhpResource handle, object data, int length)
		{
			PhpStream stream = Stream(handle, "fwrite");
			if (stream == null) return -1;
			byte[] bytes = Convert.ObjectToPhpBytes(data).Data;
			if (length < bytes.Length) Array.Resize(ref bytes, Math.Max(0, length));
			int written = stream.Write(bytes);
			if (written < 0) PhpException.Throw(PhpError.Notice, "fwrite(): write of " + bytes.Length + " bytes failed with errno=9 Bad file descriptor");
			return written < 0 ? 0 : written;
		}

		public static int Write2(PhpResource handle, object data) { return Write(handle, data); }
		public static int Write2(PhpResource handle, object data, int length) { return Write(handle, data, length); }

		/// <summary>Writes the values as the format says (fprintf); the count of bytes written.</summary>
		public static int WriteFormatted(PhpResource handle, string format, params object[] args)
		{
			string text = PhpStrings.Format(format, args);
			return text == null ? -1 : Write(handle, text);
		}

		public static int WriteLineCsv(PhpResource handle, PhpArray fields) { return WriteLineCsv(handle, fields, ',', '"'); }
		public static int WriteLineCsv(PhpResource handle, PhpArray fields, char delimiter) { return WriteLineCsv(handle, fields, delimiter, '"'); }

		/// <summary>
		/// Writes the fields as a CSV line: a field with the delimiter, the enclosure, white space or a backslash is
		/// enclosed, its enclosures doubled.
		/// </summary>
		public static int WriteLineCsv(PhpResource handle, PhpArray fields, char delimiter, char enclosure)
		{
			string line = String.Join(delimiter, fields.Select(item =>
			{
				string field = Convert.ObjectToString(item.Value);
				return field.IndexOfAny(new[] { delimiter, enclosure, '\n', '\r', '\t', ' ', '\\' }) < 0 ? field
					: enclosure + field.Replace(enclosure.ToString(), new string(enclosure, 2)) + enclosure;
			})) + "\n";
			return Write(handle, line);
		}

		#endregion

		#region ReadFile, ReadArray, ReadContents, WriteContents

		public static int ReadFile(string path) { return ReadFile(path, FileOpenOptions.Empty, null); }
		public static int ReadFile(string path, FileOpenOptions flags) { return ReadFile(path, flags, null); }

		/// <summary>Sends the file to the output; the count of bytes, or -1.</summary>
		public static int ReadFile(string path, FileOpenOptions flags, PhpResource context)
		{
			PhpStream stream = PhpStream.Open(path, "rb", flags, "readfile");
			if (stream == null) return -1;
			try { return PassThrough(stream); }
			finally { stream.Close(); }
		}

		public static PhpArray ReadArray(string path) { return ReadArray(path, FileOptions.Empty, null); }
		public static PhpArray ReadArray(string path, FileOptions flags) { return ReadArray(path, flags, null); }

		/// <summary>The file's lines, each with its end unless <see cref="FileOptions.TrimLineEndings"/>; null if it can't be read.</summary>
		public static PhpArray ReadArray(string path, FileOptions flags, PhpResource context)
		{
			object contents = ReadContents(path, (FileOpenOptions)(flags & FileOptions.UseIncludePath), context);
			if (contents == null) return null;

			PhpArray lines = new PhpArray();
			string text = (string)contents;
			for (int start = 0; start < text.Length; )
			{
				int end = text.IndexOf('\n', start);
				end = end < 0 ? text.Length : end + 1;
				string line = text.Substring(start, end - start);
				if ((flags & FileOptions.TrimLineEndings) != 0) line = line.TrimEnd('\n').TrimEnd('\r');
				if (line.Length > 0 || (flags & FileOptions.SkipEmptyLines) == 0) lines.Add(line);
				start = end;
			}
			return lines;
		}

		public static object ReadContents(string path) { return ReadContents(path, FileOpenOptions.Empty, null, 0, Int32.MaxValue); }
		public static object ReadContents(string path, FileOpenOptions flags) { return ReadContents(path, flags, null, 0, Int32.MaxValue); }
		public static object ReadContents(string path, FileOpenOptions flags, PhpResource context) { return ReadContents(path, flags, context, 0, Int32.MaxValue); }
		public static object ReadContents(string path, FileOpenOptions flags, PhpResource context, int offset) { return ReadContents(path, flags, context, offset, Int32.MaxValue); }

		/// <summary>The file's content from the offset, at most <paramref name="maxLength"/> bytes; null if it can't be read.</summary>
		public static object ReadContents(string path, FileOpenOptions flags, PhpResource context, int offset, int maxLength)
		{
			PhpStream stream = PhpStream.Open(path, "rb", flags, "file_get_contents");
			if (stream == null) return null;
			try
			{
				if (offset > 0 && !stream.Seek(offset, 0)) stream.Read(offset);
				return Text(stream.Read(Math.Min(maxLength, Int32.MaxValue / 2)));
			}
			finally { stream.Close(); }
		}

		public static int WriteContents(string path, object data) { return WriteContents(path, data, WriteContentsOptions.Empty, null); }
		public static int WriteContents(string path, object data, WriteContentsOptions flags) { return WriteContents(path, data, flags, null); }

		/// <summary>
		/// Writes the data (a string, an array's values, or the rest of a stream) to the file, appending with
		/// FILE_APPEND, holding an exclusive lock with LOCK_EX; the count of bytes, or -1.
		/// </summary>
		public static int WriteContents(string path, object data, WriteContentsOptions flags, PhpResource context)
		{
			byte[] bytes = data is PhpArray ? new PhpBytes(String.Concat(((PhpArray)data).Select(item => Convert.ObjectToString(item.Value)))).Data
				: data is PhpStream ? ((PhpStream)data).Read(Int32.MaxValue / 2) : Convert.ObjectToPhpBytes(data).Data;
			PhpStream stream = PhpStream.Open(path, (flags & WriteContentsOptions.AppendContents) != 0 ? "ab" : "wb", (FileOpenOptions)(flags & WriteContentsOptions.UseIncludePath), "file_put_contents");
			if (stream == null) return -1;
			try
			{
				if ((flags & WriteContentsOptions.LockExclusive) != 0 && !Lock(stream, 2)) return -1;
				return stream.Write(bytes);
			}
			finally { stream.Close(); }
		}

		#endregion

		#region Copy, Rename, Delete, Touch

		/// <summary>Copies the file (from any stream wrapper) over the destination.</summary>
		public static bool Copy(string source, string destination)
		{
			PhpStream from = PhpStream.Open(source, "rb", FileOpenOptions.Empty, "copy");
			if (from == null) return false;
			try { return WriteContents(destination, from) >= 0; }
			finally { from.Close(); }
		}

		/// <summary>Renames the file or directory, over the new name if it is there.</summary>
		public static bool Rename(string oldName, string newName)
		{
			return FileSystem("rename", oldName, () =>
			{
				string from = Local(oldName), to = Local(newName);
				if (System.IO.Directory.Exists(from)) System.IO.Directory.Move(from, to);
				else File.Move(from, to, true);
			});
		}

		/// <summary>Deletes the file.</summary>
		public static bool Delete(string path)
		{
			string file = Local(path);
			if (System.IO.Directory.Exists(file)) return Fail("unlink(" + path + "): Is a directory");
			if (!File.Exists(file) && new FileInfo(file).LinkTarget == null) return Fail("unlink(" + path + "): No such file or directory");
			return FileSystem("unlink", path, () => File.Delete(file));
		}

		public static bool Touch(string path) { return Touch(path, (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds()); }
		public static bool Touch(string path, int time) { return Touch(path, time, time); }

		/// <summary>Sets the file's modification and access times, making an empty file if there is none.</summary>
		public static bool Touch(string path, int time, int accessTime)
		{
			return FileSystem("touch", path, () =>
			{
				string file = Local(path);
				if (!File.Exists(file) && !System.IO.Directory.Exists(file)) File.WriteAllBytes(file, new byte[0]);
				File.SetLastWriteTimeUtc(file, DateTimeOffset.FromUnixTimeSeconds(time).UtcDateTime);
				File.SetLastAccessTimeUtc(file, DateTimeOffset.FromUnixTimeSeconds(accessTime).UtcDateTime);
			});
		}

		private static bool FileSystem(string function, string path, Action action)
		{
			try
			{
				action();
				return true;
			}
			catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is ArgumentException)
			{
				return Fail(function + "(" + path + "): " + PhpStream.ErrorMessage(e));
			}
		}

		private static bool Fail(string warning)
		{
			PhpException.Throw(PhpError.Warning, warning);
			return false;
		}

		private static string Local(string path)
		{
			return PhpStream.LocalPath(path, false);
		}

		#endregion

		#region Stat, LinkStat, ClearStatCache, Exists, Is*, Get*

		/// <summary>The file's status as PHP's stat array; null and a warning if it is not there.</summary>
		public static PhpArray Stat(string path) { return StatOrWarn(path, false, "stat"); }

		/// <summary>The status of the link itself (lstat); null and a warning if it is not there.</summary>
		public static PhpArray LinkStat(string path) { return StatOrWarn(path, true, "lstat"); }

		/// <summary>The status of a handle's file; for other streams their size.</summary>
		public static PhpArray Stat(PhpResource handle)
		{
			PhpStream stream = Stream(handle, "fstat");
			if (stream == null) return null;
			FileStream file = stream.RawStream as FileStream;
			if (file != null) return UnixFile.Stat(null, false, file.SafeFileHandle);
			PhpArray stat = new PhpArray();
			stat["size"] = (int)stream.RawStream.Length;
			return stat;
		}

		/// <summary>Nothing is kept between the calls, so nothing is cleared.</summary>
		public static void ClearStatCache() { }

		public static bool Exists(string path) { return UnixFile.Stat(Local(path), false, null) != null; }
		public static bool IsDirectory(string path) { return Type(path, false) == 0x4000; }
		public static bool IsFile(string path) { return Type(path, false) == 0x8000; }
		public static bool IsLink(string path) { return Type(path, true) == 0xa000; }
		public static bool IsReadable(string path) { return UnixFile.Access(Local(path), 4); }
		public static bool IsWritable(string path) { return UnixFile.Access(Local(path), 2); }
		public static bool IsWriteable(string path) { return IsWritable(path); }
		public static bool IsExecutable(string path) { return UnixFile.Access(Local(path), 1); }

		/// <summary>"file", "dir", "link", "fifo", "char", "block" or "socket"; null and a warning if it is not there.</summary>
		public static string GetType(string path)
		{
			int type = Type(path, true);
			if (type < 0) Fail("filetype(): Lstat failed for " + path);
			switch (type)
			{
				case 0x8000: return "file";
				case 0x4000: return "dir";
				case 0xa000: return "link";
				case 0x1000: return "fifo";
				case 0x2000: return "char";
				case 0x6000: return "block";
				case 0xc000: return "socket";
				default: return type < 0 ? null : "unknown";
			}
		}

		public static int GetAccessTime(string path) { return StatValue(path, "atime", "fileatime"); }
		public static int GetModificationTime(string path) { return StatValue(path, "mtime", "filemtime"); }
		public static int GetCreationTime(string path) { return StatValue(path, "ctime", "filectime"); }
		public static int GetGroup(string path) { return StatValue(path, "gid", "filegroup"); }
		public static int GetOwner(string path) { return StatValue(path, "uid", "fileowner"); }
		public static int GetINode(string path) { return StatValue(path, "ino", "fileinode"); }
		public static int GetPermissions(string path) { return StatValue(path, "mode", "fileperms"); }
		public static int GetSize(string path) { return StatValue(path, "size", "filesize"); }

		/// <summary>The bytes free on the file system of the path (a double).</summary>
		public static object GetDiskFreeSpace(string path) { return (double)new DriveInfo(Local(path)).AvailableFreeSpace; }
		public static object GetFreeSpace(string path) { return GetDiskFreeSpace(path); }

		/// <summary>The size of the file system of the path (a double).</summary>
		public static object GetDiskTotalSpace(string path) { return (double)new DriveInfo(Local(path)).TotalSize; }

		private static PhpArray StatOrWarn(string path, bool link, string function)
		{
			PhpArray stat = UnixFile.Stat(Local(path), link, null);
			if (stat == null) Fail(function + "(): " + (link ? "Lstat" : "stat") + " failed for " + path);
			return stat;
		}

		private static int StatValue(string path, string name, string function)
		{
			PhpArray stat = UnixFile.Stat(Local(path), false, null);
			if (stat == null) Fail(function + "(): stat failed for " + path);
			return stat == null ? -1 : Convert.ObjectToInteger(stat[name]);
		}

		/// <summary>The file's type bits (S_IFMT), or -1 if it is not there.</summary>
		private static int Type(string path, bool link)
		{
			PhpArray stat = UnixFile.Stat(Local(path), link, null);
			return stat == null ? -1 : Convert.ObjectToInteger(stat["mode"]) & 0xf000;
		}

		#endregion
	}
}
