/*
 * Exposes the PHP xslt_* functions and option constants by forwarding every call to the external
 * "php_xslt" module through Externals. The PHP.Library class gives typed entry points. Each one
 * packs its parameters into an object array in declared order, invokes the external function of
 * the same name and converts the result to the declared type. The PHP.Dynamic class serves calls
 * whose arguments arrive on a PhpStack, passing the stack through unchanged and returning the raw
 * result. Every function except xslt_create takes as its first argument the processor resource
 * that xslt_create returns.
 */
using System;

using PHP.Core.Reflection;
using PHP.Core;

#pragma warning disable 1591

namespace PHP.Library
{
	/// <summary>
	/// Holds only static members, each bound to the PHP function or constant named in its
	/// ImplementsFunction or ImplementsConstant attribute.
	/// </summary>
	public sealed class Xslt
	{
		/// <summary>
		/// The private constructor keeps the class from being instantiated, since all of its
		/// members are static.
		/// </summary>
		private Xslt()
		{
		}

		#region xslt_set_sax_handlers

        [ImplementsFunction("xslt_set_sax_handlers")]
        public static void xslt_set_sax_handlers(PhpResource/*!*/ processor, PhpArray/*!*/ handlers)
		{
            // The external function receives arguments by position, so the array order must match
            // the PHP parameter order; the array is passed by ref, so the callee may replace or
            // update it.
            object[] _params = { processor, handlers };
			// The external result is dropped because this PHP function is declared void here.
			Externals.InvokeFunction("php_xslt","xslt_set_sax_handlers",ref _params, null);			
		}

		#endregion

		#region xslt_set_error_handler

        [ImplementsFunction("xslt_set_error_handler")]
        public static void xslt_set_error_handler(PhpResource/*!*/ processor, object error_func)
		{
            object[] _params = { processor, error_func };
			Externals.InvokeFunction("php_xslt","xslt_set_error_handler",ref _params, null);			
		}

		#endregion

		#region xslt_error

        [ImplementsFunction("xslt_error")]
        public static string xslt_error(PhpResource/*!*/ processor)
		{
            object[] _params = { processor };
			// Whatever the external call returns is converted to a string, so a non-string result
			// is coerced rather than passed through as is.
			return Core.Convert.ObjectToString(Externals.InvokeFunction("php_xslt","xslt_error",ref _params, null));			
		}

		#endregion

		#region xslt_free

        [ImplementsFunction("xslt_free")]
        public static void xslt_free(PhpResource/*!*/ processor)
		{
            object[] _params = { processor };
			Externals.InvokeFunction("php_xslt","xslt_free",ref _params, null);			
        }

		#endregion

		#region xslt_set_scheme_handlers

        [ImplementsFunction("xslt_set_scheme_handlers")]
        public static void xslt_set_scheme_handlers(PhpResource/*!*/ processor, PhpArray/*!*/ handlers)
		{
            object[] _params = { processor, handlers };
			Externals.InvokeFunction("php_xslt","xslt_set_scheme_handlers",ref _params, null);			
		}

		#endregion

		#region xslt_set_encoding

        [ImplementsFunction("xslt_set_encoding")]
        public static void xslt_set_encoding(PhpResource/*!*/ processor, string/*!*/ encoding)
		{
            object[] _params = { processor, encoding };
			Externals.InvokeFunction("php_xslt","xslt_set_encoding",ref _params, null);			
		}

		#endregion

		#region xslt_set_base

        [ImplementsFunction("xslt_set_base")]
        public static void xslt_set_base(PhpResource/*!*/ processor, string/*!*/ @base)
		{
            object[] _params = { processor, @base };
			Externals.InvokeFunction("php_xslt","xslt_set_base",ref _params, null);			
		}

		#endregion

		#region xslt_process
        /// <summary>
        /// The four overloads map PHP calls with six, five, four or three arguments, and each
        /// passes only the arguments actually supplied. The external function therefore sees the
        /// same argument count as the script call, rather than nulls filling the optional slots.
        /// </summary>
        [ImplementsFunction("xslt_process")]
        public static string xslt_process(PhpResource/*!*/ processor, string/*!*/ xml, string/*!*/ xslt, string result, PhpArray args, PhpArray @params)
		{
            // A call with all six arguments, for example, yields a six-element array in the order
            // processor, xml, xslt, result, args, params.
            object[] _params = { processor, xml, xslt, result, args, @params };
            return Core.Convert.ObjectToString(Externals.InvokeFunction("php_xslt","xslt_process",ref _params, null));
		}

        [ImplementsFunction("xslt_process")]
        public static string xslt_process(PhpResource/*!*/ processor, string xml, string xslt, string result, PhpArray args)
        {
            object[] _params = { processor, xml, xslt, result, args };
            return Core.Convert.ObjectToString(Externals.InvokeFunction("php_xslt", "xslt_process", ref _params, null));
        }

        [ImplementsFunction("xslt_process")]
        public static string xslt_process(PhpResource/*!*/ processor, string xml, string xslt, string result)
        {
            object[] _params = { processor, xml, xslt, result };
            return Core.Convert.ObjectToString(Externals.InvokeFunction("php_xslt", "xslt_process", ref _params, null));
        }

        [ImplementsFunction("xslt_process")]
        public static string xslt_process(PhpResource/*!*/ processor, string xml, string xslt)
        {
            // With three arguments only processor, xml and xslt are sent, leaving result, args and
            // params out of the array entirely.
            object[] _params = { processor, xml, xslt };
            return Core.Convert.ObjectToString(Externals.InvokeFunction("php_xslt", "xslt_process", ref _params, null));
        }
		#endregion

		#region xslt_create

        /// <summary>
        /// The as cast turns any result that is not a PhpResource, including null, into null.
        /// CastToFalse marks this return for PHP's false-on-failure convention, which the dynamic
        /// wrapper spells out with ?? false.
        /// </summary>
        [return: CastToFalse]
        [ImplementsFunction("xslt_create")]
        public static PhpResource xslt_create()
		{
            // The function takes no arguments, so a null array is passed instead of an empty one.
            object[] _params = null;
            return Externals.InvokeFunction("php_xslt", "xslt_create", ref _params, null) as PhpResource;	
		}

		#endregion

		#region xslt_set_log

        [ImplementsFunction("xslt_set_log")]
        public static void xslt_set_log(PhpResource processor, string logfile)
		{
            object[] _params = { processor, logfile };
			Externals.InvokeFunction("php_xslt","xslt_set_log",ref _params, null);			
		}

		#endregion

		#region xslt_errno

        [ImplementsFunction("xslt_errno")]
        public static int xslt_errno(PhpResource processor)
		{
            object[] _params = { processor };
			// The external result is coerced to an integer error number.
			return Core.Convert.ObjectToInteger(Externals.InvokeFunction("php_xslt","xslt_errno",ref _params, null));			
		}

		#endregion


		#region XSLT_Opts

		///<summary>Do not output Error messages, and return false on error.</summary>
		[ImplementsConstant("XSLT_OPT_SILENT")]
		public const int XSLT_OPT_SILENT = 1;

		///<summary>Parse public entities in XML files... would be used for DTD declarations</summary>
		[ImplementsConstant("XSLT_SABOPT_PARSE_PUBLIC_ENTITIES")]
		public const int XSLT_SABOPT_PARSE_PUBLIC_ENTITIES = 2;

		///<summary>Adding 'xml-stylesheet ' to match output method to optional media-type, xml output format would
		///use encoding attribute set via xslt_set_encoding function</summary>
		[ImplementsConstant("XSLT_SABOPT_DISABLE_ADDING_META")]
		public const int XSLT_SABOPT_DISABLE_ADDING_META = 4;

		/// <summary>
		/// The option values 1, 2, 4, 8 and 16 are distinct single bits, so several can be combined
		/// with OR into one mask. XSLT_ERR_UNSUPPORTED_SCHEME also has the value 2, so error codes
		/// must not be tested against option bits.
		/// </summary>
		[ImplementsConstant("XSLT_SABOPT_DISABLE_STRIPPING")]
		public const int XSLT_SABOPT_DISABLE_STRIPPING = 8;

		///<summary>Ignore any known stylesheet or xml documents which are not found by registered URI handlers, if not set
		///process would terminate on the first document load</summary>
		[ImplementsConstant("XSLT_SABOPT_IGNORE_DOC_NOT_FOUND")]
		public const int XSLT_SABOPT_IGNORE_DOC_NOT_FOUND = 16;

		///<summary>Load operation performed on resource with unsupported scheme by current version of Sablotron hook</summary>
		[ImplementsConstant("XSLT_ERR_UNSUPPORTED_SCHEME")]
		public const int XSLT_ERR_UNSUPPORTED_SCHEME = 2;



		#endregion
	}
}

namespace PHP.Dynamic
{
    /// <summary>
    /// Wrapper of XSLT functions.
    /// </summary>
	public sealed class Xslt
	{
		/// <summary>
		/// The private constructor blocks instantiation, because this class offers only static
		/// dynamic-call entry points.
		/// </summary>
		private Xslt()
		{
		}

        /// <summary>
        /// Each method here passes the caller's PhpStack straight to InvokeFunctionDynamic, so
        /// argument count and conversion are left to the external side, and the result comes back
        /// without conversion.
        /// </summary>
        public static object xslt_set_sax_handlers(object instance, PhpStack stack)
		{
            return Externals.InvokeFunctionDynamic("php_xslt", "xslt_set_sax_handlers", stack, null);
		}

		public static object xslt_set_error_handler(object instance, PhpStack stack)
		{
            return Externals.InvokeFunctionDynamic("php_xslt", "xslt_set_error_handler", stack, null);
		}

        public static object xslt_error(object instance, PhpStack stack)
		{
            return Externals.InvokeFunctionDynamic("php_xslt", "xslt_error", stack, null);
		}

        public static object xslt_free(object instance, PhpStack stack)
		{
            return Externals.InvokeFunctionDynamic("php_xslt", "xslt_free", stack, null);
		}

        public static object xslt_set_scheme_handlers(object instance, PhpStack stack)
		{
            return Externals.InvokeFunctionDynamic("php_xslt", "xslt_set_scheme_handlers", stack, null);
		}

		public static object xslt_set_encoding(object instance, PhpStack stack)
		{
            return Externals.InvokeFunctionDynamic("php_xslt", "xslt_set_encoding", stack, null);
		}

        public static object xslt_set_base(object instance, PhpStack stack)
		{
            return Externals.InvokeFunctionDynamic("php_xslt", "xslt_set_base", stack, null);
		}

        public static object xslt_process(object instance, PhpStack stack)
		{
            return Externals.InvokeFunctionDynamic("php_xslt", "xslt_process", stack, null);
		}

		public static object xslt_create(object instance, PhpStack stack)
		{
            // A null result is replaced with false, so a failed create reaches the script as false
            // rather than null.
            return Externals.InvokeFunctionDynamic("php_xslt", "xslt_create", stack, null) ?? false;
		}

        public static object xslt_set_log(object instance, PhpStack stack)
        {
            return Externals.InvokeFunctionDynamic("php_xslt", "xslt_set_log", stack, null);
        }

		public static object xslt_errno(object instance, PhpStack stack)
		{
            // Unlike the typed xslt_errno, this returns the raw object without converting it to an
            // integer.
            return Externals.InvokeFunctionDynamic("php_xslt", "xslt_errno", stack, null);
		}
    }
}
