/*
 * Adapts PHP string functions to a calling convention in which each entry point receives an
 * instance object and a PhpStack holding the caller's arguments. Every method switches on
 * stack.ArgCount and picks the case that matches that count. Each case reads the arguments by
 * one-based position with PeekValueUnchecked and converts them with Core.Convert to the types the
 * matching PHP.Library.PhpStrings overload expects. The frame is removed only after every argument
 * has been read. The call is then forwarded, and its result is returned boxed as object. An
 * unsupported count is reported through PhpException.InvalidArgumentCount and the method returns
 * null.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using PHP;
using PHP.Core;
using PHP.Core.Reflection;
using PHP.Library;
namespace PHP.Dynamic
{
	#region Extension Definition Class
	public sealed partial class PhpNetClassLibrary
	{
		/// <summary>
		/// Accepts exactly one argument. It is converted to PhpBytes, so the checksum is computed
		/// over bytes rather than a .NET string. Any other count, including zero, is reported and
		/// yields null.
		/// </summary>
		public static object crc32(object instance, PhpStack stack)
		{
			switch (stack.ArgCount)
			{
				case 1:
					// Argument positions are one-based: PeekValueUnchecked(1) is the first
					// argument the PHP caller passed and PeekValueUnchecked(2) the second. Every
					// method in this class follows that order.
					PhpBytes data = Core.Convert.ObjectToPhpBytes(stack.PeekValueUnchecked(1));
					// The frame is removed only after the argument is held in a local. Any new
					// peek added to a case belongs above this call, not after it.
					stack.RemoveFrame();
					return PHP.Library.PhpStrings.CRC32(data);
				default:
					// The first parameter is passed as null and the second is the PHP function
					// name. After reporting, the method returns null, and that null becomes the
					// function's result.
					PhpException.InvalidArgumentCount(null, "crc32");
					return null;
			}
		}
		/// <summary>
		/// With one argument, MD5 uses its default output form. With two, the second argument is
		/// converted by PHP boolean rules into rawOutput. In both cases the data is converted to
		/// PhpBytes first.
		/// </summary>
		public static object md5(object instance, PhpStack stack)
		{
			switch (stack.ArgCount)
			{
				case 1:
					PhpBytes data1 = Core.Convert.ObjectToPhpBytes(stack.PeekValueUnchecked(1));
					stack.RemoveFrame();
					return PHP.Library.PhpStrings.MD5(data1);
				case 2:
					PhpBytes data2 = Core.Convert.ObjectToPhpBytes(stack.PeekValueUnchecked(1));
					// ObjectToBoolean follows PHP truthiness, so for example an integer 1 gives
					// true and an integer 0 gives false before MD5 sees the flag.
					bool rawOutput = Core.Convert.ObjectToBoolean(stack.PeekValueUnchecked(2));
					stack.RemoveFrame();
					return PHP.Library.PhpStrings.MD5(data2, rawOutput);
				default:
					PhpException.InvalidArgumentCount(null, "md5");
					return null;
			}
		}
		/// <summary>
		/// Same shape as md5, except the first argument becomes a string file name rather than
		/// bytes. Opening and reading the file is left entirely to MD5FromFile.
		/// </summary>
		public static object md5_file(object instance, PhpStack stack)
		{
			switch (stack.ArgCount)
			{
				case 1:
					string fileName1 = Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
					stack.RemoveFrame();
					return PHP.Library.PhpStrings.MD5FromFile(fileName1);
				case 2:
					string fileName2 = Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
					bool rawOutput = Core.Convert.ObjectToBoolean(stack.PeekValueUnchecked(2));
					stack.RemoveFrame();
					return PHP.Library.PhpStrings.MD5FromFile(fileName2, rawOutput);
				default:
					PhpException.InvalidArgumentCount(null, "md5_file");
					return null;
			}
		}
		/// <summary>
		/// Mirrors md5 case for case: one argument for the default output, two to pass rawOutput.
		/// Only the library method called differs.
		/// </summary>
		public static object sha1(object instance, PhpStack stack)
		{
			switch (stack.ArgCount)
			{
				case 1:
					PhpBytes data1 = Core.Convert.ObjectToPhpBytes(stack.PeekValueUnchecked(1));
					stack.RemoveFrame();
					return PHP.Library.PhpStrings.SHA1(data1);
				case 2:
					PhpBytes data2 = Core.Convert.ObjectToPhpBytes(stack.PeekValueUnchecked(1));
					bool rawOutput = Core.Convert.ObjectToBoolean(stack.PeekValueUnchecked(2));
					stack.RemoveFrame();
					return PHP.Library.PhpStrings.SHA1(data2, rawOutput);
				default:
					PhpException.InvalidArgumentCount(null, "sha1");
					return null;
			}
		}
		/// <summary>
		/// Mirrors md5_file: the file name is converted to a string and the optional second
		/// argument becomes the rawOutput flag for SHA1FromFile.
		/// </summary>
		public static object sha1_file(object instance, PhpStack stack)
		{
			switch (stack.ArgCount)
			{
				case 1:
					string fileName1 = Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
					stack.RemoveFrame();
					return PHP.Library.PhpStrings.SHA1FromFile(fileName1);
				case 2:
					string fileName2 = Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
					bool rawOutput = Core.Convert.ObjectToBoolean(stack.PeekValueUnchecked(2));
					stack.RemoveFrame();
					return PHP.Library.PhpStrings.SHA1FromFile(fileName2, rawOutput);
				default:
					PhpException.InvalidArgumentCount(null, "sha1_file");
					return null;
			}
		}
		/// <summary>
		/// With one argument, Encrypt runs without a caller-supplied salt. With two, both the
		/// string and the salt are converted to PhpBytes before the call. Salt handling is decided
		/// by Encrypt, not here.
		/// </summary>
		public static object crypt(object instance, PhpStack stack)
		{
			switch (stack.ArgCount)
			{
				case 1:
					PhpBytes str1 = Core.Convert.ObjectToPhpBytes(stack.PeekValueUnchecked(1));
					stack.RemoveFrame();
					return PHP.Library.PhpStrings.Encrypt(str1);
				case 2:
					PhpBytes str2 = Core.Convert.ObjectToPhpBytes(stack.PeekValueUnchecked(1));
					PhpBytes salt = Core.Convert.ObjectToPhpBytes(stack.PeekValueUnchecked(2));
					stack.RemoveFrame();
					return PHP.Library.PhpStrings.Encrypt(str2, salt);
				default:
					PhpException.InvalidArgumentCount(null, "crypt");
					return null;
			}
		}
		/// <summary>
		/// Accepts one argument, converted to a .NET string, and returns whatever Reverse produces.
		/// </summary>
		public static object strrev(object instance, PhpStack stack)
		{
			switch (stack.ArgCount)
			{
				case 1:
					string str = Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
					stack.RemoveFrame();
					return PHP.Library.PhpStrings.Reverse(str);
				default:
					PhpException.InvalidArgumentCount(null, "strrev");
					return null;
			}
		}
		/// <summary>
		/// The count selects the overload. Two arguments pass only the string and the accepted set,
		/// three add an offset, and four add an offset and a length. Default offset and length
		/// values therefore live in StrSpn, not in this wrapper.
		/// </summary>
		public static object strspn(object instance, PhpStack stack)
		{
			switch (stack.ArgCount)
			{
				case 2:
					string str1 = Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
					string acceptedChars1 = Core.Convert.ObjectToString(stack.PeekValueUnchecked(2));
					stack.RemoveFrame();
					return PHP.Library.PhpStrings.StrSpn(str1, acceptedChars1);
				case 3:
					string str2 = Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
					string acceptedChars2 = Core.Convert.ObjectToString(stack.PeekValueUnchecked(2));
					// ObjectToInteger applies PHP integer conversion, so for example a numeric
					// string "3" arrives at StrSpn as the integer 3.
					int offset2 = Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(3));
					stack.RemoveFrame();
					return PHP.Library.PhpStrings.StrSpn(str2, acceptedChars2, offset2);
				case 4:
					string str3 = Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
					string acceptedChars3 = Core.Convert.ObjectToString(stack.PeekValueUnchecked(2));
					int offset3 = Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(3));
					int length3 = Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(4));
					stack.RemoveFrame();
					return PHP.Library.PhpStrings.StrSpn(str3, acceptedChars3, offset3, length3);
				default:
					PhpException.InvalidArgumentCount(null, "strspn");
					return null;
			}
		}
		/// <summary>
		/// Same structure as strspn, with a set of forbidden characters in place of accepted ones.
		/// Two, three or four arguments select the matching StrCSpn overload.
		/// </summary>
		public static object strcspn(object instance, PhpStack stack)
		{
			switch (stack.ArgCount)
			{
				case 2:
					string str1 = Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
					string forbiddenChars1 = Core.Convert.ObjectToString(stack.PeekValueUnchecked(2));
					stack.RemoveFrame();
					return PHP.Library.PhpStrings.StrCSpn(str1, forbiddenChars1);
				case 3:
					string str2 = Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
					string forbiddenChars2 = Core.Convert.ObjectToString(stack.PeekValueUnchecked(2));
					int offset2 = Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(3));
					stack.RemoveFrame();
					return PHP.Library.PhpStrings.StrCSpn(str2, forbiddenChars2, offset2);
				case 4:
					string str3 = Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
					string forbiddenChars3 = Core.Convert.ObjectToString(stack.PeekValueUnchecked(2));
					int offset3 = Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(3));
					int length3 = Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(4));
					stack.RemoveFrame();
					return PHP.Library.PhpStrings.StrCSpn(str3, forbiddenChars3, offset3, length3);
				default:
					PhpException.InvalidArgumentCount(null, "strcspn");
					return null;
			}
		}
		/// <summary>
		/// The separator is the first argument and the string to split is the second, matching
		/// PHP's order. An optional third argument is converted to an integer limit.
		/// </summary>
		public static object explode(object instance, PhpStack stack)
		{
			switch (stack.ArgCount)
			{
				case 2:
					string separator1 = Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
					string str1 = Core.Convert.ObjectToString(stack.PeekValueUnchecked(2));
					stack.RemoveFrame();
					// Both operands are cast to object so that ?? can combine the array result
					// with a boxed false. If Explode returns null the function yields false;
					// otherwise the array itself is returned.
					return ((object)(PHP.Library.PhpStrings.Explode(separator1, str1)) ?? (object)false);
				case 3:
					string separator2 = Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
					string str2 = Core.Convert.ObjectToString(stack.PeekValueUnchecked(2));
					// The limit is passed to Explode as converted. The effect of zero or negative
					// limits is decided there.
					int limit2 = Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(3));
					stack.RemoveFrame();
					return ((object)(PHP.Library.PhpStrings.Explode(separator2, str2, limit2)) ?? (object)false);
				default:
					PhpException.InvalidArgumentCount(null, "explode");
					return null;
			}
		}
		/// <summary>
		/// Only the two-argument form is accepted. Both arguments are passed unconverted, so
		/// JoinGeneric inspects their runtime types itself. This wrapper does not decide which
		/// argument is the separator and which holds the pieces.
		/// </summary>
		public static object join(object instance, PhpStack stack)
		{
			switch (stack.ArgCount)
			{
				case 2:
					object first = stack.PeekValueUnchecked(1);
					object second = stack.PeekValueUnchecked(2);
					stack.RemoveFrame();
					return PHP.Library.PhpStrings.JoinGeneric(first, second);
				default:
					PhpException.InvalidArgumentCount(null, "join");
					return null;
			}
		}
		/// <summary>
		/// Unlike join, implode also accepts a single argument, which must then be the array of
		/// pieces. With two arguments it behaves like join, passing both raw values to
		/// ImplodeGeneric.
		/// </summary>
		public static object implode(object instance, PhpStack stack)
		{
			switch (stack.ArgCount)
			{
				case 1:
					object value1 = stack.PeekValueUnchecked(1);
					PhpArray pieces1;
					// The as-cast yields null for any non-PhpArray value, including a PHP null. In
					// that case the value is reported as an invalid implicit cast to array, and
					// null is returned without calling ImplodeGeneric.
					if ((pieces1 = value1 as PhpArray) == null) { PhpException.InvalidImplicitCast(value1, "array", "implode"); return null; }
					stack.RemoveFrame();
					return PHP.Library.PhpStrings.ImplodeGeneric(pieces1);
				case 2:
					// The two raw values go through in the caller's order. ImplodeGeneric works
					// out the separator and the pieces from their types.
					object first2 = stack.PeekValueUnchecked(1);
					object second2 = stack.PeekValueUnchecked(2);
					stack.RemoveFrame();
					return PHP.Library.PhpStrings.ImplodeGeneric(first2, second2);
				default:
					PhpException.InvalidArgumentCount(null, "implode");
					return null;
			}
		}
		/// <summary>
		/// The count selects between two translation modes. With two arguments, the second must be
		/// a dictionary of replacement pairs. With three, the second and third are strings that
		/// Translate uses as a from/to mapping.
		/// </summary>
		public static object strtr(object instance, PhpStack stack)
		{
			switch (stack.ArgCount)
			{
				case 2:
					string str1 = Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
					object value1 = stack.PeekValueUnchecked(2);
					System.Collections.IDictionary pairs1;
					// Any System.Collections.IDictionary passes this check, not only PhpArray. A
					// non-dictionary or null second argument is reported as an invalid cast to
					// array, and null is returned.
					if ((pairs1 = value1 as System.Collections.IDictionary) == null) { PhpException.InvalidImplicitCast(value1, "array", "strtr"); return null; }
					stack.RemoveFrame();
					return PHP.Library.PhpStrings.Translate(str1, pairs1);
				case 3:
					string str2 = Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
					string from2 = Core.Convert.ObjectToString(stack.PeekValueUnchecked(2));
					string to2 = Core.Convert.ObjectToString(stack.PeekValueUnchecked(3));
					stack.RemoveFrame();
					// In the three-argument mode, all three arguments are converted to strings, so
					// numbers passed as from or to are translated by their PHP string form.
					return PHP.Library.PhpStrings.Translate(str2, from2, to2);
				default:
					PhpException.InvalidArgumentCount(null, "strtr");
					return null;
			}
		}
		/// <summary>
		/// Accepts one argument, converted to a string, and forwards it to Rotate13.
		/// </summary>
		public static object str_rot13(object instance, PhpStack stack)
		{
			switch (stack.ArgCount)
			{
				case 1:
					string str = Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
					stack.RemoveFrame();
					return PHP.Library.PhpStrings.Rotate13(str);
				default:
					PhpException.InvalidArgumentCount(null, "str_rot13");
					return null;
			}
		}
		/// <summary>
		/// Accepts two or three arguments: the string, an offset, and optionally a length, each
		/// converted before Substring runs.
		/// </summary>
		public static object substr(object instance, PhpStack stack)
		{
			switch (stack.ArgCount)
			{
				case 2:
					string str1 = Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
					int offset1 = Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(2));
					stack.RemoveFrame();
					// How negative or out-of-range offsets behave is decided by Substring. Only
					// its null outcome is rewritten here, to PHP false.
					return ((object)(PHP.Library.PhpStrings.Substring(str1, offset1)) ?? (object)false);
				case 3:
					string str2 = Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
					int offset2 = Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(2));
					int length2 = Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(3));
					stack.RemoveFrame();
					// The three-argument case applies the same null-to-false rule, so both counts
					// report failure to PHP the same way.
					return ((object)(PHP.Library.PhpStrings.Substring(str2, offset2, length2)) ?? (object)false);
				default:
					PhpException.InvalidArgumentCount(null, "substr");
					return null;
			}
		}
		/// <summary>
		/// Accepts exactly two arguments, the string and an integer count. How a zero or negative
		/// count is handled is decided by Repeat.
		/// </summary>
		public static object str_repeat(object instance, PhpStack stack)
		{
			switch (stack.ArgCount)
			{
				case 2:
					string str = Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
					int count = Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(2));
					stack.RemoveFrame();
					return PHP.Library.PhpStrings.Repeat(str, count);
				default:
					PhpException.InvalidArgumentCount(null, "str_repeat");
					return null;
			}
		}
		/// <summary>
		/// The haystack comes first and the needle second. Optional third and fourth arguments
		/// become the integer offset and length, chosen by argument count.
		/// </summary>
		public static object substr_count(object instance, PhpStack stack)
		{
			switch (stack.ArgCount)
			{
				case 2:
					string haystack1 = Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
					string needle1 = Core.Convert.ObjectToString(stack.PeekValueUnchecked(2));
					stack.RemoveFrame();
					return PHP.Library.PhpStrings.SubstringCount(haystack1, needle1);
				case 3:
					string haystack2 = Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
					string needle2 = Core.Convert.ObjectToString(stack.PeekValueUnchecked(2));
					int offset2 = Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(3));
					stack.RemoveFrame();
					return PHP.Library.PhpStrings.SubstringCount(haystack2, needle2, offset2);
				case 4:
					string haystack3 = Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
					string needle3 = Core.Convert.ObjectToString(stack.PeekValueUnchecked(2));
					int offset3 = Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(3));
					int length3 = Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(4));
					stack.RemoveFrame();
					return PHP.Library.PhpStrings.SubstringCount(haystack3, needle3, offset3, length3);
				default:
					PhpException.InvalidArgumentCount(null, "substr_count");
					return null;
			}
		}
		/// <summary>
		/// All three or four arguments pass through unconverted, because in PHP each of them may be
		/// a string or an array. SubstringReplace receives the raw values and resolves their types
		/// itself.
		/// </summary>
		public static object substr_replace(object instance, PhpStack stack)
		{
			switch (stack.ArgCount)
			{
				case 3:
					object subject1 = stack.PeekValueUnchecked(1);
					object replacement1 = stack.PeekValueUnchecked(2);
					object offset1 = stack.PeekValueUnchecked(3);
					stack.RemoveFrame();
					return PHP.Library.PhpStrings.SubstringReplace(subject1, replacement1, offset1);
				case 4:
					object subject2 = stack.PeekValueUnchecked(1);
					object replacement2 = stack.PeekValueUnchecked(2);
					object offset2 = stack.PeekValueUnchecked(3);
					object length2 = stack.PeekValueUnchecked(4);
					stack.RemoveFrame();
					return PHP.Library.PhpStrings.SubstringReplace(subject2, replacement2, offset2, length2);
				default:
					PhpException.InvalidArgumentCount(null, "substr_replace");
					return null;
			}
		}
		/// <summary>
		/// Accepts three to five arguments: the main string, the string to compare, an offset, an
		/// optional length and an optional case-insensitivity flag. Each added argument selects the
		/// next SubstringCompare overload.
		/// </summary>
		public static object substr_compare(object instance, PhpStack stack)
		{
			switch (stack.ArgCount)
			{
				case 3:
					string mainStr1 = Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
					string str1 = Core.Convert.ObjectToString(stack.PeekValueUnchecked(2));
					int offset1 = Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(3));
					stack.RemoveFrame();
					return PHP.Library.PhpStrings.SubstringCompare(mainStr1, str1, offset1);
				case 4:
					string mainStr2 = Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
					string str2 = Core.Convert.ObjectToString(stack.PeekValueUnchecked(2));
					int offset2 = Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(3));
					int length2 = Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(4));
					stack.RemoveFrame();
					return PHP.Library.PhpStrings.SubstringCompare(mainStr2, str2, offset2, length2);
				case 5:
					string mainStr3 = Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
					string str3 = Core.Convert.ObjectToString(stack.PeekValueUnchecked(2));
					int offset3 = Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(3));
					int length3 = Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(4));
					// The fifth argument is converted by PHP boolean rules, so for example an
					// integer 1 makes the comparison case-insensitive.
					bool ignoreCase3 = Core.Convert.ObjectToBoolean(stack.PeekValueUnchecked(5));
					stack.RemoveFrame();
					return PHP.Library.PhpStrings.SubstringCompare(mainStr3, str3, offset3, length3, ignoreCase3);
				default:
					PhpException.InvalidArgumentCount(null, "substr_compare");
					return null;
			}
		}
		/// <summary>
		/// Three arguments run a plain replacement and return its result. Four also report the
		/// number of replacements through a PhpReference to a caller variable.
		/// </summary>
		public static object str_replace(object instance, PhpStack stack)
		{
			switch (stack.ArgCount)
			{
				case 3:
					// Search, replace and subject stay as raw objects, since each may be a string
					// or an array. Replace resolves them.
					object search1 = stack.PeekValueUnchecked(1);
					object replace1 = stack.PeekValueUnchecked(2);
					object subject1 = stack.PeekValueUnchecked(3);
					stack.RemoveFrame();
					return PHP.Library.PhpStrings.Replace(search1, replace1, subject1);
				case 4:
					object search2 = stack.PeekValueUnchecked(1);
					object replace2 = stack.PeekValueUnchecked(2);
					object subject2 = stack.PeekValueUnchecked(3);
					// The reference is taken while the frame still exists, before RemoveFrame.
					// Only the reference object is kept; its value is assigned after the call.
					PhpReference countRef = stack.PeekReferenceUnchecked(3);
					int count;
					stack.RemoveFrame();
					// count is an out parameter, so it is definitely assigned once Replace returns
					// and can then be stored. The replacement result is returned unchanged.
					object result = PHP.Library.PhpStrings.Replace(search2, replace2, subject2, out count);
					// Assigning value overwrites whatever the referenced variable held with the
					// integer count, for example 2 when two occurrences were replaced.
					countRef.value = count;
					return result;
				default:
					PhpException.InvalidArgumentCount(null, "str_replace");
					return null;
			}
		}
		/// <summary>
		/// Same structure as str_replace, including the four-argument count reference, but the
		/// calls go to ReplaceInsensitively.
		/// </summary>
		public static object str_ireplace(object instance, PhpStack stack)
		{
			switch (stack.ArgCount)
			{
				case 3:
					object search1 = stack.PeekValueUnchecked(1);
					object replace1 = stack.PeekValueUnchecked(2);
					object subject1 = stack.PeekValueUnchecked(3);
					stack.RemoveFrame();
					return PHP.Library.PhpStrings.ReplaceInsensitively(search1, replace1, subject1);
				case 4:
					object search2 = stack.PeekValueUnchecked(1);
					object replace2 = stack.PeekValueUnchecked(2);
					object subject2 = stack.PeekValueUnchecked(3);
					PhpReference countRef = stack.PeekReferenceUnchecked(3);
					int count;
					stack.RemoveFrame();
					// As in str_replace, the out count is written into the reference only after
					// the call returns, and the replacement result is passed back as is.
					object result = PHP.Library.PhpStrings.ReplaceInsensitively(search2, replace2, subject2, out count);
					countRef.value = count;
					return result;
				default:
					PhpException.InvalidArgumentCount(null, "str_ireplace");
					return null;
			}
		}
		/// <summary>
		/// Accepts one argument, converted to a string, and returns what Shuffle produces from it.
		/// </summary>
		public static object str_shuffle(object instance, PhpStack stack)
		{
			switch (stack.ArgCount)
			{
				case 1:
					string str = Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
					stack.RemoveFrame();
					return PHP.Library.PhpStrings.Shuffle(str);
				default:
					PhpException.InvalidArgumentCount(null, "str_shuffle");
					return null;
			}
		}
		/// <summary>
		/// Accepts the string and an optional chunk length. A null result from Split becomes PHP
		/// false, as in explode, so invalid lengths can surface to the caller as false.
		/// </summary>
		public static object str_split(object instance, PhpStack stack)
		{
			switch (stack.ArgCount)
			{
				case 1:
					string str1 = Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
					stack.RemoveFrame();
					return ((object)(PHP.Library.PhpStrings.Split(str1)) ?? (object)false);
				case 2:
					string str2 = Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
					// splitLength is converted by PHP integer rules and passed on unchecked. Split
					// decides whether a value such as 0 is acceptable.
					int splitLength2 = Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(2));
					stack.RemoveFrame();
					return ((object)(PHP.Library.PhpStrings.Split(str2, splitLength2)) ?? (object)false);
				default:
					PhpException.InvalidArgumentCount(null, "str_split");
					return null;
			}
		}
		/// <summary>
		/// Accepts one argument, converted to a string, and passes it to QuotedPrintableDecode.
		/// </summary>
		public static object quoted_printable_decode(object instance, PhpStack stack)
		{
			switch (stack.ArgCount)
			{
				case 1:
					string str = Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
					stack.RemoveFrame();
					return PHP.Library.PhpStrings.QuotedPrintableDecode(str);
				default:
					PhpException.InvalidArgumentCount(null, "quoted_printable_decode");
					return null;
			}
		}
		/// <summary>
		/// Accepts one argument, converted to a string, and passes it to AddSlashes.
		/// </summary>
		public static object addslashes(object instance, PhpStack stack)
		{
			switch (stack.ArgCount)
			{
				case 1:
					string str = Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
					stack.RemoveFrame();
					return PHP.Library.PhpStrings.AddSlashes(str);
				default:
					PhpException.InvalidArgumentCount(null, "addslashes");
					return null;
			}
		}
		/// <summary>
		/// Routes to AddCSlashes, while addcslashes below routes to AddCSlashesAscii. Both take the
		/// same string and mask arguments, so the two entry points differ only in the library
		/// variant they call.
		/// </summary>
		public static object addcslashes_unicode(object instance, PhpStack stack)
		{
			switch (stack.ArgCount)
			{
				case 2:
					string str = Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
					string mask = Core.Convert.ObjectToString(stack.PeekValueUnchecked(2));
					stack.RemoveFrame();
					return PHP.Library.PhpStrings.AddCSlashes(str, mask);
				default:
					PhpException.InvalidArgumentCount(null, "addcslashes_unicode");
					return null;
			}
		}
		/// <summary>
		/// Two arguments, the string and the character mask, both converted to strings before
		/// AddCSlashesAscii runs.
		/// </summary>
		public static object addcslashes(object instance, PhpStack stack)
		{
			switch (stack.ArgCount)
			{
				case 2:
					string str = Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
					string mask = Core.Convert.ObjectToString(stack.PeekValueUnchecked(2));
					stack.RemoveFrame();
					return PHP.Library.PhpStrings.AddCSlashesAscii(str, mask);
				default:
					PhpException.InvalidArgumentCount(null, "addcslashes");
					return null;
			}
		}
		/// <summary>
		/// Accepts one argument, converted to a string, and passes it to QuoteMeta.
		/// </summary>
		public static object quotemeta(object instance, PhpStack stack)
		{
			switch (stack.ArgCount)
			{
				case 1:
					string str = Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
					stack.RemoveFrame();
					return PHP.Library.PhpStrings.QuoteMeta(str);
				default:
					PhpException.InvalidArgumentCount(null, "quotemeta");
					return null;
			}
		}
		/// <summary>
		/// Accepts one argument and forwards it to StripSlashes, the reverse counterpart of
		/// addslashes.
		/// </summary>
		public static object stripslashes(object instance, PhpStack stack)
		{
			switch (stack.ArgCount)
			{
				case 1:
					string str = Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
					stack.RemoveFrame();
					return PHP.Library.PhpStrings.StripSlashes(str);
				default:
					PhpException.InvalidArgumentCount(null, "stripslashes");
					return null;
			}
		}
		/// <summary>
		/// Calls the Ascii variant StripCSlashesAscii, the same variant family that addcslashes
		/// uses.
		/// </summary>
		public static object stripcslashes(object instance, PhpStack stack)
		{
			switch (stack.ArgCount)
			{
				case 1:
					string str = Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
					stack.RemoveFrame();
					return PHP.Library.PhpStrings.StripCSlashesAscii(str);
				default:
					PhpException.InvalidArgumentCount(null, "stripcslashes");
					return null;
			}
		}
		/// <summary>
		/// Accepts one, two or three arguments. The second is converted to an integer and cast to
		/// QuoteStyle, and the third names a character set passed as a string.
		/// </summary>
		public static object htmlspecialchars(object instance, PhpStack stack)
		{
			switch (stack.ArgCount)
			{
				case 1:
					string str1 = Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
					stack.RemoveFrame();
					return PHP.Library.PhpStrings.HtmlSpecialCharsEncode(str1);
				case 2:
					string str2 = Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
					int quoteStyle2 = Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(2));
					stack.RemoveFrame();
					// A C# enum cast accepts any integer, so a value with no named QuoteStyle
					// member still reaches the library unchanged. Interpreting such values is left
					// to HtmlSpecialCharsEncode.
					return PHP.Library.PhpStrings.HtmlSpecialCharsEncode(str2, (PHP.Library.QuoteStyle)quoteStyle2);
				case 3:
					string str3 = Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
					int quoteStyle3 = Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(2));
					string charSet3 = Core.Convert.ObjectToString(stack.PeekValueUnchecked(3));
					stack.RemoveFrame();
					return PHP.Library.PhpStrings.HtmlSpecialCharsEncode(str3, (PHP.Library.QuoteStyle)quoteStyle3, charSet3);
				default:
					PhpException.InvalidArgumentCount(null, "htmlspecialchars");
					return null;
			}
		}
		/// <summary>
		/// Accepts only one or two arguments; unlike htmlspecialchars, there is no character-set
		/// case. The optional quote style is cast from an integer as above.
		/// </summary>
		public static object htmlspecialchars_decode(object instance, PhpStack stack)
		{
			switch (stack.ArgCount)
			{
				case 1:
					string str1 = Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
					stack.RemoveFrame();
					return PHP.Library.PhpStrings.HtmlSpecialCharsDecode(str1);
				case 2:
					string str2 = Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
					int quoteStyle2 = Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(2));
					stack.RemoveFrame();
					return PHP.Library.PhpStrings.HtmlSpecialCharsDecode(str2, (PHP.Library.QuoteStyle)quoteStyle2);
				default:
					PhpException.InvalidArgumentCount(null, "htmlspecialchars_decode");
					return null;
			}
		}
		/// <summary>
		/// Same argument handling as htmlspecialchars: one to three arguments, with the quote style
		/// cast from an integer and an optional character-set string, forwarded to
		/// EncodeHtmlEntities.
		/// </summary>
		public static object htmlentities(object instance, PhpStack stack)
		{
			switch (stack.ArgCount)
			{
				case 1:
					string str1 = Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
					stack.RemoveFrame();
					return PHP.Library.PhpStrings.EncodeHtmlEntities(str1);
				case 2:
					string str2 = Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
					int quoteStyle2 = Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(2));
					stack.RemoveFrame();
					return PHP.Library.PhpStrings.EncodeHtmlEntities(str2, (PHP.Library.QuoteStyle)quoteStyle2);
				case 3:
					string str3 = Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
					int quoteStyle3 = Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(2));
					string charSet3 = Core.Convert.ObjectToString(stack.PeekValueUnchecked(3));
					stack.RemoveFrame();
					return PHP.Library.PhpStrings.EncodeHtmlEntities(str3, (PHP.Library.QuoteStyle)quoteStyle3, charSet3);
				default:
					PhpException.InvalidArgumentCount(null, "htmlentities");
					return null;
			}
		}
		/// <summary>
		/// The first argument is cast from an integer to HtmlEntitiesTable, and the optional second
		/// to QuoteStyle. Neither is validated here, so out-of-range integers reach
		/// GetHtmlTranslationTable as they are.
		/// </summary>
		public static object get_html_translation_table(object instance, PhpStack stack)
		{
			switch (stack.ArgCount)
			{
				case 1:
					int table1 = Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(1));
					stack.RemoveFrame();
					return PHP.Library.PhpStrings.GetHtmlTranslationTable((PHP.Library.HtmlEntitiesTable)table1);
				case 2:
					int table2 = Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(1));
					int quoteStyle2 = Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(2));
					stack.RemoveFrame();
					return PHP.Library.PhpStrings.GetHtmlTranslationTable((PHP.Library.HtmlEntitiesTable)table2, (PHP.Library.QuoteStyle)quoteStyle2);
				default:
					PhpException.InvalidArgumentCount(null, "get_html_translation_table");
					return null;
			}
		}
		/// <summary>
		/// Decoding counterpart of htmlentities, with the same one-to-three argument pattern
		/// forwarded to DecodeHtmlEntities.
		/// </summary>
		public static object html_entity_decode(object instance, PhpStack stack)
		{
			switch (stack.ArgCount)
			{
				case 1:
					string str1 = Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
					stack.RemoveFrame();
					return PHP.Library.PhpStrings.DecodeHtmlEntities(str1);
				case 2:
					string str2 = Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
					int quoteStyle2 = Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(2));
					stack.RemoveFrame();
					return PHP.Library.PhpStrings.DecodeHtmlEntities(str2, (PHP.Library.QuoteStyle)quoteStyle2);
				case 3:
					string str3 = Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
					int quoteStyle3 = Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(2));
					string charSet3 = Core.Convert.ObjectToString(stack.PeekValueUnchecked(3));
					stack.RemoveFrame();
					return PHP.Library.PhpStrings.DecodeHtmlEntities(str3, (PHP.Library.QuoteStyle)quoteStyle3, charSet3);
				default:
					PhpException.InvalidArgumentCount(null, "html_entity_decode");
					return null;
			}
		}
		/// <summary>
		/// Accepts the string and an optional allowable-tags string. Both are converted to strings
		/// before StripTags runs.
		/// </summary>
		public static object strip_tags(object instance, PhpStack stack)
		{
			switch (stack.ArgCount)
			{
				case 1:
					string str1 = Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
					stack.RemoveFrame();
					return PHP.Library.PhpStrings.StripTags(str1);
				case 2:
					string str2 = Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
					string allowableTags2 = Core.Convert.ObjectToString(stack.PeekValueUnchecked(2));
					stack.RemoveFrame();
					return PHP.Library.PhpStrings.StripTags(str2, allowableTags2);
				default:
					PhpException.InvalidArgumentCount(null, "strip_tags");
					return null;
			}
		}
		/// <summary>
		/// Only the one-argument form is accepted. Any second argument makes the count invalid and
		/// the call yields null.
		/// </summary>
		public static object nl2br(object instance, PhpStack stack)
		{
			switch (stack.ArgCount)
			{
				case 1:
					string str = Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
					stack.RemoveFrame();
					return PHP.Library.PhpStrings.NewLinesToBreaks(str);
				default:
					PhpException.InvalidArgumentCount(null, "nl2br");
					return null;
			}
		}
		/// <summary>
		/// Accepts one to three arguments: the string, an optional chunk length and an optional end
		/// string. As in explode, a null result from ChunkSplit becomes PHP false in every case.
		/// </summary>
		public static object chunk_split(object instance, PhpStack stack)
		{
			switch (stack.ArgCount)
			{
				case 1:
					string str1 = Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
					stack.RemoveFrame();
					return ((object)(PHP.Library.PhpStrings.ChunkSplit(str1)) ?? (object)false);
				case 2:
					string str2 = Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
					int chunkLength2 = Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(2));
					stack.RemoveFrame();
					return ((object)(PHP.Library.PhpStrings.ChunkSplit(str2, chunkLength2)) ?? (object)false);
				case 3:
					string str3 = Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
					int chunkLength3 = Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(2));
					// The end string is converted with PHP string rules, so for example a number
					// passed here is inserted in its string form.
					string end3 = Core.Convert.ObjectToString(stack.PeekValueUnchecked(3));
					stack.RemoveFrame();
					return ((object)(PHP.Library.PhpStrings.ChunkSplit(str3, chunkLength3, end3)) ?? (object)false);
				default:
					PhpException.InvalidArgumentCount(null, "chunk_split");
					return null;
			}
		}
		/// <summary>
		/// Accepts one argument, converted to a string, and returns the result of Soundex.
		/// </summary>
		public static object soundex(object instance, PhpStack stack)
		{
			switch (stack.ArgCount)
			{
				case 1:
					string str = Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
					stack.RemoveFrame();
					return PHP.Library.PhpStrings.Soundex(str);
				default:
					PhpException.InvalidArgumentCount(null, "soundex");
					return null;
			}
		}
	}
	#endregion
}
