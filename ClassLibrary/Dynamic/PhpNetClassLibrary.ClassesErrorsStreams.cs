/*
 * Routes PHP calls to functions on classes, errors, stream filters, contexts, wrappers and streams
 * into library methods, one static wrapper per PHP function name. Each wrapper takes its arguments
 * from a PhpStack: it switches on ArgCount, reads each argument by its 1-based position with
 * PeekValueUnchecked, converts or type-checks it, calls RemoveFrame and only then calls the
 * library method. Library results of null or -1 are turned into PHP false where the branch says
 * so. An argument count with no matching case reports InvalidArgumentCount and returns null. An
 * argument of the wrong resource, array or object type reports InvalidImplicitCast and returns the
 * fallback value written in that branch, before RemoveFrame is reached.
 */
namespace PHP.Dynamic
{
	using PHP.Core;

	/// <summary>
	/// Wrappers for functions declared in class PhpNetClassLibrary.
	/// </summary>
	public sealed partial class PhpNetClassLibrary
	{
		/// <summary>
		/// Checks whether a class name is declared. The one-argument form calls the
		/// single-parameter ClassExists overload, and the two-argument form also passes the second
		/// argument converted to a boolean, so class_exists("Foo", 0) hands ClassExists the values
		/// "Foo" and false.
		/// </summary>
		public static object class_exists(object instance, PHP.Core.PhpStack stack)
		{
			// The case labels are the only argument counts accepted; ArgCount 0 or 3 falls to the
			// default branch.
			switch (stack.ArgCount)
			{
				case 1:
				{
					// Argument positions start at 1, so PeekValueUnchecked(1) is the first PHP
					// argument; any PHP value is converted to its string form here.
					var __c = Convert.ObjectToString(stack.PeekValueUnchecked(1));
					// Every argument is read before RemoveFrame, and the library call comes after
					// it, in this wrapper and in all the others in this class.
					stack.RemoveFrame();

					bool __result = PHP.Library.PhpObjects.ClassExists((string)__c);
					return (__result);
				}
				case 2:
				{
					var __c = Convert.ObjectToString(stack.PeekValueUnchecked(1));
					var __d = Convert.ObjectToBoolean(stack.PeekValueUnchecked(2));
					stack.RemoveFrame();

					bool __result = PHP.Library.PhpObjects.ClassExists((string)__c, (bool)__d);
					return (__result);
				}
				default:
				{
					// The null first argument is passed as a string so that the matching
					// InvalidArgumentCount overload is chosen; the PHP function name goes into the
					// reported error, and the wrapper then returns null.
					PHP.Core.PhpException.InvalidArgumentCount((string)null, "class_exists");
					return null;
				}
			}
		}
		/// <summary>
		/// Follows the same one-or-two-argument pattern as class_exists, but calls InterfaceExists;
		/// the optional second argument is converted to a boolean before it is passed on.
		/// </summary>
		public static object interface_exists(object instance, PHP.Core.PhpStack stack)
		{
			switch (stack.ArgCount)
			{
				case 1:
				{
					var __c = Convert.ObjectToString(stack.PeekValueUnchecked(1));
					stack.RemoveFrame();

					bool __result = PHP.Library.PhpObjects.InterfaceExists((string)__c);
					return (__result);
				}
				case 2:
				{
					var __c = Convert.ObjectToString(stack.PeekValueUnchecked(1));
					var __d = Convert.ObjectToBoolean(stack.PeekValueUnchecked(2));
					stack.RemoveFrame();

					bool __result = PHP.Library.PhpObjects.InterfaceExists((string)__c, (bool)__d);
					return (__result);
				}
				default:
				{
					PHP.Core.PhpException.InvalidArgumentCount((string)null, "interface_exists");
					return null;
				}
			}
		}
		/// <summary>
		/// Passes the single argument unconverted, since GetClass receives any object.
		/// </summary>
		public static object get_class(object instance, PHP.Core.PhpStack stack)
		{
			switch (stack.ArgCount)
			{
				case 1:
				{
					var __c = (stack.PeekValueUnchecked(1));
					stack.RemoveFrame();

					string __result = PHP.Library.PhpObjects.GetClass((object)__c);
					// A null class name from GetClass becomes PHP false; for example, a non-null
					// result "Foo" is returned as that string, while null is returned as false.
					return (__result != null ? __result : (object)false);
				}
				default:
				{
					PHP.Core.PhpException.InvalidArgumentCount((string)null, "get_class");
					return null;
				}
			}
		}
		/// <summary>
		/// Like get_class, passes the raw argument to GetParentClass and turns a null result into
		/// false, so a value with no parent class name reaches PHP as false rather than null.
		/// </summary>
		public static object get_parent_class(object instance, PHP.Core.PhpStack stack)
		{
			switch (stack.ArgCount)
			{
				case 1:
				{
					var __c = (stack.PeekValueUnchecked(1));
					stack.RemoveFrame();

					string __result = PHP.Library.PhpObjects.GetParentClass((object)__c);
					return (__result != null ? __result : (object)false);
				}
				default:
				{
					PHP.Core.PhpException.InvalidArgumentCount((string)null, "get_parent_class");
					return null;
				}
			}
		}
		/// <summary>
		/// Requires exactly two arguments: an object and a class name string, which are passed to
		/// IsA.
		/// </summary>
		public static object is_a(object instance, PHP.Core.PhpStack stack)
		{
			switch (stack.ArgCount)
			{
				case 2:
				{
					var __t = (stack.PeekValueUnchecked(1));
					var __c = __t as PHP.Core.Reflection.DObject;
					// The first argument must already be a DObject; any other value, such as a
					// string or null, is reported as an invalid cast to object and the call
					// returns false without calling IsA.
					if (__c == null) { PHP.Core.PhpException.InvalidImplicitCast(__t, "object", "is_a"); return false; }
					var __d = Convert.ObjectToString(stack.PeekValueUnchecked(2));
					stack.RemoveFrame();
					
					bool __result = PHP.Library.PhpObjects.IsA((PHP.Core.Reflection.DObject)__c, (string)__d);
					return (__result);
				}
				default:
				{
					PHP.Core.PhpException.InvalidArgumentCount((string)null, "is_a");
					return null;
				}
			}
		}
		/// <summary>
		/// Passes the first argument raw to GetClassParents; when a second argument is given, it is
		/// converted to a boolean and passed as the extra parameter.
		/// </summary>
		public static object class_parents(object instance, PHP.Core.PhpStack stack)
		{
			switch (stack.ArgCount)
			{
				case 1:
				{
					var __c = (stack.PeekValueUnchecked(1));
					stack.RemoveFrame();

					PHP.Core.PhpArray __result = PHP.Library.PhpObjects.GetClassParents((object)__c);
					// The cast to object makes the null test a plain reference comparison on the
					// PhpArray; a null array becomes false, while an empty but non-null array is
					// returned as is.
					return ((object)__result != null ? __result : (object)false);
				}
				case 2:
				{
					var __c = (stack.PeekValueUnchecked(1));
					var __d = Convert.ObjectToBoolean(stack.PeekValueUnchecked(2));
					stack.RemoveFrame();

					PHP.Core.PhpArray __result = PHP.Library.PhpObjects.GetClassParents((object)__c, (bool)__d);
					return ((object)__result != null ? __result : (object)false);
				}
				default:
				{
					PHP.Core.PhpException.InvalidArgumentCount((string)null, "class_parents");
					return null;
				}
			}
		}
		/// <summary>
		/// Mirrors class_parents but asks GetClassInterfaces; both the one- and two-argument forms
		/// turn a null array into false.
		/// </summary>
		public static object class_implements(object instance, PHP.Core.PhpStack stack)
		{
			switch (stack.ArgCount)
			{
				case 1:
				{
					var __c = (stack.PeekValueUnchecked(1));
					stack.RemoveFrame();

					PHP.Core.PhpArray __result = PHP.Library.PhpObjects.GetClassInterfaces((object)__c);
					return ((object)__result != null ? __result : (object)false);
				}
				case 2:
				{
					var __c = (stack.PeekValueUnchecked(1));
					var __d = Convert.ObjectToBoolean(stack.PeekValueUnchecked(2));
					stack.RemoveFrame();

					PHP.Core.PhpArray __result = PHP.Library.PhpObjects.GetClassInterfaces((object)__c, (bool)__d);
					return ((object)__result != null ? __result : (object)false);
				}
				default:
				{
					PHP.Core.PhpException.InvalidArgumentCount((string)null, "class_implements");
					return null;
				}
			}
		}
		/// <summary>
		/// Accepts one to four arguments, each count calling the Log overload of the same arity:
		/// the message, then an integer log action, then two strings.
		/// </summary>
		public static object error_log(object instance, PHP.Core.PhpStack stack)
		{
			switch (stack.ArgCount)
			{
				case 1:
				{
					var __c = Convert.ObjectToString(stack.PeekValueUnchecked(1));
					stack.RemoveFrame();

					bool __result = PHP.Library.Errors.Log((string)__c);
					return (__result);
				}
				case 2:
				{
					var __c = Convert.ObjectToString(stack.PeekValueUnchecked(1));
					var __d = Convert.ObjectToInteger(stack.PeekValueUnchecked(2));
					stack.RemoveFrame();
					
					// The second argument is converted to an integer and then cast straight to the
					// LogAction enum, so any integer is accepted here; this cast does not check
					// that the value names a defined member.
					bool __result = PHP.Library.Errors.Log((string)__c, (PHP.Library.Errors.LogAction)__d);
					return (__result);
				}
				case 3:
				{
					var __c = Convert.ObjectToString(stack.PeekValueUnchecked(1));
					var __d = Convert.ObjectToInteger(stack.PeekValueUnchecked(2));
					var __e = Convert.ObjectToString(stack.PeekValueUnchecked(3));
					stack.RemoveFrame();

					bool __result = PHP.Library.Errors.Log((string)__c, (PHP.Library.Errors.LogAction)__d, (string)__e);
					return (__result);
				}
				case 4:
				{
					var __c = Convert.ObjectToString(stack.PeekValueUnchecked(1));
					var __d = Convert.ObjectToInteger(stack.PeekValueUnchecked(2));
					var __e = Convert.ObjectToString(stack.PeekValueUnchecked(3));
					var __f = Convert.ObjectToString(stack.PeekValueUnchecked(4));
					stack.RemoveFrame();

					bool __result = PHP.Library.Errors.Log((string)__c, (PHP.Library.Errors.LogAction)__d, (string)__e, (string)__f);
					return (__result);
				}
				default:
				{
					PHP.Core.PhpException.InvalidArgumentCount((string)null, "error_log");
					return null;
				}
			}
		}
		/// <summary>
		/// Converts the message to a string and, if present, the second argument to an integer cast
		/// to PhpError; TriggerError gives no result, so the wrapper returns null in both accepted
		/// cases.
		/// </summary>
		public static object trigger_error(object instance, PHP.Core.PhpStack stack)
		{
			switch (stack.ArgCount)
			{
				case 1:
				{
					var __c = Convert.ObjectToString(stack.PeekValueUnchecked(1));
					stack.RemoveFrame();

					PHP.Library.Errors.TriggerError((string)__c);
					return null;
				}
				case 2:
				{
					var __c = Convert.ObjectToString(stack.PeekValueUnchecked(1));
					var __d = Convert.ObjectToInteger(stack.PeekValueUnchecked(2));
					stack.RemoveFrame();

					// A PHP value such as "512" converts to the integer 512 before the enum cast,
					// so the error level can come from a string as well as a number.
					PHP.Library.Errors.TriggerError((string)__c, (PHP.Core.PhpError)__d);
					return null;
				}
				default:
				{
					PHP.Core.PhpException.InvalidArgumentCount((string)null, "trigger_error");
					return null;
				}
			}
		}
		/// <summary>
		/// Has the same shape as trigger_error but calls UserError; the second argument is
		/// converted to an integer and cast to PhpError, and the wrapper returns null when the call
		/// succeeds.
		/// </summary>
		public static object user_error(object instance, PHP.Core.PhpStack stack)
		{
			switch (stack.ArgCount)
			{
				case 1:
				{
					var __c = Convert.ObjectToString(stack.PeekValueUnchecked(1));
					stack.RemoveFrame();

					PHP.Library.Errors.UserError((string)__c);
					return null;
				}
				case 2:
				{
					var __c = Convert.ObjectToString(stack.PeekValueUnchecked(1));
					var __d = Convert.ObjectToInteger(stack.PeekValueUnchecked(2));
					stack.RemoveFrame();

					PHP.Library.Errors.UserError((string)__c, (PHP.Core.PhpError)__d);
					return null;
				}
				default:
				{
					PHP.Core.PhpException.InvalidArgumentCount((string)null, "user_error");
					return null;
				}
			}
		}
		
		/// <summary>
		/// Accepts no arguments and returns the array built by Backtrace directly, with no
		/// null-to-false mapping.
		/// </summary>
		public static object debug_backtrace(object instance, PHP.Core.PhpStack stack)
		{
			// Subtracting zero leaves ArgCount unchanged, so only a call with no arguments reaches
			// case 0.
			switch (stack.ArgCount - 0)
			{
				case 0:
				{
					stack.RemoveFrame();

					PHP.Core.PhpArray __result = PHP.Library.Errors.Backtrace();
					return (__result);
				}
				default:
				{
					PHP.Core.PhpException.InvalidArgumentCount((string)null, "debug_backtrace");
					return null;
				}
			}
		}
		/// <summary>
		/// Takes no arguments; PrintBacktrace has no result, so the wrapper returns null when the
		/// call succeeds.
		/// </summary>
		public static object debug_print_backtrace(object instance, PHP.Core.PhpStack stack)
		{
			switch (stack.ArgCount - 0)
			{
				case 0:
				{
					stack.RemoveFrame();

					PHP.Library.Errors.PrintBacktrace();
					return null;
				}
				default:
				{
					PHP.Core.PhpException.InvalidArgumentCount((string)null, "debug_print_backtrace");
					return null;
				}
			}
		}
		/// <summary>
		/// Needs a stream resource and a filter name; the third argument is converted to an integer
		/// and the fourth is passed raw, and each count calls the Append overload of that arity.
		/// </summary>
		public static object stream_filter_append(object instance, PHP.Core.PhpStack stack)
		{
			switch (stack.ArgCount)
			{
				case 2:
				{
					var __t = (stack.PeekValueUnchecked(1));
					var __c = __t as PHP.Core.PhpResource;
					// A first argument that is not a PhpResource is reported as an invalid cast to
					// resource and the call returns false; the same check opens the three- and
					// four-argument cases.
					if (__c == null) { PHP.Core.PhpException.InvalidImplicitCast(__t, "resource", "stream_filter_append"); return false; }
					var __d = Convert.ObjectToString(stack.PeekValueUnchecked(2));
					stack.RemoveFrame();
					
					bool __result = PHP.Library.PhpFilters.Append((PHP.Core.PhpResource)__c, (string)__d);
					return (__result);
				}
				case 3:
				{
					var __t = (stack.PeekValueUnchecked(1));
					var __c = __t as PHP.Core.PhpResource;
					if (__c == null) { PHP.Core.PhpException.InvalidImplicitCast(__t, "resource", "stream_filter_append"); return false; }
					var __d = Convert.ObjectToString(stack.PeekValueUnchecked(2));
					var __e = Convert.ObjectToInteger(stack.PeekValueUnchecked(3));
					stack.RemoveFrame();

					bool __result = PHP.Library.PhpFilters.Append((PHP.Core.PhpResource)__c, (string)__d, (int)__e);
					return (__result);
				}
				case 4:
				{
					var __t = (stack.PeekValueUnchecked(1));
					var __c = __t as PHP.Core.PhpResource;
					if (__c == null) { PHP.Core.PhpException.InvalidImplicitCast(__t, "resource", "stream_filter_append"); return false; }
					var __d = Convert.ObjectToString(stack.PeekValueUnchecked(2));
					var __e = Convert.ObjectToInteger(stack.PeekValueUnchecked(3));
					// The fourth argument is not converted, so Append receives whatever PHP value
					// was given, including arrays or null.
					var __f = (stack.PeekValueUnchecked(4));
					stack.RemoveFrame();

					bool __result = PHP.Library.PhpFilters.Append((PHP.Core.PhpResource)__c, (string)__d, (int)__e, (object)__f);
					return (__result);
				}
				default:
				{
					PHP.Core.PhpException.InvalidArgumentCount((string)null, "stream_filter_append");
					return null;
				}
			}
		}
		/// <summary>
		/// Has the same argument rules and type checks as stream_filter_append, but calls Prepend;
		/// a first argument that is not a resource makes the call return false.
		/// </summary>
		public static object stream_filter_prepend(object instance, PHP.Core.PhpStack stack)
		{
			switch (stack.ArgCount)
			{
				case 2:
				{
					var __t = (stack.PeekValueUnchecked(1));
					var __c = __t as PHP.Core.PhpResource;
					if (__c == null) { PHP.Core.PhpException.InvalidImplicitCast(__t, "resource", "stream_filter_prepend"); return false; }
					var __d = Convert.ObjectToString(stack.PeekValueUnchecked(2));
					stack.RemoveFrame();
					
					bool __result = PHP.Library.PhpFilters.Prepend((PHP.Core.PhpResource)__c, (string)__d);
					return (__result);
				}
				case 3:
				{
					var __t = (stack.PeekValueUnchecked(1));
					var __c = __t as PHP.Core.PhpResource;
					if (__c == null) { PHP.Core.PhpException.InvalidImplicitCast(__t, "resource", "stream_filter_prepend"); return false; }
					var __d = Convert.ObjectToString(stack.PeekValueUnchecked(2));
					var __e = Convert.ObjectToInteger(stack.PeekValueUnchecked(3));
					stack.RemoveFrame();

					bool __result = PHP.Library.PhpFilters.Prepend((PHP.Core.PhpResource)__c, (string)__d, (int)__e);
					return (__result);
				}
				case 4:
				{
					var __t = (stack.PeekValueUnchecked(1));
					var __c = __t as PHP.Core.PhpResource;
					if (__c == null) { PHP.Core.PhpException.InvalidImplicitCast(__t, "resource", "stream_filter_prepend"); return false; }
					var __d = Convert.ObjectToString(stack.PeekValueUnchecked(2));
					var __e = Convert.ObjectToInteger(stack.PeekValueUnchecked(3));
					var __f = (stack.PeekValueUnchecked(4));
					stack.RemoveFrame();

					bool __result = PHP.Library.PhpFilters.Prepend((PHP.Core.PhpResource)__c, (string)__d, (int)__e, (object)__f);
					return (__result);
				}
				default:
				{
					PHP.Core.PhpException.InvalidArgumentCount((string)null, "stream_filter_prepend");
					return null;
				}
			}
		}
		/// <summary>
		/// Takes exactly two string-converted arguments and hands them in order to Register,
		/// returning its boolean.
		/// </summary>
		public static object stream_filter_register(object instance, PHP.Core.PhpStack stack)
		{
			switch (stack.ArgCount)
			{
				case 2:
				{
					var __c = Convert.ObjectToString(stack.PeekValueUnchecked(1));
					var __d = Convert.ObjectToString(stack.PeekValueUnchecked(2));
					stack.RemoveFrame();

					bool __result = PHP.Library.PhpFilters.Register((string)__c, (string)__d);
					return (__result);
				}
				default:
				{
					PHP.Core.PhpException.InvalidArgumentCount((string)null, "stream_filter_register");
					return null;
				}
			}
		}
		/// <summary>
		/// Takes no arguments and returns the array from GetFilterNames without mapping null.
		/// </summary>
		public static object stream_get_filters(object instance, PHP.Core.PhpStack stack)
		{
			switch (stack.ArgCount - 0)
			{
				case 0:
				{
					stack.RemoveFrame();

					PHP.Core.PhpArray __result = PHP.Library.PhpFilters.GetFilterNames();
					return (__result);
				}
				default:
				{
					PHP.Core.PhpException.InvalidArgumentCount((string)null, "stream_get_filters");
					return null;
				}
			}
		}
		/// <summary>
		/// With no arguments it calls CreateContext with no parameters; with one it requires a
		/// PhpArray and passes it on; the created resource is returned.
		/// </summary>
		public static object stream_context_create(object instance, PHP.Core.PhpStack stack)
		{
			switch (stack.ArgCount - 0)
			{
				case 0:
				{
					stack.RemoveFrame();

					PHP.Core.PhpResource __result = PHP.Library.PhpContexts.CreateContext();
					return (__result);
				}
				case 1:
				{
					var __t = (stack.PeekValueUnchecked(1));
					var __c = __t as PHP.Core.PhpArray;
					// Unlike most resource checks in this class, a non-array argument makes this
					// call return null rather than false.
					if (__c == null) { PHP.Core.PhpException.InvalidImplicitCast(__t, "array", "stream_context_create"); return null; }
					stack.RemoveFrame();

					PHP.Core.PhpResource __result = PHP.Library.PhpContexts.CreateContext((PHP.Core.PhpArray)__c);
					return (__result);
				}
				default:
				{
					PHP.Core.PhpException.InvalidArgumentCount((string)null, "stream_context_create");
					return null;
				}
			}
		}
		/// <summary>
		/// Requires one resource argument; a non-resource is reported and yields null, otherwise
		/// the options array from GetContextOptions is returned unmapped.
		/// </summary>
		public static object stream_context_get_options(object instance, PHP.Core.PhpStack stack)
		{
			switch (stack.ArgCount)
			{
				case 1:
				{
					var __t = (stack.PeekValueUnchecked(1));
					var __c = __t as PHP.Core.PhpResource;
					if (__c == null) { PHP.Core.PhpException.InvalidImplicitCast(__t, "resource", "stream_context_get_options"); return null; }
					stack.RemoveFrame();

					PHP.Core.PhpArray __result = PHP.Library.PhpContexts.GetContextOptions((PHP.Core.PhpResource)__c);
					return (__result);
				}
				default:
				{
					PHP.Core.PhpException.InvalidArgumentCount((string)null, "stream_context_get_options");
					return null;
				}
			}
		}
		/// <summary>
		/// Requires exactly four arguments: the context resource, two strings and a raw value that
		/// is passed through unconverted.
		/// </summary>
		public static object stream_context_set_option(object instance, PHP.Core.PhpStack stack)
		{
			switch (stack.ArgCount)
			{
				case 4:
				{
					var __t = (stack.PeekValueUnchecked(1));
					var __c = __t as PHP.Core.PhpResource;
					if (__c == null) { PHP.Core.PhpException.InvalidImplicitCast(__t, "resource", "stream_context_set_option"); return false; }
					var __d = Convert.ObjectToString(stack.PeekValueUnchecked(2));
					var __e = Convert.ObjectToString(stack.PeekValueUnchecked(3));
					// The option value is kept as the original PHP value, so arrays or objects
					// reach SetContextOption unchanged.
					var __f = (stack.PeekValueUnchecked(4));
					stack.RemoveFrame();

					bool __result = PHP.Library.PhpContexts.SetContextOption((PHP.Core.PhpResource)__c, (string)__d, (string)__e, (object)__f);
					return (__result);
				}
				default:
				{
					PHP.Core.PhpException.InvalidArgumentCount((string)null, "stream_context_set_option");
					return null;
				}
			}
		}
		/// <summary>
		/// Requires a resource and an array; each is type-checked in turn, so a bad first argument
		/// is reported before the second is read, and either failure returns false.
		/// </summary>
		public static object stream_context_set_params(object instance, PHP.Core.PhpStack stack)
		{
			switch (stack.ArgCount)
			{
				case 2:
				{
					var __t = (stack.PeekValueUnchecked(1));
					var __c = __t as PHP.Core.PhpResource;
					if (__c == null) { PHP.Core.PhpException.InvalidImplicitCast(__t, "resource", "stream_context_set_params"); return false; }
					var __u = (stack.PeekValueUnchecked(2));
					var __d = __u as PHP.Core.PhpArray;
					if (__d == null) { PHP.Core.PhpException.InvalidImplicitCast(__u, "array", "stream_context_set_params"); return false; }
					stack.RemoveFrame();
					
					bool __result = PHP.Library.PhpContexts.SetContextParameters((PHP.Core.PhpResource)__c, (PHP.Core.PhpArray)__d);
					return (__result);
				}
				default:
				{
					PHP.Core.PhpException.InvalidArgumentCount((string)null, "stream_context_set_params");
					return null;
				}
			}
		}
		/// <summary>
		/// Converts both arguments to strings and passes them to RegisterUserWrapperByName.
		/// </summary>
		public static object stream_wrapper_register(object instance, PHP.Core.PhpStack stack)
		{
			switch (stack.ArgCount)
			{
				case 2:
				{
					var __c = Convert.ObjectToString(stack.PeekValueUnchecked(1));
					var __d = Convert.ObjectToString(stack.PeekValueUnchecked(2));
					stack.RemoveFrame();

					bool __result = PHP.Library.PhpWrappers.RegisterUserWrapperByName((string)__c, (string)__d);
					return (__result);
				}
				default:
				{
					PHP.Core.PhpException.InvalidArgumentCount((string)null, "stream_wrapper_register");
					return null;
				}
			}
		}
		/// <summary>
		/// Has the same two-string form as stream_wrapper_register but calls
		/// RegisterUserWrapperByName2, a separate library method.
		/// </summary>
		public static object stream_register_wrapper(object instance, PHP.Core.PhpStack stack)
		{
			switch (stack.ArgCount)
			{
				case 2:
				{
					var __c = Convert.ObjectToString(stack.PeekValueUnchecked(1));
					var __d = Convert.ObjectToString(stack.PeekValueUnchecked(2));
					stack.RemoveFrame();

					bool __result = PHP.Library.PhpWrappers.RegisterUserWrapperByName2((string)__c, (string)__d);
					return (__result);
				}
				default:
				{
					PHP.Core.PhpException.InvalidArgumentCount((string)null, "stream_register_wrapper");
					return null;
				}
			}
		}
		/// <summary>
		/// Takes no arguments and returns the array from GetWrapperSchemes as is.
		/// </summary>
		public static object stream_get_wrappers(object instance, PHP.Core.PhpStack stack)
		{
			switch (stack.ArgCount - 0)
			{
				case 0:
				{
					stack.RemoveFrame();

					PHP.Core.PhpArray __result = PHP.Library.PhpWrappers.GetWrapperSchemes();
					return (__result);
				}
				default:
				{
					PHP.Core.PhpException.InvalidArgumentCount((string)null, "stream_get_wrappers");
					return null;
				}
			}
		}
		/// <summary>
		/// Copies between two stream resources; the two-argument case calls Copy without a length,
		/// and the three-argument case passes an integer third argument.
		/// </summary>
		public static object stream_copy_to_stream(object instance, PHP.Core.PhpStack stack)
		{
			switch (stack.ArgCount)
			{
				case 2:
				{
					var __t = (stack.PeekValueUnchecked(1));
					var __c = __t as PHP.Core.PhpResource;
					// In this case a non-resource argument returns 0, and the count from Copy is
					// returned without mapping, so a -1 result reaches PHP as -1.
					if (__c == null) { PHP.Core.PhpException.InvalidImplicitCast(__t, "resource", "stream_copy_to_stream"); return 0; }
					var __u = (stack.PeekValueUnchecked(2));
					var __d = __u as PHP.Core.PhpResource;
					if (__d == null) { PHP.Core.PhpException.InvalidImplicitCast(__u, "resource", "stream_copy_to_stream"); return 0; }
					stack.RemoveFrame();
					
					int __result = PHP.Library.PhpStreams.Copy((PHP.Core.PhpResource)__c, (PHP.Core.PhpResource)__d);
					return (__result);
				}
				case 3:
				{
					var __v = (stack.PeekValueUnchecked(1));
					var __c = __v as PHP.Core.PhpResource;
					// In the three-argument case a bad resource returns null instead of the 0 used
					// in the two-argument case.
					if (__c == null) { PHP.Core.PhpException.InvalidImplicitCast(__v, "resource", "stream_copy_to_stream"); return null; }
					var __x = (stack.PeekValueUnchecked(2));
					var __d = __x as PHP.Core.PhpResource;
					if (__d == null) { PHP.Core.PhpException.InvalidImplicitCast(__x, "resource", "stream_copy_to_stream"); return null; }
					var __e = Convert.ObjectToInteger(stack.PeekValueUnchecked(3));
					stack.RemoveFrame();

					int __result = PHP.Library.PhpStreams.Copy((PHP.Core.PhpResource)__c, (PHP.Core.PhpResource)__d, (int)__e);
					// Only here is a -1 count turned into false; for example, 128 is returned as
					// 128 and -1 becomes false.
					return (__result != -1 ? __result : (object)false);
				}
				default:
				{
					PHP.Core.PhpException.InvalidArgumentCount((string)null, "stream_copy_to_stream");
					return null;
				}
			}
		}
		/// <summary>
		/// Requires a resource, an integer and a string, passed in that order to ReadLine.
		/// </summary>
		public static object stream_get_line(object instance, PHP.Core.PhpStack stack)
		{
			switch (stack.ArgCount)
			{
				case 3:
				{
					var __t = (stack.PeekValueUnchecked(1));
					var __c = __t as PHP.Core.PhpResource;
					if (__c == null) { PHP.Core.PhpException.InvalidImplicitCast(__t, "resource", "stream_get_line"); return null; }
					var __d = Convert.ObjectToInteger(stack.PeekValueUnchecked(2));
					var __e = Convert.ObjectToString(stack.PeekValueUnchecked(3));
					stack.RemoveFrame();
					
					string __result = PHP.Library.PhpStreams.ReadLine((PHP.Core.PhpResource)__c, (int)__d, (string)__e);
					// A null line from ReadLine becomes false; an empty string is not null and is
					// returned as an empty string.
					return (__result != null ? __result : (object)false);
				}
				default:
				{
					PHP.Core.PhpException.InvalidArgumentCount((string)null, "stream_get_line");
					return null;
				}
			}
		}
		/// <summary>
		/// Requires one resource; a non-resource yields null, and the array from GetMetaData is
		/// returned without mapping.
		/// </summary>
		public static object stream_get_meta_data(object instance, PHP.Core.PhpStack stack)
		{
			switch (stack.ArgCount)
			{
				case 1:
				{
					var __t = (stack.PeekValueUnchecked(1));
					var __c = __t as PHP.Core.PhpResource;
					if (__c == null) { PHP.Core.PhpException.InvalidImplicitCast(__t, "resource", "stream_get_meta_data"); return null; }
					stack.RemoveFrame();

					PHP.Core.PhpArray __result = PHP.Library.PhpStreams.GetMetaData((PHP.Core.PhpResource)__c);
					return (__result);
				}
				default:
				{
					PHP.Core.PhpException.InvalidArgumentCount((string)null, "stream_get_meta_data");
					return null;
				}
			}
		}
		/// <summary>
		/// Accepts one to three arguments: the resource, then up to two integers, each count
		/// calling the ReadContents overload of that arity; a null string from any of them becomes
		/// false.
		/// </summary>
		public static object stream_get_contents(object instance, PHP.Core.PhpStack stack)
		{
			switch (stack.ArgCount)
			{
				case 1:
				{
					var __t = (stack.PeekValueUnchecked(1));
					var __c = __t as PHP.Core.PhpResource;
					if (__c == null) { PHP.Core.PhpException.InvalidImplicitCast(__t, "resource", "stream_get_contents"); return null; }
					stack.RemoveFrame();

					string __result = PHP.Library.PhpStreams.ReadContents((PHP.Core.PhpResource)__c);
					// An empty read returns an empty string, which is not null and so is not
					// turned into false.
					return (__result != null ? __result : (object)false);
				}
				case 2:
				{
					var __t = (stack.PeekValueUnchecked(1));
					var __c = __t as PHP.Core.PhpResource;
					if (__c == null) { PHP.Core.PhpException.InvalidImplicitCast(__t, "resource", "stream_get_contents"); return null; }
					var __d = Convert.ObjectToInteger(stack.PeekValueUnchecked(2));
					stack.RemoveFrame();

					string __result = PHP.Library.PhpStreams.ReadContents((PHP.Core.PhpResource)__c, (int)__d);
					return (__result != null ? __result : (object)false);
				}
				case 3:
				{
					var __t = (stack.PeekValueUnchecked(1));
					var __c = __t as PHP.Core.PhpResource;
					if (__c == null) { PHP.Core.PhpException.InvalidImplicitCast(__t, "resource", "stream_get_contents"); return null; }
					var __d = Convert.ObjectToInteger(stack.PeekValueUnchecked(2));
					var __e = Convert.ObjectToInteger(stack.PeekValueUnchecked(3));
					stack.RemoveFrame();

					string __result = PHP.Library.PhpStreams.ReadContents((PHP.Core.PhpResource)__c, (int)__d, (int)__e);
					return (__result != null ? __result : (object)false);
				}
				default:
				{
					PHP.Core.PhpException.InvalidArgumentCount((string)null, "stream_get_contents");
					return null;
				}
			}
		}
		/// <summary>
		/// Requires a resource and an integer; SetBlocking receives the integer, not a boolean, so
		/// a PHP true arrives as whatever integer the conversion gives.
		/// </summary>
		public static object stream_set_blocking(object instance, PHP.Core.PhpStack stack)
		{
			switch (stack.ArgCount)
			{
				case 2:
				{
					var __t = (stack.PeekValueUnchecked(1));
					var __c = __t as PHP.Core.PhpResource;
					if (__c == null) { PHP.Core.PhpException.InvalidImplicitCast(__t, "resource", "stream_set_blocking"); return false; }
					var __d = Convert.ObjectToInteger(stack.PeekValueUnchecked(2));
					stack.RemoveFrame();

					bool __result = PHP.Library.PhpStreams.SetBlocking((PHP.Core.PhpResource)__c, (int)__d);
					return (__result);
				}
				default:
				{
					PHP.Core.PhpException.InvalidArgumentCount((string)null, "stream_set_blocking");
					return null;
				}
			}
		}
		/// <summary>
		/// Takes the resource plus one or two integers and calls the SetTimeout overload of that
		/// arity; a non-resource first argument returns false.
		/// </summary>
		public static object stream_set_timeout(object instance, PHP.Core.PhpStack stack)
		{
			switch (stack.ArgCount)
			{
				case 2:
				{
					var __t = (stack.PeekValueUnchecked(1));
					var __c = __t as PHP.Core.PhpResource;
					if (__c == null) { PHP.Core.PhpException.InvalidImplicitCast(__t, "resource", "stream_set_timeout"); return false; }
					var __u = Convert.ObjectToInteger(stack.PeekValueUnchecked(2));
					stack.RemoveFrame();
					
					bool __result = PHP.Library.PhpStreams.SetTimeout((PHP.Core.PhpResource)__c, (int)__u);
					return (__result);
				}
				case 3:
				{
					var __t = (stack.PeekValueUnchecked(1));
					var __c = __t as PHP.Core.PhpResource;
					if (__c == null) { PHP.Core.PhpException.InvalidImplicitCast(__t, "resource", "stream_set_timeout"); return false; }
					var __v = Convert.ObjectToInteger(stack.PeekValueUnchecked(2));
					var __d = Convert.ObjectToInteger(stack.PeekValueUnchecked(3));
					stack.RemoveFrame();

					bool __result = PHP.Library.PhpStreams.SetTimeout((PHP.Core.PhpResource)__c, (int)__v, (int)__d);
					return (__result);
				}
				default:
				{
					PHP.Core.PhpException.InvalidArgumentCount((string)null, "stream_set_timeout");
					return null;
				}
			}
		}
		/// <summary>
		/// Requires a resource and an integer, passed to SetFileBuffer; a non-resource first
		/// argument returns false.
		/// </summary>
		public static object set_file_buffer(object instance, PHP.Core.PhpStack stack)
		{
			switch (stack.ArgCount)
			{
				case 2:
				{
					var __t = (stack.PeekValueUnchecked(1));
					var __c = __t as PHP.Core.PhpResource;
					if (__c == null) { PHP.Core.PhpException.InvalidImplicitCast(__t, "resource", "set_file_buffer"); return false; }
					var __d = Convert.ObjectToInteger(stack.PeekValueUnchecked(2));
					stack.RemoveFrame();

					bool __result = PHP.Library.PhpStreams.SetFileBuffer((PHP.Core.PhpResource)__c, (int)__d);
					return (__result);
				}
				default:
				{
					PHP.Core.PhpException.InvalidArgumentCount((string)null, "set_file_buffer");
					return null;
				}
			}
		}
		/// <summary>
		/// Has the same two-argument form as set_file_buffer but calls SetWriteBuffer, a separate
		/// library method.
		/// </summary>
		public static object stream_set_write_buffer(object instance, PHP.Core.PhpStack stack)
		{
			switch (stack.ArgCount)
			{
				case 2:
				{
					var __t = (stack.PeekValueUnchecked(1));
					var __c = __t as PHP.Core.PhpResource;
					if (__c == null) { PHP.Core.PhpException.InvalidImplicitCast(__t, "resource", "stream_set_write_buffer"); return false; }
					var __d = Convert.ObjectToInteger(stack.PeekValueUnchecked(2));
					stack.RemoveFrame();

					bool __result = PHP.Library.PhpStreams.SetWriteBuffer((PHP.Core.PhpResource)__c, (int)__d);
					return (__result);
				}
				default:
				{
					PHP.Core.PhpException.InvalidArgumentCount((string)null, "stream_set_write_buffer");
					return null;
				}
			}
		}
		/// <summary>
		/// Takes three arrays plus one or two integers, each count calling the Select overload of
		/// that arity; a wrong-typed array argument returns false.
		/// </summary>
		public static object stream_select(object instance, PHP.Core.PhpStack stack)
		{
			switch (stack.ArgCount)
			{
				case 4:
				{
					var __t = (stack.PeekValueUnchecked(1));
					var __c = __t as PHP.Core.PhpArray;
					// A null argument is let through as a null PhpArray; only a non-null value
					// that is not an array is reported, so passing null for, say, the second array
					// sends null for that parameter to Select.
					if (__c == null && __t != null) { PHP.Core.PhpException.InvalidImplicitCast(__t, "array", "stream_select"); return false; }
					var __u = (stack.PeekValueUnchecked(2));
					var __d = __u as PHP.Core.PhpArray;
					if (__d == null && __u != null) { PHP.Core.PhpException.InvalidImplicitCast(__u, "array", "stream_select"); return false; }
					var __v = (stack.PeekValueUnchecked(3));
					var __e = __v as PHP.Core.PhpArray;
					if (__e == null && __v != null) { PHP.Core.PhpException.InvalidImplicitCast(__v, "array", "stream_select"); return false; }
					var __f = Convert.ObjectToInteger(stack.PeekValueUnchecked(4));
					stack.RemoveFrame();
					
					bool __result = PHP.Library.PhpStreams.Select((PHP.Core.PhpArray)__c, (PHP.Core.PhpArray)__d, (PHP.Core.PhpArray)__e, (int)__f);
					return (__result);
				}
				case 5:
				{
					var __t = (stack.PeekValueUnchecked(1));
					var __c = __t as PHP.Core.PhpArray;
					if (__c == null && __t != null) { PHP.Core.PhpException.InvalidImplicitCast(__t, "array", "stream_select"); return false; }
					var __u = (stack.PeekValueUnchecked(2));
					var __d = __u as PHP.Core.PhpArray;
					if (__d == null && __u != null) { PHP.Core.PhpException.InvalidImplicitCast(__u, "array", "stream_select"); return false; }
					var __v = (stack.PeekValueUnchecked(3));
					var __e = __v as PHP.Core.PhpArray;
					if (__e == null && __v != null) { PHP.Core.PhpException.InvalidImplicitCast(__v, "array", "stream_select"); return false; }
					var __f = Convert.ObjectToInteger(stack.PeekValueUnchecked(4));
					var __g = Convert.ObjectToInteger(stack.PeekValueUnchecked(5));
					stack.RemoveFrame();

					bool __result = PHP.Library.PhpStreams.Select((PHP.Core.PhpArray)__c, (PHP.Core.PhpArray)__d, (PHP.Core.PhpArray)__e, (int)__f, (int)__g);
					return (__result);
				}
				default:
				{
					PHP.Core.PhpException.InvalidArgumentCount((string)null, "stream_select");
					return null;
				}
			}
		}
		/// <summary>
		/// Converts the single argument to a string and returns the pattern from
		/// GetCaseInsensitivePattern unmapped, so a null result is returned as null rather than
		/// false.
		/// </summary>
		public static object sql_regcase(object instance, PHP.Core.PhpStack stack)
		{
			switch (stack.ArgCount)
			{
				case 1:
				{
					var __c = Convert.ObjectToString(stack.PeekValueUnchecked(1));
					stack.RemoveFrame();

					string __result = PHP.Library.PosixRegExp.GetCaseInsensitivePattern((string)__c);
					return (__result);
				}
				default:
				{
					PHP.Core.PhpException.InvalidArgumentCount((string)null, "sql_regcase");
					return null;
				}
			}
		}
	}
}
