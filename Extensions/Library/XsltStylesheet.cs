namespace PHP.Library
{
    #region XsltStylesheet

    /// <summary>
    /// Transforms an XML document according to the given XSLT stylesheet.
    /// </summary>
    [System.Serializable]
    [PHP.Core.ImplementsType]
    public class XsltStylesheet : PHP.Core.PhpObject
    {
        /// <summary>
        /// Runtime constructor. newInstance is handed to PhpObject unchanged and no PHP-level
        /// constructor is run. It is hidden from editor browsing because scripts reach the type
        /// through the runtime.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public XsltStylesheet(PHP.Core.ScriptContext/*!*/ context, bool newInstance)
            : base(context, newInstance)
        { }

        /// <summary>
        /// Chains to the runtime constructor first, so the base object is fully set up before the
        /// PHP-level constructor runs for the given caller.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public XsltStylesheet(PHP.Core.ScriptContext/*!*/ context, PHP.Core.Reflection.DTypeDesc/*!*/ caller)
            : this(context, true)
        {
            InvokeConstructor(context, caller);
        }

        /// <summary>
        /// Deserialization constructor. The type is marked Serializable and its state is restored
        /// through the PhpObject base.
        /// </summary>
        protected XsltStylesheet(System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        { }

        /// <summary>
        /// Hides the base TypeDescriptor with one built from this type's own handle, so reflection
        /// sees XsltStylesheet rather than PhpObject.
        /// </summary>
        public static readonly new PHP.Core.Reflection.PhpTypeDesc/*!*/ TypeDescriptor = PHP.Core.Reflection.PhpTypeDesc.Create(typeof(XsltStylesheet).TypeHandle);

        /// <summary>
        /// A dynamic stub allowing late bound call to <c>php_domxml.XsltStylesheet.process</c>.
        /// </summary>
        /// <param name="instance">The <see cref="XsltStylesheet"/> instance.</param>
        /// <param name="stack">The stack providing arguments for the routine.
        /// Is assumed to contain copies of local variable values.</param>
        /// <returns>The return value of the function (or <c>null</c> if void).</returns>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public static object process(object instance, PHP.Core.PhpStack/*!*/ stack)
        {
            // The cast throws InvalidCastException if instance is not a PhpObject. Arguments are
            // taken straight from the stack and forwarded to php_domxml.
            return PHP.Core.Externals.InvokeMethodDynamic("php_domxml", "XsltStylesheet", "process", (PHP.Core.PhpObject)instance, stack, null);
        }

        /// <summary>
        /// A proxy helper allowing late bound call to <c>php_domxml.XsltStylesheet.process</c>.
        /// Is used when the number of arguments is sufficiently low.
        /// </summary>
        /// <param name="context">The current runtime context.</param>
        /// <returns>The result of the invocation (return value of the function).</returns>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public virtual object process(PHP.Core.ScriptContext/*!*/ context)
        {
            // A zero-length array stands for a call with no arguments. It is passed by reference
            // so the extension can write back into it.
            object[] args = new object[0];
            return PHP.Core.Externals.InvokeMethod("php_domxml", "XsltStylesheet", "process", this, context, ref args, null);
        }

        /// <summary>
        /// A proxy helper allowing late bound call to <c>php_domxml.XsltStylesheet.process</c>.
        /// </summary>
        /// <param name="args">Array of packed arguments.</param>
        /// <returns>The result of the invocation (return value of the function).</returns>
        public virtual object process(params object[] args)
        {
            // This overload has no context parameter, so it binds to the context of the current
            // thread.
            return PHP.Core.Externals.InvokeMethod("php_domxml", "XsltStylesheet", "process", this, PHP.Core.ScriptContext.CurrentContext, ref args, null);
        }

        /// <summary>
        /// A dynamic stub allowing late bound call to <c>php_domxml.XsltStylesheet.result_dump_file</c>.
        /// </summary>
        /// <param name="instance">The <see cref="XsltStylesheet"/> instance.</param>
        /// <param name="stack">The stack providing arguments for the routine.
        /// Is assumed to contain copies of local variable values.</param>
        /// <returns>The return value of the function (or <c>null</c> if void).</returns>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public static object result_dump_file(object instance, PHP.Core.PhpStack/*!*/ stack)
        {
            return PHP.Core.Externals.InvokeMethodDynamic("php_domxml", "XsltStylesheet", "result_dump_file", (PHP.Core.PhpObject)instance, stack, null);
        }

        /// <summary>
        /// A proxy helper allowing late bound call to <c>php_domxml.XsltStylesheet.result_dump_file</c>.
        /// Is used when the number of arguments is sufficiently low.
        /// </summary>
        /// <param name="context">The current runtime context.</param>
        /// <returns>The result of the invocation (return value of the function).</returns>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public virtual object result_dump_file(PHP.Core.ScriptContext/*!*/ context)
        {
            object[] args = new object[0];
            return PHP.Core.Externals.InvokeMethod("php_domxml", "XsltStylesheet", "result_dump_file", this, context, ref args, null);
        }

        /// <summary>
        /// A proxy helper allowing late bound call to <c>php_domxml.XsltStylesheet.result_dump_file</c>.
        /// </summary>
        /// <param name="args">Array of packed arguments.</param>
        /// <returns>The result of the invocation (return value of the function).</returns>
        public virtual object result_dump_file(params object[] args)
        {
            return PHP.Core.Externals.InvokeMethod("php_domxml", "XsltStylesheet", "result_dump_file", this, PHP.Core.ScriptContext.CurrentContext, ref args, null);
        }

        /// <summary>
        /// A dynamic stub allowing late bound call to <c>php_domxml.XsltStylesheet.result_dump_mem</c>.
        /// </summary>
        /// <param name="instance">The <see cref="XsltStylesheet"/> instance.</param>
        /// <param name="stack">The stack providing arguments for the routine.
        /// Is assumed to contain copies of local variable values.</param>
        /// <returns>The return value of the function (or <c>null</c> if void).</returns>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public static object result_dump_mem(object instance, PHP.Core.PhpStack/*!*/ stack)
        {
            return PHP.Core.Externals.InvokeMethodDynamic("php_domxml", "XsltStylesheet", "result_dump_mem", (PHP.Core.PhpObject)instance, stack, null);
        }

        /// <summary>
        /// A proxy helper allowing late bound call to <c>php_domxml.XsltStylesheet.result_dump_mem</c>.
        /// Is used when the number of arguments is sufficiently low.
        /// </summary>
        /// <param name="context">The current runtime context.</param>
        /// <returns>The result of the invocation (return value of the function).</returns>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public virtual object result_dump_mem(PHP.Core.ScriptContext/*!*/ context)
        {
            object[] args = new object[0];
            return PHP.Core.Externals.InvokeMethod("php_domxml", "XsltStylesheet", "result_dump_mem", this, context, ref args, null);
        }

        /// <summary>
        /// A proxy helper allowing late bound call to <c>php_domxml.XsltStylesheet.result_dump_mem</c>.
        /// </summary>
        /// <param name="args">Array of packed arguments.</param>
        /// <returns>The result of the invocation (return value of the function).</returns>
        public virtual object result_dump_mem(params object[] args)
        {
            return PHP.Core.Externals.InvokeMethod("php_domxml", "XsltStylesheet", "result_dump_mem", this, PHP.Core.ScriptContext.CurrentContext, ref args, null);
        }

        /// <summary>
        /// Parameterless constructor for callers outside the PHP runtime. It always takes the
        /// current thread's context and creates a new instance.
        /// </summary>
        public XsltStylesheet()
            : base(PHP.Core.ScriptContext.CurrentContext, true)
        { }

        /// <summary>
        /// Registers the static stubs under their PHP method names. Each name must match the one
        /// the stub passes to php_domxml, or late-bound calls reach a different method.
        /// </summary>
        private static void __PopulateTypeDesc(PHP.Core.Reflection.PhpTypeDesc/*!*/ type)
        {
            type.AddMethod("process", PHP.Core.Reflection.PhpMemberAttributes.None,
                new PHP.Core.RoutineDelegate(PHP.Library.XsltStylesheet.process));
            type.AddMethod("result_dump_file", PHP.Core.Reflection.PhpMemberAttributes.None,
                new PHP.Core.RoutineDelegate(PHP.Library.XsltStylesheet.result_dump_file));
            type.AddMethod("result_dump_mem", PHP.Core.Reflection.PhpMemberAttributes.None,
                new PHP.Core.RoutineDelegate(PHP.Library.XsltStylesheet.result_dump_mem));

        }
    }

    #endregion
}
