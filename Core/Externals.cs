using System;
using System.Collections.Generic;
using System.Reflection;

namespace PHP.Core
{
	/// <summary>
	/// Calls the functions and the classes' methods of the PHP extensions, which the context's extension manager runs.
	/// </summary>
	/// <remarks>
	/// By-reference arguments are told by <c>refInfo</c>: for <see cref="InvokeFunction(string,string,ref object[],int[])"/>
	/// and <see cref="InvokeMethod(string,string,string,PhpObject,ScriptContext,ref object[],int[])"/> the 0-based indices
	/// of the by-reference arguments; for the dynamic versions one flag per argument, where -1 marks that argument and all
	/// after it. The values that the extension leaves in them come back after the call, as do the properties of a stdClass
	/// argument, which PHP passes by handle.
	/// </remarks>
	public static class Externals
	{
		#region InvokeFunction, InvokeFunctionDynamic

		/// <summary>
		/// Calls an extension's function with the arguments; by-reference arguments get their new values.
		/// </summary>
		public static object InvokeFunction(string moduleName, string functionName, ref object[] args, int[] refInfo)
		{
			args = args ?? new object[0];
			bool[] byRef = new bool[args.Length];
			if (refInfo != null) foreach (int i in refInfo) if (i < byRef.Length) byRef[i] = true;

			return Invoke(ScriptContext.CurrentContext, moduleName, null, functionName, null, args, byRef, new PhpArray());
		}

		public static object InvokeFunction(string moduleName, string functionName, ref object[] args)
		{
			return InvokeFunction(moduleName, functionName, ref args, null);
		}

		/// <summary>
		/// Calls an extension's function with the arguments of the top frame of the stack, and removes the frame.
		/// </summary>
		public static object InvokeFunctionDynamic(string moduleName, string functionName, PhpStack stack, int[] refInfo)
		{
			return InvokeDynamic(moduleName, null, functionName, null, stack, refInfo);
		}

		public static object InvokeFunctionDynamic(string moduleName, string functionName, PhpStack stack)
		{
			return InvokeFunctionDynamic(moduleName, functionName, stack, null);
		}

		#endregion

		#region InvokeMethod, InvokeMethodDynamic

		/// <summary>
		/// Calls a method of the extension's object that <paramref name="self"/> wraps (made on the first call).
		/// </summary>
		public static object InvokeMethod(string moduleName, string className, string methodName, PhpObject self, ScriptContext context, ref object[] args, int[] refInfo)
		{
			args = args ?? new object[0];
			bool[] byRef = new bool[args.Length];
			if (refInfo != null) foreach (int i in refInfo) if (i < byRef.Length) byRef[i] = true;

			return Invoke(context, moduleName, className, methodName, self, args, byRef, new PhpArray());
		}

		public static object InvokeMethod(string moduleName, string className, string methodName, PhpObject self, ScriptContext context, ref object[] args)
		{
			return InvokeMethod(moduleName, className, methodName, self, context, ref args, null);
		}

		/// <summary>
		/// Calls a method of the extension's object that <paramref name="self"/> wraps with the arguments of the top
		/// frame of the stack, and removes the frame.
		/// </summary>
		public static object InvokeMethodDynamic(string moduleName, string className, string methodName, PhpObject self, PhpStack stack, int[] refInfo)
		{
			return InvokeDynamic(moduleName, className, methodName, self, stack, refInfo);
		}

		public static object InvokeMethodDynamic(string moduleName, string className, string methodName, PhpObject self, PhpStack stack)
		{
			return InvokeMethodDynamic(moduleName, className, methodName, self, stack, null);
		}

		#endregion

		#region LoadModule

		/// <summary>
		/// Loads an extension module ("php_zlib") into the context's extension manager; whether it is there.
		/// </summary>
		public static bool LoadModule(string moduleName)
		{
			ScriptContext context = ScriptContext.CurrentContext;
			ExtensionManager manager = ExtensionManager.Get(context);
			PhpArray response = manager != null ? manager.Request(context, "load", moduleName) : null;
			return response != null && Convert.ObjectToBoolean(response[2]);
		}

		#endregion

		/// <summary>
		/// Compiles a function of the arguments ("$a,$b") and body in the context's extension manager, under the name; false
		/// and a warning if the code is not PHP.
		/// </summary>
		public static bool DefineFunction(string name, string arguments, string body)
		{
			ScriptContext context = ScriptContext.CurrentContext;
			ExtensionManager manager = ExtensionManager.Get(context);
			PhpArray response = manager != null ? manager.Request(context, "compile", name, arguments, body) : null;
			return response != null && Convert.ObjectToBoolean(response[2]);
		}

		#region MarkParameterForBinding, MarshalBoundVariables

		/// <summary>
		/// Marks the by-reference argument at <paramref name="index"/> (0-based) of the top frame to stay bound to the
		/// extension's variable after the next call, so that <see cref="MarshalBoundVariables"/> can copy its value back.
		/// </summary>
		public static void MarkParameterForBinding(PhpStack stack, int index)
		{
			stack.BoundArguments.Add(index);
		}

		/// <summary>
		/// Copies the values of the module's bound variables into the references that were bound to them;
		/// with <paramref name="unbind"/> the bindings end.
		/// </summary>
		public static void MarshalBoundVariables(string moduleName, bool unbind)
		{
			ScriptContext context = ScriptContext.CurrentContext;
			ExtensionManager manager = ExtensionManager.Get(context);
			List<PhpReference> bound;
			if (manager == null || !manager.Bound.TryGetValue(moduleName, out bound)) return;

			PhpArray response = manager.Request(context, "bound", moduleName, unbind);
			if (response == null) return;

			foreach (KeyValuePair<object, object> item in (PhpArray)response[2])
				bound[(int)item.Key].value = item.Value;
			if (unbind) manager.Bound.Remove(moduleName);
		}

		#endregion

		#region Invoke

		private static object InvokeDynamic(string moduleName, string className, string name, PhpObject self, PhpStack stack, int[] refInfo)
		{
			object[] args = new object[stack.ArgCount];
			bool[] byRef = new bool[args.Length];
			int rest = refInfo != null ? Array.IndexOf(refInfo, -1) : -1;
			for (int i = 0; i < args.Length; i++)
			{
				byRef[i] = (rest >= 0 && i >= rest) || (refInfo != null && i < refInfo.Length && refInfo[i] != 0);
				args[i] = byRef[i] || stack.BoundArguments.Contains(i) ? stack.PeekReferenceUnchecked(i) : stack.PeekValueUnchecked(i + 1);
			}
			PhpArray bind = new PhpArray(stack.BoundArguments.ConvertAll(i => (object)i).ToArray());
			stack.RemoveFrame();
			return Invoke(stack.Context, moduleName, className, name, self, args, byRef, bind);
		}

		/// <summary>
		/// Sends the call to the extension manager; a by-reference argument that is a <see cref="PhpReference"/>
		/// gets its new value there, any other in its place in <paramref name="args"/>. The references at the indices
		/// of <paramref name="bind"/> stay bound to the module's variables.
		/// </summary>
		private static object Invoke(ScriptContext context, string moduleName, string className, string name, PhpObject self, object[] args, bool[] byRef, PhpArray bind)
		{
			ExtensionManager manager = ExtensionManager.Get(context);
			if (manager == null) return null;

			int count = args.Length;
			while (count > 0 && args[count - 1] == Missing.Value) count--;

			PhpArray refs = new PhpArray();
			for (int i = 0; i < count; i++) if (byRef[i] || args[i] is stdClass) refs.Add(i);

			// a bound variable is bound by reference: the module sees its value of now
			List<PhpReference> bound;
			PhpArray values = manager.Bound.TryGetValue(moduleName, out bound) ? new PhpArray(bound.ConvertAll(reference => reference.value).ToArray()) : null;

			PhpArray response = manager.Request(context, "call", moduleName, className, name, self != null ? (object)self.ExternalId : null,
				new PhpArray(args[..count]), refs, bind, values);
			if (response == null) return null;

			foreach (KeyValuePair<object, object> item in bind)
			{
				if (!manager.Bound.TryGetValue(moduleName, out bound)) manager.Bound[moduleName] = bound = new List<PhpReference>();
				bound.Add((PhpReference)args[(int)item.Value]);
			}

			foreach (KeyValuePair<object, object> item in (PhpArray)response[3])
			{
				int i = (int)item.Key;
				if (args[i] is stdClass && item.Value is stdClass) ((stdClass)args[i]).RuntimeFields = ((stdClass)item.Value).RuntimeFields;
				else if (args[i] is PhpReference) ((PhpReference)args[i]).value = item.Value;
				else args[i] = item.Value;
			}
			if (self != null && self.ExternalId == 0)
			{
				self.ExternalId = Convert.ObjectToInteger(response[4]);
				manager.Objects[self.ExternalId] = self;
			}
			return response[2];
		}

		#endregion
	}
}
