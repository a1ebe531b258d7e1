/*
 * Exposes PHP array functions to dynamic callers by unpacking arguments from a PhpStack frame,
 * converting them and forwarding them to PhpArrays. Each method reads ArgCount, picks the overload
 * that matches the number of arguments, and peeks each argument by its slot number, starting at 1.
 * Arguments that must be arrays are tested with an 'as PhpArray' check, and scalars are converted
 * with Core.Convert. RemoveFrame is called only after all arguments are read, and only then is the
 * library routine invoked. Many results go through PhpVariable.Copy with ReturnedByCopy, while the
 * sorting wrappers return null after calling their routine on the array they received.
 */
using PHP.Core;
using PHP.Core.Reflection;
using PHP.Library;
using resources = PHP.Core.Resources.ManagedResources;
using PHP.Core.Emit;
using System.Reflection.Emit;

namespace PHP.Dynamic
{
	/// <summary>
	/// PHP.NET class library
	/// </summary>
	public sealed partial class PhpNetClassLibrary
	{
        #region {array_shift, array_unshift, array_reverse, array_slice, array_splice}

        /// <summary>
        /// Handles array_shift, which takes exactly one argument that must be a PhpArray. The
        /// instance peeked from slot 1 is passed to PhpArrays.Shift, and the value Shift returns
        /// goes through PhpVariable.Copy with ReturnedByCopy before it is returned.
        /// </summary>
        public static object array_shift(object a, PhpStack stack)
        {
            // Only a count of exactly 1 reaches Shift. For example, ArgCount 0 or 2 falls to the
            // default branch, which reports an invalid count and returns null.
            switch (stack.ArgCount)
            {
                case 1:
                    object arg1 = stack.PeekValueUnchecked(1);
                    PhpArray tarr1 = arg1 as PhpArray;
                    // The 'as' test gives null for any value that is not a PhpArray, including
                    // null itself. A scalar or missing array is then reported as a failed implicit
                    // cast to "array", and the wrapper returns null without calling Shift.
                    if (tarr1 == null) { PhpException.InvalidImplicitCast(arg1, "array", "array_shift"); return null; }
                    PhpArray p1 = (tarr1);
                    // The frame is removed only after every slot has been peeked, so each argument
                    // is read while its frame is still on the stack.
                    stack.RemoveFrame();
                    return PhpVariable.Copy(PhpArrays.Shift(p1), CopyReason.ReturnedByCopy);
                default:
                    // wrong count of parameters passed:
                    PhpException.InvalidArgumentCount(null, "array_shift");
                    return null;
            }
        }

        /// <summary>
        /// Handles array_unshift, which takes a variable number of arguments. Slot 1 holds the
        /// target array, and slots 2 through ArgCount hold the values to prepend. All of them are
        /// collected into one object array for PhpArrays.Unshift.
        /// </summary>
        public static object array_unshift(object a, PhpStack stack)
        {
            // count is the number of values after the array. For example, ArgCount 3 gives count
            // 2, so slots 2 and 3 are read. ArgCount 0 gives -1 and goes to the else branch as an
            // invalid count.
            int count = stack.ArgCount - 1;

            if (count >= 0)
            {
                object arg1 = stack.PeekValueUnchecked(1);
                PhpArray tarr1 = arg1 as PhpArray;
                // On a cast failure this wrapper returns 0, not null. This is unlike the
                // wrong-count branch below, which returns null.
                if (tarr1 == null) { PhpException.InvalidImplicitCast(arg1, "array", "array_unshift"); return 0; }

                PhpArray p1 = (tarr1);
                // With ArgCount 1, count is 0, so an empty values array is passed and Unshift
                // receives no values to prepend.
                object[] values = new object[count];

                for (int i = 0; i < count; i++)
                {
                    // The slot is i + 2 because slot 1 holds the array, so values[0] comes from
                    // slot 2. Each value goes through PhpVariable.Copy with PassedByCopy before it
                    // is stored.
                    object item = PhpVariable.Copy(stack.PeekValueUnchecked(i + 2), CopyReason.PassedByCopy);
                    values[i] = item;
                }

                stack.RemoveFrame();
                // Unshift's result is returned as is, with no ReturnedByCopy step.
                return PhpArrays.Unshift(p1, values);
            }
            else
            {
                // wrong count of parameters passed:
                PhpException.InvalidArgumentCount(null, "array_unshift");
                return null;
            }
        }

        /// <summary>
        /// Handles array_reverse, which takes one or two arguments. With one argument it calls
        /// Reverse(array). With two, the second argument is converted to a boolean and passed to
        /// the two-parameter overload. Both results are copied with ReturnedByCopy and cast to
        /// PhpArray.
        /// </summary>
        public static object array_reverse(object a, PhpStack stack)
        {
            switch (stack.ArgCount)
            {
                case 1:
                {
                    // Both branches repeat the same array check on slot 1, so a non-array is
                    // reported under "array_reverse" whichever overload was chosen.
                    object arg1 = stack.PeekValueUnchecked(1);
                    PhpArray tarr1 = arg1 as PhpArray;
                    if (tarr1 == null) { PhpException.InvalidImplicitCast(arg1, "array", "array_reverse"); return null; }

                    PhpArray p1 = (tarr1);
                    stack.RemoveFrame();
                    return (PhpArray)PhpVariable.Copy(PhpArrays.Reverse(p1), CopyReason.ReturnedByCopy);
                }

                case 2:
                {
                    object arg1 = stack.PeekValueUnchecked(1);
                    PhpArray tarr1 = arg1 as PhpArray;
                    if (tarr1 == null) { PhpException.InvalidImplicitCast(arg1, "array", "array_reverse"); return null; }

                    object arg2 = stack.PeekValueUnchecked(2);
                    PhpArray p1 = (tarr1);
                    // Any value is accepted as the flag; Core.Convert.ObjectToBoolean decides
                    // whether it counts as true or false.
                    bool p2 = Core.Convert.ObjectToBoolean(arg2);
                    stack.RemoveFrame();
                    return (PhpArray)PhpVariable.Copy(PhpArrays.Reverse(p1, p2), CopyReason.ReturnedByCopy);
                }

                default:
                    // wrong count of parameters passed:
                    PhpException.InvalidArgumentCount(null, "array_reverse");
                    return null;
            }
        }

        /// <summary>
        /// Handles array_slice, which takes two to four arguments: the array, an integer offset, an
        /// integer length and a boolean flag. Each argument count maps to the Slice overload with
        /// the same number of parameters. Each result is copied with ReturnedByCopy and cast to
        /// PhpArray.
        /// </summary>
        public static object array_slice(object a, PhpStack stack)
        {
            switch (stack.ArgCount)
            {
                // With two arguments, only the offset is given, and Slice(p1, p2) decides how far
                // the slice runs.
                case 2:
                {
                    object arg1 = stack.PeekValueUnchecked(1);
                    PhpArray tarr1 = arg1 as PhpArray;
                    if (tarr1 == null) { PhpException.InvalidImplicitCast(arg1, "array", "array_slice"); return null; }

                    PhpArray p1 = (tarr1);
                    // The offset passes through ObjectToInteger, so a non-integer such as a string
                    // or float is turned into an int by that routine before Slice sees it.
                    int p2 = Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(2));
                    stack.RemoveFrame();
                    return (PhpArray)PhpVariable.Copy(PhpArrays.Slice(p1, p2), CopyReason.ReturnedByCopy);
                }

                case 3:
                {
                    object arg1 = stack.PeekValueUnchecked(1);
                    PhpArray tarr1 = arg1 as PhpArray;
                    if (tarr1 == null) { PhpException.InvalidImplicitCast(arg1, "array", "array_slice"); return null; }

                    PhpArray p1 = (tarr1);
                    int p2 = Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(2));
                    // The length is converted the same way as the offset. Its sign and range are
                    // interpreted by Slice, not here.
                    int p3 = Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(3));
                    stack.RemoveFrame();
                    return (PhpArray)PhpVariable.Copy(PhpArrays.Slice(p1, p2, p3), CopyReason.ReturnedByCopy);
                }

                case 4:
                {
                    object arg1 = stack.PeekValueUnchecked(1);
                    PhpArray tarr1 = arg1 as PhpArray;
                    if (tarr1 == null) { PhpException.InvalidImplicitCast(arg1, "array", "array_slice"); return null; }

                    PhpArray p1 = (tarr1);
                    int p2 = Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(2));
                    int p3 = Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(3));
                    // The fourth argument becomes a boolean through ObjectToBoolean and is
                    // forwarded as the last Slice parameter.
                    bool p4 = Core.Convert.ObjectToBoolean(stack.PeekValueUnchecked(4));
                    stack.RemoveFrame();
                    return (PhpArray)PhpVariable.Copy(PhpArrays.Slice(p1, p2, p3, p4), CopyReason.ReturnedByCopy);
                }

                default:
                    // wrong count of parameters passed:
                    PhpException.InvalidArgumentCount(null, "array_slice");
                    return null;
            }
        }

        /// <summary>
        /// Handles array_splice, which takes two to four arguments. Two arguments call
        /// Splice(array, offset), three call Splice(array, offset, length), and four call SpliceDc
        /// with the replacement. Unlike the slice wrapper, these results are returned without a
        /// ReturnedByCopy step.
        /// </summary>
        public static object array_splice(object a, PhpStack stack)
        {
            switch (stack.ArgCount)
            {
                case 2:
                {
                    object arg1 = stack.PeekValueUnchecked(1);
                    PhpArray tarr1 = arg1 as PhpArray;
                    if (tarr1 == null) { PhpException.InvalidImplicitCast(arg1, "array", "array_splice"); return null; }

                    PhpArray p1 = (tarr1);
                    int p2 = Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(2));
                    stack.RemoveFrame();
                    // The array instance from slot 1 goes straight to Splice, and its return value
                    // is passed back unchanged.
                    return PhpArrays.Splice(p1, p2);
                }

                case 3:
                {
                    object arg1 = stack.PeekValueUnchecked(1);
                    PhpArray tarr1 = arg1 as PhpArray;
                    if (tarr1 == null) { PhpException.InvalidImplicitCast(arg1, "array", "array_splice"); return null; }

                    PhpArray p1 = (tarr1);
                    int p2 = Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(2));
                    // The length is read from slot 3 and converted with ObjectToInteger, as for
                    // array_slice.
                    int p3 = Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(3));
                    stack.RemoveFrame();
                    return PhpArrays.Splice(p1, p2, p3);
                }

                case 4:
                {
                    object arg1 = stack.PeekValueUnchecked(1);
                    PhpArray tarr1 = arg1 as PhpArray;
                    if (tarr1 == null) { PhpException.InvalidImplicitCast(arg1, "array", "array_splice"); return null; }

                    PhpArray p1 = (tarr1);
                    int p2 = Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(2));
                    int p3 = Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(3));
                    // The replacement in slot 4 is left unconverted. It reaches SpliceDc as
                    // whatever object the caller supplied, array or not.
                    object p4 = stack.PeekValueUnchecked(4);
                    stack.RemoveFrame();
                    return PhpArrays.SpliceDc(p1, p2, p3, p4);
                }

                default:
                    // wrong count of parameters passed:
                    PhpException.InvalidArgumentCount(null, "array_splice");
                    return null;
            }
        }

        #endregion

        #region {suffle, array_rand}

        /// <summary>
        /// Handles shuffle, which takes exactly one PhpArray. The wrapper calls PhpArrays.Shuffle
        /// on the instance it peeked and then returns null, so nothing from Shuffle is passed back
        /// to the caller.
        /// </summary>
        public static object shuffle(object a, PhpStack stack)
        {
            switch (stack.ArgCount)
            {
                case 1:

                    object arg1 = stack.PeekValueUnchecked(1);
                    PhpArray tarr1 = arg1 as PhpArray;
                    // A non-array argument is reported as a failed cast and Shuffle is not called.
                    if (tarr1 == null) { PhpException.InvalidImplicitCast(arg1, "array", "shuffle"); return null; }

                    PhpArray p1 = (tarr1);
                    stack.RemoveFrame();
                    PhpArrays.Shuffle(p1);
                    return null;

                default:
                    // wrong count of parameters passed:
                    PhpException.InvalidArgumentCount(null, "shuffle");
                    return null;
            }
        }

        /// <summary>
        /// Handles array_rand, which takes one or two arguments. The array comes from slot 1, and
        /// an optional integer count comes from slot 2. The result of RandomKeys is copied with
        /// ReturnedByCopy before it is returned.
        /// </summary>
        public static object array_rand(object a, PhpStack stack)
        {
            switch (stack.ArgCount)
            {
                case 1:
                {
                    object arg1 = stack.PeekValueUnchecked(1);
                    PhpArray tarr1 = arg1 as PhpArray;
                    if (tarr1 == null) { PhpException.InvalidImplicitCast(arg1, "array", "array_rand"); return null; }

                    PhpArray p1 = (tarr1);
                    stack.RemoveFrame();
                    return PhpVariable.Copy(PhpArrays.RandomKeys(p1), CopyReason.ReturnedByCopy);
                }

                case 2:
                {
                    object arg1 = stack.PeekValueUnchecked(1);
                    PhpArray tarr1 = arg1 as PhpArray;
                    if (tarr1 == null) { PhpException.InvalidImplicitCast(arg1, "array", "array_rand"); return null; }

                    PhpArray p1 = (tarr1);
                    // The count is converted with ObjectToInteger. For example, a string argument
                    // is turned into an int by that routine, and RandomKeys(p1, p2) gets the
                    // converted number.
                    int p2 = Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(2));
                    stack.RemoveFrame();
                    return PhpVariable.Copy(PhpArrays.RandomKeys(p1, p2), CopyReason.ReturnedByCopy);
                }

                default:
                    // wrong count of parameters passed:
                    PhpException.InvalidArgumentCount(null, "array_rand");
                    return null;
            }
        }

        #endregion

        #region {array_key_exists, key_exists}

        /// <summary>
        /// Handles array_key_exists, which takes exactly two arguments. The key comes first in slot
        /// 1 and the array second in slot 2, so the array check is made on slot 2. The key is
        /// passed unconverted to PhpArrays.KeyExists.
        /// </summary>
        public static object array_key_exists(object a, PhpStack stack)
        {
            switch (stack.ArgCount)
            {
                case 2:
                    object p1 = stack.PeekValueUnchecked(1);
                    object arg2 = stack.PeekValueUnchecked(2);
                    PhpArray tarr2 = arg2 as PhpArray;
                    // A non-array in slot 2 returns false, while a wrong argument count returns
                    // null, so callers can see different results for the two failures.
                    if (tarr2 == null) { PhpException.InvalidImplicitCast(arg2, "array", "array_key_exists"); return false; }

                    PhpArray p2 = (tarr2);
                    stack.RemoveFrame();
                    return PhpArrays.KeyExists(p1, p2);

                default:
                    // wrong count of parameters passed:
                    PhpException.InvalidArgumentCount(null, "array_key_exists");
                    return null;
            }
        }

        /// <summary>
        /// Handles key_exists with the same argument layout and checks as array_key_exists, but it
        /// forwards to PhpArrays.KeyExistsObsolete instead of KeyExists.
        /// </summary>
        public static object key_exists(object a, PhpStack stack)
        {
            switch (stack.ArgCount)
            {
                case 2:
                    object p1 = stack.PeekValueUnchecked(1);
                    object arg2 = stack.PeekValueUnchecked(2);
                    PhpArray tarr2 = arg2 as PhpArray;
                    // As in array_key_exists, a failed array cast returns false rather than null.
                    if (tarr2 == null) { PhpException.InvalidImplicitCast(arg2, "array", "key_exists"); return false; }

                    PhpArray p2 = (tarr2);
                    stack.RemoveFrame();
                    return PhpArrays.KeyExistsObsolete(p1, p2);

                default:
                    // wrong count of parameters passed:
                    PhpException.InvalidArgumentCount(null, "key_exists");
                    return null;
            }
        }

        #endregion

        #region {in_array, array_search}

        /// <summary>
        /// Handles in_array, which takes two or three arguments. The needle in slot 1 is passed
        /// unconverted, and the haystack in slot 2 must be a PhpArray. An optional third argument
        /// is converted to a boolean and selects the three-parameter InArray overload.
        /// </summary>
        public static object in_array(object a, PhpStack stack)
        {
            switch (stack.ArgCount)
            {
                case 2:
                {
                    object p1 = stack.PeekValueUnchecked(1);
                    object arg2 = stack.PeekValueUnchecked(2);
                    PhpArray tarr2 = arg2 as PhpArray;
                    // A haystack that is not an array yields false, but a wrong argument count
                    // falls to the default branch and yields null.
                    if (tarr2 == null) { PhpException.InvalidImplicitCast(arg2, "array", "in_array"); return false; }

                    PhpArray p2 = (tarr2);
                    stack.RemoveFrame();
                    return PhpArrays.InArray(p1, p2);
                }

                case 3:
                {
                    object p1 = stack.PeekValueUnchecked(1);
                    object arg2 = stack.PeekValueUnchecked(2);
                    PhpArray tarr2 = arg2 as PhpArray;
                    if (tarr2 == null) { PhpException.InvalidImplicitCast(arg2, "array", "in_array"); return false; }

                    PhpArray p2 = (tarr2);
                    // Any value in slot 3 is reduced to true or false by ObjectToBoolean before it
                    // reaches InArray.
                    bool p3 = Core.Convert.ObjectToBoolean(stack.PeekValueUnchecked(3));
                    stack.RemoveFrame();
                    return PhpArrays.InArray(p1, p2, p3);
                }

                default:
                    // wrong count of parameters passed:
                    PhpException.InvalidArgumentCount(null, "in_array");
                    return null;
            }
        }

        /// <summary>
        /// Handles array_search with the same layout as in_array: needle in slot 1, array in slot 2
        /// and an optional boolean in slot 3. On a cast failure it returns null rather than false.
        /// Search's result is returned without a copy.
        /// </summary>
        public static object array_search(object a, PhpStack stack)
        {
            switch (stack.ArgCount)
            {
                case 2:
                {
                    object p1 = stack.PeekValueUnchecked(1);
                    object arg2 = stack.PeekValueUnchecked(2);
                    PhpArray tarr2 = arg2 as PhpArray;
                    if (tarr2 == null) { PhpException.InvalidImplicitCast(arg2, "array", "array_search"); return null; }

                    PhpArray p2 = (tarr2);
                    stack.RemoveFrame();
                    return PhpArrays.Search(p1, p2);
                }

                case 3:
                {
                    object p1 = stack.PeekValueUnchecked(1);
                    object arg2 = stack.PeekValueUnchecked(2);
                    PhpArray tarr2 = arg2 as PhpArray;
                    if (tarr2 == null) { PhpException.InvalidImplicitCast(arg2, "array", "array_search"); return null; }

                    PhpArray p2 = (tarr2);
                    // The optional third argument is converted with ObjectToBoolean and forwarded
                    // to the three-parameter Search overload.
                    bool p3 = Core.Convert.ObjectToBoolean(stack.PeekValueUnchecked(3));
                    stack.RemoveFrame();
                    return PhpArrays.Search(p1, p2, p3);
                }

                default:
                    // wrong count of parameters passed:
                    PhpException.InvalidArgumentCount(null, "array_search");
                    return null;
            }
        }

        #endregion

        #region {array_fill, array_pad, range}

        /// <summary>
        /// Handles array_fill, which takes exactly three arguments. The first two are converted to
        /// int and the third is passed as is. No argument has to be an array, so no cast check is
        /// made. The array returned by Fill is copied with ReturnedByCopy.
        /// </summary>
        public static object array_fill(object a, PhpStack stack)
        {
            switch (stack.ArgCount)
            {
                case 3:
                    int p1 = Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(1));
                    int p2 = Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(2));
                    // The fill value is not converted, so Fill receives the caller's object in
                    // whatever form it arrived.
                    object p3 = stack.PeekValueUnchecked(3);
                    stack.RemoveFrame();
                    return (PhpArray)PhpVariable.Copy(PhpArrays.Fill(p1, p2, p3), CopyReason.ReturnedByCopy);

                default:
                    // wrong count of parameters passed:
                    PhpException.InvalidArgumentCount(null, "array_fill");
                    return null;
            }
        }

        /// <summary>
        /// Handles array_pad, which takes exactly three arguments: a PhpArray, an integer size and
        /// the pad value. The value is passed unconverted, and the padded result is copied with
        /// ReturnedByCopy.
        /// </summary>
        public static object array_pad(object a, PhpStack stack)
        {
            switch (stack.ArgCount)
            {
                case 3:
                    object arg1 = stack.PeekValueUnchecked(1);
                    PhpArray tarr1 = arg1 as PhpArray;
                    if (tarr1 == null) { PhpException.InvalidImplicitCast(arg1, "array", "array_pad"); return null; }

                    PhpArray p1 = (tarr1);
                    // The size is converted with ObjectToInteger. Its sign and magnitude are
                    // interpreted by Pad, not by this wrapper.
                    int p2 = Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(2));
                    object p3 = stack.PeekValueUnchecked(3);
                    stack.RemoveFrame();
                    return (PhpArray)PhpVariable.Copy(PhpArrays.Pad(p1, p2, p3), CopyReason.ReturnedByCopy);

                default:
                    // wrong count of parameters passed:
                    PhpException.InvalidArgumentCount(null, "array_pad");
                    return null;
            }
        }

        /// <summary>
        /// Handles range, which takes two or three arguments. None of them is converted or
        /// type-checked here, so PhpArrays.Range decides how to read the start, end and optional
        /// step. Range's result is returned without a copy.
        /// </summary>
        public static object range(object a, PhpStack stack)
        {
            switch (stack.ArgCount)
            {
                case 2:
                {
                    object p1 = stack.PeekValueUnchecked(1);
                    object p2 = stack.PeekValueUnchecked(2);
                    stack.RemoveFrame();
                    return PhpArrays.Range(p1, p2);
                }

                case 3:
                {
                    object p1 = stack.PeekValueUnchecked(1);
                    object p2 = stack.PeekValueUnchecked(2);
                    object p3 = stack.PeekValueUnchecked(3);
                    stack.RemoveFrame();
                    return PhpArrays.Range(p1, p2, p3);
                }

                default:
                    // wrong count of parameters passed:
                    PhpException.InvalidArgumentCount(null, "range");
                    return null;
            }
        }

        #endregion

        #region {sort, asort, ksort, rsort, arsort, krsort, usort, uasort, uksort}

        /// <summary>
        /// Handles sort, which takes one or two arguments. The array is sorted through
        /// PhpArrays.Sort and the wrapper returns null. An optional second argument is converted to
        /// an int and cast to ComparisonMethod to choose how elements are compared.
        /// </summary>
        public static object sort(object a, PhpStack stack)
        {
            switch (stack.ArgCount)
            {

                case 1:
                {
                    object argument1 = stack.PeekValueUnchecked(1);
                    PhpArray arr1 = argument1 as PhpArray;
                    // A non-array is reported as a failed cast and Sort is not called.
                    if (arr1 == null) { PhpException.InvalidImplicitCast(argument1, "array", "sort"); return null; }

                    PhpArray array = (arr1);
                    stack.RemoveFrame();
                    PhpArrays.Sort(array);
                    return null;
                }

                case 2:
                {
                    object argument1 = stack.PeekValueUnchecked(1);
                    PhpArray arr1 = argument1 as PhpArray;
                    if (arr1 == null) { PhpException.InvalidImplicitCast(argument1, "array", "sort"); return null; }

                    object argument2 = stack.PeekValueUnchecked(2);
                    PhpArray array = (arr1);
                    // A C# cast from int to an enum accepts any integer, including ones that no
                    // ComparisonMethod member names. This wrapper does no range check, so Sort
                    // receives the value as converted.
                    int cm = Core.Convert.ObjectToInteger(argument2);
                    stack.RemoveFrame();
                    PhpArrays.Sort(array, (ComparisonMethod)cm);
                    return null;
                }

                default:
                    // wrong count of parameters passed:
                    PhpException.InvalidArgumentCount(null, "sort");
                    return null;
            }
        }

        /// <summary>
        /// Handles asort with the same shape as sort, but it calls PhpArrays.AssocSort. The
        /// optional second argument becomes a ComparisonMethod through ObjectToInteger and a cast.
        /// The wrapper always returns null.
        /// </summary>
        public static object asort(object a, PhpStack stack)
        {
            switch (stack.ArgCount)
            {

                case 1:
                {
                    object argument1 = stack.PeekValueUnchecked(1);
                    PhpArray arr1 = argument1 as PhpArray;
                    if (arr1 == null) { PhpException.InvalidImplicitCast(argument1, "array", "asort"); return null; }

                    PhpArray array = (arr1);
                    stack.RemoveFrame();
                    PhpArrays.AssocSort(array);
                    return null;
                }

                case 2:
                {
                    object argument1 = stack.PeekValueUnchecked(1);
                    PhpArray arr1 = argument1 as PhpArray;
                    if (arr1 == null) { PhpException.InvalidImplicitCast(argument1, "array", "asort"); return null; }

                    object argument2 = stack.PeekValueUnchecked(2);
                    PhpArray array = (arr1);
                    // The sort-flag argument is converted before RemoveFrame, just as in sort.
                    int cm = Core.Convert.ObjectToInteger(argument2);
                    stack.RemoveFrame();
                    PhpArrays.AssocSort(array, (ComparisonMethod)cm);
                    return null;
                }

                default:
                    // wrong count of parameters passed:
                    PhpException.InvalidArgumentCount(null, "asort");
                    return null;
            }
        }

        /// <summary>
        /// Handles ksort with the same one- or two-argument layout as sort, but it forwards to
        /// PhpArrays.KeySort. The wrapper returns null after the call.
        /// </summary>
        public static object ksort(object a, PhpStack stack)
        {
            switch (stack.ArgCount)
            {

                case 1:
                {
                    object argument1 = stack.PeekValueUnchecked(1);
                    PhpArray arr1 = argument1 as PhpArray;
                    if (arr1 == null) { PhpException.InvalidImplicitCast(argument1, "array", "ksort"); return null; }

                    PhpArray array = (arr1);
                    stack.RemoveFrame();
                    PhpArrays.KeySort(array);
                    return null;
                }

                case 2:
                {
                    object argument1 = stack.PeekValueUnchecked(1);
                    PhpArray arr1 = argument1 as PhpArray;
                    if (arr1 == null) { PhpException.InvalidImplicitCast(argument1, "array", "ksort"); return null; }

                    object argument2 = stack.PeekValueUnchecked(2);
                    PhpArray array = (arr1);
                    // The comparison mode is converted to an int and cast to ComparisonMethod with
                    // no range check here.
                    int cm = Core.Convert.ObjectToInteger(argument2);
                    stack.RemoveFrame();
                    PhpArrays.KeySort(array, (ComparisonMethod)cm);
                    return null;
                }

                default:
                    // wrong count of parameters passed:
                    PhpException.InvalidArgumentCount(null, "ksort");
                    return null;
            }
        }

        /// <summary>
        /// Handles rsort with the same layout as sort and forwards to PhpArrays.ReverseSort. An
        /// optional ComparisonMethod comes from slot 2. The wrapper returns null.
        /// </summary>
        public static object rsort(object a, PhpStack stack)
        {
            switch (stack.ArgCount)
            {

                case 1:
                {
                    object argument1 = stack.PeekValueUnchecked(1);
                    PhpArray arr1 = argument1 as PhpArray;
                    if (arr1 == null) { PhpException.InvalidImplicitCast(argument1, "array", "rsort"); return null; }

                    PhpArray array = (arr1);
                    stack.RemoveFrame();
                    PhpArrays.ReverseSort(array);
                    return null;
                }

                case 2:
                {
                    object argument1 = stack.PeekValueUnchecked(1);
                    PhpArray arr1 = argument1 as PhpArray;
                    if (arr1 == null) { PhpException.InvalidImplicitCast(argument1, "array", "rsort"); return null; }

                    object argument2 = stack.PeekValueUnchecked(2);
                    PhpArray array = (arr1);
                    int cm = Core.Convert.ObjectToInteger(argument2);
                    stack.RemoveFrame();
                    PhpArrays.ReverseSort(array, (ComparisonMethod)cm);
                    return null;
                }

                default:
                    // wrong count of parameters passed:
                    PhpException.InvalidArgumentCount(null, "rsort");
                    return null;
            }
        }

        /// <summary>
        /// Handles arsort, which forwards to PhpArrays.AssocReverseSort with an optional
        /// ComparisonMethod from slot 2. It returns null after the call.
        /// </summary>
        public static object arsort(object a, PhpStack stack)
        {
            switch (stack.ArgCount)
            {

                case 1:
                {
                    object argument1 = stack.PeekValueUnchecked(1);
                    PhpArray arr1 = argument1 as PhpArray;
                    if (arr1 == null) { PhpException.InvalidImplicitCast(argument1, "array", "arsort"); return null; }

                    PhpArray array = (arr1);
                    stack.RemoveFrame();
                    PhpArrays.AssocReverseSort(array);
                    return null;
                }

                case 2:
                {
                    object argument1 = stack.PeekValueUnchecked(1);
                    PhpArray arr1 = argument1 as PhpArray;
                    if (arr1 == null) { PhpException.InvalidImplicitCast(argument1, "array", "arsort"); return null; }

                    object argument2 = stack.PeekValueUnchecked(2);
                    PhpArray array = (arr1);
                    int cm = Core.Convert.ObjectToInteger(argument2);
                    stack.RemoveFrame();
                    PhpArrays.AssocReverseSort(array, (ComparisonMethod)cm);
                    return null;
                }

                default:
                    // wrong count of parameters passed:
                    PhpException.InvalidArgumentCount(null, "arsort");
                    return null;
            }
        }

        /// <summary>
        /// Handles krsort, which forwards to PhpArrays.KeyReverseSort with an optional
        /// ComparisonMethod from slot 2. It returns null after the call.
        /// </summary>
        public static object krsort(object a, PhpStack stack)
        {
            switch (stack.ArgCount)
            {

                case 1:
                {
                    object argument1 = stack.PeekValueUnchecked(1);
                    PhpArray arr1 = argument1 as PhpArray;
                    if (arr1 == null) { PhpException.InvalidImplicitCast(argument1, "array", "krsort"); return null; }

                    PhpArray array = (arr1);
                    stack.RemoveFrame();
                    PhpArrays.KeyReverseSort(array);
                    return null;
                }

                case 2:
                {
                    object argument1 = stack.PeekValueUnchecked(1);
                    PhpArray arr1 = argument1 as PhpArray;
                    if (arr1 == null) { PhpException.InvalidImplicitCast(argument1, "array", "krsort"); return null; }

                    object argument2 = stack.PeekValueUnchecked(2);
                    PhpArray array = (arr1);
                    int cm = Core.Convert.ObjectToInteger(argument2);
                    stack.RemoveFrame();
                    PhpArrays.KeyReverseSort(array, (ComparisonMethod)cm);
                    return null;
                }

                default:
                    // wrong count of parameters passed:
                    PhpException.InvalidArgumentCount(null, "krsort");
                    return null;
            }
        }

        /// <summary>
        /// Handles usort, which takes exactly two arguments: the PhpArray and a comparison
        /// callback. The callback is built with Core.Convert.ObjectToCallback and passed with the
        /// array to PhpArrays.UserSort. The wrapper returns null.
        /// </summary>
        public static object usort(object a, PhpStack stack)
        {
            switch (stack.ArgCount)
            {

                case 2:

                    object argument1 = stack.PeekValueUnchecked(1);
                    PhpArray arr1 = argument1 as PhpArray;
                    if (arr1 == null) { PhpException.InvalidImplicitCast(argument1, "array", "usort"); return null; }

                    object argument2 = stack.PeekValueUnchecked(2);
                    PhpArray array = (arr1);
                    // The callback is converted while the frame is still in place, before
                    // RemoveFrame. Whatever ObjectToCallback produces for a value that is not a
                    // callback goes straight to UserSort.
                    PhpCallback compare = Core.Convert.ObjectToCallback(argument2);
                    stack.RemoveFrame();
                    PhpArrays.UserSort(array, compare);
                    return null;

                default:
                    // wrong count of parameters passed:
                    PhpException.InvalidArgumentCount(null, "usort");
                    return null;
            }
        }

        /// <summary>
        /// Handles uasort, which has the same two-argument shape as usort but forwards the array
        /// and callback to PhpArrays.UserAssocSort. It returns null after the call.
        /// </summary>
        public static object uasort(object a, PhpStack stack)
        {
            switch (stack.ArgCount)
            {

                case 2:

                    object argument1 = stack.PeekValueUnchecked(1);
                    PhpArray arr1 = argument1 as PhpArray;
                    if (arr1 == null) { PhpException.InvalidImplicitCast(argument1, "array", "uasort"); return null; }

                    object argument2 = stack.PeekValueUnchecked(2);
                    PhpArray array = (arr1);
                    PhpCallback compare = Core.Convert.ObjectToCallback(argument2);
                    stack.RemoveFrame();
                    PhpArrays.UserAssocSort(array, compare);
                    return null;

                default:
                    // wrong count of parameters passed:
                    PhpException.InvalidArgumentCount(null, "uasort");
                    return null;
            }
        }

        /// <summary>
        /// Handles uksort, which has the same two-argument shape as usort but forwards to
        /// PhpArrays.UserKeySort. It returns null after the call.
        /// </summary>
        public static object uksort(object a, PhpStack stack)
        {
            switch (stack.ArgCount)
            {

                case 2:

                    object argument1 = stack.PeekValueUnchecked(1);
                    PhpArray arr1 = argument1 as PhpArray;
                    if (arr1 == null) { PhpException.InvalidImplicitCast(argument1, "array", "uksort"); return null; }

                    object argument2 = stack.PeekValueUnchecked(2);
                    PhpArray array = (arr1);
                    PhpCallback compare = Core.Convert.ObjectToCallback(argument2);
                    stack.RemoveFrame();
                    PhpArrays.UserKeySort(array, compare);
                    return null;

                default:
                    // wrong count of parameters passed:
                    PhpException.InvalidArgumentCount(null, "uksort");
                    return null;
            }
        }

        #endregion

        #region {natsort, natcasesort}

        /// <summary>
        /// Handles natsort, which takes exactly one PhpArray and forwards it to
        /// PhpArrays.NaturalSort. It returns null afterward.
        /// </summary>
        public static object natsort(object a, PhpStack stack)
        {
            switch (stack.ArgCount)
            {
                case 1:

                    object argument1 = stack.PeekValueUnchecked(1);
                    PhpArray arr1 = argument1 as PhpArray;
                    if (arr1 == null) { PhpException.InvalidImplicitCast(argument1, "array", "natsort"); return null; }

                    PhpArray array = (arr1);
                    stack.RemoveFrame();
                    PhpArrays.NaturalSort(array);
                    return null;

                default:
                    // wrong count of parameters passed:
                    PhpException.InvalidArgumentCount(null, "natsort");
                    return null;
            }
        }

        /// <summary>
        /// Handles natcasesort, which takes exactly one PhpArray and forwards it to
        /// PhpArrays.NaturalCaseInsensitiveSort. It returns null afterward.
        /// </summary>
        public static object natcasesort(object a, PhpStack stack)
        {
            switch (stack.ArgCount)
            {

                case 1:

                    object argument1 = stack.PeekValueUnchecked(1);
                    PhpArray arr1 = argument1 as PhpArray;
                    if (arr1 == null) { PhpException.InvalidImplicitCast(argument1, "array", "natcasesort"); return null; }

                    PhpArray array = (arr1);
                    stack.RemoveFrame();
                    PhpArrays.NaturalCaseInsensitiveSort(array);
                    return null;

                default:
                    // wrong count of parameters passed:
                    PhpException.InvalidArgumentCount(null, "natcasesort");
                    return null;
            }
        }

        #endregion

        #region {array_multisort}

        /// <summary>
        /// Handles array_multisort. Slot 1 must be a PhpArray, and every later argument is gathered
        /// unconverted into an object array for PhpArrays.MultiSort. MultiSort's result is returned
        /// directly. A failed cast on slot 1 returns false, while a count below one returns null.
        /// </summary>
        public static object array_multisort(object a, PhpStack stack)
        {
            // count is the number of arguments after the first array. ArgCount 1 gives 0, so
            // MultiSort receives an empty array. ArgCount 0 gives -1 and is reported as an invalid
            // count.
            int count = stack.ArgCount - 1;

            if (count >= 0)
            {
                object arg1 = stack.PeekValueUnchecked(1);
                PhpArray tarr1 = arg1 as PhpArray;
                if (tarr1 == null) { PhpException.InvalidImplicitCast(arg1, "array", "array_multisort"); return false; }

                PhpArray p1 = (tarr1);
                object[] p2 = new object[count];

                for (int i = 0; i < count; i++)
                {
                    // The extra arguments are neither type-checked nor copied here. p2[0] comes
                    // from slot 2, and each later index is one slot further on.
                    p2[i] = stack.PeekValueUnchecked(i + 2);
                }

                stack.RemoveFrame();
                return PhpArrays.MultiSort(p1, p2);
            }
            else
            {
                // wrong count of parameters passed:
                PhpException.InvalidArgumentCount(null, "array_multisort");
                return null;
            }
        }

        #endregion

        #region {array_diff, array_intersect}

        /// <summary>
        /// Handles array_diff. The first argument and every later one must be PhpArray instances.
        /// The first is passed separately and the rest are gathered into an array for
        /// PhpArrays.Diff. The result is copied with ReturnedByCopy and cast to PhpArray.
        /// </summary>
        public static object array_diff(object a, PhpStack stack)
        {
            int count = stack.ArgCount - 1;

            if (count >= 0)
            {
                object arg1 = stack.PeekValueUnchecked(1);
                PhpArray tarr1 = arg1 as PhpArray;
                if (tarr1 == null) { PhpException.InvalidImplicitCast(arg1, "array", "array_diff"); return null; }

                PhpArray p1 = (tarr1);
                // For example, ArgCount 3 gives count 2, so p2 holds the arrays from slots 2 and
                // 3. ArgCount 1 gives an empty p2.
                PhpArray[] p2 = new PhpArray[count];

                for (int i = 0; i < count; i++)
                {
                    object arg = stack.PeekValueUnchecked(i + 2);
                    PhpArray tarr = arg as PhpArray;
                    // The first extra argument that is not an array stops the loop. It is reported
                    // under "array_diff", null is returned, and Diff is never called. Arrays
                    // already collected in p2 are dropped.
                    if (tarr == null) { PhpException.InvalidImplicitCast(arg, "array", "array_diff"); return null; }

                    PhpArray p = (tarr);
                    p2[i] = p;
                }

                // The frame is removed only after every extra argument has passed the array check.
                stack.RemoveFrame();
                return (PhpArray)PhpVariable.Copy(PhpArrays.Diff(p1, p2), CopyReason.ReturnedByCopy);
            }
            else
            {
                // wrong count of parameters passed:
                PhpException.InvalidArgumentCount(null, "array_diff");
                return null;
            }
        }

        /// <summary>
        /// Handles array_intersect with the same argument handling as array_diff. It needs a first
        /// PhpArray and then any number of further PhpArray arguments, and it passes them to
        /// PhpArrays.Intersect. The result is copied with ReturnedByCopy.
        /// </summary>
        public static object array_intersect(object a, PhpStack stack)
        {
            int count = stack.ArgCount - 1;

            if (count >= 0)
            {
                object arg1 = stack.PeekValueUnchecked(1);
                PhpArray tarr1 = arg1 as PhpArray;
                if (tarr1 == null) { PhpException.InvalidImplicitCast(arg1, "array", "array_intersect"); return null; }

                PhpArray p1 = (tarr1);
                // p2 has one entry per argument after the first. For example, ArgCount 4 fills p2
                // from slots 2, 3 and 4.
                PhpArray[] p2 = new PhpArray[count];

                for (int i = 0; i < count; i++)
                {
                    object arg = stack.PeekValueUnchecked(i + 2);
                    PhpArray tarr = arg as PhpArray;
                    // Any later argument that is not a PhpArray aborts with a cast report and a
                    // null result, before Intersect runs.
                    if (tarr == null) { PhpException.InvalidImplicitCast(arg, "array", "array_intersect"); return null; }

                    PhpArray p = (tarr);
                    p2[i] = p;
                }

                stack.RemoveFrame();
                return (PhpArray)PhpVariable.Copy(PhpArrays.Intersect(p1, p2), CopyReason.ReturnedByCopy);
            }
            else
            {
                // wrong count of parameters passed:
                PhpException.InvalidArgumentCount(null, "array_intersect");
                return null;
            }
        }

		#endregion
    }
}
