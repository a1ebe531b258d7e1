/*
 * Binds PHP file functions such as fopen, fread, fgetcsv and file_get_contents to static methods
 * on PHP.Library.PhpFile through a stack-based calling convention. Each stub receives its
 * arguments on a PhpStack and picks an overload by stack.ArgCount. It reads arguments by 1-based
 * position with PeekValueUnchecked, converts them with PHP.Core.Convert, and calls RemoveFrame
 * before invoking the library method. Most stubs turn a library failure signalled by null or -1
 * into PHP false. A count with no matching case goes to PhpException.InvalidArgumentCount and
 * yields null. A non-resource where a resource is expected goes to InvalidImplicitCast and returns
 * early without calling the library.
 */
using System;

using PHP.Core;

namespace PHP.Dynamic
{
	public sealed partial class PhpNetClassLibrary
	{
		/// <summary>
		/// Handles 2, 3 or 4 arguments, each count going to the matching PhpFile.Open overload. A
		/// null resource from Open is returned as PHP false, so a failed open reaches the script as
		/// false rather than null.
		/// </summary>
		public static object fopen(object task, PhpStack stack)
		{
			switch (stack.ArgCount)
			{
				case 2:
					{
						// string, string
						string p0 = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
						// Path and mode are both converted with ObjectToString, so a non-string
						// value such as an integer mode is turned into its string form here
						// instead of being rejected.
						string p1 = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(2));
						// Every argument is peeked before RemoveFrame, because peeking reads the
						// current frame. Moving this call above the reads would leave the stub
						// reading from a frame that is no longer there.
						stack.RemoveFrame();
						PhpResource __result = PHP.Library.PhpFile.Open(p0, p1);
						return (__result != null) ? (object)__result : (object)false;
					}
				case 3:
					{
						// string, string, FileOpenOptions
						string p0 = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
						string p1 = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(2));
						// The options are read as an integer and only cast to FileOpenOptions at
						// the call. A C# enum cast accepts any int, so flag bits that have no
						// named value are passed on to Open unchecked.
						int p2 = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(3));
						stack.RemoveFrame();
						PhpResource __result = PHP.Library.PhpFile.Open(p0, p1, (PHP.Library.FileOpenOptions)p2);
						return (__result != null) ? (object)__result : (object)false;
					}
				case 4:
					{
						// string, string, FileOpenOptions, context
						string p0 = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
						string p1 = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(2));
						int p2 = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(3));
						object obj3 = stack.PeekValueUnchecked(4);
						PhpResource p3 = obj3 as PhpResource;
						// The context must already be a PhpResource; any other value, including
						// null, is reported as an invalid cast. The stub then returns null without
						// calling Open and without reaching RemoveFrame.
						if (p3 == null)
						{
							PHP.Core.PhpException.InvalidImplicitCast(obj3, "resource", "fopen");
							return null;
						}
						stack.RemoveFrame();
						PhpResource __result = PHP.Library.PhpFile.Open(p0, p1, (PHP.Library.FileOpenOptions)p2, p3);
						return (__result != null) ? (object)__result : (object)false;
					}
			}
			// Reached for any count other than 2, 3 or 4. For example, fopen called with only a
			// path reports the count error and returns null.
			PHP.Core.PhpException.InvalidArgumentCount(null, "fopen");
			return null;
		}

		/// <summary>
		/// Accepts exactly zero arguments and returns OpenTemporary's result unchanged. Unlike
		/// fopen, a null resource is passed back as null and not converted to false.
		/// </summary>
		public static object tmpfile(object task, PhpStack stack)
		{
			switch (stack.ArgCount)
			{
				case 0:
					{
						stack.RemoveFrame();
						PhpResource __result = PHP.Library.PhpFile.OpenTemporary();
						return __result;
					}
			}
			PHP.Core.PhpException.InvalidArgumentCount(null, "tmpfile");
			return null;
		}

		/// <summary>
		/// Takes exactly one resource and returns Close's boolean boxed as an object.
		/// </summary>
		public static object fclose(object task, PhpStack stack)
		{
			switch (stack.ArgCount)
			{
				case 1:
					{
						// resource
						object obj0 = stack.PeekValueUnchecked(1);
						PhpResource p0 = obj0 as PhpResource;
						// For the boolean stubs fclose, feof, fflush and rewind, a non-resource
						// argument yields false after the cast warning. That gives the same result
						// type as a normal failure.
						if (p0 == null)
						{
							PHP.Core.PhpException.InvalidImplicitCast(obj0, "resource", "fclose");
							return (object)false;
						}
						stack.RemoveFrame();
						bool __result = PHP.Library.PhpFile.Close(p0);
						return (object)__result;
					}
			}
			PHP.Core.PhpException.InvalidArgumentCount(null, "fclose");
			return null;
		}

		/// <summary>
		/// Same shape as fclose: one resource in, and the boolean from PhpFile.Eof boxed out.
		/// </summary>
		public static object feof(object task, PhpStack stack)
		{
			switch (stack.ArgCount)
			{
				case 1:
					{
						// resource
						object obj0 = stack.PeekValueUnchecked(1);
						PhpResource p0 = obj0 as PhpResource;
						if (p0 == null)
						{
							PHP.Core.PhpException.InvalidImplicitCast(obj0, "resource", "feof");
							return (object)false;
						}
						stack.RemoveFrame();
						bool __result = PHP.Library.PhpFile.Eof(p0);
						return (object)__result;
					}
			}
			PHP.Core.PhpException.InvalidArgumentCount(null, "feof");
			return null;
		}

		/// <summary>
		/// Same shape as fclose, forwarding to PhpFile.Flush and returning its boolean.
		/// </summary>
		public static object fflush(object task, PhpStack stack)
		{
			switch (stack.ArgCount)
			{
				case 1:
					{
						// resource
						object obj0 = stack.PeekValueUnchecked(1);
						PhpResource p0 = obj0 as PhpResource;
						if (p0 == null)
						{
							PHP.Core.PhpException.InvalidImplicitCast(obj0, "resource", "fflush");
							return (object)false;
						}
						stack.RemoveFrame();
						bool __result = PHP.Library.PhpFile.Flush(p0);
						return (object)__result;
					}
			}
			PHP.Core.PhpException.InvalidArgumentCount(null, "fflush");
			return null;
		}

		/// <summary>
		/// Variadic stub: after the resource and the format string, every remaining stack argument
		/// is forwarded unconverted as the params array.
		/// </summary>
		public static object fprintf(object task, PhpStack stack)
		{
			switch (stack.ArgCount)
			{
				// The two-argument case only breaks out of the switch. Control therefore reaches
				// the variadic path below with an empty params array.
				case 2:
					break;
			}
			// Counts the values after the format; 5 arguments give 3, read from positions 3, 4 and
			// 5. With fewer than 2 arguments this goes negative, and control falls through to the
			// count error.
			int arg_count = stack.ArgCount - 2;
			if (arg_count >= 0)
			{
				// resource, string, params object[]
				object obj0 = stack.PeekValueUnchecked(1);
				PhpResource p0 = obj0 as PhpResource;
				if (p0 == null)
				{
					PHP.Core.PhpException.InvalidImplicitCast(obj0, "resource", "fprintf");
					// On a bad resource this stub returns null, not false as the boolean stubs do.
					return null;
				}
				string p1 = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(2));
				object[] p2 = new object[arg_count];
				for (int i = 0; i < arg_count; i++)
				{
					// Positions are 1-based and the first two belong to the resource and the
					// format, hence the offset of 3.
					object arg = stack.PeekValueUnchecked(i + 3);
					p2[i] = arg;
				}
				stack.RemoveFrame();
				int __result = PHP.Library.PhpFile.WriteFormatted(p0, p1, p2);
				// WriteFormatted reports failure as -1, which becomes false; any other integer is
				// returned as is.
				return (__result != -1) ? (object)__result : (object)false;
			}
			PHP.Core.PhpException.InvalidArgumentCount(null, "fprintf");
			return null;
		}

		/// <summary>
		/// Two shapes. With exactly two arguments the parsed values come back as a PhpArray. With
		/// three or more, the overload taking PhpReference parameters is used and returns an
		/// integer instead.
		/// </summary>
		public static object fscanf(object task, PhpStack stack)
		{
			switch (stack.ArgCount)
			{
				case 2:
					{
						// resource, string
						object obj0 = stack.PeekValueUnchecked(1);
						PhpResource p0 = obj0 as PhpResource;
						if (p0 == null)
						{
							PHP.Core.PhpException.InvalidImplicitCast(obj0, "resource", "fscanf");
							return null;
						}
						string p1 = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(2));
						stack.RemoveFrame();
						PhpArray __result = PHP.Library.PhpFile.ReadLineFormat(p0, p1);
						// A null array from the two-argument overload is returned to the script as
						// false.
						return (__result != null) ? (object)__result : (object)false;
					}
				// Three arguments break out to the reference path below. There arg_count is 0, so
				// the reference array is empty.
				case 3:
					break;
			}
			// 0 or 1 arguments make this negative and raise the count error; 4 arguments give 1, 5
			// give 2.
			int arg_count = stack.ArgCount - 3;
			if (arg_count >= 0)
			{
				// resource, string, out object[]
				object obj0 = stack.PeekValueUnchecked(1);
				PhpResource p0 = obj0 as PhpResource;
				if (p0 == null)
				{
					PHP.Core.PhpException.InvalidImplicitCast(obj0, "resource", "fscanf");
					return null;
				}
				string p1 = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(2));
				// These are taken as PhpReference objects with PeekReferenceUnchecked rather than
				// as plain values, and are handed to ReadLineFormat in that form.
				PhpReference p2 = stack.PeekReferenceUnchecked(2);
				PhpReference[] p3 = new PhpReference[arg_count];
				for (int i = 0; i < arg_count; i++)
				{
					PhpReference reference = stack.PeekReferenceUnchecked(i + 3);
					p3[i] = reference;
				}
				stack.RemoveFrame();
				int __result = PHP.Library.PhpFile.ReadLineFormat(p0, p1, p2, p3);
				// The integer overload reports failure as -1, which is returned as false.
				return (__result != -1) ? (object)__result : (object)false;
			}
			PHP.Core.PhpException.InvalidArgumentCount(null, "fscanf");
			return null;
		}

		/// <summary>
		/// Overloads for 1 to 4 arguments: a resource, then an optional integer and up to two
		/// chars. Only the four-argument case maps a null array to false; with 1 to 3 arguments a
		/// null from ReadLineCsv is returned as null.
		/// </summary>
		public static object fgetcsv(object task, PhpStack stack)
		{
			switch (stack.ArgCount)
			{
				case 1:
					{
						// resource
						object obj0 = stack.PeekValueUnchecked(1);
						PhpResource p0 = obj0 as PhpResource;
						if (p0 == null)
						{
							PHP.Core.PhpException.InvalidImplicitCast(obj0, "resource", "fgetcsv");
							return null;
						}
						stack.RemoveFrame();
						PhpArray __result = PHP.Library.PhpFile.ReadLineCsv(p0);
						return __result;
					}
				case 2:
					{
						// resource, integer
						object obj0 = stack.PeekValueUnchecked(1);
						PhpResource p0 = obj0 as PhpResource;
						if (p0 == null)
						{
							PHP.Core.PhpException.InvalidImplicitCast(obj0, "resource", "fgetcsv");
							return null;
						}
						// The integer argument goes through ObjectToInteger, so strings and floats
						// are converted rather than rejected.
						int p1 = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(2));
						stack.RemoveFrame();
						PhpArray __result = PHP.Library.PhpFile.ReadLineCsv(p0, p1);
						return __result;
					}
				case 3:
					{
						// resource, integer, char
						object obj0 = stack.PeekValueUnchecked(1);
						PhpResource p0 = obj0 as PhpResource;
						if (p0 == null)
						{
							PHP.Core.PhpException.InvalidImplicitCast(obj0, "resource", "fgetcsv");
							return null;
						}
						int p1 = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(2));
						// The char arguments are converted with ObjectToChar. How an empty or
						// multi-character value becomes one char is left to that converter.
						char p2 = PHP.Core.Convert.ObjectToChar(stack.PeekValueUnchecked(3));
						stack.RemoveFrame();
						PhpArray __result = PHP.Library.PhpFile.ReadLineCsv(p0, p1, p2);
						return __result;
					}
				case 4:
					{
						// resource, integer, char, char
						object obj0 = stack.PeekValueUnchecked(1);
						PhpResource p0 = obj0 as PhpResource;
						if (p0 == null)
						{
							PHP.Core.PhpException.InvalidImplicitCast(obj0, "resource", "fgetcsv");
							return null;
						}
						int p1 = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(2));
						char p2 = PHP.Core.Convert.ObjectToChar(stack.PeekValueUnchecked(3));
						char p3 = PHP.Core.Convert.ObjectToChar(stack.PeekValueUnchecked(4));
						stack.RemoveFrame();
						PhpArray __result = PHP.Library.PhpFile.ReadLineCsv(p0, p1, p2, p3);
						return (__result != null) ? (object)__result : (object)false;
					}
			}
			PHP.Core.PhpException.InvalidArgumentCount(null, "fgetcsv");
			return null;
		}

		/// <summary>
		/// Type-checks both the resource and the field array. If either check fails, the stub
		/// returns 0 rather than false or null, after the cast warning.
		/// </summary>
		public static object fputcsv(object task, PhpStack stack)
		{
			switch (stack.ArgCount)
			{
				case 2:
					{
						// resource, array
						object obj0 = stack.PeekValueUnchecked(1);
						PhpResource p0 = obj0 as PhpResource;
						if (p0 == null)
						{
							PHP.Core.PhpException.InvalidImplicitCast(obj0, "resource", "fputcsv");
							return (object)0;
						}
						object obj1 = stack.PeekValueUnchecked(2);
						// The fields must already be a PhpArray. As with resources, no conversion
						// from other types is attempted; a string or object here is a cast error.
						PhpArray p1 = obj1 as PhpArray;
						if (p1 == null)
						{
							PHP.Core.PhpException.InvalidImplicitCast(obj1, "array", "fputcsv");
							return (object)0;
						}
						stack.RemoveFrame();
						int __result = PHP.Library.PhpFile.WriteLineCsv(p0, p1);
						// WriteLineCsv's integer is returned unchanged, with no -1 to false
						// mapping as fwrite has.
						return (object)__result;
					}
				case 3:
					{
						// resource, array, char
						object obj0 = stack.PeekValueUnchecked(1);
						PhpResource p0 = obj0 as PhpResource;
						if (p0 == null)
						{
							PHP.Core.PhpException.InvalidImplicitCast(obj0, "resource", "fputcsv");
							return (object)0;
						}
						object obj1 = stack.PeekValueUnchecked(2);
						PhpArray p1 = obj1 as PhpArray;
						if (p1 == null)
						{
							PHP.Core.PhpException.InvalidImplicitCast(obj1, "array", "fputcsv");
							return (object)0;
						}
						char p2 = PHP.Core.Convert.ObjectToChar(stack.PeekValueUnchecked(3));
						stack.RemoveFrame();
						int __result = PHP.Library.PhpFile.WriteLineCsv(p0, p1, p2);
						return (object)__result;
					}
				case 4:
					{
						// resource, array, char, char
						object obj0 = stack.PeekValueUnchecked(1);
						PhpResource p0 = obj0 as PhpResource;
						if (p0 == null)
						{
							PHP.Core.PhpException.InvalidImplicitCast(obj0, "resource", "fputcsv");
							return (object)0;
						}
						object obj1 = stack.PeekValueUnchecked(2);
						PhpArray p1 = obj1 as PhpArray;
						if (p1 == null)
						{
							PHP.Core.PhpException.InvalidImplicitCast(obj1, "array", "fputcsv");
							return (object)0;
						}
						char p2 = PHP.Core.Convert.ObjectToChar(stack.PeekValueUnchecked(3));
						char p3 = PHP.Core.Convert.ObjectToChar(stack.PeekValueUnchecked(4));
						stack.RemoveFrame();
						int __result = PHP.Library.PhpFile.WriteLineCsv(p0, p1, p2, p3);
						return (object)__result;
					}
			}
			PHP.Core.PhpException.InvalidArgumentCount(null, "fputcsv");
			return null;
		}

		/// <summary>
		/// Takes exactly a resource and an integer. Read's object result is returned directly, so
		/// this stub does no null-to-false mapping.
		/// </summary>
		public static object fread(object task, PhpStack stack)
		{
			switch (stack.ArgCount)
			{
				case 2:
					{
						// resource, int
						object obj0 = stack.PeekValueUnchecked(1);
						PhpResource p0 = obj0 as PhpResource;
						if (p0 == null)
						{
							PHP.Core.PhpException.InvalidImplicitCast(obj0, "resource", "fread");
							return null;
						}
						// The count is converted with ObjectToInteger, so a numeric string such as
						// "10" becomes 10.
						int p1 = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(2));
						stack.RemoveFrame();
						object __result = PHP.Library.PhpFile.Read(p0, p1);
						return __result;
					}
			}
			PHP.Core.PhpException.InvalidArgumentCount(null, "fread");
			return null;
		}

		/// <summary>
		/// One resource in. A null from ReadChar becomes false, which lets a script tell "no
		/// character" apart from a returned value.
		/// </summary>
		public static object fgetc(object task, PhpStack stack)
		{
			switch (stack.ArgCount)
			{
				case 1:
					{
						// resource
						object obj0 = stack.PeekValueUnchecked(1);
						PhpResource p0 = obj0 as PhpResource;
						if (p0 == null)
						{
							PHP.Core.PhpException.InvalidImplicitCast(obj0, "resource", "fgetc");
							return null;
						}
						stack.RemoveFrame();
						object __result = PHP.Library.PhpFile.ReadChar(p0);
						return (__result != null) ? (object)__result : (object)false;
					}
			}
			PHP.Core.PhpException.InvalidArgumentCount(null, "fgetc");
			return null;
		}

		/// <summary>
		/// Accepts two or three arguments. The data at position 2 is passed as the raw object and
		/// is not converted to a string here, so the library decides how to handle non-string
		/// values.
		/// </summary>
		public static object fwrite(object task, PhpStack stack)
		{
			switch (stack.ArgCount)
			{
				case 2:
					{
						// resource, string
						object obj0 = stack.PeekValueUnchecked(1);
						PhpResource p0 = obj0 as PhpResource;
						if (p0 == null)
						{
							PHP.Core.PhpException.InvalidImplicitCast(obj0, "resource", "fwrite");
							return null;
						}
						object p1 = stack.PeekValueUnchecked(2);
						stack.RemoveFrame();
						int __result = PHP.Library.PhpFile.Write(p0, p1);
						// A -1 from Write is turned into false; other integers are returned
						// unchanged.
						return (__result != -1) ? (object)__result : (object)false;
					}
				case 3:
					{
						// resource, string, int
						object obj0 = stack.PeekValueUnchecked(1);
						PhpResource p0 = obj0 as PhpResource;
						if (p0 == null)
						{
							PHP.Core.PhpException.InvalidImplicitCast(obj0, "resource", "fwrite");
							return null;
						}
						object p1 = stack.PeekValueUnchecked(2);
						// The optional third argument is converted to an int before the call.
						int p2 = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(3));
						stack.RemoveFrame();
						int __result = PHP.Library.PhpFile.Write(p0, p1, p2);
						return (__result != -1) ? (object)__result : (object)false;
					}
			}
			PHP.Core.PhpException.InvalidArgumentCount(null, "fwrite");
			return null;
		}

		/// <summary>
		/// Argument handling is the same as fwrite, including the raw data object and the -1 to
		/// false mapping, but the call goes to PhpFile.Write2.
		/// </summary>
		public static object fputs(object task, PhpStack stack)
		{
			switch (stack.ArgCount)
			{
				case 2:
					{
						// resource, string
						object obj0 = stack.PeekValueUnchecked(1);
						PhpResource p0 = obj0 as PhpResource;
						if (p0 == null)
						{
							PHP.Core.PhpException.InvalidImplicitCast(obj0, "resource", "fputs");
							return null;
						}
						object p1 = stack.PeekValueUnchecked(2);
						stack.RemoveFrame();
						int __result = PHP.Library.PhpFile.Write2(p0, p1);
						return (__result != -1) ? (object)__result : (object)false;
					}
				case 3:
					{
						// resource, string, int
						object obj0 = stack.PeekValueUnchecked(1);
						PhpResource p0 = obj0 as PhpResource;
						if (p0 == null)
						{
							PHP.Core.PhpException.InvalidImplicitCast(obj0, "resource", "fputs");
							return null;
						}
						object p1 = stack.PeekValueUnchecked(2);
						int p2 = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(3));
						stack.RemoveFrame();
						int __result = PHP.Library.PhpFile.Write2(p0, p1, p2);
						return (__result != -1) ? (object)__result : (object)false;
					}
			}
			PHP.Core.PhpException.InvalidArgumentCount(null, "fputs");
			return null;
		}

		/// <summary>
		/// One resource in; PassThrough's integer is returned, or false when it returns -1.
		/// </summary>
		public static object fpassthru(object task, PhpStack stack)
		{
			switch (stack.ArgCount)
			{
				case 1:
					{
						// resource
						object obj0 = stack.PeekValueUnchecked(1);
						PhpResource p0 = obj0 as PhpResource;
						if (p0 == null)
						{
							PHP.Core.PhpException.InvalidImplicitCast(obj0, "resource", "fpassthru");
							return null;
						}
						stack.RemoveFrame();
						int __result = PHP.Library.PhpFile.PassThrough(p0);
						return (__result != -1) ? (object)__result : (object)false;
					}
			}
			PHP.Core.PhpException.InvalidArgumentCount(null, "fpassthru");
			return null;
		}

		/// <summary>
		/// Path-based, so no resource is needed unless a third argument is supplied. Options are
		/// cast from int to FileOpenOptions, and -1 from ReadFile becomes false.
		/// </summary>
		public static object readfile(object task, PhpStack stack)
		{
			switch (stack.ArgCount)
			{
				case 1:
					{
						// string
						string p0 = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
						stack.RemoveFrame();
						int __result = PHP.Library.PhpFile.ReadFile(p0);
						return (__result != -1) ? (object)__result : (object)false;
					}
				case 2:
					{
						// string, FileOpenOptions
						string p0 = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
						int p1 = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(2));
						stack.RemoveFrame();
						int __result = PHP.Library.PhpFile.ReadFile(p0, (PHP.Library.FileOpenOptions)p1);
						return (__result != -1) ? (object)__result : (object)false;
					}
				case 3:
					{
						// string, FileOpenOptions, context
						string p0 = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
						int p1 = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(2));
						object obj2 = stack.PeekValueUnchecked(3);
						PhpResource p2 = obj2 as PhpResource;
						// With three arguments the context must be a PhpResource; otherwise the
						// cast warning is raised and null returned.
						if (p2 == null)
						{
							PHP.Core.PhpException.InvalidImplicitCast(obj2, "resource", "readfile");
							return null;
						}
						stack.RemoveFrame();
						int __result = PHP.Library.PhpFile.ReadFile(p0, (PHP.Library.FileOpenOptions)p1, p2);
						return (__result != -1) ? (object)__result : (object)false;
					}
			}
			PHP.Core.PhpException.InvalidArgumentCount(null, "readfile");
			return null;
		}

		/// <summary>
		/// One or two arguments; the optional second is converted to an int. A null line from
		/// ReadLine is returned as false.
		/// </summary>
		public static object fgets(object task, PhpStack stack)
		{
			switch (stack.ArgCount)
			{
				case 1:
					{
						// resource
						object obj0 = stack.PeekValueUnchecked(1);
						PhpResource p0 = obj0 as PhpResource;
						if (p0 == null)
						{
							PHP.Core.PhpException.InvalidImplicitCast(obj0, "resource", "fgets");
							return null;
						}
						stack.RemoveFrame();
						object __result = PHP.Library.PhpFile.ReadLine(p0);
						return (__result != null) ? (object)__result : (object)false;
					}
				case 2:
					{
						// resource, int
						object obj0 = stack.PeekValueUnchecked(1);
						PhpResource p0 = obj0 as PhpResource;
						if (p0 == null)
						{
							PHP.Core.PhpException.InvalidImplicitCast(obj0, "resource", "fgets");
							return null;
						}
						int p1 = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(2));
						stack.RemoveFrame();
						object __result = PHP.Library.PhpFile.ReadLine(p0, p1);
						return (__result != null) ? (object)__result : (object)false;
					}
			}
			PHP.Core.PhpException.InvalidArgumentCount(null, "fgets");
			return null;
		}

		/// <summary>
		/// Up to three arguments: resource, an integer and a string, each converted before the
		/// frame is removed. A null from ReadLineStripTags becomes false in every case.
		/// </summary>
		public static object fgetss(object task, PhpStack stack)
		{
			switch (stack.ArgCount)
			{
				case 1:
					{
						// resource
						object obj0 = stack.PeekValueUnchecked(1);
						PhpResource p0 = obj0 as PhpResource;
						if (p0 == null)
						{
							PHP.Core.PhpException.InvalidImplicitCast(obj0, "resource", "fgetss");
							return null;
						}
						stack.RemoveFrame();
						string __result = PHP.Library.PhpFile.ReadLineStripTags(p0);
						return (__result != null) ? (object)__result : (object)false;
					}
				case 2:
					{
						// resource, long
						object obj0 = stack.PeekValueUnchecked(1);
						PhpResource p0 = obj0 as PhpResource;
						if (p0 == null)
						{
							PHP.Core.PhpException.InvalidImplicitCast(obj0, "resource", "fgetss");
							return null;
						}
						int p1 = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(2));
						stack.RemoveFrame();
						string __result = PHP.Library.PhpFile.ReadLineStripTags(p0, p1);
						return (__result != null) ? (object)__result : (object)false;
					}
				case 3:
					{
						// resource, long, string
						object obj0 = stack.PeekValueUnchecked(1);
						PhpResource p0 = obj0 as PhpResource;
						if (p0 == null)
						{
							PHP.Core.PhpException.InvalidImplicitCast(obj0, "resource", "fgetss");
							return null;
						}
						int p1 = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(2));
						// The third argument is converted with ObjectToString, so a non-string
						// value is stringified rather than rejected.
						string p2 = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(3));
						stack.RemoveFrame();
						string __result = PHP.Library.PhpFile.ReadLineStripTags(p0, p1, p2);
						return (__result != null) ? (object)__result : (object)false;
					}
			}
			PHP.Core.PhpException.InvalidArgumentCount(null, "fgetss");
			return null;
		}

		/// <summary>
		/// Reads via PhpFile.ReadArray. The integer flags are cast to FileOptions here, a different
		/// enum from the FileOpenOptions used by fopen and readfile. A null array becomes false.
		/// </summary>
		public static object file(object task, PhpStack stack)
		{
			switch (stack.ArgCount)
			{
				case 1:
					{
						// string
						string p0 = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
						stack.RemoveFrame();
						PhpArray __result = PHP.Library.PhpFile.ReadArray(p0);
						return (__result != null) ? (object)__result : (object)false;
					}
				case 2:
					{
						// string, FileOptions
						string p0 = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
						int p1 = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(2));
						stack.RemoveFrame();
						PhpArray __result = PHP.Library.PhpFile.ReadArray(p0, (PHP.Library.FileOptions)p1);
						return (__result != null) ? (object)__result : (object)false;
					}
				case 3:
					{
						// string, FileOptions, context
						string p0 = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
						int p1 = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(2));
						object obj2 = stack.PeekValueUnchecked(3);
						// As in the other three-argument forms, the context at position 3 must be
						// a resource or the call ends with a cast warning.
						PhpResource p2 = obj2 as PhpResource;
						if (p2 == null)
						{
							PHP.Core.PhpException.InvalidImplicitCast(obj2, "resource", "file");
							return null;
						}
						stack.RemoveFrame();
						PhpArray __result = PHP.Library.PhpFile.ReadArray(p0, (PHP.Library.FileOptions)p1, p2);
						return (__result != null) ? (object)__result : (object)false;
					}
			}
			PHP.Core.PhpException.InvalidArgumentCount(null, "file");
			return null;
		}

		/// <summary>
		/// Accepts 1 to 5 arguments. From three arguments upward, position 3 must be a PhpResource,
		/// so the trailing integers at positions 4 and 5 can only be supplied together with a
		/// context resource. A null result becomes false.
		/// </summary>
		public static object file_get_contents(object task, PhpStack stack)
		{
			switch (stack.ArgCount)
			{
				case 1:
					{
						// string
						string p0 = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
						stack.RemoveFrame();
						object __result = PHP.Library.PhpFile.ReadContents(p0);
						return (__result != null) ? (object)__result : (object)false;
					}
				case 2:
					{
						// string, FileOpenOptions
						string p0 = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
						int p1 = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(2));
						stack.RemoveFrame();
						object __result = PHP.Library.PhpFile.ReadContents(p0, (PHP.Library.FileOpenOptions)p1);
						return (__result != null) ? (object)__result : (object)false;
					}
				case 3:
					{
						// string, FileOpenOptions, context
						string p0 = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
						int p1 = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(2));
						object obj2 = stack.PeekValueUnchecked(3);
						PhpResource p2 = obj2 as PhpResource;
						if (p2 == null)
						{
							PHP.Core.PhpException.InvalidImplicitCast(obj2, "resource", "file_get_contents");
							return null;
						}
						stack.RemoveFrame();
						object __result = PHP.Library.PhpFile.ReadContents(p0, (PHP.Library.FileOpenOptions)p1, p2);
						return (__result != null) ? (object)__result : (object)false;
					}
				case 4:
					{
						// string, FileOpenOptions, context, int
						string p0 = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
						int p1 = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(2));
						object obj2 = stack.PeekValueUnchecked(3);
						PhpResource p2 = obj2 as PhpResource;
						if (p2 == null)
						{
							PHP.Core.PhpException.InvalidImplicitCast(obj2, "resource", "file_get_contents");
							return null;
						}
						// Position 4 is the first of up to two trailing integers, both converted
						// with ObjectToInteger.
						int p3 = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(4));
						stack.RemoveFrame();
						object __result = PHP.Library.PhpFile.ReadContents(p0, (PHP.Library.FileOpenOptions)p1, p2, p3);
						return (__result != null) ? (object)__result : (object)false;
					}
				case 5:
					{
						// string, FileOpenOptions, context, int, int
						string p0 = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
						int p1 = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(2));
						object obj2 = stack.PeekValueUnchecked(3);
						PhpResource p2 = obj2 as PhpResource;
						if (p2 == null)
						{
							PHP.Core.PhpException.InvalidImplicitCast(obj2, "resource", "file_get_contents");
							return null;
						}
						int p3 = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(4));
						int p4 = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(5));
						stack.RemoveFrame();
						object __result = PHP.Library.PhpFile.ReadContents(p0, (PHP.Library.FileOpenOptions)p1, p2, p3, p4);
						return (__result != null) ? (object)__result : (object)false;
					}
			}
			PHP.Core.PhpException.InvalidArgumentCount(null, "file_get_contents");
			return null;
		}

		/// <summary>
		/// Writes via PhpFile.WriteContents. The data at position 2 is forwarded as the raw object,
		/// so strings, arrays or resources reach the library unchanged. A -1 result is returned as
		/// false.
		/// </summary>
		public static object file_put_contents(object task, PhpStack stack)
		{
			switch (stack.ArgCount)
			{
				case 2:
					{
						// string, object
						string p0 = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
						object p1 = stack.PeekValueUnchecked(2);
						stack.RemoveFrame();
						int __result = PHP.Library.PhpFile.WriteContents(p0, p1);
						return (__result != -1) ? (object)__result : (object)false;
					}
				case 3:
					{
						// string, object, WriteContentsOptions
						string p0 = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
						object p1 = stack.PeekValueUnchecked(2);
						// The flags are cast from int to WriteContentsOptions at the call, so any
						// integer passes through this stub unchecked.
						int p2 = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(3));
						stack.RemoveFrame();
						int __result = PHP.Library.PhpFile.WriteContents(p0, p1, (PHP.Library.WriteContentsOptions)p2);
						return (__result != -1) ? (object)__result : (object)false;
					}
				case 4:
					{
						// string, object, WriteContentsOptions, context
						string p0 = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
						object p1 = stack.PeekValueUnchecked(2);
						int p2 = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(3));
						object obj3 = stack.PeekValueUnchecked(4);
						PhpResource p3 = obj3 as PhpResource;
						if (p3 == null)
						{
							PHP.Core.PhpException.InvalidImplicitCast(obj3, "resource", "file_put_contents");
							return null;
						}
						stack.RemoveFrame();
						int __result = PHP.Library.PhpFile.WriteContents(p0, p1, (PHP.Library.WriteContentsOptions)p2, p3);
						return (__result != -1) ? (object)__result : (object)false;
					}
			}
			PHP.Core.PhpException.InvalidArgumentCount(null, "file_put_contents");
			return null;
		}

		/// <summary>
		/// Two or three arguments. Seek's integer is returned directly without any -1 mapping, and
		/// a bad resource returns 0 instead of false or null.
		/// </summary>
		public static object fseek(object task, PhpStack stack)
		{
			switch (stack.ArgCount)
			{
				case 2:
					{
						// resource, long
						object obj0 = stack.PeekValueUnchecked(1);
						PhpResource p0 = obj0 as PhpResource;
						if (p0 == null)
						{
							PHP.Core.PhpException.InvalidImplicitCast(obj0, "resource", "fseek");
							return (object)0;
						}
						// The offset is converted with ObjectToInteger, so it is limited to the
						// int range before reaching Seek.
						int p1 = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(2));
						stack.RemoveFrame();
						int __result = PHP.Library.PhpFile.Seek(p0, p1);
						return __result;
					}
				case 3:
					{
						// resource, long, int
						object obj0 = stack.PeekValueUnchecked(1);
						PhpResource p0 = obj0 as PhpResource;
						if (p0 == null)
						{
							PHP.Core.PhpException.InvalidImplicitCast(obj0, "resource", "fseek");
							return (object)0;
						}
						int p1 = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(2));
						// The optional third argument is also converted to an int and passed to
						// Seek unchanged.
						int p2 = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(3));
						stack.RemoveFrame();
						int __result = PHP.Library.PhpFile.Seek(p0, p1, p2);
						return __result;
					}
			}
			PHP.Core.PhpException.InvalidArgumentCount(null, "fseek");
			return null;
		}

		/// <summary>
		/// One resource in; Rewind's boolean is returned boxed, and a non-resource yields false
		/// like the other boolean stubs.
		/// </summary>
		public static object rewind(object task, PhpStack stack)
		{
			switch (stack.ArgCount)
			{
				case 1:
					{
						// resource
						object obj0 = stack.PeekValueUnchecked(1);
						PhpResource p0 = obj0 as PhpResource;
						if (p0 == null)
						{
							PHP.Core.PhpException.InvalidImplicitCast(obj0, "resource", "rewind");
							return (object)false;
						}
						stack.RemoveFrame();
						bool __result = PHP.Library.PhpFile.Rewind(p0);
						return (object)__result;
					}
			}
			// Any count other than one reports the count error and returns null rather than false.
			PHP.Core.PhpException.InvalidArgumentCount(null, "rewind");
			return null;
		}
	}
}
