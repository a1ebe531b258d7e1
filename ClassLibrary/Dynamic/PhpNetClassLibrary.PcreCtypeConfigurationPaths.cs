/*
 * Exposes PHP library functions for time zones, PCRE regular expressions, uuencoding, ini files,
 * character classes, configuration, error handling and paths, all through one calling shape. Each
 * static method switches on the PhpStack's argument count, reads arguments by 1-based position
 * with PeekValueUnchecked, converts them with Convert, calls RemoveFrame, then forwards to a
 * library class such as PerlRegExp, CharType, PhpIni or PhpPath. In every case shown, the
 * arguments a case uses are read before its RemoveFrame call. An unsupported count reports
 * PhpException.InvalidArgumentCount with the function's name and returns null. Parameters the
 * caller gets back values through are fetched as PhpReference and written only after the library
 * call returns.
 */
using System;
using PHP.Library;
using PHP.Core;
using Convert = PHP.Core.Convert;

namespace PHP.Dynamic
{
	public sealed partial class PhpNetClassLibrary
	{
		/// <summary>
		/// Accepts exactly one argument, converted with Convert.ObjectToString, and returns
		/// whatever PhpTimeZone.SetCurrentTimeZone returns; with zero or two arguments the count
		/// error is reported and null is returned.
		/// </summary>
		public static object date_default_timezone_set (Object instance,PhpStack stack) {
			switch(stack.ArgCount) {
				case 1: {
					string timezoneIdentifier = Convert.ObjectToString ((stack.PeekValueUnchecked(1)));
					stack.RemoveFrame();
					return PhpTimeZone.SetCurrentTimeZone(timezoneIdentifier);
				}
				default:
					PhpException.InvalidArgumentCount ((string)null,"date_default_timezone_set");
					return null;
			}
		}
		/// <summary>
		/// Subtracting zero leaves ArgCount unchanged, so only a call with no arguments reaches
		/// GetCurrentTimeZone; any argument at all, even one, takes the error path.
		/// </summary>
		public static object date_default_timezone_get (Object instance,PhpStack stack) {
			switch(stack.ArgCount-0) {
				case 0: {
					stack.RemoveFrame();
					return PhpTimeZone.GetCurrentTimeZone();
				}
				default:
					PhpException.InvalidArgumentCount ((string)null,"date_default_timezone_get");
					return null;
			}
		}
		/// <summary>
		/// The count picks the PerlRegExp.Quote overload: one argument quotes the string alone, two
		/// also pass a delimiter; both are string-converted before the frame is removed, so a
		/// number such as 3 arrives as its string form.
		/// </summary>
		public static object preg_quote (Object instance,PhpStack stack) {
			switch(stack.ArgCount) {
				case 1: {
					string str = Convert.ObjectToString ((stack.PeekValueUnchecked(1)));
					
					stack.RemoveFrame();
					return PerlRegExp.Quote (str);
				}
				case 2: {
					string str = Convert.ObjectToString ((stack.PeekValueUnchecked(1)));
					string delimiter=Convert.ObjectToString ((stack.PeekValueUnchecked(2)));
					
					stack.RemoveFrame();
					return PerlRegExp.Quote (str,delimiter);
				}
				default:
					PhpException.InvalidArgumentCount ((string)null,"preg_quote");
					return null;
			}
		}
		/// <summary>
		/// Argument 1, the pattern, is passed through unconverted, while argument 2 must already be
		/// a PhpArray; the as cast yields null for any other value, such as a plain string, and
		/// that case is reported through InvalidImplicitCast naming the expected type array.
		/// </summary>
		public static object preg_grep (Object instance,PhpStack stack) {
			switch(stack.ArgCount) {
				case 2: {
					object val=stack.PeekValueUnchecked(1);
					object obj=stack.PeekValueUnchecked(2);
					PhpArray input=obj as PHP.Core.PhpArray;
					// A non-array input skips Grep entirely and falls through to the return null
					// below the if.
					if(input==null)
						PhpException.InvalidImplicitCast(obj,"array","preg_grep");
					else {
						stack.RemoveFrame();
						return PerlRegExp.Grep (val,input);
					}
					return null;
				}				
				case 3: {
					object val=stack.PeekValueUnchecked(1);
					object obj=stack.PeekValueUnchecked(2);
					PhpArray input=obj as PHP.Core.PhpArray;
					if(input==null)
						PhpException.InvalidImplicitCast(obj,"array","preg_grep");
					else {
						// Flags are read only once the input is known to be an array; the integer
						// is cast to GrepFlags without a range check, since C# enum casts accept
						// any integer value.
						int flags=Convert.ObjectToInteger ((stack.PeekValueUnchecked(3)));
						stack.RemoveFrame();
						return PerlRegExp.Grep (val,input,(PerlRegExp.GrepFlags)flags);
					}
					return null;
				}
				default:
					PhpException.InvalidArgumentCount ((string)null,"preg_grep");
					return null;
			}
		}
		/// <summary>
		/// Supports two to five arguments; pattern and subject stay raw objects, so interpreting
		/// them is left to PerlRegExp.Match rather than to a Convert call here.
		/// </summary>
		public static object preg_match (Object instance,PhpStack stack) {
			switch(stack.ArgCount) {
				case 2: {
					object pattern=stack.PeekValueUnchecked(1);
					object subject=stack.PeekValueUnchecked(2);
					stack.RemoveFrame();
					
					int ret=PerlRegExp.Match (pattern,subject);
					
					// A result of -1 becomes PHP false and every other value is boxed as an int,
					// so ret 0 returns 0 and stays distinct from false, ret 1 returns 1, and ret
					// -1 returns false.
					return (ret!=-1)? (object)ret:(object)false;
				}
				case 3: {
					object pattern=stack.PeekValueUnchecked(1);
					object subject=stack.PeekValueUnchecked(2);
					// Taken as a PhpReference rather than a value so the caller's own variable can
					// be replaced with the matches array after Match runs.
					PhpReference matches=stack.PeekReferenceUnchecked(2);
					stack.RemoveFrame();
					
					PhpArray out_matches;
					int ret=PerlRegExp.Match (pattern,subject,out out_matches);
					// The array is stored into the reference whatever ret is, so even when ret is
					// -1 the caller's variable is overwritten with the value Match left in
					// out_matches; C# requires that out parameter to be assigned before Match
					// returns.
					matches.value=out_matches;
					
					return ret!=-1? (object)ret:(object)false;
				}
				case 4: {
					object pattern=stack.PeekValueUnchecked(1);
					object subject=stack.PeekValueUnchecked(2);
					PhpReference matches=stack.PeekReferenceUnchecked(2);
					// The flags integer is cast to MatchFlags with no check that it names a
					// defined member, then converted before RemoveFrame like every other argument.
					int flags=Convert.ObjectToInteger ((stack.PeekValueUnchecked(4)));
					stack.RemoveFrame();
					
					PhpArray out_matches;
					int ret=PerlRegExp.Match (pattern,subject,out out_matches,(PerlRegExp.MatchFlags)flags);
					matches.value=out_matches;
					
					return ret!=-1? (object)ret:(object)false;
				}
				case 5: {
					object pattern=stack.PeekValueUnchecked(1);
					object subject=stack.PeekValueUnchecked(2);
					PhpReference matches=stack.PeekReferenceUnchecked(2);
					int flags=Convert.ObjectToInteger ((stack.PeekValueUnchecked(4)));
					// The offset is an extra integer forwarded to the five-parameter Match
					// overload; it is converted here, while the frame is still present.
					int offset=Convert.ObjectToInteger ((stack.PeekValueUnchecked(5)));
					stack.RemoveFrame();
					
					PhpArray out_matches;
					int ret=PerlRegExp.Match (pattern,subject,out out_matches,(PerlRegExp.MatchFlags)flags,offset);
					matches.value=out_matches;
					
					return ret!=-1? (object)ret:(object)false;
				}
				default:
					PhpException.InvalidArgumentCount ((string)null,"preg_match");
					return null;
			}
		}
		/// <summary>
		/// Follows the preg_match layout, but three arguments are the minimum, so the matches
		/// reference is always filled, and MatchAll is called instead of Match.
		/// </summary>
		public static object preg_match_all (Object instance,PhpStack stack) {
			switch(stack.ArgCount) {
			case 3: {
				object pattern=stack.PeekValueUnchecked(1);
				object subject=stack.PeekValueUnchecked(2);
				PhpReference matches=stack.PeekReferenceUnchecked(2);
				stack.RemoveFrame();
				
				PhpArray out_matches;
				int ret=PerlRegExp.MatchAll (pattern,subject,out out_matches);
				matches.value=out_matches;
				
				// The same -1-to-false mapping as preg_match applies: ret 3 returns 3, ret -1
				// returns false.
				return ret!=-1? (object)ret:(object)false;
			}
			case 4: {
				object pattern=stack.PeekValueUnchecked(1);
				object subject=stack.PeekValueUnchecked(2);
				PhpReference matches=stack.PeekReferenceUnchecked(2);
				int flags=Convert.ObjectToInteger ((stack.PeekValueUnchecked(4)));
				stack.RemoveFrame();
				
				PhpArray out_matches;
				int ret=PerlRegExp.MatchAll (pattern,subject,out out_matches,(PerlRegExp.MatchFlags)flags);
				matches.value=out_matches;
				
				return ret!=-1? (object)ret:(object)false;
			}
			case 5: {
				object pattern=stack.PeekValueUnchecked(1);
				object subject=stack.PeekValueUnchecked(2);
				PhpReference matches=stack.PeekReferenceUnchecked(2);
				int flags=Convert.ObjectToInteger ((stack.PeekValueUnchecked(4)));
				int offset=Convert.ObjectToInteger ((stack.PeekValueUnchecked(5)));
				stack.RemoveFrame();
				
				PhpArray out_matches;
				// Flags and offset are passed exactly as in the five-argument preg_match case,
				// only to MatchAll.
				int ret=PerlRegExp.MatchAll (pattern,subject,out out_matches,(PerlRegExp.MatchFlags)flags,offset);
				matches.value=out_matches;
				
				return ret!=-1? (object)ret:(object)false;
			}
			default:
				PhpException.InvalidArgumentCount ((string)null,"preg_match_all");
				return null;
			}
		}
		/// <summary>
		/// Accepts two to four arguments; limit and flags are positional, so flags can only be
		/// given together with a limit, and Split's result is returned without any false mapping.
		/// </summary>
		public static object preg_split (Object instance,PhpStack stack) {
			switch(stack.ArgCount) {
				case 2: {
					object pattern=stack.PeekValueUnchecked(1);
					object subject=stack.PeekValueUnchecked(2);
					stack.RemoveFrame();
					
					return PerlRegExp.Split (pattern,subject);
				}
				case 3: {
					object pattern=stack.PeekValueUnchecked(1);
					object subject=stack.PeekValueUnchecked(2);
					int limit=Convert.ObjectToInteger ((stack.PeekValueUnchecked(3)));
					stack.RemoveFrame();
					
					return PerlRegExp.Split (pattern,subject,limit);
				}
				case 4: {
					object pattern=stack.PeekValueUnchecked(1);
					object subject=stack.PeekValueUnchecked(2);
					int limit=Convert.ObjectToInteger ((stack.PeekValueUnchecked(3)));
					int flags=Convert.ObjectToInteger ((stack.PeekValueUnchecked(4)));
					stack.RemoveFrame();
					
					// The flags integer is cast to SplitFlags unchecked, just as the grep and
					// match flags are.
					return PerlRegExp.Split (pattern,subject,limit,(PerlRegExp.SplitFlags)flags);
				}
				default:
					PhpException.InvalidArgumentCount ((string)null,"preg_split");
					return null;
			}
		}
		/// <summary>
		/// Pattern, replacement and subject stay raw objects so arrays or strings reach
		/// PerlRegExp.Replace as given; optional arguments add a limit and then a count reference.
		/// </summary>
		public static object preg_replace (Object instance,PhpStack stack) {
			switch(stack.ArgCount) {
				case 3: {
					object pattern=stack.PeekValueUnchecked(1);
					object replacement=stack.PeekValueUnchecked(2);
					object subject=stack.PeekValueUnchecked(3);
					stack.RemoveFrame();
					
					return PerlRegExp.Replace(pattern,replacement,subject);
				}
				case 4: {
					object pattern=stack.PeekValueUnchecked(1);
					object replacement=stack.PeekValueUnchecked(2);
					object subject=stack.PeekValueUnchecked(3);
					int limit=Convert.ObjectToInteger ((stack.PeekValueUnchecked(4)));
					stack.RemoveFrame();
					
					return PerlRegExp.Replace(pattern,replacement,subject,limit);
				}
				case 5: {
					object pattern=stack.PeekValueUnchecked(1);
					object replacement=stack.PeekValueUnchecked(2);
					object subject=stack.PeekValueUnchecked(3);
					int limit=Convert.ObjectToInteger ((stack.PeekValueUnchecked(4)));
					PhpReference num=stack.PeekReferenceUnchecked(4);
					stack.RemoveFrame();
					
					// out_num starts at 0 because C# requires a ref argument to be definitely
					// assigned before the call; Replace may change it, and the final value is
					// copied into the caller's reference.
					int out_num=0;
					object result= PerlRegExp.Replace(pattern,replacement,subject,limit,ref out_num);
					num.value=out_num;
					
					return result;
				}
				default:
					PhpException.InvalidArgumentCount ((string)null,"preg_replace");
					return null;
			}
		}
		/// <summary>
		/// Mirrors preg_replace, but argument 2 is converted with Convert.ObjectToCallback, so the
		/// Replace overload taking a PhpCallback is chosen in place of the one taking a replacement
		/// value.
		/// </summary>
		public static object preg_replace_callback (Object instance,PhpStack stack) {
			switch(stack.ArgCount) {
				case 3: {
					object pattern=stack.PeekValueUnchecked(1);
					PHP.Core.PhpCallback callback=Convert.ObjectToCallback ((stack.PeekValueUnchecked(2)));
					object subject=stack.PeekValueUnchecked(3);
					stack.RemoveFrame();
					
					return PerlRegExp.Replace(pattern,callback,subject);
				}
				case 4: {
					object pattern=stack.PeekValueUnchecked(1);
					PHP.Core.PhpCallback callback=Convert.ObjectToCallback ((stack.PeekValueUnchecked(2)));
					object subject=stack.PeekValueUnchecked(3);
					int limit=Convert.ObjectToInteger ((stack.PeekValueUnchecked(4)));
					stack.RemoveFrame();
					
					return PerlRegExp.Replace(pattern,callback,subject,limit);
				}
				case 5: {
					object pattern=stack.PeekValueUnchecked(1);
					PHP.Core.PhpCallback callback=Convert.ObjectToCallback ((stack.PeekValueUnchecked(2)));
					object subject=stack.PeekValueUnchecked(3);
					int limit=Convert.ObjectToInteger ((stack.PeekValueUnchecked(4)));
					PhpReference num=stack.PeekReferenceUnchecked(4);
					stack.RemoveFrame();
					
					// The count is initialized, passed by ref, and copied back to the reference in
					// the same way as in the five-argument preg_replace case.
					int out_num=0;
					object result= PerlRegExp.Replace(pattern,callback,subject,limit,ref out_num);
					num.value=out_num;
					
					return result;
				}
				default:
					PhpException.InvalidArgumentCount ((string)null,"preg_replace_callback");
					return null;
			}
		}
		/// <summary>
		/// The input is converted to PhpBytes, so encoding works on a byte sequence;
		/// convert_uudecode below takes a string instead.
		/// </summary>
		public static object convert_uuencode (Object instance,PhpStack stack) {
			switch(stack.ArgCount) {
				case 1: {
					PhpBytes data = Convert.ObjectToPhpBytes ((stack.PeekValueUnchecked(1)));
					stack.RemoveFrame();
					return UUEncoder.Encode (data);
				}
				default:
					PhpException.InvalidArgumentCount ((string)null,"convert_uuencode");
					return null;
			}
		}
		/// <summary>
		/// The single argument is string-converted and handed to UUEncoder.Decode, whose result is
		/// returned unchanged.
		/// </summary>
		public static object convert_uudecode (Object instance,PhpStack stack) {
			switch(stack.ArgCount) {
				case 1: {
					string str = Convert.ObjectToString ((stack.PeekValueUnchecked(1)));
					stack.RemoveFrame();
					return UUEncoder.Decode (str);
				}
				default:
					PhpException.InvalidArgumentCount ((string)null,"convert_uudecode");
					return null;
			}
		}
		/// <summary>
		/// One or two arguments; the second goes through ObjectToBoolean, so any value that
		/// converts to true selects the section-processing ParseFile overload.
		/// </summary>
		public static object parse_ini_file (Object instance,PhpStack stack) {
			switch(stack.ArgCount) {
				case 1: {
					string file_name = Convert.ObjectToString ((stack.PeekValueUnchecked(1)));
					stack.RemoveFrame();
					return PhpIniParser.ParseFile (file_name);
				}
				case 2: {
					string file_name = Convert.ObjectToString ((stack.PeekValueUnchecked(1)));
					bool process_sections = Convert.ObjectToBoolean ((stack.PeekValueUnchecked(2)));
					stack.RemoveFrame();
					return PhpIniParser.ParseFile (file_name, process_sections);
				}
				default:
					PhpException.InvalidArgumentCount ((string)null,"parse_ini_file");
					return null;
			}
		}
		/// <summary>
		/// The argument is passed as the original object, not a string, so CharType receives its
		/// real type; the same single-argument pass-through is repeated for each ctype function
		/// below.
		/// </summary>
		public static object ctype_alnum (Object instance,PhpStack stack) {
			switch(stack.ArgCount) {
				case 1: {
					object c1=stack.PeekValueUnchecked(1);
					stack.RemoveFrame();
					
					return CharType.IsAlphanumeric(c1);
				}
				default:
					PhpException.InvalidArgumentCount ((string)null,"ctype_alnum");
					return null;
			}
		}
		/// <summary>
		/// Forwards the raw value to CharType.IsAlpha; any count other than one is reported as an
		/// error.
		/// </summary>
		public static object ctype_alpha (Object instance,PhpStack stack) {
			switch(stack.ArgCount) {
				case 1: {
					object c1=stack.PeekValueUnchecked(1);
					stack.RemoveFrame();
					
					return CharType.IsAlpha(c1);
				}
				default:
					PhpException.InvalidArgumentCount ((string)null,"ctype_alpha");
					return null;
			}
		}
		/// <summary>
		/// Forwards the raw value to CharType.IsControl with the same one-argument rule.
		/// </summary>
		public static object ctype_cntrl (Object instance,PhpStack stack) {
			switch(stack.ArgCount) {
				case 1: {
					object c1=stack.PeekValueUnchecked(1);
					stack.RemoveFrame();
					
					return CharType.IsControl(c1);
				}
				default:
					PhpException.InvalidArgumentCount ((string)null,"ctype_cntrl");
					return null;
			}
		}
		/// <summary>
		/// Forwards the raw value to CharType.IsDigit; nothing is converted before the call.
		/// </summary>
		public static object ctype_digit (Object instance,PhpStack stack) {
			switch(stack.ArgCount) {
				case 1: {
					object c1=stack.PeekValueUnchecked(1);
					stack.RemoveFrame();
					
					return CharType.IsDigit(c1);
				}
				default:
					PhpException.InvalidArgumentCount ((string)null,"ctype_digit");
					return null;
			}
		}
		/// <summary>
		/// Forwards the raw value to CharType.IsLower.
		/// </summary>
		public static object ctype_lower (Object instance,PhpStack stack) {
			switch(stack.ArgCount) {
				case 1: {
					object c1=stack.PeekValueUnchecked(1);
					stack.RemoveFrame();
					
					return CharType.IsLower(c1);
				}
				default:
					PhpException.InvalidArgumentCount ((string)null,"ctype_lower");
					return null;
			}
		}
		/// <summary>
		/// Forwards the raw value to CharType.IsPunctuation.
		/// </summary>
		public static object ctype_punct (Object instance,PhpStack stack) {
			switch(stack.ArgCount) {
				case 1: {
					object c1=stack.PeekValueUnchecked(1);
					stack.RemoveFrame();
					
					return CharType.IsPunctuation(c1);
				}
				default:
					PhpException.InvalidArgumentCount ((string)null,"ctype_punct");
					return null;
			}
		}
		/// <summary>
		/// Forwards the raw value to CharType.IsWhiteSpace.
		/// </summary>
		public static object ctype_space (Object instance,PhpStack stack) {
			switch(stack.ArgCount) {
				case 1: {
					object c1=stack.PeekValueUnchecked(1);
					stack.RemoveFrame();
					
					return CharType.IsWhiteSpace(c1);
				}
				default:
					PhpException.InvalidArgumentCount ((string)null,"ctype_space");
					return null;
			}
		}
		/// <summary>
		/// Forwards the raw value to CharType.IsUpper.
		/// </summary>
		public static object ctype_upper (Object instance,PhpStack stack) {
			switch(stack.ArgCount) {
				case 1: {
					object c1=stack.PeekValueUnchecked(1);
					stack.RemoveFrame();
					
					return CharType.IsUpper(c1);
				}
				default:
					PhpException.InvalidArgumentCount ((string)null,"ctype_upper");
					return null;
			}
		}
		/// <summary>
		/// Forwards the raw value to CharType.IsHexadigit.
		/// </summary>
		public static object ctype_xdigit (Object instance,PhpStack stack) {
			switch(stack.ArgCount) {
				case 1: {
					object c1=stack.PeekValueUnchecked(1);
					stack.RemoveFrame();
					
					return CharType.IsHexadigit(c1);
				}
				default:
					PhpException.InvalidArgumentCount ((string)null,"ctype_xdigit");
					return null;
			}
		}
		/// <summary>
		/// Forwards the raw value to CharType.IsGraph.
		/// </summary>
		public static object ctype_graph (Object instance,PhpStack stack) {
			switch(stack.ArgCount) {
				case 1: {
					object c1=stack.PeekValueUnchecked(1);
					stack.RemoveFrame();
					
					return CharType.IsGraph(c1);
				}
				default:
					PhpException.InvalidArgumentCount ((string)null,"ctype_graph");
					return null;
			}
		}
		/// <summary>
		/// Forwards the raw value to CharType.IsPrintable.
		/// </summary>
		public static object ctype_print (Object instance,PhpStack stack) {
			switch(stack.ArgCount) {
				case 1: {
					object c1=stack.PeekValueUnchecked(1);
					stack.RemoveFrame();
					
					return CharType.IsPrintable(c1);
				}
				default:
					PhpException.InvalidArgumentCount ((string)null,"ctype_print");
					return null;
			}
		}
		/// <summary>
		/// The option name is string-converted and PhpIni.Get's result is returned as is.
		/// </summary>
		public static object ini_get (Object instance,PhpStack stack) {
			switch(stack.ArgCount) {
				case 1: {
					string key = Convert.ObjectToString ((stack.PeekValueUnchecked(1)));
					stack.RemoveFrame();
					return PhpIni.Get (key);
				}
				default:
					PhpException.InvalidArgumentCount ((string)null,"ini_get");
					return null;
			}
		}
		/// <summary>
		/// The key is string-converted but the new value stays a raw object, so PhpIni.Set receives
		/// it with its original type.
		/// </summary>
		public static object ini_set (Object instance,PhpStack stack) {
			switch(stack.ArgCount) {
				case 2: {
					string key = Convert.ObjectToString ((stack.PeekValueUnchecked(1)));
					object val=stack.PeekValueUnchecked(2);
					stack.RemoveFrame();
					return PhpIni.Set (key,val);
				}
				default:
					PhpException.InvalidArgumentCount ((string)null,"ini_set");
					return null;
			}
		}
		public static object ini_restore (Object instance,PhpStack stack) {
			switch(stack.ArgCount) {
				case 1: {
					string key = Convert.ObjectToString ((stack.PeekValueUnchecked(1)));
					stack.RemoveFrame();
					// The wrapper itself returns null after Restore, so the PHP caller receives
					// null on this path.
					PhpIni.Restore (key);
					return null;
				}
				default:
					PhpException.InvalidArgumentCount ((string)null,"ini_restore");
					return null;
			}
		}
		public static object get_cfg_var (Object instance,PhpStack stack) {
			switch(stack.ArgCount) {
				case 1: {
					string key = Convert.ObjectToString ((stack.PeekValueUnchecked(1)));
					stack.RemoveFrame();
					return PhpIni.GetCfgVar (key);
				}
				default:
					PhpException.InvalidArgumentCount ((string)null,"get_cfg_var");
					return null;
			}
		}
		/// <summary>
		/// Has the same shape as ini_set (a string key and a raw value), but forwards to
		/// PhpIni.Alter.
		/// </summary>
		public static object ini_alter (Object instance,PhpStack stack) {
			switch(stack.ArgCount) {
				case 2: {
					string key = Convert.ObjectToString ((stack.PeekValueUnchecked(1)));
					object val=stack.PeekValueUnchecked(2);
					stack.RemoveFrame();
					return PhpIni.Alter (key,val);
				}
				default:
					PhpException.InvalidArgumentCount ((string)null,"ini_alter");
					return null;
			}
		}
		/// <summary>
		/// With no arguments, every entry is requested; with one, the string-converted extension
		/// name selects the GetAll overload that filters by it.
		/// </summary>
		public static object ini_get_all (Object instance,PhpStack stack) {
			switch(stack.ArgCount-0) {
				case 0: {
					stack.RemoveFrame();
					return PhpIni.GetAll ();
				}
				case 1: {
					string extension = Convert.ObjectToString ((stack.PeekValueUnchecked(1)));
					stack.RemoveFrame();
					return PhpIni.GetAll (extension);
				}
				default:
					PhpException.InvalidArgumentCount ((string)null,"ini_get_all");
					return null;
			}
		}
		/// <summary>
		/// The option number is cast to AssertOption without a range check, so an undefined number
		/// such as 999 reaches PhpIni.AssertOptions as is; the two-argument form also passes the
		/// new value unconverted.
		/// </summary>
		public static object assert_options (Object instance,PhpStack stack) {
			switch(stack.ArgCount) {
				case 1: {
					int default_;
					default_ = Convert.ObjectToInteger ((stack.PeekValueUnchecked(1)));
					stack.RemoveFrame();
					return PhpIni.AssertOptions ((AssertOption)default_);
				}
				case 2: {
					int default_;
					default_ = Convert.ObjectToInteger ((stack.PeekValueUnchecked(1)));
					object value=stack.PeekValueUnchecked(2);
					stack.RemoveFrame();
					return PhpIni.AssertOptions ((AssertOption)default_,value);
				}
				default:
					PhpException.InvalidArgumentCount ((string)null,"assert_options");
					return null;
			}
		}
		/// <summary>
		/// Only a call with no arguments returns PhpIni.GetIncludePath's value.
		/// </summary>
		public static object get_include_path (Object instance,PhpStack stack) {
			switch(stack.ArgCount-0) {
				case 0: {
					stack.RemoveFrame();
					return PhpIni.GetIncludePath ();
				}
				default:
					PhpException.InvalidArgumentCount ((string)null,"get_include_path");
					return null;
			}
		}
		/// <summary>
		/// The new path is string-converted, and SetIncludePath's result is returned to the caller.
		/// </summary>
		public static object set_include_path (Object instance,PhpStack stack) {
			switch(stack.ArgCount) {
				case 1: {
					string new_include_path = Convert.ObjectToString ((stack.PeekValueUnchecked(1)));
					stack.RemoveFrame();
					return PhpIni.SetIncludePath (new_include_path);
				}
				default:
					PhpException.InvalidArgumentCount ((string)null,"set_include_path");
					return null;
			}
		}
		/// <summary>
		/// RestoreIncludePath's outcome is not passed on; the wrapper returns null after the call.
		/// </summary>
		public static object restore_include_path (Object instance,PhpStack stack) {
			switch(stack.ArgCount-0) {
				case 0: {
					stack.RemoveFrame();
					PhpIni.RestoreIncludePath ();
					return null;
				}
				default:
					PhpException.InvalidArgumentCount ((string)null,"restore_include_path");
					return null;
			}
		}
		/// <summary>
		/// Queries PhpIni.GetMagicQuotesGPC, and accepts no arguments.
		/// </summary>
		public static object get_magic_quotes_gpc (Object instance,PhpStack stack) {
			switch(stack.ArgCount-0) {
				case 0: {
					stack.RemoveFrame();
					return PhpIni.GetMagicQuotesGPC ();
				}
				default:
					PhpException.InvalidArgumentCount ((string)null,"get_magic_quotes_gpc");
					return null;
			}
		}
		/// <summary>
		/// Queries PhpIni.GetMagicQuotesRuntime, and accepts no arguments.
		/// </summary>
		public static object get_magic_quotes_runtime (Object instance,PhpStack stack) {
			switch(stack.ArgCount-0) {
				case 0: {
					stack.RemoveFrame();
					return PhpIni.GetMagicQuotesRuntime ();
				}
				default:
					PhpException.InvalidArgumentCount ((string)null,"get_magic_quotes_runtime");
					return null;
			}
		}
		/// <summary>
		/// The setting goes through ObjectToBoolean, so any value that converts to true enables it
		/// before SetMagicQuotesRuntime is called.
		/// </summary>
		public static object set_magic_quotes_runtime (Object instance,PhpStack stack) {
			switch(stack.ArgCount) {
				case 1: {
					bool new_setting = Convert.ObjectToBoolean ((stack.PeekValueUnchecked(1)));
					stack.RemoveFrame();
					return PhpIni.SetMagicQuotesRuntime (new_setting);
				}
				default:
					PhpException.InvalidArgumentCount ((string)null,"set_magic_quotes_runtime");
					return null;
			}
		}
		/// <summary>
		/// With zero arguments PhpIni.ErrorReporting is called without a level; with one, the
		/// integer level picks the overload that takes it.
		/// </summary>
		public static object error_reporting (Object instance,PhpStack stack) {
			switch(stack.ArgCount-0) {
				case 0: {
					stack.RemoveFrame();
					return PhpIni.ErrorReporting ();
				}
				case 1: {
					int level = Convert.ObjectToInteger ((stack.PeekValueUnchecked(1)));
					stack.RemoveFrame();
					return PhpIni.ErrorReporting (level);
				}
				default:
					PhpException.InvalidArgumentCount ((string)null,"error_reporting");
					return null;
			}
		}
		/// <summary>
		/// The handler is converted with ObjectToCallback; an optional second argument adds an
		/// integer error-type mask through the two-parameter SetErrorHandler overload.
		/// </summary>
		public static object set_error_handler (Object instance,PhpStack stack) {
			switch(stack.ArgCount) {
				case 1: {
					PHP.Core.PhpCallback error_handler = Convert.ObjectToCallback ((stack.PeekValueUnchecked(1)));
					stack.RemoveFrame();
					return PhpIni.SetErrorHandler (error_handler);
				}
				case 2: {
					PHP.Core.PhpCallback error_handler = Convert.ObjectToCallback ((stack.PeekValueUnchecked(1)));
					int error_types = Convert.ObjectToInteger ((stack.PeekValueUnchecked(2)));
					stack.RemoveFrame();
					return PhpIni.SetErrorHandler (error_handler,error_types);
				}
				default:
					PhpException.InvalidArgumentCount ((string)null,"set_error_handler");
					return null;
			}
		}
		/// <summary>
		/// Takes no arguments and returns PhpIni.RestoreErrorHandler's result.
		/// </summary>
		public static object restore_error_handler (Object instance,PhpStack stack) {
			switch(stack.ArgCount-0) {
				case 0: {
					stack.RemoveFrame();
					return PhpIni.RestoreErrorHandler ();
				}
				default:
					PhpException.InvalidArgumentCount ((string)null,"restore_error_handler");
					return null;
			}
		}
		/// <summary>
		/// The local named error_handler holds the callback that is passed to SetExceptionHandler.
		/// </summary>
		public static object set_exception_handler (Object instance,PhpStack stack) {
			switch(stack.ArgCount) {
				case 1: {
					PHP.Core.PhpCallback error_handler = Convert.ObjectToCallback ((stack.PeekValueUnchecked(1)));
					stack.RemoveFrame();
					return PhpIni.SetExceptionHandler (error_handler);
				}
				default:
					PhpException.InvalidArgumentCount ((string)null,"set_exception_handler");
					return null;
			}
		}
		/// <summary>
		/// Takes no arguments and returns PhpIni.RestoreExceptionHandler's result.
		/// </summary>
		public static object restore_exception_handler (Object instance,PhpStack stack) {
			switch(stack.ArgCount-0) {
				case 0: {
					stack.RemoveFrame();
					return PhpIni.RestoreExceptionHandler ();
				}
				default:
					PhpException.InvalidArgumentCount ((string)null,"restore_exception_handler");
					return null;
			}
		}
		public static object set_time_limit (Object instance,PhpStack stack) {
			switch(stack.ArgCount) {
				case 1: {
					int seconds = Convert.ObjectToInteger ((stack.PeekValueUnchecked(1)));
					stack.RemoveFrame();
					// The limit in seconds is converted to an integer, and the wrapper returns
					// null after SetTimeLimit rather than any value from it.
					PhpIni.SetTimeLimit (seconds);
					return null;
				}
				default:
					PhpException.InvalidArgumentCount ((string)null,"set_time_limit");
					return null;
			}
		}
		/// <summary>
		/// Zero arguments call the query overload of IgnoreUserAbort; one argument is converted to
		/// bool and passed to the overload that takes a setting.
		/// </summary>
		public static object ignore_user_abort (Object instance,PhpStack stack) {
			switch(stack.ArgCount-0) {
				case 0: {
					stack.RemoveFrame();
					return PhpIni.IgnoreUserAbort ();
				}
				case 1: {
					bool setting = Convert.ObjectToBoolean ((stack.PeekValueUnchecked(1)));
					stack.RemoveFrame();
					return PhpIni.IgnoreUserAbort (setting);
				}
				default:
					PhpException.InvalidArgumentCount ((string)null,"ignore_user_abort");
					return null;
			}
		}
		/// <summary>
		/// The optional second argument is a suffix, string-converted and passed to the
		/// two-parameter GetBase overload.
		/// </summary>
		public static object basename (Object instance,PhpStack stack) {
			switch(stack.ArgCount) {
				case 1: {
					string path = Convert.ObjectToString ((stack.PeekValueUnchecked(1)));
					stack.RemoveFrame();
					return PhpPath.GetBase (path);
				}
				case 2: {
					string path = Convert.ObjectToString ((stack.PeekValueUnchecked(1)));
					string suffix = Convert.ObjectToString ((stack.PeekValueUnchecked(2)));
					stack.RemoveFrame();
					return PhpPath.GetBase (path,suffix);
				}
				default:
					PhpException.InvalidArgumentCount ((string)null,"basename");
					return null;
			}
		}
		/// <summary>
		/// Accepts exactly one string-converted path and returns PhpPath.GetDirectory's result.
		/// </summary>
		public static object dirname (Object instance,PhpStack stack) {
			switch(stack.ArgCount) {
				case 1: {
					string path = Convert.ObjectToString ((stack.PeekValueUnchecked(1)));
					stack.RemoveFrame();
					return PhpPath.GetDirectory (path);
				}
				default:
					PhpException.InvalidArgumentCount ((string)null,"dirname");
					return null;
			}
		}
		/// <summary>
		/// The options integer is cast to PathInfoOptions unchecked before it reaches the
		/// two-parameter GetInfo overload.
		/// </summary>
		public static object pathinfo (Object instance,PhpStack stack) {
			switch(stack.ArgCount) {
				case 1: {
					string path = Convert.ObjectToString ((stack.PeekValueUnchecked(1)));
					stack.RemoveFrame();
					return PhpPath.GetInfo (path);
				}
				case 2: {
					string path = Convert.ObjectToString ((stack.PeekValueUnchecked(1)));
					int options = Convert.ObjectToInteger ((stack.PeekValueUnchecked(2)));
					stack.RemoveFrame();
					return PhpPath.GetInfo (path,(PathInfoOptions)options);
				}
				default:
					PhpException.InvalidArgumentCount ((string)null,"pathinfo");
					return null;
			}
		}
		/// <summary>
		/// Both the directory and the prefix are required; any other count goes to the error path.
		/// </summary>
		public static object tempnam (Object instance,PhpStack stack) {
			switch(stack.ArgCount) {
				case 2: {
					string dir = Convert.ObjectToString ((stack.PeekValueUnchecked(1)));
					string prefix = Convert.ObjectToString ((stack.PeekValueUnchecked(2)));
					stack.RemoveFrame();
					return PhpPath.GetTemporaryFilename (dir,prefix);
				}
				default:
					PhpException.InvalidArgumentCount ((string)null,"tempnam");
					return null;
			}
		}
		public static object realpath (Object instance,PhpStack stack) {
			switch(stack.ArgCount) {
				case 1: {
					string path = Convert.ObjectToString ((stack.PeekValueUnchecked(1)));
					stack.RemoveFrame();
					string result=PhpPath.RealPath (path);
					// A null from RealPath becomes PHP false, so a path that does not resolve
					// returns false, while a resolved path returns the string.
					return result!=null? result:(object)false;
				}
				default:
					PhpException.InvalidArgumentCount ((string)null,"realpath");
					return null;
			}
		}
		/// <summary>
		/// Unlike the other flag arguments in this class, fnmatch's flags are passed to
		/// PhpPath.Match as a plain int with no enum cast.
		/// </summary>
		public static object fnmatch (Object instance,PhpStack stack) {
			switch(stack.ArgCount) {
				case 2: {
					string pattern = Convert.ObjectToString ((stack.PeekValueUnchecked(1)));
					string str = Convert.ObjectToString ((stack.PeekValueUnchecked(2)));
					stack.RemoveFrame();
					return PhpPath.Match (pattern,str);
				}
				case 3: {
					string pattern = Convert.ObjectToString ((stack.PeekValueUnchecked(1)));
					string str = Convert.ObjectToString ((stack.PeekValueUnchecked(2)));
					int flags = Convert.ObjectToInteger ((stack.PeekValueUnchecked(3)));
					stack.RemoveFrame();
					return PhpPath.Match (pattern,str,flags);
				}
				default:
					PhpException.InvalidArgumentCount ((string)null,"fnmatch");
					return null;
			}
		}
		/// <summary>
		/// One argument globs with default options; two cast the flags integer to
		/// PhpPath.GlobOptions before calling Glob.
		/// </summary>
		public static object glob (Object instance,PhpStack stack) {
			switch(stack.ArgCount) {
				case 1: {
					string pattern = Convert.ObjectToString ((stack.PeekValueUnchecked(1)));
					stack.RemoveFrame();
					return PhpPath.Glob (pattern);
				}
				case 2: {
					string pattern = Convert.ObjectToString ((stack.PeekValueUnchecked(1)));
					int flags = Convert.ObjectToInteger ((stack.PeekValueUnchecked(2)));
					stack.RemoveFrame();
					return PhpPath.Glob (pattern,(PhpPath.GlobOptions)flags);
				}
				default:
					PhpException.InvalidArgumentCount ((string)null,"glob");
					return null;
			}
		}
	}
}
