/*
 * Forwards the nine gettext functions to an external module named "php_gettext" by function name,
 * and keeps no state of its own. The PHP.Library class takes typed parameters and packs them in
 * call order into an object array. It invokes the external function through
 * Externals.InvokeFunction and converts whatever comes back to a string. The PHP.Dynamic class
 * offers the same names with one instance-and-PhpStack signature, hands the stack straight to
 * Externals.InvokeFunctionDynamic and returns the raw result. The calls are independent, so this
 * code needs no order between them.
 */
using PHP.Core;
using System;
using PHP.Core.Reflection;

#pragma warning disable 1591

namespace PHP.Library
{
	/// <summary>
	/// Each method builds a fresh argument array per call, so concurrent calls share no buffer.
	/// </summary>
	public sealed class Gettext
	{
		/// <summary>
		/// The private constructor keeps the class from being instantiated, since all its members
		/// are static.
		/// </summary>
		private Gettext() { }

		[ImplementsFunction("_")]
		public static string _(string msgid)
		{
			// The array is passed by ref, so the callee may replace or change it; because it is a
			// local, any change stays inside this call.
			object[] args = new object[]{msgid};
			// ObjectToString yields a string whatever type the external module returns.
			return Core.Convert.ObjectToString(Externals.InvokeFunction("php_gettext", "_", ref args, null));
		}

		[ImplementsFunction("bind_textdomain_codeset")]
		public static string bind_textdomain_codeset(string domain, string codeset)
		{
			object[] args = new object[]{domain,codeset};
			return Core.Convert.ObjectToString(Externals.InvokeFunction("php_gettext", "bind_textdomain_codeset", ref args, null));
		}

		[ImplementsFunction("dcgettext")]
		public static string dcgettext(string domain_name, string msgid, int category)
		{
			// The category is boxed as the third element, and element order must follow the
			// external function's parameters because the array is matched by position.
			object[] args = new object[]{domain_name,msgid,category};
			return Core.Convert.ObjectToString(Externals.InvokeFunction("php_gettext", "dcgettext", ref args, null));
		}

		[ImplementsFunction("textdomain")]
		public static string textdomain(string domain)
		{
			object[] args = new object[]{domain};
			return Core.Convert.ObjectToString(Externals.InvokeFunction("php_gettext", "textdomain", ref args, null));
		}

		[ImplementsFunction("bindtextdomain")]
		public static string bindtextdomain(string domain_name, string dir)
		{
			object[] args = new object[]{domain_name,dir};
			return Core.Convert.ObjectToString(Externals.InvokeFunction("php_gettext", "bindtextdomain", ref args, null));
		}

		[ImplementsFunction("dgettext")]
		public static string dgettext(string domain_name, string msgid)
		{
			object[] args = new object[]{domain_name,msgid};
			return Core.Convert.ObjectToString(Externals.InvokeFunction("php_gettext", "dgettext", ref args, null));
		}

		[ImplementsFunction("gettext")]
		public static string gettext(string msgid)
		{
			object[] args = new object[]{msgid};
			return Core.Convert.ObjectToString(Externals.InvokeFunction("php_gettext", "gettext", ref args, null));
		}

		[ImplementsFunction("dngettext")]
		public static string dngettext(string domain, string msgid1, string msgid2, int count)
		{
			// The count is boxed as the last element, after both message ids.
			object[] args = new object[]{domain,msgid1,msgid2,count};
			return Core.Convert.ObjectToString(Externals.InvokeFunction("php_gettext", "dngettext", ref args, null));
		}

		[ImplementsFunction("ngettext")]
		public static string ngettext(string msgid1, string msgid2, int count)
		{
			object[] args = new object[]{msgid1,msgid2,count};
			return Core.Convert.ObjectToString(Externals.InvokeFunction("php_gettext", "ngettext", ref args, null));
		}

	} // class

} // namespace

namespace PHP.Dynamic
{
#pragma warning disable 1591

/// <summary>
/// Unlike the typed class, these methods pack nothing themselves: the external call reads its
/// arguments from the PhpStack.
/// </summary>
public sealed class Gettext
{
	private Gettext() { }

	public static object _(object instance, PhpStack stack)
	{
		// The result is returned as an object, not converted to a string.
		return PHP.Core.Externals.InvokeFunctionDynamic("php_gettext", "_", stack, null);
	}

	public static object bind_textdomain_codeset(object instance, PhpStack stack)
	{
		return PHP.Core.Externals.InvokeFunctionDynamic("php_gettext", "bind_textdomain_codeset", stack, null);
	}

	public static object dcgettext(object instance, PhpStack stack)
	{
		return PHP.Core.Externals.InvokeFunctionDynamic("php_gettext", "dcgettext", stack, null);
	}

	public static object textdomain(object instance, PhpStack stack)
	{
		return PHP.Core.Externals.InvokeFunctionDynamic("php_gettext", "textdomain", stack, null);
	}

	public static object bindtextdomain(object instance, PhpStack stack)
	{
		return PHP.Core.Externals.InvokeFunctionDynamic("php_gettext", "bindtextdomain", stack, null);
	}

	public static object dgettext(object instance, PhpStack stack)
	{
		return PHP.Core.Externals.InvokeFunctionDynamic("php_gettext", "dgettext", stack, null);
	}

	public static object gettext(object instance, PhpStack stack)
	{
		return PHP.Core.Externals.InvokeFunctionDynamic("php_gettext", "gettext", stack, null);
	}

	public static object dngettext(object instance, PhpStack stack)
	{
		return PHP.Core.Externals.InvokeFunctionDynamic("php_gettext", "dngettext", stack, null);
	}

	public static object ngettext(object instance, PhpStack stack)
	{
		// The methods in this class differ only in the function name they pass.
		return PHP.Core.Externals.InvokeFunctionDynamic("php_gettext", "ngettext", stack, null);
	}

} // class

} // namespace
