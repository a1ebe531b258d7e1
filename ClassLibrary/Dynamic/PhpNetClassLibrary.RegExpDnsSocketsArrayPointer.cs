/*
 * Bridges dynamic PHP calls to library routines for POSIX regular expressions, sockets, DNS
 * lookups and the array pointer. Each static method receives the target object and a PhpStack
 * holding the call's arguments, and switches on ArgCount. It converts or type-checks each argument
 * with PHP.Core.Convert or an `as` cast, calls RemoveFrame, then invokes the matching PHP.Library
 * method. It maps the result back to a PHP value, often turning a -1 or null sentinel into false.
 * Every argument is read before RemoveFrame, and by-reference arguments are captured as
 * PhpReference objects and filled after the call.
 */
namespace PHP.Dynamic
{
	public sealed partial class PhpNetClassLibrary
	{
		/// <summary>
		/// Accepts exactly three arguments, each converted to a string, and hands them in stack
		/// order to PosixRegExp.Replace. The returned string goes back unchanged, with no
		/// null-to-false mapping.
		/// </summary>
		static public object ereg_replace(object/*!*/ __this, PHP.Core.PhpStack/*!*/ stack)
		{
			// Only the case labels listed are valid counts; any other count, including zero,
			// reaches the default branch.
			switch (stack.ArgCount)
			{
				case 3: {
					string arg1 = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
					string arg2 = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(2));
					string arg3 = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(3));
					// The frame is removed only after all three peeks, so every argument is
					// converted while it is still on the stack.
					stack.RemoveFrame();
					string result =
						PHP.Library.PosixRegExp.Replace(arg1, arg2, arg3);
					return result;
				}
				default:
					// The count error is reported with a null first argument and the PHP-visible
					// name, and the method then returns null instead of a PHP value.
					PHP.Core.PhpException.InvalidArgumentCount(null, "ereg_replace");
					return null;
			}
		}

		/// <summary>
		/// Same shape as ereg_replace, but it dispatches to ReplaceIgnoreCase.
		/// </summary>
		static public object eregi_replace(object/*!*/ __this, PHP.Core.PhpStack/*!*/ stack)
		{
			switch (stack.ArgCount)
			{
				case 3: {
					string arg1 = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
					string arg2 = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(2));
					string arg3 = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(3));
					stack.RemoveFrame();
					string result =
						PHP.Library.PosixRegExp.ReplaceIgnoreCase(arg1, arg2, arg3);
					return result;
				}
				default:
					PHP.Core.PhpException.InvalidArgumentCount(null, "eregi_replace");
					return null;
			}
		}

		/// <summary>
		/// Takes two or three arguments. In both forms an int from PosixRegExp.Match is returned
		/// boxed, unless it is -1, which becomes PHP false.
		/// </summary>
		static public object ereg(object/*!*/ __this, PHP.Core.PhpStack/*!*/ stack)
		{
			switch (stack.ArgCount)
			{
				case 2: {
					string arg1 = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
					string arg2 = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(2));
					stack.RemoveFrame();
					int result =
						PHP.Library.PosixRegExp.Match(arg1, arg2);
					// The (object) cast gives both arms of the conditional a common type. A Match
					// result of 5 returns boxed 5, and -1 returns false.
					return (result != -1) ? result : (object)false;
				}
				case 3: {
					string arg1 = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
					string arg2 = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(2));
					// The third argument is taken as a PhpReference and handed straight to Match.
					// No temporary is used and nothing is written back here, unlike the
					// out-parameter wrappers further down.
					PHP.Core.PhpReference arg3 = stack.PeekReferenceUnchecked(2);
					stack.RemoveFrame();
					int result =
						PHP.Library.PosixRegExp.Match(arg1, arg2, arg3);
					return (result != -1) ? result : (object)false;
				}
				default:
					PHP.Core.PhpException.InvalidArgumentCount(null, "ereg");
					return null;
			}
		}

		/// <summary>
		/// Mirrors ereg, with MatchIgnoreCase in both branches and the same -1-to-false mapping.
		/// </summary>
		static public object eregi(object/*!*/ __this, PHP.Core.PhpStack/*!*/ stack)
		{
			switch (stack.ArgCount)
			{
				case 2: {
					string arg1 = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
					string arg2 = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(2));
					stack.RemoveFrame();
					int result =
						PHP.Library.PosixRegExp.MatchIgnoreCase(arg1, arg2);
					return (result != -1) ? result : (object)false;
				}
				case 3: {
					string arg1 = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
					string arg2 = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(2));
					PHP.Core.PhpReference arg3 = stack.PeekReferenceUnchecked(2);
					stack.RemoveFrame();
					int result =
						PHP.Library.PosixRegExp.MatchIgnoreCase(arg1, arg2, arg3);
					return (result != -1) ? result : (object)false;
				}
				default:
					PHP.Core.PhpException.InvalidArgumentCount(null, "eregi");
					return null;
			}
		}

		/// <summary>
		/// Two or three arguments. The optional third is converted with ObjectToInteger, so a PHP
		/// string "2" or a float 2.7 arrives as an int. The PhpArray from Split is returned as is,
		/// even if it is null.
		/// </summary>
		static public object split(object/*!*/ __this, PHP.Core.PhpStack/*!*/ stack)
		{
			switch (stack.ArgCount)
			{
				case 2: {
					string arg1 = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
					string arg2 = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(2));
					stack.RemoveFrame();
					PHP.Core.PhpArray result =
						PHP.Library.PosixRegExp.Split(arg1, arg2);
					return result;
				}
				case 3: {
					string arg1 = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
					string arg2 = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(2));
					// The integer conversion runs before RemoveFrame, like the string conversions
					// above it.
					int arg3 = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(3));
					stack.RemoveFrame();
					PHP.Core.PhpArray result =
						PHP.Library.PosixRegExp.Split(arg1, arg2, arg3);
					return result;
				}
				default:
					PHP.Core.PhpException.InvalidArgumentCount(null, "split");
					return null;
			}
		}

		/// <summary>
		/// Mirrors split, but calls SplitIgnoreCase with the same two- and three-argument forms.
		/// </summary>
		static public object spliti(object/*!*/ __this, PHP.Core.PhpStack/*!*/ stack)
		{
			switch (stack.ArgCount)
			{
				case 2: {
					string arg1 = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
					string arg2 = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(2));
					stack.RemoveFrame();
					PHP.Core.PhpArray result =
						PHP.Library.PosixRegExp.SplitIgnoreCase(arg1, arg2);
					return result;
				}
				case 3: {
					string arg1 = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
					string arg2 = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(2));
					int arg3 = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(3));
					stack.RemoveFrame();
					PHP.Core.PhpArray result =
						PHP.Library.PosixRegExp.SplitIgnoreCase(arg1, arg2, arg3);
					return result;
				}
				default:
					PHP.Core.PhpException.InvalidArgumentCount(null, "spliti");
					return null;
			}
		}

		/// <summary>
		/// Accepts two to five arguments: a string, an int, then optionally two by-reference slots
		/// and a double. Each form calls the matching OpenPersistent overload, and a null resource
		/// is turned into false.
		/// </summary>
		static public object pfsockopen(object/*!*/ __this, PHP.Core.PhpStack/*!*/ stack)
		{
			switch (stack.ArgCount)
			{
				case 2: {
					string arg1 = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
					int arg2 = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(2));
					stack.RemoveFrame();
					PHP.Core.PhpResource result =
						PHP.Library.Sockets.OpenPersistent(arg1, arg2);
					return (result != null) ? result : (object)false;
				}
				case 3: {
					string arg1 = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
					int arg2 = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(2));
					PHP.Core.PhpReference arg3 = stack.PeekReferenceUnchecked(2);
					stack.RemoveFrame();
					// C# `out` parameters need a plain local, so the library writes here first and
					// the value is then copied into the PHP reference.
					System.Int32 arg3__tmp;
					PHP.Core.PhpResource result =
						PHP.Library.Sockets.OpenPersistent(arg1, arg2, out arg3__tmp);
					// This write-back runs whether or not a resource was returned, since an out
					// parameter is always assigned by the callee. The PHP variable therefore
					// receives the value even on failure.
					arg3.value = arg3__tmp;
					return (result != null) ? result : (object)false;
				}
				case 4: {
					string arg1 = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
					int arg2 = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(2));
					PHP.Core.PhpReference arg3 = stack.PeekReferenceUnchecked(2);
					PHP.Core.PhpReference arg4 = stack.PeekReferenceUnchecked(3);
					stack.RemoveFrame();
					System.Int32 arg3__tmp;
					// The string out value is handled like the Int32 above it: a local receives it
					// and it is copied into arg4 after the call.
					System.String arg4__tmp;
					PHP.Core.PhpResource result =
						PHP.Library.Sockets.OpenPersistent(arg1, arg2, out arg3__tmp, out arg4__tmp);
					arg3.value = arg3__tmp;
					arg4.value = arg4__tmp;
					return (result != null) ? result : (object)false;
				}
				case 5: {
					string arg1 = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
					int arg2 = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(2));
					PHP.Core.PhpReference arg3 = stack.PeekReferenceUnchecked(2);
					PHP.Core.PhpReference arg4 = stack.PeekReferenceUnchecked(3);
					// The fifth argument is converted with ObjectToDouble, so an int 30 reaches
					// OpenPersistent as 30.0.
					double arg5 = PHP.Core.Convert.ObjectToDouble(stack.PeekValueUnchecked(5));
					stack.RemoveFrame();
					System.Int32 arg3__tmp;
					System.String arg4__tmp;
					PHP.Core.PhpResource result =
						PHP.Library.Sockets.OpenPersistent(arg1, arg2, out arg3__tmp, out arg4__tmp, arg5);
					arg3.value = arg3__tmp;
					arg4.value = arg4__tmp;
					return (result != null) ? result : (object)false;
				}
				default:
					PHP.Core.PhpException.InvalidArgumentCount(null, "pfsockopen");
					return null;
			}
		}

		/// <summary>
		/// Same argument handling as pfsockopen, but it calls Sockets.Open and allows a sixth
		/// argument, for two to six in all.
		/// </summary>
		static public object fsockopen(object/*!*/ __this, PHP.Core.PhpStack/*!*/ stack)
		{
			switch (stack.ArgCount)
			{
				case 2: {
					string arg1 = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
					int arg2 = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(2));
					stack.RemoveFrame();
					PHP.Core.PhpResource result =
						PHP.Library.Sockets.Open(arg1, arg2);
					return (result != null) ? result : (object)false;
				}
				case 3: {
					string arg1 = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
					int arg2 = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(2));
					PHP.Core.PhpReference arg3 = stack.PeekReferenceUnchecked(2);
					stack.RemoveFrame();
					System.Int32 arg3__tmp;
					PHP.Core.PhpResource result =
						PHP.Library.Sockets.Open(arg1, arg2, out arg3__tmp);
					arg3.value = arg3__tmp;
					return (result != null) ? result : (object)false;
				}
				case 4: {
					string arg1 = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
					int arg2 = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(2));
					PHP.Core.PhpReference arg3 = stack.PeekReferenceUnchecked(2);
					PHP.Core.PhpReference arg4 = stack.PeekReferenceUnchecked(3);
					stack.RemoveFrame();
					System.Int32 arg3__tmp;
					System.String arg4__tmp;
					PHP.Core.PhpResource result =
						PHP.Library.Sockets.Open(arg1, arg2, out arg3__tmp, out arg4__tmp);
					arg3.value = arg3__tmp;
					arg4.value = arg4__tmp;
					return (result != null) ? result : (object)false;
				}
				case 5: {
					string arg1 = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
					int arg2 = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(2));
					PHP.Core.PhpReference arg3 = stack.PeekReferenceUnchecked(2);
					PHP.Core.PhpReference arg4 = stack.PeekReferenceUnchecked(3);
					double arg5 = PHP.Core.Convert.ObjectToDouble(stack.PeekValueUnchecked(5));
					stack.RemoveFrame();
					System.Int32 arg3__tmp;
					System.String arg4__tmp;
					PHP.Core.PhpResource result =
						PHP.Library.Sockets.Open(arg1, arg2, out arg3__tmp, out arg4__tmp, arg5);
					arg3.value = arg3__tmp;
					arg4.value = arg4__tmp;
					return (result != null) ? result : (object)false;
				}
				case 6: {
					string arg1 = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
					int arg2 = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(2));
					PHP.Core.PhpReference arg3 = stack.PeekReferenceUnchecked(2);
					PHP.Core.PhpReference arg4 = stack.PeekReferenceUnchecked(3);
					double arg5 = PHP.Core.Convert.ObjectToDouble(stack.PeekValueUnchecked(5));
					// The sixth argument goes through ObjectToBoolean before the frame is removed.
					// It is passed as the last parameter of the six-argument Open overload.
					bool arg6 = PHP.Core.Convert.ObjectToBoolean(stack.PeekValueUnchecked(6));
					stack.RemoveFrame();
					System.Int32 arg3__tmp;
					System.String arg4__tmp;
					PHP.Core.PhpResource result =
						PHP.Library.Sockets.Open(arg1, arg2, out arg3__tmp, out arg4__tmp, arg5, arg6);
					arg3.value = arg3__tmp;
					arg4.value = arg4__tmp;
					// A null resource from Open becomes PHP false. Any non-null resource is
					// returned as the PHP value.
					return (result != null) ? result : (object)false;
				}
				default:
					PHP.Core.PhpException.InvalidArgumentCount(null, "fsockopen");
					return null;
			}
		}

		/// <summary>
		/// The single argument must already be a PhpResource; no conversion is attempted. If it is
		/// not, InvalidImplicitCast is reported naming "resource", and the method falls through to
		/// return null.
		/// </summary>
		static public object socket_get_status(object/*!*/ __this, PHP.Core.PhpStack/*!*/ stack)
		{
			switch (stack.ArgCount)
			{
				case 1: {
					PHP.Core.PhpResource arg1;
					object arg1__object = stack.PeekValueUnchecked(1);
					// `as` yields null both for a value of another type and for a null value, so
					// both cases take the cast-error path.
					if ((arg1 = arg1__object as PHP.Core.PhpResource) == null)
						PHP.Core.PhpException.InvalidImplicitCast(arg1__object, "resource", "socket_get_status");
					else
					{
						stack.RemoveFrame();
						PHP.Core.PhpArray result =
							PHP.Library.Sockets.GetStatus(arg1);
						return result;
					}
					return null;
				}
				default:
					PHP.Core.PhpException.InvalidArgumentCount(null, "socket_get_status");
					return null;
			}
		}

		/// <summary>
		/// Requires a PhpResource first argument and an integer second. A failed resource check
		/// returns false here rather than null.
		/// </summary>
		static public object socket_set_blocking(object/*!*/ __this, PHP.Core.PhpStack/*!*/ stack)
		{
			switch (stack.ArgCount)
			{
				case 2: {
					PHP.Core.PhpResource arg1;
					object arg1__object = stack.PeekValueUnchecked(1);
					if ((arg1 = arg1__object as PHP.Core.PhpResource) == null)
						PHP.Core.PhpException.InvalidImplicitCast(arg1__object, "resource", "socket_set_blocking");
					else
					{
						// The second argument is converted only inside the success branch, so a
						// bad first argument means the second is never read.
						int arg2 = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(2));
						stack.RemoveFrame();
						bool result =
							PHP.Library.Sockets.SetBlocking(arg1, arg2);
						return result;
					}
					return false;
				}
				default:
					PHP.Core.PhpException.InvalidArgumentCount(null, "socket_set_blocking");
					return null;
			}
		}

		/// <summary>
		/// Two or three arguments: a PhpResource followed by one or two integers, passed to the
		/// matching SetTimeout overload.
		/// </summary>
		static public object socket_set_timeout(object/*!*/ __this, PHP.Core.PhpStack/*!*/ stack)
		{
			switch (stack.ArgCount)
			{
				case 2: {
					PHP.Core.PhpResource arg1;
					object arg1__object = stack.PeekValueUnchecked(1);
					if ((arg1 = arg1__object as PHP.Core.PhpResource) == null)
						PHP.Core.PhpException.InvalidImplicitCast(arg1__object, "resource", "socket_set_timeout");
					else
					{
						int arg2 = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(2));
						stack.RemoveFrame();
						bool result =
							PHP.Library.Sockets.SetTimeout(arg1, arg2);
						return result;
					}
					// Reached only after InvalidImplicitCast, so a non-resource first argument
					// yields false rather than a bool from SetTimeout.
					return false;
				}
				case 3: {
					PHP.Core.PhpResource arg1;
					object arg1__object = stack.PeekValueUnchecked(1);
					if ((arg1 = arg1__object as PHP.Core.PhpResource) == null)
						PHP.Core.PhpException.InvalidImplicitCast(arg1__object, "resource", "socket_set_timeout");
					else
					{
						int arg2 = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(2));
						int arg3 = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(3));
						stack.RemoveFrame();
						bool result =
							PHP.Library.Sockets.SetTimeout(arg1, arg2, arg3);
						return result;
					}
					return false;
				}
				default:
					PHP.Core.PhpException.InvalidArgumentCount(null, "socket_set_timeout");
					return null;
			}
		}

		/// <summary>
		/// One or two string arguments go to CheckRecordRows. Its int is returned directly, without
		/// the -1-to-false mapping used by other lookups.
		/// </summary>
		static public object checkdnsrr(object/*!*/ __this, PHP.Core.PhpStack/*!*/ stack)
		{
			switch (stack.ArgCount)
			{
				case 1: {
					string arg1 = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
					stack.RemoveFrame();
					int result =
						PHP.Library.Dns.CheckRecordRows(arg1);
					return result;
				}
				case 2: {
					string arg1 = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
					string arg2 = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(2));
					stack.RemoveFrame();
					int result =
						PHP.Library.Dns.CheckRecordRows(arg1, arg2);
					return result;
				}
				default:
					PHP.Core.PhpException.InvalidArgumentCount(null, "checkdnsrr");
					return null;
			}
		}

		/// <summary>
		/// Only the two-argument form exists. Both arguments are converted to strings and passed to
		/// CheckRecords, whose int is returned unchanged.
		/// </summary>
		static public object dns_check_record(object/*!*/ __this, PHP.Core.PhpStack/*!*/ stack)
		{
			switch (stack.ArgCount)
			{
				case 2: {
					string arg1 = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
					string arg2 = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(2));
					stack.RemoveFrame();
					int result =
						PHP.Library.Dns.CheckRecords(arg1, arg2);
					return result;
				}
				default:
					PHP.Core.PhpException.InvalidArgumentCount(null, "dns_check_record");
					return null;
			}
		}

		/// <summary>
		/// Accepts one, two or four arguments. A count of three falls to the default branch and
		/// reports an invalid count.
		/// </summary>
		static public object dns_get_record(object/*!*/ __this, PHP.Core.PhpStack/*!*/ stack)
		{
			switch (stack.ArgCount)
			{
				case 1: {
					string arg1 = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
					stack.RemoveFrame();
					PHP.Core.PhpArray result =
						PHP.Library.Dns.GetRecord(arg1);
					return result;
				}
				case 2: {
					string arg1 = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
					int arg2 = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(2));
					stack.RemoveFrame();
					PHP.Core.PhpArray result =
						PHP.Library.Dns.GetRecord(arg1, (PHP.Library.DnsRecordType)arg2);
					return result;
				}
				case 4: {
					string arg1 = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
					int arg2 = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(2));
					PHP.Core.PhpReference arg3 = stack.PeekReferenceUnchecked(2);
					PHP.Core.PhpReference arg4 = stack.PeekReferenceUnchecked(3);
					stack.RemoveFrame();
					// `ref` arguments must be definitely assigned, so both temporaries start as
					// null before GetRecord may replace them.
					PHP.Core.PhpArray arg3__tmp = null;
					PHP.Core.PhpArray arg4__tmp = null;
					PHP.Core.PhpArray result =
						PHP.Library.Dns.GetRecord(arg1, (PHP.Library.DnsRecordType)arg2, ref arg3__tmp, ref arg4__tmp);
					// Both references are overwritten after the call. If GetRecord leaves a
					// temporary untouched, the PHP variable ends up null.
					arg3.value = arg3__tmp;
					arg4.value = arg4__tmp;
					return result;
				}
				default:
					PHP.Core.PhpException.InvalidArgumentCount(null, "dns_get_record");
					return null;
			}
		}

		/// <summary>
		/// One string argument goes to GetHostByAddress, and its string result is returned without
		/// null mapping.
		/// </summary>
		static public object gethostbyaddr(object/*!*/ __this, PHP.Core.PhpStack/*!*/ stack)
		{
			switch (stack.ArgCount)
			{
				case 1: {
					string arg1 = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
					stack.RemoveFrame();
					string result =
						PHP.Library.Dns.GetHostByAddress(arg1);
					return result;
				}
				default:
					PHP.Core.PhpException.InvalidArgumentCount(null, "gethostbyaddr");
					return null;
			}
		}

		/// <summary>
		/// Converts one argument to a string and returns GetHostByName's string result directly.
		/// </summary>
		static public object gethostbyname(object/*!*/ __this, PHP.Core.PhpStack/*!*/ stack)
		{
			switch (stack.ArgCount)
			{
				case 1: {
					string arg1 = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
					stack.RemoveFrame();
					string result =
						PHP.Library.Dns.GetHostByName(arg1);
					return result;
				}
				default:
					PHP.Core.PhpException.InvalidArgumentCount(null, "gethostbyname");
					return null;
			}
		}

		/// <summary>
		/// Like gethostbyname, but the result is a PhpArray, and a null result becomes PHP false.
		/// </summary>
		static public object gethostbynamel(object/*!*/ __this, PHP.Core.PhpStack/*!*/ stack)
		{
			switch (stack.ArgCount)
			{
				case 1: {
					string arg1 = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
					stack.RemoveFrame();
					PHP.Core.PhpArray result =
						PHP.Library.Dns.GetHostByNameList(arg1);
					return (result != null) ? result : (object)false;
				}
				default:
					PHP.Core.PhpException.InvalidArgumentCount(null, "gethostbynamel");
					return null;
			}
		}

		/// <summary>
		/// Two or three arguments, where every argument after the first must already be a PhpArray.
		/// No conversion is attempted, and a mismatch reports InvalidImplicitCast naming "array".
		/// </summary>
		static public object getmxrr(object/*!*/ __this, PHP.Core.PhpStack/*!*/ stack)
		{
			switch (stack.ArgCount)
			{
				case 2: {
					string arg1 = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
					PHP.Core.PhpArray arg2;
					object arg2__object = stack.PeekValueUnchecked(2);
					// The frame is removed only inside the success branch, once the array check
					// has passed.
					if ((arg2 = arg2__object as PHP.Core.PhpArray) == null)
						PHP.Core.PhpException.InvalidImplicitCast(arg2__object, "array", "getmxrr");
					else
					{
						stack.RemoveFrame();
						bool result =
							PHP.Library.Dns.GetMxRecordRow(arg1, arg2);
						return result;
					}
					return false;
				}
				case 3: {
					string arg1 = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
					PHP.Core.PhpArray arg2;
					object arg2__object = stack.PeekValueUnchecked(2);
					// The checks are nested, so the third argument is examined only when the
					// second is a PhpArray. A failure in either check ends at the shared return
					// false.
					if ((arg2 = arg2__object as PHP.Core.PhpArray) == null)
						PHP.Core.PhpException.InvalidImplicitCast(arg2__object, "array", "getmxrr");
					else
					{
						PHP.Core.PhpArray arg3;
						object arg3__object = stack.PeekValueUnchecked(3);
						if ((arg3 = arg3__object as PHP.Core.PhpArray) == null)
							PHP.Core.PhpException.InvalidImplicitCast(arg3__object, "array", "getmxrr");
						else
						{
							stack.RemoveFrame();
							bool result =
								PHP.Library.Dns.GetMxRecordRow(arg1, arg2, arg3);
							return result;
						}
					}
					return false;
				}
				default:
					PHP.Core.PhpException.InvalidArgumentCount(null, "getmxrr");
					return null;
			}
		}

		/// <summary>
		/// Same type checks and nesting as getmxrr, but the calls go to GetMxRecord instead of
		/// GetMxRecordRow.
		/// </summary>
		static public object dns_get_mx(object/*!*/ __this, PHP.Core.PhpStack/*!*/ stack)
		{
			switch (stack.ArgCount)
			{
				case 2: {
					string arg1 = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
					PHP.Core.PhpArray arg2;
					object arg2__object = stack.PeekValueUnchecked(2);
					if ((arg2 = arg2__object as PHP.Core.PhpArray) == null)
						PHP.Core.PhpException.InvalidImplicitCast(arg2__object, "array", "dns_get_mx");
					else
					{
						stack.RemoveFrame();
						bool result =
							PHP.Library.Dns.GetMxRecord(arg1, arg2);
						return result;
					}
					return false;
				}
				case 3: {
					string arg1 = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
					PHP.Core.PhpArray arg2;
					object arg2__object = stack.PeekValueUnchecked(2);
					if ((arg2 = arg2__object as PHP.Core.PhpArray) == null)
						PHP.Core.PhpException.InvalidImplicitCast(arg2__object, "array", "dns_get_mx");
					else
					{
						PHP.Core.PhpArray arg3;
						object arg3__object = stack.PeekValueUnchecked(3);
						if ((arg3 = arg3__object as PHP.Core.PhpArray) == null)
							PHP.Core.PhpException.InvalidImplicitCast(arg3__object, "array", "dns_get_mx");
						else
						{
							stack.RemoveFrame();
							bool result =
								PHP.Library.Dns.GetMxRecord(arg1, arg2, arg3);
							return result;
						}
					}
					return false;
				}
				default:
					PHP.Core.PhpException.InvalidArgumentCount(null, "dns_get_mx");
					return null;
			}
		}

		/// <summary>
		/// One string argument. A -1 from GetProtocolByName becomes false; for example, 6 is
		/// returned as 6 and -1 as false.
		/// </summary>
		static public object getprotobyname(object/*!*/ __this, PHP.Core.PhpStack/*!*/ stack)
		{
			switch (stack.ArgCount)
			{
				case 1: {
					string arg1 = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
					stack.RemoveFrame();
					int result =
						PHP.Library.Dns.GetProtocolByName(arg1);
					return (result != -1) ? result : (object)false;
				}
				default:
					PHP.Core.PhpException.InvalidArgumentCount(null, "getprotobyname");
					return null;
			}
		}

		/// <summary>
		/// The single argument is converted to an int. A null string from GetProtocolByNumber
		/// becomes false.
		/// </summary>
		static public object getprotobynumber(object/*!*/ __this, PHP.Core.PhpStack/*!*/ stack)
		{
			switch (stack.ArgCount)
			{
				case 1: {
					int arg1 = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(1));
					stack.RemoveFrame();
					string result =
						PHP.Library.Dns.GetProtocolByNumber(arg1);
					return (result != null) ? result : (object)false;
				}
				default:
					PHP.Core.PhpException.InvalidArgumentCount(null, "getprotobynumber");
					return null;
			}
		}

		/// <summary>
		/// Two strings go to GetServiceByName, whose -1 sentinel becomes false like the other
		/// integer lookups.
		/// </summary>
		static public object getservbyname(object/*!*/ __this, PHP.Core.PhpStack/*!*/ stack)
		{
			switch (stack.ArgCount)
			{
				case 2: {
					string arg1 = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
					string arg2 = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(2));
					stack.RemoveFrame();
					int result =
						PHP.Library.Dns.GetServiceByName(arg1, arg2);
					return (result != -1) ? result : (object)false;
				}
				default:
					PHP.Core.PhpException.InvalidArgumentCount(null, "getservbyname");
					return null;
			}
		}

		/// <summary>
		/// An integer and a string go to GetServiceByPort, and a null result is reported to PHP as
		/// false.
		/// </summary>
		static public object getservbyport(object/*!*/ __this, PHP.Core.PhpStack/*!*/ stack)
		{
			switch (stack.ArgCount)
			{
				case 2: {
					int arg1 = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(1));
					string arg2 = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(2));
					stack.RemoveFrame();
					string result =
						PHP.Library.Dns.GetServiceByPort(arg1, arg2);
					return (result != null) ? result : (object)false;
				}
				default:
					PHP.Core.PhpException.InvalidArgumentCount(null, "getservbyport");
					return null;
			}
		}

		/// <summary>
		/// One string argument goes to IPToInteger. Its result is returned as an int, except -1,
		/// which is mapped to false.
		/// </summary>
		static public object ip2long(object/*!*/ __this, PHP.Core.PhpStack/*!*/ stack)
		{
			switch (stack.ArgCount)
			{
				case 1: {
					string arg1 = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
					stack.RemoveFrame();
					int result =
						PHP.Library.Dns.IPToInteger(arg1);
					return (result != -1) ? result : (object)false;
				}
				default:
					PHP.Core.PhpException.InvalidArgumentCount(null, "ip2long");
					return null;
			}
		}

		/// <summary>
		/// The single argument is converted with ObjectToInteger and the string from IntegerToIP is
		/// returned as is.
		/// </summary>
		static public object long2ip(object/*!*/ __this, PHP.Core.PhpStack/*!*/ stack)
		{
			switch (stack.ArgCount)
			{
				case 1: {
					int arg1 = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(1));
					stack.RemoveFrame();
					string result =
						PHP.Library.Dns.IntegerToIP(arg1);
					return result;
				}
				default:
					PHP.Core.PhpException.InvalidArgumentCount(null, "long2ip");
					return null;
			}
		}

		/// <summary>
		/// Accepts any IPhpEnumerable, though the cast error still names "array". The value from
		/// PhpArrays.Current is passed through PhpVariable.Copy with CopyReason.ReturnedByCopy
		/// before it is returned.
		/// </summary>
		static public object current(object/*!*/ __this, PHP.Core.PhpStack/*!*/ stack)
		{
			switch (stack.ArgCount)
			{
				case 1: {
					PHP.Core.IPhpEnumerable arg1;
					object arg1__object = stack.PeekValueUnchecked(1);
					if ((arg1 = arg1__object as PHP.Core.IPhpEnumerable) == null)
						PHP.Core.PhpException.InvalidImplicitCast(arg1__object, "array", "current");
					else
					{
						stack.RemoveFrame();
						object result =
							PHP.Library.PhpArrays.Current(arg1);
						// The same Copy step appears in pos, next, prev, end, reset and array_pop.
						// It does not appear in key or each.
						result = PHP.Core.PhpVariable.Copy(result, PHP.Core.CopyReason.ReturnedByCopy);
						return result;
					}
					return null;
				}
				default:
					PHP.Core.PhpException.InvalidArgumentCount(null, "current");
					return null;
			}
		}

		/// <summary>
		/// Same checks and copy step as current, but it calls PhpArrays.Pos.
		/// </summary>
		static public object pos(object/*!*/ __this, PHP.Core.PhpStack/*!*/ stack)
		{
			switch (stack.ArgCount)
			{
				case 1: {
					PHP.Core.IPhpEnumerable arg1;
					object arg1__object = stack.PeekValueUnchecked(1);
					if ((arg1 = arg1__object as PHP.Core.IPhpEnumerable) == null)
						PHP.Core.PhpException.InvalidImplicitCast(arg1__object, "array", "pos");
					else
					{
						stack.RemoveFrame();
						object result =
							PHP.Library.PhpArrays.Pos(arg1);
						result = PHP.Core.PhpVariable.Copy(result, PHP.Core.CopyReason.ReturnedByCopy);
						return result;
					}
					return null;
				}
				default:
					PHP.Core.PhpException.InvalidArgumentCount(null, "pos");
					return null;
			}
		}

		/// <summary>
		/// Same IPhpEnumerable check as current. The result of PhpArrays.Key is returned without
		/// the Copy step.
		/// </summary>
		static public object key(object/*!*/ __this, PHP.Core.PhpStack/*!*/ stack)
		{
			switch (stack.ArgCount)
			{
				case 1: {
					PHP.Core.IPhpEnumerable arg1;
					object arg1__object = stack.PeekValueUnchecked(1);
					if ((arg1 = arg1__object as PHP.Core.IPhpEnumerable) == null)
						PHP.Core.PhpException.InvalidImplicitCast(arg1__object, "array", "key");
					else
					{
						stack.RemoveFrame();
						object result =
							PHP.Library.PhpArrays.Key(arg1);
						return result;
					}
					return null;
				}
				default:
					PHP.Core.PhpException.InvalidArgumentCount(null, "key");
					return null;
			}
		}

		/// <summary>
		/// Type-checks the argument, calls PhpArrays.Next, and passes the result through the same
		/// ReturnedByCopy step.
		/// </summary>
		static public object next(object/*!*/ __this, PHP.Core.PhpStack/*!*/ stack)
		{
			switch (stack.ArgCount)
			{
				case 1: {
					PHP.Core.IPhpEnumerable arg1;
					object arg1__object = stack.PeekValueUnchecked(1);
					if ((arg1 = arg1__object as PHP.Core.IPhpEnumerable) == null)
						PHP.Core.PhpException.InvalidImplicitCast(arg1__object, "array", "next");
					else
					{
						stack.RemoveFrame();
						object result =
							PHP.Library.PhpArrays.Next(arg1);
						result = PHP.Core.PhpVariable.Copy(result, PHP.Core.CopyReason.ReturnedByCopy);
						return result;
					}
					return null;
				}
				default:
					PHP.Core.PhpException.InvalidArgumentCount(null, "next");
					return null;
			}
		}

		/// <summary>
		/// Mirrors next, with PhpArrays.Prev.
		/// </summary>
		static public object prev(object/*!*/ __this, PHP.Core.PhpStack/*!*/ stack)
		{
			switch (stack.ArgCount)
			{
				case 1: {
					PHP.Core.IPhpEnumerable arg1;
					object arg1__object = stack.PeekValueUnchecked(1);
					if ((arg1 = arg1__object as PHP.Core.IPhpEnumerable) == null)
						PHP.Core.PhpException.InvalidImplicitCast(arg1__object, "array", "prev");
					else
					{
						stack.RemoveFrame();
						object result =
							PHP.Library.PhpArrays.Prev(arg1);
						result = PHP.Core.PhpVariable.Copy(result, PHP.Core.CopyReason.ReturnedByCopy);
						return result;
					}
					return null;
				}
				default:
					PHP.Core.PhpException.InvalidArgumentCount(null, "prev");
					return null;
			}
		}

		/// <summary>
		/// Mirrors next, with PhpArrays.End.
		/// </summary>
		static public object end(object/*!*/ __this, PHP.Core.PhpStack/*!*/ stack)
		{
			switch (stack.ArgCount)
			{
				case 1: {
					PHP.Core.IPhpEnumerable arg1;
					object arg1__object = stack.PeekValueUnchecked(1);
					if ((arg1 = arg1__object as PHP.Core.IPhpEnumerable) == null)
						PHP.Core.PhpException.InvalidImplicitCast(arg1__object, "array", "end");
					else
					{
						stack.RemoveFrame();
						object result =
							PHP.Library.PhpArrays.End(arg1);
						result = PHP.Core.PhpVariable.Copy(result, PHP.Core.CopyReason.ReturnedByCopy);
						return result;
					}
					return null;
				}
				default:
					PHP.Core.PhpException.InvalidArgumentCount(null, "end");
					return null;
			}
		}

		/// <summary>
		/// Mirrors next, with PhpArrays.Reset.
		/// </summary>
		static public object reset(object/*!*/ __this, PHP.Core.PhpStack/*!*/ stack)
		{
			switch (stack.ArgCount)
			{
				case 1: {
					PHP.Core.IPhpEnumerable arg1;
					object arg1__object = stack.PeekValueUnchecked(1);
					if ((arg1 = arg1__object as PHP.Core.IPhpEnumerable) == null)
						PHP.Core.PhpException.InvalidImplicitCast(arg1__object, "array", "reset");
					else
					{
						stack.RemoveFrame();
						object result =
							PHP.Library.PhpArrays.Reset(arg1);
						result = PHP.Core.PhpVariable.Copy(result, PHP.Core.CopyReason.ReturnedByCopy);
						return result;
					}
					return null;
				}
				default:
					PHP.Core.PhpException.InvalidArgumentCount(null, "reset");
					return null;
			}
		}

		/// <summary>
		/// Returns the PhpArray from PhpArrays.Each without a Copy step, with null mapped to false.
		/// A failed cast returns null, not false.
		/// </summary>
		static public object each(object/*!*/ __this, PHP.Core.PhpStack/*!*/ stack)
		{
			switch (stack.ArgCount)
			{
				case 1: {
					PHP.Core.IPhpEnumerable arg1;
					object arg1__object = stack.PeekValueUnchecked(1);
					if ((arg1 = arg1__object as PHP.Core.IPhpEnumerable) == null)
						PHP.Core.PhpException.InvalidImplicitCast(arg1__object, "array", "each");
					else
					{
						stack.RemoveFrame();
						PHP.Core.PhpArray result =
							PHP.Library.PhpArrays.Each(arg1);
						return (result != null) ? result : (object)false;
					}
					return null;
				}
				default:
					PHP.Core.PhpException.InvalidArgumentCount(null, "each");
					return null;
			}
		}

		/// <summary>
		/// Unlike the pointer wrappers, this requires a concrete PhpArray rather than any
		/// IPhpEnumerable. The popped value goes through the ReturnedByCopy step.
		/// </summary>
		static public object array_pop(object/*!*/ __this, PHP.Core.PhpStack/*!*/ stack)
		{
			switch (stack.ArgCount)
			{
				case 1: {
					PHP.Core.PhpArray arg1;
					object arg1__object = stack.PeekValueUnchecked(1);
					if ((arg1 = arg1__object as PHP.Core.PhpArray) == null)
						PHP.Core.PhpException.InvalidImplicitCast(arg1__object, "array", "array_pop");
					else
					{
						stack.RemoveFrame();
						object result =
							PHP.Library.PhpArrays.Pop(arg1);
						result = PHP.Core.PhpVariable.Copy(result, PHP.Core.CopyReason.ReturnedByCopy);
						return result;
					}
					return null;
				}
				default:
					PHP.Core.PhpException.InvalidArgumentCount(null, "array_pop");
					return null;
			}
		}

		/// <summary>
		/// Variadic form: there is no switch, and every value after the first argument is gathered
		/// into an object array for PhpArrays.Push.
		/// </summary>
		static public object array_push(object/*!*/ __this, PHP.Core.PhpStack/*!*/ stack)
		{
			// The count of pushed values is ArgCount - 1. With ArgCount 3, two values are read
			// from positions 2 and 3. ArgCount 1 gives 0 and an empty array. ArgCount 0 gives -1,
			// which fails the check below.
			int arg2__count = stack.ArgCount - 2 + 1;
			if (arg2__count >= 0)
			{
				PHP.Core.PhpArray arg1;
				object arg1__object = stack.PeekValueUnchecked(1);
				if ((arg1 = arg1__object as PHP.Core.PhpArray) == null)
					PHP.Core.PhpException.InvalidImplicitCast(arg1__object, "array", "array_push");
				else
				{
					// The array is sized exactly to the count, so it has length zero when only the
					// target array was passed.
					object[] arg2 = new object[arg2__count];
					{
						int __i = 0;
						while (__i < arg2__count)
						{
							// Each value is copied with CopyReason.PassedByCopy before it is
							// stored. Index __i reads stack position __i + 2, so __i 0 reads the
							// second argument.
							object arg2__element = PHP.Core.PhpVariable.Copy(stack.PeekValueUnchecked(__i + 2), PHP.Core.CopyReason.PassedByCopy);
							arg2[__i] = arg2__element;
							__i++;
						}
					}
					// The frame is removed only after the loop has read every value.
					stack.RemoveFrame();
					int result =
						PHP.Library.PhpArrays.Push(arg1, arg2);
					return result;
				}
				// Reached after a failed PhpArray check, so a non-array first argument yields 0
				// rather than null.
				return 0;
			}
			
			// Reached only when ArgCount is zero, since any positive count gives a non-negative
			// value count.
			PHP.Core.PhpException.InvalidArgumentCount(null, "array_push");
			return null;
		}
	}
}
