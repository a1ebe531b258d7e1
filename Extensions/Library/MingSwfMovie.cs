/*
 * Exposes the SWFMovie class to PHP scripts by forwarding every method to the external "php_ming"
 * module, under class "swfmovie" and a lowercase method name, with no logic of its own. Each
 * operation has three forms: a static (instance, stack) entry point bound into the type descriptor
 * by __PopulateTypeDesc for script dispatch, a virtual ScriptContext overload returning the raw
 * external result, and a .NET-facing overload that uses ScriptContext.CurrentContext. Most typed
 * overloads return void. The exceptions are add, which casts its result to PhpObject, and
 * labelframe, savetofile and remove, which take a params array of untyped arguments instead of
 * fixed parameters and return the result as object.
 */
#pragma warning disable 1591

using System;
using System.ComponentModel;
using PHP.Core;
using PHP.Core.Reflection;

namespace PHP.Library
{
	/// <summary>
	/// Represents the SWFMovie class.
	/// </summary>
	[ImplementsType()] [Serializable()] public partial class MingSwfMovie : PhpObject 
	{
#region Runtime Fields & Properties

		/// <summary>
		/// <see cref="PhpTypeDesc"/> of this class.
		/// </summary>
		public static readonly PhpTypeDesc/*!*/ MovieTypeDesc = PhpTypeDesc.Create(typeof(MingSwfMovie).TypeHandle);
#endregion

#region Constructors

		/// <summary>
		/// Only builds the PhpObject part, and no script-level constructor runs, so
		/// InvokeConstructor has to be called later to construct the object.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public MingSwfMovie(ScriptContext/*!*/ context, bool newInstance) : base(context, newInstance) { }
		/// <summary>
		/// Builds the base object with newInstance set to true first, then runs InvokeConstructor
		/// for the given caller; the constructor needs the built object, so the order cannot be
		/// swapped.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public MingSwfMovie(ScriptContext/*!*/ context, DTypeDesc/*!*/ caller) : this(context, true) { InvokeConstructor(context, caller); }
		/// <summary>
		/// Deserialization constructor required by the Serializable attribute; it hands everything
		/// to PhpObject.
		/// </summary>
		protected MingSwfMovie(System.Runtime.Serialization.SerializationInfo/*!*/ info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
#endregion

		/// <summary>
		/// Dynamic entry point for "setFrames". The frame count stays on the PhpStack, and nothing
		/// here checks its type or range.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static object setFrames(object instance, PhpStack stack)
		{
			return (Externals.InvokeMethodDynamic("php_ming","swfmovie","setframes",(PhpObject)instance,stack,null));
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual object setFrames(ScriptContext context,object numberofframes)
		{
			Object[] argv_arr = new Object[]{numberofframes};
			return (Externals.InvokeMethod("php_ming","swfmovie","setframes",this,context,ref argv_arr,null));
		}

		/// <summary>
		/// The int frame count is boxed and forwarded as given; zero or negative values are not
		/// rejected here and reach the external module unchanged.
		/// </summary>
		public virtual void setFrames(int numberofframes)
		{
			Object[] argv_arr = new Object[]{numberofframes};
			Externals.InvokeMethod("php_ming","swfmovie","setframes",this,ScriptContext.CurrentContext,ref argv_arr,null);
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public static object SWFMovie(object instance, PhpStack stack)
		{
			return (Externals.InvokeMethodDynamic("php_ming","swfmovie","swfmovie",(PhpObject)instance,stack,null));
		}

		/// <summary>
		/// A null argument array is passed because the external swfmovie call takes no parameters.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual object SWFMovie(ScriptContext context)
		{
			Object[] argv_arr = null;
			return (Externals.InvokeMethod("php_ming","swfmovie","swfmovie",this,context,ref argv_arr,null));
		}

		public virtual void SWFMovie()
		{
			Object[] argv_arr = null;
			Externals.InvokeMethod("php_ming","swfmovie","swfmovie",this,ScriptContext.CurrentContext,ref argv_arr,null);
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public static object setDimension(object instance, PhpStack stack)
		{
			return (Externals.InvokeMethodDynamic("php_ming","swfmovie","setdimension",(PhpObject)instance,stack,null));
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual object setDimension(ScriptContext context,object width,object height)
		{
			Object[] argv_arr = new Object[]{width,height};
			return (Externals.InvokeMethod("php_ming","swfmovie","setdimension",this,context,ref argv_arr,null));
		}

		/// <summary>
		/// Width goes first and height second in the array, which is the positional order the
		/// external setdimension receives, so swapping them would swap the movie's axes.
		/// </summary>
		public virtual void setDimension(int width,int height)
		{
			Object[] argv_arr = new Object[]{width,height};
			Externals.InvokeMethod("php_ming","swfmovie","setdimension",this,ScriptContext.CurrentContext,ref argv_arr,null);
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public static object output(object instance, PhpStack stack)
		{
			return (Externals.InvokeMethodDynamic("php_ming","swfmovie","output",(PhpObject)instance,stack,null));
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual object output(ScriptContext context)
		{
			Object[] argv_arr = null;
			return (Externals.InvokeMethod("php_ming","swfmovie","output",this,context,ref argv_arr,null));
		}

		/// <summary>
		/// Any value the external output call returns is lost to .NET callers; the ScriptContext
		/// overload returns it instead.
		/// </summary>
		public virtual void output()
		{
			Object[] argv_arr = null;
			Externals.InvokeMethod("php_ming","swfmovie","output",this,ScriptContext.CurrentContext,ref argv_arr,null);
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public static object add(object instance, PhpStack stack)
		{
			return (Externals.InvokeMethodDynamic("php_ming","swfmovie","add",(PhpObject)instance,stack,null));
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual object add(ScriptContext context,object instance)
		{
			Object[] argv_arr = new Object[]{instance};
			return (Externals.InvokeMethod("php_ming","swfmovie","add",this,context,ref argv_arr,null));
		}

		/// <summary>
		/// The as cast turns any result that is not a PhpObject into null instead of throwing, so
		/// callers must check for null before using the returned object.
		/// </summary>
		public virtual PhpObject add(PhpObject instance)
		{
			Object[] argv_arr = new Object[]{instance};
			return (Externals.InvokeMethod("php_ming","swfmovie","add",this,ScriptContext.CurrentContext,ref argv_arr,null) as PhpObject);
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public static object save(object instance, PhpStack stack)
		{
			return (Externals.InvokeMethodDynamic("php_ming","swfmovie","save",(PhpObject)instance,stack,null));
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual object save(ScriptContext context,object filename)
		{
			Object[] argv_arr = new Object[]{filename};
			return (Externals.InvokeMethod("php_ming","swfmovie","save",this,context,ref argv_arr,null));
		}

		/// <summary>
		/// The filename is forwarded as given; a null or empty string is not checked here.
		/// </summary>
		public virtual void save(string filename)
		{
			Object[] argv_arr = new Object[]{filename};
			Externals.InvokeMethod("php_ming","swfmovie","save",this,ScriptContext.CurrentContext,ref argv_arr,null);
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public static object labelframe(object instance, PhpStack stack)
		{
			return (Externals.InvokeMethodDynamic("php_ming","swfmovie","labelframe",(PhpObject)instance,stack,null));
		}

		/// <summary>
		/// Forwards an empty array, not null. This overload cannot pass any arguments, so script
		/// arguments reach the external labelframe only through the static PhpStack entry point.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual object labelframe(ScriptContext context)
		{
			
			Object[] argv_arr = new Object[0];
			return (Externals.InvokeMethod("php_ming","swfmovie","labelframe",this,context,ref argv_arr,null));
		}

		/// <summary>
		/// If the caller lists separate values, the compiler builds the array. If the caller passes
		/// an existing array, that same array object, not a copy, is handed to Externals by ref.
		/// </summary>
		public virtual object labelframe(params object[] args)
		{
			return(Externals.InvokeMethod("php_ming","swfmovie","labelframe",this,ScriptContext.CurrentContext,ref args,null));
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public static object savetofile(object instance, PhpStack stack)
		{
			return (Externals.InvokeMethodDynamic("php_ming","swfmovie","savetofile",(PhpObject)instance,stack,null));
		}

		/// <summary>
		/// Same shape as labelframe: an empty argument array, with the raw external result
		/// returned.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual object savetofile(ScriptContext context)
		{
			
			Object[] argv_arr = new Object[0];
			return (Externals.InvokeMethod("php_ming","swfmovie","savetofile",this,context,ref argv_arr,null));
		}

		/// <summary>
		/// The caller's params array goes to Externals by ref, as in labelframe, so any arguments
		/// reach savetofile unchecked.
		/// </summary>
		public virtual object savetofile(params object[] args)
		{
			return(Externals.InvokeMethod("php_ming","swfmovie","savetofile",this,ScriptContext.CurrentContext,ref args,null));
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public static object remove(object instance, PhpStack stack)
		{
			return (Externals.InvokeMethodDynamic("php_ming","swfmovie","remove",(PhpObject)instance,stack,null));
		}

		/// <summary>
		/// Forwards no arguments. A script's remove call carries its arguments only through the
		/// PhpStack entry point.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual object remove(ScriptContext context)
		{
			
			Object[] argv_arr = new Object[0];
			return (Externals.InvokeMethod("php_ming","swfmovie","remove",this,context,ref argv_arr,null));
		}

		/// <summary>
		/// The caller's array is forwarded as is; nothing here checks which objects are being
		/// removed.
		/// </summary>
		public virtual object remove(params object[] args)
		{
			return(Externals.InvokeMethod("php_ming","swfmovie","remove",this,ScriptContext.CurrentContext,ref args,null));
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public static object nextFrame(object instance, PhpStack stack)
		{
			return (Externals.InvokeMethodDynamic("php_ming","swfmovie","nextframe",(PhpObject)instance,stack,null));
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual object nextFrame(ScriptContext context)
		{
			// Takes no arguments, so a null array is passed; the external result is returned to
			// the caller.
			Object[] argv_arr = null;
			return (Externals.InvokeMethod("php_ming","swfmovie","nextframe",this,context,ref argv_arr,null));
		}

		public virtual void nextFrame()
		{
			Object[] argv_arr = null;
			Externals.InvokeMethod("php_ming","swfmovie","nextframe",this,ScriptContext.CurrentContext,ref argv_arr,null);
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public static object setBackground(object instance, PhpStack stack)
		{
			return (Externals.InvokeMethodDynamic("php_ming","swfmovie","setbackground",(PhpObject)instance,stack,null));
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual object setBackground(ScriptContext context,object red,object green,object blue)
		{
			Object[] argv_arr = new Object[]{red,green,blue};
			return (Externals.InvokeMethod("php_ming","swfmovie","setbackground",this,context,ref argv_arr,null));
		}

		/// <summary>
		/// Each channel is boxed in red, green, blue order with no range check, so values such as
		/// 300 or -1 reach the external setbackground unchanged.
		/// </summary>
		public virtual void setBackground(int red,int green,int blue)
		{
			Object[] argv_arr = new Object[]{red,green,blue};
			Externals.InvokeMethod("php_ming","swfmovie","setbackground",this,ScriptContext.CurrentContext,ref argv_arr,null);
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public static object setRate(object instance, PhpStack stack)
		{
			return (Externals.InvokeMethodDynamic("php_ming","swfmovie","setrate",(PhpObject)instance,stack,null));
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual object setRate(ScriptContext context,object rate)
		{
			Object[] argv_arr = new Object[]{rate};
			return (Externals.InvokeMethod("php_ming","swfmovie","setrate",this,context,ref argv_arr,null));
		}

		/// <summary>
		/// The rate is forwarded as an int, so a fractional frame rate cannot be expressed through
		/// this overload; the ScriptContext overload accepts any object.
		/// </summary>
		public virtual void setRate(int rate)
		{
			Object[] argv_arr = new Object[]{rate};
			Externals.InvokeMethod("php_ming","swfmovie","setrate",this,ScriptContext.CurrentContext,ref argv_arr,null);
		}

		/// <summary>
		/// Binds twelve PHP method names, each with public visibility, to their static (instance,
		/// stack) entry points. Most names are registered in mixed case while the external names
		/// are lowercase, whereas labelframe, savetofile and remove are registered in lowercase. A
		/// new wrapper is callable from scripts only once it is added here.
		/// </summary>
		private static void __PopulateTypeDesc(PhpTypeDesc/*!*/ desc)//<PopulateTypeDesc>
		{
			desc.AddMethod("setFrames",PhpMemberAttributes.Public, new RoutineDelegate(setFrames));
			desc.AddMethod("SWFMovie",PhpMemberAttributes.Public, new RoutineDelegate(SWFMovie));
			desc.AddMethod("setDimension",PhpMemberAttributes.Public, new RoutineDelegate(setDimension));
			desc.AddMethod("output",PhpMemberAttributes.Public, new RoutineDelegate(output));
			desc.AddMethod("add",PhpMemberAttributes.Public, new RoutineDelegate(add));
			desc.AddMethod("save",PhpMemberAttributes.Public, new RoutineDelegate(save));
			desc.AddMethod("labelframe",PhpMemberAttributes.Public, new RoutineDelegate(labelframe));
			desc.AddMethod("savetofile",PhpMemberAttributes.Public, new RoutineDelegate(savetofile));
			desc.AddMethod("remove",PhpMemberAttributes.Public, new RoutineDelegate(remove));
			desc.AddMethod("nextFrame",PhpMemberAttributes.Public, new RoutineDelegate(nextFrame));
			desc.AddMethod("setBackground",PhpMemberAttributes.Public, new RoutineDelegate(setBackground));
			desc.AddMethod("setRate",PhpMemberAttributes.Public, new RoutineDelegate(setRate));
		}//</PopulateTypeDesc>
	}
}
