/*
 * Declares a PHP-visible DTD node class on PhpDomNode that adds no methods. It only provides the
 * constructors the runtime and the serializer call, plus a descriptor whose populate step
 * registers nothing.
 */
using System;
using System.ComponentModel;
using PHP.Core;
using PHP.Core.Reflection;
using System.Runtime.Serialization;

#pragma warning disable 618, 1591 // Type or member is marked as obsolete; No documentation available

namespace PHP.Library
{
	#region dtd

	[ImplementsType]
	[Serializable]
	public class dtd : PhpDomNode
	{
		#region Construction
        
		[EditorBrowsable(EditorBrowsableState.Never)]
		public dtd(ScriptContext/*!*/ context, bool newInstance)
			: base(context,newInstance)
		{}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public dtd(ScriptContext /*!*/ context, DTypeDesc caller)
			: this(context, true)
		{ this.InvokeConstructor(context, caller); }

		public dtd()
			: base(ScriptContext.CurrentContext, true)
		{}

		#region Serialization

        /// <summary>
        /// Initializes a new instance of <see cref="dtd"/> while deserializing.
        /// </summary>
        protected dtd(SerializationInfo/*!*/ info, StreamingContext context)
            : base(info, context) { }
		#endregion

		#endregion

		/// <summary>
		/// Built once from this class's runtime type handle during type initialization.
		/// </summary>
		public static readonly PhpTypeDesc/*!*/ DtdTypeDesc = PhpTypeDesc.Create(typeof(dtd).TypeHandle);

		/// <summary>
		/// Makes no AddMethod calls, so unlike the sibling classes this type declares no forwarding
		/// methods on its descriptor.
		/// </summary>
		private static void __PopulateTypeDesc(PhpTypeDesc desc)
		{
		}
    }

	#endregion
}
