/*
 * Typed wrappers give PHP the dba_ functions by packing their .NET parameters into an object array
 * and passing it by reference to the external "php_dba" module. Each result is shaped to the
 * declared return type: ObjectToBoolean or ObjectToString for flags and keys, an as cast for
 * resources and arrays, and no conversion for dba_key_split. dba_close throws its result away.
 * dba_open and dba_popen build a variable-length array from three fixed strings plus any handler
 * parameters. Two dba_handlers overloads share one PHP name, and the parameterless overloads pass
 * a null array instead of an empty one.
 */
namespace PHP.Library
{
	/// <summary>
	/// Contains methods that mimic the API of methods from class Dba. 
	/// </summary>
	public sealed class Dba
	{
		/// <summary>
		/// The private constructor stops instances from being created, since all members are
		/// static.
		/// </summary>
		private Dba()
		{
		}
		[PHP.Core.ImplementsFunction("dba_exists")]
		public static bool dba_exists(string key,PHP.Core.PhpResource handle)
		{
			object[] args=new object[]{key,handle};
			// Arguments go in PHP's order, key before handle, and whatever object comes back is
			// converted to bool with Core.Convert.
			return Core.Convert.ObjectToBoolean(Core.Externals.InvokeFunction("php_dba", "dba_exists", ref args, null));
		}
		[PHP.Core.ImplementsFunction("dba_insert")]
		public static bool dba_insert(string key,string value,PHP.Core.PhpResource handle)
		{
			object[] args=new object[]{key,value,handle};
			return Core.Convert.ObjectToBoolean(Core.Externals.InvokeFunction("php_dba", "dba_insert", ref args, null));
		}
		[PHP.Core.ImplementsFunction("dba_nextkey")]
		public static string dba_nextkey(PHP.Core.PhpResource handle)
		{
			object[] args=new object[]{handle};
			// The returned object is converted with ObjectToString, so a non-string result is
			// still turned into a string.
			return Core.Convert.ObjectToString(Core.Externals.InvokeFunction("php_dba", "dba_nextkey", ref args, null));
		}
		[PHP.Core.ImplementsFunction("dba_sync")]
		public static bool dba_sync(PHP.Core.PhpResource handle)
		{
			object[] args=new object[]{handle};
			return Core.Convert.ObjectToBoolean(Core.Externals.InvokeFunction("php_dba", "dba_sync", ref args, null));
		}
		[PHP.Core.ImplementsFunction("dba_close")]
		public static void dba_close(PHP.Core.PhpResource handle)
		{
			object[] args=new object[]{handle};
			// The external call's return value is discarded because this wrapper returns void.
			Core.Externals.InvokeFunction("php_dba", "dba_close", ref args, null);
		}
		[PHP.Core.ImplementsFunction("dba_firstkey")]
		public static string dba_firstkey(PHP.Core.PhpResource handle)
		{
			object[] args=new object[]{handle};
			return Core.Convert.ObjectToString(Core.Externals.InvokeFunction("php_dba", "dba_firstkey", ref args, null));
		}
		[PHP.Core.ImplementsFunction("dba_optimize")]
		public static bool dba_optimize(PHP.Core.PhpResource handle)
		{
			object[] args=new object[]{handle};
			return Core.Convert.ObjectToBoolean(Core.Externals.InvokeFunction("php_dba", "dba_optimize", ref args, null));
		}
		[PHP.Core.ImplementsFunction("dba_popen")]
		[return: PHP.Core.CastToFalse]
		public static PHP.Core.PhpResource dba_popen(string path,string mode,string handlername,params string[] handler_params)
		{
			// The array is sized for three fixed arguments plus the extras, so with two handler
			// parameters its length is 5 and they land at indices 3 and 4.
			object[] args=new object[3 + handler_params.Length];
			args[0]=path;
			args[1]=mode;
			args[2]=handlername;
			// The copy starts at index 3 so it does not overwrite path, mode and handlername.
			handler_params.CopyTo(args,3);
			// The as cast yields null for any result that is not a PhpResource, and the return
			// carries the CastToFalse attribute.
			return Core.Externals.InvokeFunction("php_dba", "dba_popen", ref args, null) as PHP.Core.PhpResource;
		}
		[PHP.Core.ImplementsFunction("dba_replace")]
		public static bool dba_replace(string key,string value,PHP.Core.PhpResource handle)
		{
			object[] args=new object[]{key,value,handle};
			return Core.Convert.ObjectToBoolean(Core.Externals.InvokeFunction("php_dba", "dba_replace", ref args, null));
		}
		[PHP.Core.ImplementsFunction("dba_open")]
		[return: PHP.Core.CastToFalse]
		public static PHP.Core.PhpResource dba_open(string path,string mode,string handlername,params string[] handler_params)
		{
			// The argument layout matches dba_popen: three fixed strings, then the handler
			// parameters from index 3 on.
			object[] args=new object[3 + handler_params.Length];
			args[0]=path;
			args[1]=mode;
			args[2]=handlername;
			handler_params.CopyTo(args,3);
			return Core.Externals.InvokeFunction("php_dba", "dba_open", ref args, null) as PHP.Core.PhpResource;
		}
		[PHP.Core.ImplementsFunction("dba_delete")]
		public static bool dba_delete(string key,PHP.Core.PhpResource handle)
		{
			object[] args=new object[]{key,handle};
			return Core.Convert.ObjectToBoolean(Core.Externals.InvokeFunction("php_dba", "dba_delete", ref args, null));
		}
		[PHP.Core.ImplementsFunction("dba_fetch")]
		public static string dba_fetch(string key,PHP.Core.PhpResource handle)
		{
			object[] args=new object[]{key,handle};
			return Core.Convert.ObjectToString(Core.Externals.InvokeFunction("php_dba", "dba_fetch", ref args, null));
		}
		[PHP.Core.ImplementsFunction("dba_handlers")]
		public static PHP.Core.PhpArray dba_handlers(bool full_info)
		{
			object[] args=new object[]{full_info};
			// full_info is boxed as the only argument, and any non-array result becomes null
			// through the as cast.
			return Core.Externals.InvokeFunction("php_dba", "dba_handlers", ref args, null) as PHP.Core.PhpArray;
		}
		/// <summary>
		/// This overload is registered under the same PHP name, for calls made without full_info.
		/// </summary>
		[PHP.Core.ImplementsFunction("dba_handlers")]
		public static PHP.Core.PhpArray dba_handlers()
		{
			// A null array is passed by reference here, not an empty one.
			object[] args=null;
			return Core.Externals.InvokeFunction("php_dba", "dba_handlers", ref args, null) as PHP.Core.PhpArray;
		}
		[PHP.Core.ImplementsFunction("dba_key_split")]
		public static object dba_key_split(object key)
		{
			object[] args=new object[]{key};
			// The key is passed as a plain object and the result is returned without conversion,
			// so its type depends on the external module.
			return Core.Externals.InvokeFunction("php_dba", "dba_key_split", ref args, null);
		}
		[PHP.Core.ImplementsFunction("dba_list")]
		public static PHP.Core.PhpArray dba_list()
		{
			// Like the parameterless dba_handlers, this passes a null array and casts the result
			// to PhpArray.
			object[] args=null;
			return Core.Externals.InvokeFunction("php_dba", "dba_list", ref args, null) as PHP.Core.PhpArray;
		}
	}
}
