using System;
using System.Collections.Generic;
using System.Reflection;
using System.Reflection.Emit;

namespace PHP.Core.Emit
{
	/// <summary>
	/// Reads a compiled stub's IL for the string literals that it loads, in order (the extension module,
	/// class and method that the stub passes to <see cref="Externals"/>); a delegate that only calls the stub is read
	/// through to it.
	/// </summary>
	internal static class StubReader
	{
		private static readonly Dictionary<short, OpCode> opCodes = new Dictionary<short, OpCode>();

		static StubReader()
		{
			foreach (FieldInfo field in typeof(OpCodes).GetFields(BindingFlags.Public | BindingFlags.Static))
			{
				OpCode code = (OpCode)field.GetValue(null);
				opCodes[code.Value] = code;
			}
		}

		public static List<string> GetStringLiterals(MethodInfo method)
		{
			List<string> result = new List<string>();
			MethodBody body = method.GetMethodBody();
			if (body == null) return result;
			MethodBase called = null;

			byte[] il = body.GetILAsByteArray();
			for (int i = 0; i < il.Length; )
			{
				short value = il[i] == 0xfe && i + 1 < il.Length ? (short)(0xfe00 | il[++i]) : il[i];
				i++;
				OpCode code;
				if (!opCodes.TryGetValue(value, out code)) break;

				if (code == OpCodes.Ldstr)
					result.Add(method.Module.ResolveString(BitConverter.ToInt32(il, i)));
				else if (code == OpCodes.Call && called == null)
					called = method.Module.ResolveMethod(BitConverter.ToInt32(il, i));
				i += OperandSize(code, il, i);
			}
			return result.Count == 0 && called is MethodInfo && called != method ? GetStringLiterals((MethodInfo)called) : result;
		}

		private static int OperandSize(OpCode code, byte[] il, int i)
		{
			switch (code.OperandType)
			{
				case OperandType.InlineNone: return 0;
				case OperandType.ShortInlineBrTarget:
				case OperandType.ShortInlineI:
				case OperandType.ShortInlineVar: return 1;
				case OperandType.InlineVar: return 2;
				case OperandType.InlineI8:
				case OperandType.InlineR: return 8;
				case OperandType.InlineSwitch: return 4 + 4 * BitConverter.ToInt32(il, i);
				default: return 4;
			}
		}
	}
}
