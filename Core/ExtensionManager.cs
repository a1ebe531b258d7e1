using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Text;
using PHP.Core.Reflection;
using PHP.Core.Text;

namespace PHP.Core
{
	/// <summary>
	/// The extension manager of a <see cref="ScriptContext"/>: the child process that runs the PHP extensions, and the
	/// messages that pass to it and back. A message is its length in digits, a new line, and one value:
	/// <c>N</c> null, <c>b0</c>/<c>b1</c>, <c>i</c>integer<c>;</c>, <c>d</c>double<c>;</c>, <c>s</c>length<c>:</c>bytes,
	/// <c>a</c>count<c>:</c> then the keys and values, <c>r</c>id<c>;</c> a resource and <c>o</c>id<c>;</c> an object that
	/// the extension manager holds, each followed by its type's name as a string, and <c>O</c> then an array, a stdClass
	/// object by its properties.
	/// </summary>
	internal sealed class ExtensionManager
	{
		/// <summary>The environment variable that names the command of the extension manager.</summary>
		public const string CommandVariable = "PHALANGER_EXTMANAGER";

		private readonly Process process;
		private readonly Stream input, output;
		private readonly Dictionary<long, ExternalResource> resources = new Dictionary<long, ExternalResource>();
		/// <summary>The wrappers of the objects that the extension manager holds, by their ids.</summary>
		public readonly Dictionary<long, PhpObject> Objects = new Dictionary<long, PhpObject>();

		/// <summary>The .NET objects and callbacks sent to the extension manager; the id of each is its index + 1.</summary>
		private readonly List<object> callables = new List<object>();

		/// <summary>The count of the context's user functions that the extension manager has been told of.</summary>
		private int declared;

		/// <summary>The references bound to each module's variables, in the order of binding.</summary>
		public readonly Dictionary<string, List<PhpReference>> Bound = new Dictionary<string, List<PhpReference>>();

		#region Process

		private ExtensionManager(string command)
		{
			ProcessStartInfo info = new ProcessStartInfo("/bin/sh");
			info.ArgumentList.Add("-c");
			info.ArgumentList.Add("exec " + command);
			info.UseShellExecute = false;
			info.RedirectStandardInput = true;
			info.RedirectStandardOutput = true;

			process = Process.Start(info);
			input = process.StandardInput.BaseStream;
			output = process.StandardOutput.BaseStream;
		}

		/// <summary>
		/// Gets the context's extension manager, starting it on first use; <B>null</B> with a warning if it can't be started.
		/// </summary>
		public static ExtensionManager Get(ScriptContext context)
		{
			if (context.ExtensionManager != null) return context.ExtensionManager;

			string command = Environment.GetEnvironmentVariable(CommandVariable);
			if (String.IsNullOrEmpty(command))
			{
				string script = FindScript(AppContext.BaseDirectory);
				if (script == null)
				{
					PhpException.Throw(PhpError.Warning, "The extension manager (stubs/extmanager/extmanager.php) is not found; set " + CommandVariable);
					return null;
				}
				command = "env OPENSSL_CONF=" + Quote(Path.Combine(Path.GetDirectoryName(script), "openssl.cnf")) + " php " + Quote(script);
			}
			return context.ExtensionManager = new ExtensionManager(command);
		}

		private static string Quote(string word)
		{
			return "'" + word.Replace("'", "'\\''") + "'";
		}

		private static string FindScript(string directory)
		{
			for (DirectoryInfo dir = new DirectoryInfo(directory); dir != null; dir = dir.Parent)
			{
				string script = Path.Combine(dir.FullName, "stubs", "extmanager", "extmanager.php");
				if (File.Exists(script)) return script;
			}
			return null;
		}

		/// <summary>
		/// Sends a request and returns the reply, reporting the warnings and printing the output that came with it, and
		/// running the callbacks into .NET that the extension makes meanwhile.
		/// </summary>
		/// <returns>The reply's items, or <B>null</B> if the extension manager has ended (it starts anew on the next call).</returns>
		public PhpArray Request(ScriptContext context, params object[] request)
		{
			if (declared < context.DeclaredFunctions.Count)
			{
				PhpArray names = new PhpArray(context.DeclaredFunctions.GetRange(declared, context.DeclaredFunctions.Count - declared).ToArray());
				declared = context.DeclaredFunctions.Count;
				if (Request(context, "declare", names) == null) return null;
			}

			Exception failure = null;
			PhpArray reply;
			try
			{
				reply = Send(context, new PhpArray(request));
				while ((string)reply[0] == "cb")
				{
					object result = null;
					try
					{
						result = Callback(reply);
					}
					catch (Exception e)
					{
						failure = failure ?? e;
					}
					reply = Send(context, new PhpArray("return", result));
				}
			}
			catch (IOException e)
			{
				return Ended(context, e.Message);
			}
			if (failure != null) throw failure;
			return reply;
		}

		/// <summary>
		/// Runs a callback of the extension: <c>["cb", events, 0, function, args]</c>, or <c>["cb", events, id, method, args]</c>
		/// of a .NET object or callback sent to the extension manager.
		/// </summary>
		private object Callback(PhpArray request)
		{
			int id = Convert.ObjectToInteger(request[2]);
			string name = (string)request[3];
			object[] args = new object[((PhpArray)request[4]).Count];
			int i = 0;
			foreach (KeyValuePair<object, object> item in (PhpArray)request[4]) args[i++] = item.Value;

			object target = id > 0 ? callables[id - 1] : null;
			PhpCallback callback = target as PhpCallback ?? (target != null ? new PhpCallback((DObject)target, name) : new PhpCallback(name));
			return callback.Invoke(args);
		}

		/// <summary>
		/// Sends a message and reads the reply, reporting the warnings and printing the output that came with it.
		/// </summary>
		private PhpArray Send(ScriptContext context, PhpArray request)
		{
			MemoryStream message = new MemoryStream();
			Encode(message, request);
			byte[] header = Encoding.ASCII.GetBytes(message.Length.ToString(CultureInfo.InvariantCulture) + "\n");
			input.Write(header, 0, header.Length);
			message.WriteTo(input);
			input.Flush();

			byte[] bytes = ReadMessage();
			int position = 0;
			PhpArray reply = (PhpArray)Decode(context, bytes, ref position);

			foreach (KeyValuePair<object, object> item in (PhpArray)reply[1])
			{
				PhpArray warning = item.Value as PhpArray;
				if (warning == null)
				{
					context.Output.Write(Convert.ObjectToString(item.Value));
					continue;
				}
				int level = Convert.ObjectToInteger(warning[0]);
				PhpException.Throw(level == (int)PhpError.Notice || level == (int)PhpError.UserNotice ? PhpError.Notice : PhpError.Warning,
					Convert.ObjectToString(warning[1]));
			}
			return reply;
		}

		/// <summary>Ends the extension manager: it exits at the end of its input.</summary>
		public void Close()
		{
			input.Close();
			if (!process.WaitForExit(5000)) process.Kill();
		}

		private PhpArray Ended(ScriptContext context, string reason)
		{
			context.ExtensionManager = null;
			try { process.Kill(); } catch (InvalidOperationException) { }
			PhpException.Throw(PhpError.Warning, "The extension manager has ended: " + reason);
			return null;
		}

		private byte[] ReadMessage()
		{
			StringBuilder length = new StringBuilder();
			for (int b = output.ReadByte(); b != '\n'; b = output.ReadByte())
			{
				if (b < 0) throw new EndOfStreamException("no response");
				length.Append((char)b);
			}
			byte[] message = new byte[Int32.Parse(length.ToString(), CultureInfo.InvariantCulture)];
			output.ReadExactly(message, 0, message.Length);
			return message;
		}

		#endregion

		#region Encode, Decode

		private void Encode(MemoryStream stream, object value)
		{
			PhpReference reference = value as PhpReference;
			if (reference != null) value = reference.value;

			if (value == null)
				Write(stream, "N");
			else if (value is bool)
				Write(stream, (bool)value ? "b1" : "b0");
			else if (value is int || value is long || value is short || value is byte || value is sbyte || value is ushort || value is uint)
				Write(stream, "i" + System.Convert.ToInt64(value).ToString(CultureInfo.InvariantCulture) + ";");
			else if (value is double || value is float || value is decimal)
			{
				double d = System.Convert.ToDouble(value);
				Write(stream, "d" + (Double.IsNaN(d) ? "NAN" : Double.IsInfinity(d) ? (d > 0 ? "INF" : "-INF") : d.ToString("R", CultureInfo.InvariantCulture)) + ";");
			}
			else if (value is PhpArray)
			{
				PhpArray array = (PhpArray)value;
				Write(stream, "a" + array.Count + ":");
				foreach (KeyValuePair<object, object> item in array)
				{
					Encode(stream, item.Key);
					Encode(stream, item.Value);
				}
			}
			else if (value is ExternalResource)
			{
				Write(stream, "r" + ((ExternalResource)value).HostId + ";");
				Encode(stream, ((ExternalResource)value).TypeName);
			}
			else if (value is stdClass)
			{
				Write(stream, "O");
				Encode(stream, ((stdClass)value).RuntimeFields);
			}
			else if (value is PhpObject && ((PhpObject)value).ExternalId != 0)
			{
				Write(stream, "o" + ((PhpObject)value).ExternalId + ";");
				Encode(stream, "");
			}
			else if (value is PhpCallback && ((PhpCallback)value).Routine == null)
			{
				PhpCallback callback = (PhpCallback)value;
				Encode(stream, callback.Instance != null ? new PhpArray(callback.Instance, callback.RoutineName) : (object)callback.RoutineName);
			}
			else if (value is PhpCallback || value is DObject)
			{
				int id = callables.IndexOf(value) + 1;
				if (id == 0) callables.Add(value);
				Write(stream, "c" + (id == 0 ? callables.Count : id) + ";");
			}
			else
			{
				byte[] bytes = value is PhpBytes ? ((PhpBytes)value).Data : BinaryEncoding.GetBytes(Convert.ObjectToString(value));
				Write(stream, "s" + bytes.Length + ":");
				stream.Write(bytes, 0, bytes.Length);
			}
		}

		private static void Write(MemoryStream stream, string ascii)
		{
			byte[] bytes = Encoding.ASCII.GetBytes(ascii);
			stream.Write(bytes, 0, bytes.Length);
		}

		private object Decode(ScriptContext context, byte[] message, ref int i)
		{
			char tag = (char)message[i++];
			switch (tag)
			{
				case 'N': return null;
				case 'b': return message[i++] == '1';
				case 'i':
					{
						return PhpVariable.Integer(Int64.Parse(ReadUntil(message, ref i, ';'), CultureInfo.InvariantCulture));
					}
				case 'd':
					{
						string s = ReadUntil(message, ref i, ';');
						return s == "NAN" ? Double.NaN : s == "INF" ? Double.PositiveInfinity : s == "-INF" ? Double.NegativeInfinity
							: Double.Parse(s, NumberStyles.Float, CultureInfo.InvariantCulture);
					}
				case 's':
					{
						int length = Int32.Parse(ReadUntil(message, ref i, ':'), CultureInfo.InvariantCulture);
						byte[] bytes = new byte[length];
						Array.Copy(message, i, bytes, 0, length);
						i += length;
						return BinaryEncoding.IsText(bytes) ? (object)Encoding.UTF8.GetString(bytes) : new PhpBytes(bytes);
					}
				case 'a':
					{
						int count = Int32.Parse(ReadUntil(message, ref i, ':'), CultureInfo.InvariantCulture);
						PhpArray array = new PhpArray();
						for (int j = 0; j < count; j++)
						{
							object key = Decode(context, message, ref i);
							array[key] = Decode(context, message, ref i);
						}
						return array;
					}
				case 'r':
					{
						long id = Int64.Parse(ReadUntil(message, ref i, ';'), CultureInfo.InvariantCulture);
						string type = Convert.ObjectToString(Decode(context, message, ref i));
						ExternalResource resource;
						if (!resources.TryGetValue(id, out resource)) resources[id] = resource = new ExternalResource(id, type);
						return resource;
					}
				case 'o':
					{
						long id = Int64.Parse(ReadUntil(message, ref i, ';'), CultureInfo.InvariantCulture);
						string className = Convert.ObjectToString(Decode(context, message, ref i));
						PhpObject obj;
						Type type;
						if (!Objects.TryGetValue(id, out obj) && LibraryTypes.WrapperTypes.TryGetValue(className, out type))
						{
							Objects[id] = obj = (PhpObject)Activator.CreateInstance(type, context, true);
							obj.ExternalId = (int)id;
						}
						return obj;
					}
				case 'c':
					return callables[Int32.Parse(ReadUntil(message, ref i, ';'), CultureInfo.InvariantCulture) - 1];
				case 'O':
					return new stdClass(context, true) { RuntimeFields = (PhpArray)Decode(context, message, ref i) };
				default:
					throw new EndOfStreamException("malformed response");
			}
		}

		private static string ReadUntil(byte[] message, ref int i, char end)
		{
			int start = i;
			while (message[i] != end) i++;
			return Encoding.ASCII.GetString(message, start, i++ - start);
		}

		#endregion

		/// <summary>
		/// A resource that the extension manager holds.
		/// </summary>
		private sealed class ExternalResource : PhpResource
		{
			public ExternalResource(long hostId, string typeName)
				: base(typeName)
			{
				this.HostId = hostId;
			}

			public long HostId { get; private set; }
		}
	}
}
