/*
 * Connects dynamically invoked PHP functions to library routines for output buffering, locale, the
 * tokenizer, URL rewriting, runtime information, mail, source highlighting and stream sockets.
 * Most methods switch on stack.ArgCount to pick the library overload that matches the number of
 * supplied arguments. Arguments are read by 1-based position with PeekValueUnchecked and converted
 * with Convert, and RemoveFrame is called before the library routine runs. Results are returned as
 * object, and several methods turn a null or -1 result into PHP false. An argument count with no
 * matching case reports PhpException.InvalidArgumentCount and yields null.
 */
using System;
using PHP;
using PHP.Core;
using PHP.Core.Reflection;
using Convert=PHP.Core.Convert;
namespace PHP.Dynamic
{
public sealed partial class PhpNetClassLibrary
{
	/// <summary>
	/// Takes no arguments. Any other count reports InvalidArgumentCount and falls through to the
	/// final null.
	/// </summary>
	public static object ob_get_length(object @__obj, PhpStack @stack)
	{
		switch (stack.ArgCount
- 0)
		{
			case 0:
			{
				stack.RemoveFrame();
				int @retval=PHP.Library.Output.GetLength();
				// A length of -1 from Output.GetLength is returned as false. Any other value,
				// including 0, is boxed as an int, so an empty buffer gives 0 and not false.
				object @__TMP_REF_0=(@retval!=-1)?((object)(@retval)):((object)(false));
				return(@__TMP_REF_0);
			}
			default:
			{
				PhpException.InvalidArgumentCount(null, "ob_get_length");
				break;
			}
		}
		// Reached when InvalidArgumentCount returns. PHP code then sees null, not false, for a
		// wrong argument count, and this pattern closes every method below.
		return(null);
	}
	/// <summary>
	/// Zero arguments calls the parameterless GetStatus overload. One argument is converted to bool
	/// and selects the full_status overload.
	/// </summary>
	public static object ob_get_status(object @__obj, PhpStack @stack)
	{
		switch (stack.ArgCount
- 0)
		{
			case 0:
			{
				stack.RemoveFrame();
				PhpArray @retval=PHP.Library.Output.GetStatus();
				return(@retval);
			}
			case 1:
			{
				// The argument is peeked before RemoveFrame, while the frame is still in place.
				// Every method here that calls RemoveFrame reads its arguments first.
				bool @full_status=Convert.ObjectToBoolean(stack.PeekValueUnchecked(1));
				stack.RemoveFrame();
				PhpArray @retval=PHP.Library.Output.GetStatus(@full_status);
				return(@retval);
			}
			default:
			{
				PhpException.InvalidArgumentCount(null, "ob_get_status");
				break;
			}
		}
		return(null);
	}
	/// <summary>
	/// Returns null both after FlushHttpBuffers and after a wrong argument count, so the return
	/// value cannot tell the two apart.
	/// </summary>
	public static object flush(object @__obj, PhpStack @stack)
	{
		switch (stack.ArgCount
- 0)
		{
			case 0:
			{
				stack.RemoveFrame();
				PHP.Library.Output.FlushHttpBuffers();
				return(null);
			}
			default:
			{
				PhpException.InvalidArgumentCount(null, "flush");
				break;
			}
		}
		return(null);
	}
	/// <summary>
	/// Calls FlushOutputBuffer, a different routine from the FlushHttpBuffers used by flush. It
	/// returns null whatever the outcome.
	/// </summary>
	public static object ob_flush(object @__obj, PhpStack @stack)
	{
		switch (stack.ArgCount
- 0)
		{
			case 0:
			{
				stack.RemoveFrame();
				PHP.Library.Output.FlushOutputBuffer();
				return(null);
			}
			default:
			{
				PhpException.InvalidArgumentCount(null, "ob_flush");
				break;
			}
		}
		return(null);
	}
	/// <summary>
	/// With no argument the parameterless ImplicitFlush overload is used, so its default comes from
	/// the library and not from here. One argument is converted with Convert.ObjectToBoolean.
	/// </summary>
	public static object ob_implicit_flush(object @__obj, PhpStack @stack)
	{
		switch (stack.ArgCount
- 0)
		{
			case 0:
			{
				stack.RemoveFrame();
				PHP.Library.Output.ImplicitFlush();
				return(null);
			}
			case 1:
			{
				bool @enable=Convert.ObjectToBoolean(stack.PeekValueUnchecked(1));
				stack.RemoveFrame();
				PHP.Library.Output.ImplicitFlush(@enable);
				return(null);
			}
			default:
			{
				PhpException.InvalidArgumentCount(null, "ob_implicit_flush");
				break;
			}
		}
		return(null);
	}
	/// <summary>
	/// Takes no arguments and returns the PhpArray from Output.GetHandlers unchanged.
	/// </summary>
	public static object ob_list_handlers(object @__obj, PhpStack @stack)
	{
		switch (stack.ArgCount
- 0)
		{
			case 0:
			{
				stack.RemoveFrame();
				PhpArray @retval=PHP.Library.Output.GetHandlers();
				return(@retval);
			}
			default:
			{
				PhpException.InvalidArgumentCount(null, "ob_list_handlers");
				break;
			}
		}
		return(null);
	}
	/// <summary>
	/// One argument passes only the buffer string. A second argument is converted to int as the
	/// mode. A null PhpBytes from GzipHandler is returned as null, not false.
	/// </summary>
	public static object ob_gzhandler(object @__obj, PhpStack @stack)
	{
		switch (stack.ArgCount)
		{
			case 1:
			{
				string @buffer=Convert.ObjectToString(stack.PeekValueUnchecked(1));
				stack.RemoveFrame();
				PhpBytes @retval=PHP.Library.Output.GzipHandler(@buffer);
				return(@retval);
			}
			case 2:
			{
				string @buffer=Convert.ObjectToString(stack.PeekValueUnchecked(1));
				int @mode=Convert.ObjectToInteger(stack.PeekValueUnchecked(2));
				stack.RemoveFrame();
				PhpBytes @retval=PHP.Library.Output.GzipHandler(@buffer, @mode);
				return(@retval);
			}
			default:
			{
				PhpException.InvalidArgumentCount(null, "ob_gzhandler");
				break;
			}
		}
		return(null);
	}
	/// <summary>
	/// Takes no arguments and returns the array built by Locale.localeconv unchanged.
	/// </summary>
	public static object localeconv(object @__obj, PhpStack @stack)
	{
		switch (stack.ArgCount
- 0)
		{
			case 0:
			{
				stack.RemoveFrame();
				PhpArray @retval=PHP.Library.Locale.localeconv();
				return(@retval);
			}
			default:
			{
				PhpException.InvalidArgumentCount(null, "localeconv");
				break;
			}
		}
		return(null);
	}
	/// <summary>
	/// Accepts two or more arguments: the category, a locale value left unconverted, and any number
	/// of further locale values.
	/// </summary>
	public static object setlocale(object @__obj, PhpStack @stack)
	{
		switch (stack.ArgCount
)
		{
			case 2:
			{
				break;
			}
		}
		// Counts the arguments beyond the first two, and a negative value means fewer than two
		// were passed. For example, 4 arguments give 2, so positions 3 and 4 are copied into
		// more_locales.
		int @__temp_arg_count=stack.ArgCount-2;
		if (@__temp_arg_count>=0)
		{
			int @category=Convert.ObjectToInteger(stack.PeekValueUnchecked(1));
			// The locale is passed as a raw object, so its conversion is left to Locale.SetLocale.
			object @locale=stack.PeekValueUnchecked(2);
			// With exactly two arguments this is an empty array, not null, so SetLocale always
			// receives an array here.
			object[] @more_locales=new object[@__temp_arg_count];
			for (int @i=0;@i<@__temp_arg_count;@i++)
			{
				// Extra locales start at stack position 3, after the category and the locale,
				// which is why the offset is i+3.
				object @locale_val=stack.PeekValueUnchecked(@i+3);
				@more_locales[@i]=@locale_val;
			}
			stack.RemoveFrame();
			// The int category is cast straight to Locale.Category with no range check here, so
			// any number reaches SetLocale unchanged.
			string @retval=PHP.Library.Locale.SetLocale((PHP.Library.Locale.Category)@category, @locale, @more_locales);
			object @__TMP_REF_0=@retval;
			// A null result from SetLocale is reported to PHP as false. A non-null string is
			// returned unchanged.
			return((@__TMP_REF_0!=null)?(@__TMP_REF_0):((object)(false)));
		}
		// Reached only when fewer than two arguments were supplied.
		PhpException.InvalidArgumentCount(null, "setlocale");
		return(null);
	}
	/// <summary>
	/// Both arguments are converted to strings first. The int from StringCollate is boxed and
	/// returned as is.
	/// </summary>
	public static object strcoll(object @__obj, PhpStack @stack)
	{
		switch (stack.ArgCount
			)
		{
			case 2:
			{
				string @str1=Convert.ObjectToString(stack.PeekValueUnchecked(1));
				string @str2=Convert.ObjectToString(stack.PeekValueUnchecked(2));
				stack.RemoveFrame();
				int @retval=PHP.Library.Locale.StringCollate(@str1, @str2);
				return((object)(@retval));
			}
			default:
			{
				PhpException.InvalidArgumentCount(null, "strcoll");
				break;
			}
		}
		return(null);
	}
	/// <summary>
	/// The item number is passed as a plain int. A null string from the library is returned as
	/// null, not false.
	/// </summary>
	public static object nl_langinfo(object @__obj, PhpStack @stack)
	{
		switch (stack.ArgCount)
		{
			case 1:
			{
				int @item=Convert.ObjectToInteger(stack.PeekValueUnchecked(1));
				stack.RemoveFrame();
				string @retval=PHP.Library.Locale.nl_langinfo(@item);
				return(@retval);
			}
			default:
			{
				PhpException.InvalidArgumentCount(null, "nl_langinfo");
				break;
			}
		}
		return(null);
	}
	/// <summary>
	/// Exactly one argument is required. It is converted to a string before
	/// PhpTokenizer.GetAllTokens tokenizes it.
	/// </summary>
	public static object token_get_all(object @__obj, PhpStack @stack)
	{
		switch (stack.ArgCount)
		{
			case 1:
			{
				string @source=Convert.ObjectToString(stack.PeekValueUnchecked(1));
				stack.RemoveFrame();
				PhpArray @retval=PHP.Library.PhpTokenizer.GetAllTokens(@source);
				return(@retval);
			}
			default:
			{
				PhpException.InvalidArgumentCount(null, "token_get_all");
				break;
			}
		}
		return(null);
	}
	public static object token_name(object @__obj, PhpStack @stack)
	{
		switch (stack.ArgCount)
		{
			case 1:
			{
				int @type=Convert.ObjectToInteger(stack.PeekValueUnchecked(1));
				stack.RemoveFrame();
				// The integer is cast to PhpTokenizer.Tokens with no validation, so any int
				// reaches GetTokenName.
				string @retval=PHP.Library.PhpTokenizer.GetTokenName((PHP.Library.PhpTokenizer.Tokens)@type);
				return(@retval);
			}
			default:
			{
				PhpException.InvalidArgumentCount(null, "token_name");
				break;
			}
		}
		return(null);
	}
	/// <summary>
	/// Requires exactly two arguments, name then value, both converted to strings. The boolean
	/// result is boxed.
	/// </summary>
	public static object output_add_rewrite_var(object @__obj, PhpStack @stack)
	{
		switch (stack.ArgCount)
		{
			case 2:
			{
				string @name=Convert.ObjectToString(stack.PeekValueUnchecked(1));
				string @value=Convert.ObjectToString(stack.PeekValueUnchecked(2));
				stack.RemoveFrame();
				bool @retval=PHP.Library.UrlRewriter.AddRewriteVariable(@name, @value);
				return((object)(@retval));
			}
			default:
			{
				PhpException.InvalidArgumentCount(null, "output_add_rewrite_var");
				break;
			}
		}
		return(null);
	}
	/// <summary>
	/// Takes no arguments and boxes the boolean from ResetRewriteVariables.
	/// </summary>
	public static object output_reset_rewrite_vars(object @__obj, PhpStack @stack)
	{
		switch (stack.ArgCount
- 0)
		{
			case 0:
			{
				stack.RemoveFrame();
				bool @retval=PHP.Library.UrlRewriter.ResetRewriteVariables();
				return((object)(@retval));
			}
			default:
			{
				PhpException.InvalidArgumentCount(null, "output_reset_rewrite_vars");
				break;
			}
		}
		return(null);
	}
	/// <summary>
	/// Zero arguments leaves the section choice to the parameterless PhpInfo overload. One argument
	/// is converted to int and cast to PhpInfoSections without checking.
	/// </summary>
	public static object phpinfo(object @__obj, PhpStack @stack)
	{
		switch (stack.ArgCount
- 0)
		{
			case 0:
			{
				stack.RemoveFrame();
				int @retval=PHP.Library.Misc.PhpInfo();
				return((object)(@retval));
			}
			case 1:
			{
				int @what=Convert.ObjectToInteger(stack.PeekValueUnchecked(1));
				stack.RemoveFrame();
				int @retval=PHP.Library.Misc.PhpInfo((PHP.Library.PhpInfoSections)@what);
				return((object)(@retval));
			}
			default:
			{
				PhpException.InvalidArgumentCount(null, "phpinfo");
				break;
			}
		}
		return(null);
	}
	/// <summary>
	/// Same shape as phpinfo, but the library call returns nothing, so both valid forms return
	/// null.
	/// </summary>
	public static object phpcredits(object @__obj, PhpStack @stack)
	{
		switch (stack.ArgCount
- 0)
		{
			case 0:
			{
				stack.RemoveFrame();
				PHP.Library.Misc.PhpCredits();
				return(null);
			}
			case 1:
			{
				int @what=Convert.ObjectToInteger(stack.PeekValueUnchecked(1));
				stack.RemoveFrame();
				PHP.Library.Misc.PhpCredits((PHP.Library.PhpCreditsSections)@what);
				return(null);
			}
			default:
			{
				PhpException.InvalidArgumentCount(null, "phpcredits");
				break;
			}
		}
		return(null);
	}
	public static object phpversion(object @__obj, PhpStack @stack)
	{
		switch (stack.ArgCount
- 0)
		{
			case 0:
			{
				stack.RemoveFrame();
				string @retval=PHP.Library.Misc.PhpVersion();
				return(@retval);
			}
			case 1:
			{
				string @extension=Convert.ObjectToString(stack.PeekValueUnchecked(1));
				stack.RemoveFrame();
				string @retval=PHP.Library.Misc.PhpVersion(@extension);
				object @__TMP_REF_0=@retval;
				// Only the one-argument form maps a null result to false. The parameterless form
				// returns PhpVersion's string as is.
				return((@__TMP_REF_0!=null)?(@__TMP_REF_0):((object)(false)));
			}
			default:
			{
				PhpException.InvalidArgumentCount(null, "phpversion");
				break;
			}
		}
		return(null);
	}
	/// <summary>
	/// Two arguments return the boxed int comparison result. Three arguments return the object
	/// VersionCompare produces for the relationship string, passed through unchanged.
	/// </summary>
	public static object version_compare(object @__obj, PhpStack @stack)
	{
		switch (stack.ArgCount)
		{
			case 2:
			{
				string @version1=Convert.ObjectToString(stack.PeekValueUnchecked(1));
				string @version2=Convert.ObjectToString(stack.PeekValueUnchecked(2));
				stack.RemoveFrame();
				int @retval=PHP.Library.Misc.VersionCompare(@version1, @version2);
				return((object)(@retval));
			}
			case 3:
			{
				string @version1=Convert.ObjectToString(stack.PeekValueUnchecked(1));
				string @version2=Convert.ObjectToString(stack.PeekValueUnchecked(2));
				string @relationship=Convert.ObjectToString(stack.PeekValueUnchecked(3));
				stack.RemoveFrame();
				object @retval=PHP.Library.Misc.VersionCompare(@version1, @version2, @relationship);
				return(@retval);
			}
			default:
			{
				PhpException.InvalidArgumentCount(null, "version_compare");
				break;
			}
		}
		return(null);
	}
	/// <summary>
	/// Takes no arguments and returns the library's string unchanged.
	/// </summary>
	public static object zend_version(object @__obj, PhpStack @stack)
	{
		switch (stack.ArgCount
- 0)
		{
			case 0:
			{
				stack.RemoveFrame();
				string @retval=PHP.Library.Misc.ZendVersion();
				return(@retval);
			}
			default:
			{
				PhpException.InvalidArgumentCount(null, "zend_version");
				break;
			}
		}
		return(null);
	}
	/// <summary>
	/// The optional mode is converted to a string. With no argument the parameterless PhpUName
	/// overload is used.
	/// </summary>
	public static object php_uname(object @__obj, PhpStack @stack)
	{
		switch (stack.ArgCount
- 0)
		{
			case 0:
			{
				stack.RemoveFrame();
				string @retval=PHP.Library.Misc.PhpUName();
				return(@retval);
			}
			case 1:
			{
				string @mode=Convert.ObjectToString(stack.PeekValueUnchecked(1));
				stack.RemoveFrame();
				string @retval=PHP.Library.Misc.PhpUName(@mode);
				return(@retval);
			}
			default:
			{
				PhpException.InvalidArgumentCount(null, "php_uname");
				break;
			}
		}
		return(null);
	}
	/// <summary>
	/// The library returns an int, so the value given to PHP is limited to the Int32 range by that
	/// signature.
	/// </summary>
	public static object memory_get_usage(object @__obj, PhpStack @stack)
	{
		switch (stack.ArgCount
- 0)
		{
			case 0:
			{
				stack.RemoveFrame();
				int @retval=PHP.Library.Misc.MemoryGetUsage();
				return((object)(@retval));
			}
			default:
			{
				PhpException.InvalidArgumentCount(null, "memory_get_usage");
				break;
			}
		}
		return(null);
	}
	/// <summary>
	/// Takes no arguments and returns PhpSapiName's string unchanged.
	/// </summary>
	public static object php_sapi_name(object @__obj, PhpStack @stack)
	{
		switch (stack.ArgCount
- 0)
		{
			case 0:
			{
				stack.RemoveFrame();
				string @retval=PHP.Library.Misc.PhpSapiName();
				return(@retval);
			}
			default:
			{
				PhpException.InvalidArgumentCount(null, "php_sapi_name");
				break;
			}
		}
		return(null);
	}
	/// <summary>
	/// This zero-argument wrapper and the ones after it differ only in the Misc method called and
	/// in whether the result is an int to box or a string to return directly.
	/// </summary>
	public static object getmypid(object @__obj, PhpStack @stack)
	{
		switch (stack.ArgCount
- 0)
		{
			case 0:
			{
				stack.RemoveFrame();
				int @retval=PHP.Library.Misc.GetCurrentProcessId();
				return((object)(@retval));
			}
			default:
			{
				PhpException.InvalidArgumentCount(null, "getmypid");
				break;
			}
		}
		return(null);
	}
	public static object getlastmod(object @__obj, PhpStack @stack)
	{
		switch (stack.ArgCount
- 0)
		{
			case 0:
			{
				stack.RemoveFrame();
				int @retval=PHP.Library.Misc.GetLastModification();
				return((object)(@retval));
			}
			default:
			{
				PhpException.InvalidArgumentCount(null, "getlastmod");
				break;
			}
		}
		return(null);
	}
	public static object get_current_user(object @__obj, PhpStack @stack)
	{
		switch (stack.ArgCount
- 0)
		{
			case 0:
			{
				stack.RemoveFrame();
				string @retval=PHP.Library.Misc.GetCurrentUser();
				return(@retval);
			}
			default:
			{
				PhpException.InvalidArgumentCount(null, "get_current_user");
				break;
			}
		}
		return(null);
	}
	public static object getmyuid(object @__obj, PhpStack @stack)
	{
		switch (stack.ArgCount
- 0)
		{
			case 0:
			{
				stack.RemoveFrame();
				int @retval=PHP.Library.Misc.GetCurrentUserId();
				return((object)(@retval));
			}
			default:
			{
				PhpException.InvalidArgumentCount(null, "getmyuid");
				break;
			}
		}
		return(null);
	}
	/// <summary>
	/// Takes exactly one argument, the count converted to int, and returns null once Misc.sleep
	/// returns.
	/// </summary>
	public static object sleep(object @__obj, PhpStack @stack)
	{
		switch (stack.ArgCount)
		{
			case 1:
			{
				int @sec=Convert.ObjectToInteger(stack.PeekValueUnchecked(1));
				stack.RemoveFrame();
				PHP.Library.Misc.sleep(@sec);
				return(null);
			}
			default:
			{
				PhpException.InvalidArgumentCount(null, "sleep");
				break;
			}
		}
		return(null);
	}
	/// <summary>
	/// The argument is converted with Convert.ObjectToInteger, so values outside the Int32 range
	/// follow that conversion's rules before reaching Misc.usleep.
	/// </summary>
	public static object usleep(object @__obj, PhpStack @stack)
	{
		switch (stack.ArgCount)
		{
			case 1:
			{
				int @micro_sec=Convert.ObjectToInteger(stack.PeekValueUnchecked(1));
				stack.RemoveFrame();
				PHP.Library.Misc.usleep(@micro_sec);
				return(null);
			}
			default:
			{
				PhpException.InvalidArgumentCount(null, "usleep");
				break;
			}
		}
		return(null);
	}
	/// <summary>
	/// The extension name is converted to a string, and the boolean from LoadExtension is boxed.
	/// </summary>
	public static object dl(object @__obj, PhpStack @stack)
	{
		switch (stack.ArgCount)
		{
			case 1:
			{
				string @extension_name=Convert.ObjectToString(stack.PeekValueUnchecked(1));
				stack.RemoveFrame();
				bool @retval=PHP.Library.Misc.LoadExtension(@extension_name);
				return((object)(@retval));
			}
			default:
			{
				PhpException.InvalidArgumentCount(null, "dl");
				break;
			}
		}
		return(null);
	}
	/// <summary>
	/// Requires one argument. It returns true or false from ExtensionLoaded, boxed.
	/// </summary>
	public static object extension_loaded(object @__obj, PhpStack @stack)
	{
		switch (stack.ArgCount)
		{
			case 1:
			{
				string @name=Convert.ObjectToString(stack.PeekValueUnchecked(1));
				stack.RemoveFrame();
				bool @retval=PHP.Library.Misc.ExtensionLoaded(@name);
				return((object)(@retval));
			}
			default:
			{
				PhpException.InvalidArgumentCount(null, "extension_loaded");
				break;
			}
		}
		return(null);
	}
	public static object get_loaded_extensions(object @__obj, PhpStack @stack)
	{
		switch (stack.ArgCount
- 0)
		{
			case 0:
			{
				stack.RemoveFrame();
				PhpArray @retval=PHP.Library.Misc.GetLoadedExtensions();
				return(@retval);
			}
			default:
			{
				PhpException.InvalidArgumentCount(null, "get_loaded_extensions");
				break;
			}
		}
		return(null);
	}
	/// <summary>
	/// A null PhpArray from GetExtensionFunctions passes through as null rather than false.
	/// </summary>
	public static object get_extension_funcs(object @__obj, PhpStack @stack)
	{
		switch (stack.ArgCount)
		{
			case 1:
			{
				string @extension_name=Convert.ObjectToString(stack.PeekValueUnchecked(1));
				stack.RemoveFrame();
				PhpArray @retval=PHP.Library.Misc.GetExtensionFunctions(@extension_name);
				return(@retval);
			}
			default:
			{
				PhpException.InvalidArgumentCount(null, "get_extension_funcs");
				break;
			}
		}
		return(null);
	}
	/// <summary>
	/// Calls GetRequiredFiles, a separate library method from the GetIncludedFiles used by
	/// get_included_files.
	/// </summary>
	public static object get_required_files(object @__obj, PhpStack @stack)
	{
		switch (stack.ArgCount
- 0)
		{
			case 0:
			{
				stack.RemoveFrame();
				PhpArray @retval=PHP.Library.Misc.GetRequiredFiles();
				return(@retval);
			}
			default:
			{
				PhpException.InvalidArgumentCount(null, "get_required_files");
				break;
			}
		}
		return(null);
	}
	public static object get_included_files(object @__obj, PhpStack @stack)
	{
		switch (stack.ArgCount
- 0)
		{
			case 0:
			{
				stack.RemoveFrame();
				PhpArray @retval=PHP.Library.Misc.GetIncludedFiles();
				return(@retval);
			}
			default:
			{
				PhpException.InvalidArgumentCount(null, "get_included_files");
				break;
			}
		}
		return(null);
	}
	/// <summary>
	/// A null string from GetMimeContentType is returned as null, not false.
	/// </summary>
	public static object mime_content_type(object @__obj, PhpStack @stack)
	{
		switch (stack.ArgCount)
		{
			case 1:
			{
				string @filename=Convert.ObjectToString(stack.PeekValueUnchecked(1));
				stack.RemoveFrame();
				string @retval=PHP.Library.Misc.GetMimeContentType(@filename);
				return(@retval);
			}
			default:
			{
				PhpException.InvalidArgumentCount(null, "mime_content_type");
				break;
			}
		}
		return(null);
	}
	public static object zend_logo_guid(object @__obj, PhpStack @stack)
	{
		switch (stack.ArgCount
- 0)
		{
			case 0:
			{
				stack.RemoveFrame();
				string @retval=PHP.Library.Misc.ZendLogoGuid();
				return(@retval);
			}
			default:
			{
				PhpException.InvalidArgumentCount(null, "zend_logo_guid");
				break;
			}
		}
		return(null);
	}
	public static object php_logo_guid(object @__obj, PhpStack @stack)
	{
		switch (stack.ArgCount
- 0)
		{
			case 0:
			{
				stack.RemoveFrame();
				string @retval=PHP.Library.Misc.PhpLogoGuid();
				return(@retval);
			}
			default:
			{
				PhpException.InvalidArgumentCount(null, "php_logo_guid");
				break;
			}
		}
		return(null);
	}
	public static object getmygid(object @__obj, PhpStack @stack)
	{
		switch (stack.ArgCount
- 0)
		{
			case 0:
			{
				stack.RemoveFrame();
				int @retval=PHP.Library.Misc.GetMyGid();
				return((object)(@retval));
			}
			default:
			{
				PhpException.InvalidArgumentCount(null, "getmygid");
				break;
			}
		}
		return(null);
	}
	public static object getmyinode(object @__obj, PhpStack @stack)
	{
		switch (stack.ArgCount
- 0)
		{
			case 0:
			{
				stack.RemoveFrame();
				int @retval=PHP.Library.Misc.GetMyINode();
				return((object)(@retval));
			}
			default:
			{
				PhpException.InvalidArgumentCount(null, "getmyinode");
				break;
			}
		}
		return(null);
	}
	/// <summary>
	/// Accepts three to five arguments. Each extra argument is converted to a string and selects
	/// the next longer Mailer.Mail overload, so omitted headers or parameters are left to the
	/// library's defaults.
	/// </summary>
	public static object mail(object @__obj, PhpStack @stack)
	{
		switch (stack.ArgCount)
		{
			case 3:
			{
				string @to=Convert.ObjectToString(stack.PeekValueUnchecked(1));
				string @subject=Convert.ObjectToString(stack.PeekValueUnchecked(2));
				string @message=Convert.ObjectToString(stack.PeekValueUnchecked(3));
				stack.RemoveFrame();
				bool @retval=PHP.Library.Mailer.Mail(@to, @subject, @message);
				return((object)(@retval));
			}
			case 4:
			{
				string @to=Convert.ObjectToString(stack.PeekValueUnchecked(1));
				string @subject=Convert.ObjectToString(stack.PeekValueUnchecked(2));
				string @message=Convert.ObjectToString(stack.PeekValueUnchecked(3));
				string @additional_headers=Convert.ObjectToString(stack.PeekValueUnchecked(4));
				stack.RemoveFrame();
				bool @retval=PHP.Library.Mailer.Mail(@to, @subject, @message, @additional_headers);
				return((object)(@retval));
			}
			case 5:
			{
				string @to=Convert.ObjectToString(stack.PeekValueUnchecked(1));
				string @subject=Convert.ObjectToString(stack.PeekValueUnchecked(2));
				string @message=Convert.ObjectToString(stack.PeekValueUnchecked(3));
				string @additional_headers=Convert.ObjectToString(stack.PeekValueUnchecked(4));
				string @additional_parameters=Convert.ObjectToString(stack.PeekValueUnchecked(5));
				stack.RemoveFrame();
				bool @retval=PHP.Library.Mailer.Mail(@to, @subject, @message, @additional_headers, @additional_parameters);
				return((object)(@retval));
			}
			default:
			{
				PhpException.InvalidArgumentCount(null, "mail");
				break;
			}
		}
		return(null);
	}
	/// <summary>
	/// The address is converted to a string, and the int from Mailer.ezmlm_hash is boxed.
	/// </summary>
	public static object ezmlm_hash(object @__obj, PhpStack @stack)
	{
		switch (stack.ArgCount)
		{
			case 1:
			{
				string @address=Convert.ObjectToString(stack.PeekValueUnchecked(1));
				stack.RemoveFrame();
				int @retval=PHP.Library.Mailer.ezmlm_hash(@address);
				return((object)(@retval));
			}
			default:
			{
				PhpException.InvalidArgumentCount(null, "ezmlm_hash");
				break;
			}
		}
		return(null);
	}
	/// <summary>
	/// A second argument is converted to bool as return_result and selects the two-parameter
	/// overload. In both forms the object from HighlightFile is returned unchanged.
	/// </summary>
	public static object highlight_file(object @__obj, PhpStack @stack)
	{
		switch (stack.ArgCount)
		{
			case 1:
			{
				string @file_name=Convert.ObjectToString(stack.PeekValueUnchecked(1));
				stack.RemoveFrame();
				object @retval=PHP.Library.Highlighting.HighlightFile(@file_name);
				return(@retval);
			}
			case 2:
			{
				string @file_name=Convert.ObjectToString(stack.PeekValueUnchecked(1));
				bool @return_result=Convert.ObjectToBoolean(stack.PeekValueUnchecked(2));
				stack.RemoveFrame();
				object @retval=PHP.Library.Highlighting.HighlightFile(@file_name, @return_result);
				return(@retval);
			}
			default:
			{
				PhpException.InvalidArgumentCount(null, "highlight_file");
				break;
			}
		}
		return(null);
	}
	/// <summary>
	/// Same shape as highlight_file, but the first argument is source text passed to
	/// HighlightString.
	/// </summary>
	public static object highlight_string(object @__obj, PhpStack @stack)
	{
		switch (stack.ArgCount)
		{
			case 1:
			{
				string @str=Convert.ObjectToString(stack.PeekValueUnchecked(1));
				stack.RemoveFrame();
				object @retval=PHP.Library.Highlighting.HighlightString(@str);
				return(@retval);
			}
			case 2:
			{
				string @str=Convert.ObjectToString(stack.PeekValueUnchecked(1));
				bool @return_result=Convert.ObjectToBoolean(stack.PeekValueUnchecked(2));
				stack.RemoveFrame();
				object @retval=PHP.Library.Highlighting.HighlightString(@str, @return_result);
				return(@retval);
			}
			default:
			{
				PhpException.InvalidArgumentCount(null, "highlight_string");
				break;
			}
		}
		return(null);
	}
	/// <summary>
	/// Same shape as highlight_file, but calls Highlighting.ShowSource with the converted string.
	/// </summary>
	public static object show_source(object @__obj, PhpStack @stack)
	{
		switch (stack.ArgCount)
		{
			case 1:
			{
				string @str=Convert.ObjectToString(stack.PeekValueUnchecked(1));
				stack.RemoveFrame();
				object @retval=PHP.Library.Highlighting.ShowSource(@str);
				return(@retval);
			}
			case 2:
			{
				string @str=Convert.ObjectToString(stack.PeekValueUnchecked(1));
				bool @return_result=Convert.ObjectToBoolean(stack.PeekValueUnchecked(2));
				stack.RemoveFrame();
				object @retval=PHP.Library.Highlighting.ShowSource(@str, @return_result);
				return(@retval);
			}
			default:
			{
				PhpException.InvalidArgumentCount(null, "show_source");
				break;
			}
		}
		return(null);
	}
	/// <summary>
	/// Takes no arguments and returns the array from StreamSocket.GetTransports unchanged.
	/// </summary>
	public static object stream_get_transports(object @__obj, PhpStack @stack)
	{
		switch (stack.ArgCount
- 0)
		{
			case 0:
			{
				stack.RemoveFrame();
				PhpArray @retval=PHP.Library.StreamSocket.GetTransports();
				return(@retval);
			}
			default:
			{
				PhpException.InvalidArgumentCount(null, "stream_get_transports");
				break;
			}
		}
		return(null);
	}
	/// <summary>
	/// Requires two arguments: a resource and a want_peer flag converted to bool.
	/// </summary>
	public static object stream_socket_get_name(object @__obj, PhpStack @stack)
	{
		           object @__ArgRef_0all;
PhpResource @handle;
// Starts as null, so a non-resource first argument returns null after the cast error is reported.
string @retval=default(string);
		switch (stack.ArgCount)
		{
			case 2:
			{
				__ArgRef_0all=stack.PeekValueUnchecked(1);
				// The as-cast yields null for any value that is not a PhpResource, including PHP
				// null. That case triggers InvalidImplicitCast instead of a library call.
				@handle=__ArgRef_0all as PhpResource;
				if(@handle==null)
				{
					// The want_peer argument is never read on this path.
					PhpException.InvalidImplicitCast(__ArgRef_0all,"resource"
,"stream_socket_get_name");
				}
				
				else
				{
					PhpResource @handlever=@handle;
					bool @want_peer=Convert.ObjectToBoolean(stack.PeekValueUnchecked(2));
					stack.RemoveFrame();
					@retval=PHP.Library.StreamSocket.SocketGetName(@handlever, @want_peer);
				}
				return(@retval);
			}
			default:
			{
				PhpException.InvalidArgumentCount(null, "stream_socket_get_name");
				break;
			}
		}
		return(null);
	}
	/// <summary>
	/// Accepts one to six arguments. Each count selects the ConnectClient overload with that many
	/// trailing parameters.
	/// </summary>
	public static object stream_socket_client(object @__obj, PhpStack @stack)
	{
		           object @__ArgRef_0all;
PhpResource @handle;
PhpResource @retval=default(PhpResource);
		// These receive the error number and error string from ConnectClient's out parameters, and
		// are then copied into the caller's references.
		int @__TMP_REF_1;
		string @__TMP_REF_2;
		switch (stack.ArgCount)
		{
			case 1:
			{
				string @remote_socket=Convert.ObjectToString(stack.PeekValueUnchecked(1));
				stack.RemoveFrame();
				@retval=PHP.Library.StreamSocket.ConnectClient(@remote_socket);
				// A null resource from ConnectClient becomes PHP false. A non-null resource is
				// returned as the object itself.
				return((object)@retval??false);
			}
			case 2:
			{
				string @remote_socket=Convert.ObjectToString(stack.PeekValueUnchecked(1));
				// The reference is obtained before RemoveFrame, while the frame is still on the
				// stack.
				PhpReference @errnor=stack.PeekReferenceUnchecked(1);
				stack.RemoveFrame();
				@retval=PHP.Library.StreamSocket.ConnectClient(@remote_socket, out @__TMP_REF_1);
				// The out value is written through the reference after the call unconditionally,
				// so the caller receives the error number whether or not a resource came back.
				@errnor.value=@__TMP_REF_1;
				return((object)@retval??false);
			}
			case 3:
			{
				string @remote_socket=Convert.ObjectToString(stack.PeekValueUnchecked(1));
				PhpReference @errnor=stack.PeekReferenceUnchecked(1);
				PhpReference @errstr=stack.PeekReferenceUnchecked(2);
				stack.RemoveFrame();
				@retval=PHP.Library.StreamSocket.ConnectClient(@remote_socket, out @__TMP_REF_1, out @__TMP_REF_2);
				@errnor.value=@__TMP_REF_1;
				@errstr.value=@__TMP_REF_2;
				return((object)@retval??false);
			}
			case 4:
			{
				string @remote_socket=Convert.ObjectToString(stack.PeekValueUnchecked(1));
				PhpReference @errnor=stack.PeekReferenceUnchecked(1);
				PhpReference @errstr=stack.PeekReferenceUnchecked(2);
				// The timeout is converted to double, so fractional values reach ConnectClient
				// intact.
				double @timeout=Convert.ObjectToDouble(stack.PeekValueUnchecked(4));
				stack.RemoveFrame();
				@retval=PHP.Library.StreamSocket.ConnectClient(@remote_socket, out @__TMP_REF_1, out @__TMP_REF_2, @timeout);
				@errnor.value=@__TMP_REF_1;
				@errstr.value=@__TMP_REF_2;
				return((object)@retval??false);
			}
			case 5:
			{
				string @remote_socket=Convert.ObjectToString(stack.PeekValueUnchecked(1));
				PhpReference @errnor=stack.PeekReferenceUnchecked(1);
				PhpReference @errstr=stack.PeekReferenceUnchecked(2);
				double @timeout=Convert.ObjectToDouble(stack.PeekValueUnchecked(4));
				int @flags=Convert.ObjectToInteger(stack.PeekValueUnchecked(5));
				stack.RemoveFrame();
				// The flags are cast to StreamSocket.SocketOptions with no range check.
				@retval=PHP.Library.StreamSocket.ConnectClient(@remote_socket, out @__TMP_REF_1, out @__TMP_REF_2, @timeout, (PHP.Library.StreamSocket.SocketOptions)@flags);
				@errnor.value=@__TMP_REF_1;
				@errstr.value=@__TMP_REF_2;
				return((object)@retval??false);
			}
			case 6:
			{
				string @remote_socket=Convert.ObjectToString(stack.PeekValueUnchecked(1));
				PhpReference @errnor=stack.PeekReferenceUnchecked(1);
				PhpReference @errstr=stack.PeekReferenceUnchecked(2);
				double @timeout=Convert.ObjectToDouble(stack.PeekValueUnchecked(4));
				int @flags=Convert.ObjectToInteger(stack.PeekValueUnchecked(5));
				__ArgRef_0all=stack.PeekValueUnchecked(6);
				// A sixth argument that is not a PhpResource leaves retval null and the references
				// unwritten. The method then reports InvalidImplicitCast and returns false through
				// the ?? below.
				@handle=__ArgRef_0all as PhpResource;
				if(@handle==null)
				{
					PhpException.InvalidImplicitCast(__ArgRef_0all,"resource"
,"stream_socket_client");
				}
				
				else
				{
					PhpResource @context=@handle;
					stack.RemoveFrame();
					@retval=PHP.Library.StreamSocket.ConnectClient(@remote_socket, out @__TMP_REF_1, out @__TMP_REF_2, @timeout, (PHP.Library.StreamSocket.SocketOptions)@flags, @context);
					@errnor.value=@__TMP_REF_1;
					@errstr.value=@__TMP_REF_2;
				}
				return((object)@retval??false);
			}
			default:
			{
				PhpException.InvalidArgumentCount(null, "stream_socket_client");
				break;
			}
		}
		return(null);
	}
	/// <summary>
	/// Mirrors stream_socket_client argument for argument, but calls ConnectServer with the local
	/// socket address.
	/// </summary>
	public static object stream_socket_server(object @__obj, PhpStack @stack)
	{
		           object @__ArgRef_0all;
PhpResource @handle;
PhpResource @retval=default(PhpResource);
		int @__TMP_REF_1;
		string @__TMP_REF_2;
		switch (stack.ArgCount)
		{
			case 1:
			{
				string @local_socket=Convert.ObjectToString(stack.PeekValueUnchecked(1));
				stack.RemoveFrame();
				@retval=PHP.Library.StreamSocket.ConnectServer(@local_socket);
				// As in the client wrapper, a null resource from ConnectServer is returned to PHP
				// as false.
				return((object)@retval??false);
			}
			case 2:
			{
				string @local_socket=Convert.ObjectToString(stack.PeekValueUnchecked(1));
				PhpReference @errnor=stack.PeekReferenceUnchecked(1);
				stack.RemoveFrame();
				@retval=PHP.Library.StreamSocket.ConnectServer(@local_socket, out @__TMP_REF_1);
				// The error number is copied into the caller's reference after ConnectServer
				// returns, whatever the result.
				@errnor.value=@__TMP_REF_1;
				return((object)@retval??false);
			}
			case 3:
			{
				string @local_socket=Convert.ObjectToString(stack.PeekValueUnchecked(1));
				PhpReference @errnor=stack.PeekReferenceUnchecked(1);
				PhpReference @errstr=stack.PeekReferenceUnchecked(2);
				stack.RemoveFrame();
				@retval=PHP.Library.StreamSocket.ConnectServer(@local_socket, out @__TMP_REF_1, out @__TMP_REF_2);
				@errnor.value=@__TMP_REF_1;
				@errstr.value=@__TMP_REF_2;
				return((object)@retval??false);
			}
			case 4:
			{
				string @local_socket=Convert.ObjectToString(stack.PeekValueUnchecked(1));
				PhpReference @errnor=stack.PeekReferenceUnchecked(1);
				PhpReference @errstr=stack.PeekReferenceUnchecked(2);
				// Converted to double before RemoveFrame, the same as the client timeout.
				double @timeout=Convert.ObjectToDouble(stack.PeekValueUnchecked(4));
				stack.RemoveFrame();
				@retval=PHP.Library.StreamSocket.ConnectServer(@local_socket, out @__TMP_REF_1, out @__TMP_REF_2, @timeout);
				@errnor.value=@__TMP_REF_1;
				@errstr.value=@__TMP_REF_2;
				return((object)@retval??false);
			}
			case 5:
			{
				string @local_socket=Convert.ObjectToString(stack.PeekValueUnchecked(1));
				PhpReference @errnor=stack.PeekReferenceUnchecked(1);
				PhpReference @errstr=stack.PeekReferenceUnchecked(2);
				double @timeout=Convert.ObjectToDouble(stack.PeekValueUnchecked(4));
				int @flags=Convert.ObjectToInteger(stack.PeekValueUnchecked(5));
				stack.RemoveFrame();
				@retval=PHP.Library.StreamSocket.ConnectServer(@local_socket, out @__TMP_REF_1, out @__TMP_REF_2, @timeout, (PHP.Library.StreamSocket.SocketOptions)@flags);
				@errnor.value=@__TMP_REF_1;
				@errstr.value=@__TMP_REF_2;
				return((object)@retval??false);
			}
			case 6:
			{
				string @local_socket=Convert.ObjectToString(stack.PeekValueUnchecked(1));
				PhpReference @errnor=stack.PeekReferenceUnchecked(1);
				PhpReference @errstr=stack.PeekReferenceUnchecked(2);
				double @timeout=Convert.ObjectToDouble(stack.PeekValueUnchecked(4));
				int @flags=Convert.ObjectToInteger(stack.PeekValueUnchecked(5));
				__ArgRef_0all=stack.PeekValueUnchecked(6);
				// A non-resource context skips ConnectServer entirely, so retval stays null and
				// the method returns false after the cast error.
				@handle=__ArgRef_0all as PhpResource;
				if(@handle==null)
				{
					PhpException.InvalidImplicitCast(__ArgRef_0all,"resource"
,"stream_socket_server");
				}
				
				else
				{
					PhpResource @context=@handle;
					stack.RemoveFrame();
					@retval=PHP.Library.StreamSocket.ConnectServer(@local_socket, out @__TMP_REF_1, out @__TMP_REF_2, @timeout, (PHP.Library.StreamSocket.SocketOptions)@flags, @context);
					@errnor.value=@__TMP_REF_1;
					@errstr.value=@__TMP_REF_2;
				}
				return((object)@retval??false);
			}
			default:
			{
				PhpException.InvalidArgumentCount(null, "stream_socket_server");
				break;
			}
		}
		// Reached only for argument counts outside one to six. The null returned here differs from
		// the false returned when ConnectServer yields no resource.
		return(null);
	}
}
}
