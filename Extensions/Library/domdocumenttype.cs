/*
 * Exposes a PHP-visible document type node class that holds no logic of its own: every method
 * forwards the call by name to Externals, with php_domxml as the module string and domdocumenttype
 * as the class string. Each PHP method has three overloads. The static (instance, stack) form is
 * the one the type descriptor registers. The context-only form sends an empty argument array. The
 * params form uses ScriptContext.CurrentContext. __PopulateTypeDesc links each PHP-visible name to
 * its static overload on the descriptor.
 */
using System;
using System.ComponentModel;
using PHP.Core;
using PHP.Core.Reflection;
using System.Runtime.Serialization;

#pragma warning disable 618, 1591 // Type or member is marked as obsolete; No documentation available

namespace PHP.Library
{
	#region domdocumenttype

	/// <summary>
	/// Serializable works with the protected (SerializationInfo, StreamingContext) constructor,
	/// which passes the stored data straight to the base class so the formatter can rebuild
	/// instances.
	/// </summary>
	[ImplementsType]
	[Serializable]
	public class domdocumenttype : PhpDomNode
	{
		#region Construction
        
		/// <summary>
		/// Bare constructor that only sets up the base for the given context; unlike the DTypeDesc
		/// overload below, it never runs InvokeConstructor.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public domdocumenttype(ScriptContext/*!*/ context, bool newInstance)
			: base(context,newInstance)
		{}

		/// <summary>
		/// Chains to the bare constructor with newInstance true, then calls InvokeConstructor with
		/// the caller's descriptor, so base setup is complete before any constructor logic touches
		/// the object.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public domdocumenttype(ScriptContext /*!*/ context, DTypeDesc caller)
			: this(context, true)
		{ this.InvokeConstructor(context, caller); }

		/// <summary>
		/// Parameterless form binds to ScriptContext.CurrentContext and skips InvokeConstructor.
		/// </summary>
		public domdocumenttype()
			: base(ScriptContext.CurrentContext, true)
		{}

		#region Serialization

        /// <summary>
        /// Initializes a new instance of <see cref="domdocumenttype"/> while deserializing.
        /// </summary>
        protected domdocumenttype(SerializationInfo/*!*/ info, StreamingContext context)
            : base(info, context) { }
		#endregion

		#endregion

        /// <summary>
        /// Built once from this class's runtime type handle during type initialization; as a static
        /// readonly field it is never reassigned.
        /// </summary>
        public static readonly PhpTypeDesc/*!*/ DocumentTypeTypeDesc = PhpTypeDesc.Create(typeof(domdocumenttype).TypeHandle);

        /// <summary>
        /// Calls the <c>name</c> method.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static object name(object instance, PhpStack/*!*/ stack)
        {
            // The cast throws InvalidCastException when instance is not a PhpObject and lets null
            // through as null; the stack is handed over whole rather than unpacked here.
            return Externals.InvokeMethodDynamic("php_domxml", "domdocumenttype", "name", (PhpObject)instance, stack);
        }

        /// <summary>
        /// Calls the <c>name</c> method.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual object name(ScriptContext/*!*/ context)
        {
            // A fresh empty array is needed because the argument list is passed by ref, so this
            // overload always forwards zero arguments.
            object[] args = new object[0];
            return Externals.InvokeMethod("php_domxml", "domdocumenttype", "name", this, context, ref args);
        }

        /// <summary>
        /// Calls the <c>name</c> method.
        /// </summary>
        public virtual object name(params object[] args)
        {
            // With ref, the callee can only replace this local array reference, but changes to its
            // elements still reach a caller that passed an explicit array.
            return Externals.InvokeMethod("php_domxml", "domdocumenttype", "name", this, ScriptContext.CurrentContext, ref args);
        }

        /// <summary>
        /// Calls the <c>system_id</c> method.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static object system_id(object instance, PhpStack/*!*/ stack)
        {
            // Same forwarding pattern as name; the method string must match the name registered
            // for it in __PopulateTypeDesc.
            return Externals.InvokeMethodDynamic("php_domxml", "domdocumenttype", "system_id", (PhpObject)instance, stack);
        }

        /// <summary>
        /// Calls the <c>system_id</c> method.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual object system_id(ScriptContext/*!*/ context)
        {
            object[] args = new object[0];
            return Externals.InvokeMethod("php_domxml", "domdocumenttype", "system_id", this, context, ref args);
        }

        /// <summary>
        /// Calls the <c>system_id</c> method.
        /// </summary>
        public virtual object system_id(params object[] args)
        {
            return Externals.InvokeMethod("php_domxml", "domdocumenttype", "system_id", this, ScriptContext.CurrentContext, ref args);
        }

        /// <summary>
        /// Calls the <c>entities</c> method.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static object entities(object instance, PhpStack/*!*/ stack)
        {
            return Externals.InvokeMethodDynamic("php_domxml", "domdocumenttype", "entities", (PhpObject)instance, stack);
        }

        /// <summary>
        /// Calls the <c>entities</c> method.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual object entities(ScriptContext/*!*/ context)
        {
            object[] args = new object[0];
            return Externals.InvokeMethod("php_domxml", "domdocumenttype", "entities", this, context, ref args);
        }

        /// <summary>
        /// Calls the <c>entities</c> method.
        /// </summary>
        public virtual object entities(params object[] args)
        {
            return Externals.InvokeMethod("php_domxml", "domdocumenttype", "entities", this, ScriptContext.CurrentContext, ref args);
        }

        /// <summary>
        /// Calls the <c>public_id</c> method.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static object public_id(object instance, PhpStack/*!*/ stack)
        {
            return Externals.InvokeMethodDynamic("php_domxml", "domdocumenttype", "public_id", (PhpObject)instance, stack);
        }

        /// <summary>
        /// Calls the <c>public_id</c> method.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual object public_id(ScriptContext/*!*/ context)
        {
            object[] args = new object[0];
            return Externals.InvokeMethod("php_domxml", "domdocumenttype", "public_id", this, context, ref args);
        }

        /// <summary>
        /// Calls the <c>public_id</c> method.
        /// </summary>
        public virtual object public_id(params object[] args)
        {
            return Externals.InvokeMethod("php_domxml", "domdocumenttype", "public_id", this, ScriptContext.CurrentContext, ref args);
        }

        /// <summary>
        /// Calls the <c>notations</c> method.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static object notations(object instance, PhpStack/*!*/ stack)
        {
            return Externals.InvokeMethodDynamic("php_domxml", "domdocumenttype", "notations", (PhpObject)instance, stack);
        }

        /// <summary>
        /// Calls the <c>notations</c> method.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual object notations(ScriptContext/*!*/ context)
        {
            object[] args = new object[0];
            return Externals.InvokeMethod("php_domxml", "domdocumenttype", "notations", this, context, ref args);
        }

        /// <summary>
        /// Calls the <c>notations</c> method.
        /// </summary>
        public virtual object notations(params object[] args)
        {
            return Externals.InvokeMethod("php_domxml", "domdocumenttype", "notations", this, ScriptContext.CurrentContext, ref args);
        }

        /// <summary>
        /// Because this method is static, each RoutineDelegate can bind only to the static
        /// (instance, stack) overload of that name, never to the instance forms.
        /// </summary>
        private static void __PopulateTypeDesc(PhpTypeDesc desc)
        {
            // The AddMethod string is the PHP-visible name and should stay equal to the string
            // passed to Externals.
            desc.AddMethod("name", PhpMemberAttributes.Public, new RoutineDelegate(name));
            desc.AddMethod("system_id", PhpMemberAttributes.Public, new RoutineDelegate(system_id));
            desc.AddMethod("entities", PhpMemberAttributes.Public, new RoutineDelegate(entities));
            desc.AddMethod("public_id", PhpMemberAttributes.Public, new RoutineDelegate(public_id));
            desc.AddMethod("notations", PhpMemberAttributes.Public, new RoutineDelegate(notations));
        }
    }

	#endregion
}
