/*
 * Exposes PHP math, directory and output-buffering functions to dynamic calls. Each public static
 * method receives the callee object and a PhpStack, branches on the number of arguments, reads
 * them by 1-based position with PeekValueUnchecked and converts them, calls RemoveFrame, and then
 * forwards to PhpMath, PhpDirectory or Output. The result is returned boxed as object. An
 * unsupported argument count is reported through PhpException.InvalidArgumentCount and yields
 * null. Several wrappers turn a null library result into PHP false, and resource parameters are
 * checked with an as-cast before the frame is removed.
 */
using PHP.Core;
using PHP.Core.Emit;
using PHP.Library;

namespace PHP.Dynamic
{
	public sealed partial class PhpNetClassLibrary
	{
		/// <summary>
		/// Seeds the generator used by PhpMath.MtSeed. Only the one-argument form is accepted, and
		/// both branches return null, so the caller never sees a success value.
		/// </summary>
		public static object mt_srand(object/*!*/ _this, PhpStack/*!*/ stack)
		{
			switch (stack.ArgCount)
			{
				case 1:
					// Position 1 is the first PHP argument. It is read and converted to int here,
					// while the frame still holds it.
					int __seed = Convert.ObjectToInteger(stack.PeekValueUnchecked(1));
					// Every wrapper in this class uses the same order: peek all arguments, remove
					// the frame, then call the library method.
					stack.RemoveFrame();
					PhpMath.MtSeed(__seed);
					return null;
				default:
					// Null is passed as the first argument, so only the function name identifies
					// the call in the report.
					PhpException.InvalidArgumentCount(null, "mt_srand");
					return null;
			}
		}

		/// <summary>
		/// Classifies a double with PhpMath.IsNaN and returns the bool boxed as object.
		/// </summary>
		public static object is_nan(object/*!*/ _this, PhpStack/*!*/ stack)
		{
			switch (stack.ArgCount)
			{
				case 1:
					// The argument is coerced with Convert.ObjectToDouble, so a non-numeric value
					// reaches IsNaN as whatever double that conversion produces rather than being
					// rejected here.
					double __x = Convert.ObjectToDouble(stack.PeekValueUnchecked(1));
					stack.RemoveFrame();
					bool __result = PhpMath.IsNaN(__x);
					return __result;
				default:
					PhpException.InvalidArgumentCount(null, "is_nan");
					return null;
			}
		}

		/// <summary>
		/// Same shape as is_nan, but forwards to PhpMath.IsFinite.
		/// </summary>
		public static object is_finite(object/*!*/ _this, PhpStack/*!*/ stack)
		{
			switch (stack.ArgCount)
			{
				case 1:
					double __x = Convert.ObjectToDouble(stack.PeekValueUnchecked(1));
					stack.RemoveFrame();
					bool __result = PhpMath.IsFinite(__x);
					return __result;
				default:
					PhpException.InvalidArgumentCount(null, "is_finite");
					return null;
			}
		}

		/// <summary>
		/// Same shape as is_nan, but forwards to PhpMath.IsInfinite.
		/// </summary>
		public static object is_infinite(object/*!*/ _this, PhpStack/*!*/ stack)
		{
			switch (stack.ArgCount)
			{
				case 1:
					double __x = Convert.ObjectToDouble(stack.PeekValueUnchecked(1));
					stack.RemoveFrame();
					bool __result = PhpMath.IsInfinite(__x);
					return __result;
				default:
					PhpException.InvalidArgumentCount(null, "is_infinite");
					return null;
			}
		}

		/// <summary>
		/// decbin converts its argument to double, while decoct and dechex convert theirs to int.
		/// The same PHP value can therefore go through different conversions in these three
		/// functions.
		/// </summary>
		public static object decbin(object/*!*/ _this, PhpStack/*!*/ stack)
		{
			switch (stack.ArgCount)
			{
				case 1:
					double __number = Convert.ObjectToDouble(stack.PeekValueUnchecked(1));
					stack.RemoveFrame();
					// The returned string is passed on unchanged; a null here is not mapped to
					// false.
					string __result = PhpMath.DecToBin(__number);
					return __result;
				default:
					PhpException.InvalidArgumentCount(null, "decbin");
					return null;
			}
		}

		/// <summary>
		/// The binary text is passed as a string. PhpMath.BinToDec returns object, so that method
		/// decides the boxed numeric type the caller receives.
		/// </summary>
		public static object bindec(object/*!*/ _this, PhpStack/*!*/ stack)
		{
			switch (stack.ArgCount)
			{
				case 1:
					string __binaryString = Convert.ObjectToString(stack.PeekValueUnchecked(1));
					stack.RemoveFrame();
					object __result = PhpMath.BinToDec(__binaryString);
					return __result;
				default:
					PhpException.InvalidArgumentCount(null, "bindec");
					return null;
			}
		}

		/// <summary>
		/// Converts to int and returns PhpMath.DecToOct's string without any null mapping.
		/// </summary>
		public static object decoct(object/*!*/ _this, PhpStack/*!*/ stack)
		{
			switch (stack.ArgCount)
			{
				case 1:
					int __number = Convert.ObjectToInteger(stack.PeekValueUnchecked(1));
					stack.RemoveFrame();
					string __result = PhpMath.DecToOct(__number);
					return __result;
				default:
					PhpException.InvalidArgumentCount(null, "decoct");
					return null;
			}
		}

		/// <summary>
		/// Same shape as bindec, forwarding the octal text to PhpMath.OctToDec, whose object result
		/// is returned as is.
		/// </summary>
		public static object octdec(object/*!*/ _this, PhpStack/*!*/ stack)
		{
			switch (stack.ArgCount)
			{
				case 1:
					string __octalString = Convert.ObjectToString(stack.PeekValueUnchecked(1));
					stack.RemoveFrame();
					object __result = PhpMath.OctToDec(__octalString);
					return __result;
				default:
					PhpException.InvalidArgumentCount(null, "octdec");
					return null;
			}
		}

		/// <summary>
		/// Converts to int and returns PhpMath.DecToHex's string.
		/// </summary>
		public static object dechex(object/*!*/ _this, PhpStack/*!*/ stack)
		{
			switch (stack.ArgCount)
			{
				case 1:
					int __number = Convert.ObjectToInteger(stack.PeekValueUnchecked(1));
					stack.RemoveFrame();
					string __result = PhpMath.DecToHex(__number);
					return __result;
				default:
					PhpException.InvalidArgumentCount(null, "dechex");
					return null;
			}
		}

		/// <summary>
		/// Same shape as bindec, forwarding the hexadecimal text to PhpMath.HexToDec.
		/// </summary>
		public static object hexdec(object/*!*/ _this, PhpStack/*!*/ stack)
		{
			switch (stack.ArgCount)
			{
				case 1:
					string __hexString = Convert.ObjectToString(stack.PeekValueUnchecked(1));
					stack.RemoveFrame();
					object __result = PhpMath.HexToDec(__hexString);
					return __result;
				default:
					PhpException.InvalidArgumentCount(null, "hexdec");
					return null;
			}
		}

		/// <summary>
		/// Requires exactly three arguments. Any other count, including two, is reported as
		/// invalid.
		/// </summary>
		public static object base_convert(object/*!*/ _this, PhpStack/*!*/ stack)
		{
			switch (stack.ArgCount)
			{
				case 3:
					// Positions 1, 2 and 3 map to the number, the source base and the target base.
					// For base_convert("ff", 16, 2), "ff" stays text while 16 and 2 are converted
					// to int.
					string __number = Convert.ObjectToString(stack.PeekValueUnchecked(1));
					int __fromBase = Convert.ObjectToInteger(stack.PeekValueUnchecked(2));
					int __toBase = Convert.ObjectToInteger(stack.PeekValueUnchecked(3));
					stack.RemoveFrame();
					string __result = PhpMath.BaseConvert(__number, __fromBase, __toBase);
					// A null string from BaseConvert becomes PHP false. Any non-null string,
					// including an empty one, is returned as is.
					object __r0 = (__result != null) ? __result : (object)(false);
					return __r0;
				default:
					PhpException.InvalidArgumentCount(null, "base_convert");
					return null;
			}
		}

		/// <summary>
		/// Forwards a double angle to PhpMath.DegreesToRadians and returns the double boxed.
		/// </summary>
		public static object deg2rad(object/*!*/ _this, PhpStack/*!*/ stack)
		{
			switch (stack.ArgCount)
			{
				case 1:
					double __angle = Convert.ObjectToDouble(stack.PeekValueUnchecked(1));
					stack.RemoveFrame();
					double __result = PhpMath.DegreesToRadians(__angle);
					return __result;
				default:
					PhpException.InvalidArgumentCount(null, "deg2rad");
					return null;
			}
		}

		/// <summary>
		/// The inverse of deg2rad, forwarding to PhpMath.RadiansToDegrees.
		/// </summary>
		public static object rad2deg(object/*!*/ _this, PhpStack/*!*/ stack)
		{
			switch (stack.ArgCount)
			{
				case 1:
					double __number = Convert.ObjectToDouble(stack.PeekValueUnchecked(1));
					stack.RemoveFrame();
					double __result = PhpMath.RadiansToDegrees(__number);
					return __result;
				default:
					PhpException.InvalidArgumentCount(null, "rad2deg");
					return null;
			}
		}

		/// <summary>
		/// Accepts exactly zero arguments; any argument makes the call invalid.
		/// </summary>
		public static object pi(object/*!*/ _this, PhpStack/*!*/ stack)
		{
			switch (stack.ArgCount - 0)
			{
				case 0:

					// Even with no arguments, the frame is still removed before the library call.
					stack.RemoveFrame();
					double __result = PhpMath.PI();
					return __result;
				default:
					PhpException.InvalidArgumentCount(null, "pi");
					return null;
			}
		}

		/// <summary>
		/// Inverse and plain trigonometric wrappers from here to tan share one pattern: one
		/// argument converted to double, and one double returned.
		/// </summary>
		public static object acos(object/*!*/ _this, PhpStack/*!*/ stack)
		{
			switch (stack.ArgCount)
			{
				case 1:
					double __number = Convert.ObjectToDouble(stack.PeekValueUnchecked(1));
					stack.RemoveFrame();
					double __result = PhpMath.Acos(__number);
					return __result;
				default:
					PhpException.InvalidArgumentCount(null, "acos");
					return null;
			}
		}

		public static object asin(object/*!*/ _this, PhpStack/*!*/ stack)
		{
			switch (stack.ArgCount)
			{
				case 1:
					double __number = Convert.ObjectToDouble(stack.PeekValueUnchecked(1));
					stack.RemoveFrame();
					double __result = PhpMath.Asin(__number);
					return __result;
				default:
					PhpException.InvalidArgumentCount(null, "asin");
					return null;
			}
		}

		public static object atan(object/*!*/ _this, PhpStack/*!*/ stack)
		{
			switch (stack.ArgCount)
			{
				case 1:
					double __number = Convert.ObjectToDouble(stack.PeekValueUnchecked(1));
					stack.RemoveFrame();
					double __result = PhpMath.Atan(__number);
					return __result;
				default:
					PhpException.InvalidArgumentCount(null, "atan");
					return null;
			}
		}

		/// <summary>
		/// Position 1 is y and position 2 is x, matching PhpMath.Atan2's parameter order. Swapping
		/// them would give a different angle.
		/// </summary>
		public static object atan2(object/*!*/ _this, PhpStack/*!*/ stack)
		{
			switch (stack.ArgCount)
			{
				case 2:
					double __y = Convert.ObjectToDouble(stack.PeekValueUnchecked(1));
					double __x = Convert.ObjectToDouble(stack.PeekValueUnchecked(2));
					stack.RemoveFrame();
					double __result = PhpMath.Atan2(__y, __x);
					return __result;
				default:
					PhpException.InvalidArgumentCount(null, "atan2");
					return null;
			}
		}

		public static object cos(object/*!*/ _this, PhpStack/*!*/ stack)
		{
			switch (stack.ArgCount)
			{
				case 1:
					double __number = Convert.ObjectToDouble(stack.PeekValueUnchecked(1));
					stack.RemoveFrame();
					double __result = PhpMath.Cos(__number);
					return __result;
				default:
					PhpException.InvalidArgumentCount(null, "cos");
					return null;
			}
		}

		public static object sin(object/*!*/ _this, PhpStack/*!*/ stack)
		{
			switch (stack.ArgCount)
			{
				case 1:
					double __number = Convert.ObjectToDouble(stack.PeekValueUnchecked(1));
					stack.RemoveFrame();
					double __result = PhpMath.Sin(__number);
					return __result;
				default:
					PhpException.InvalidArgumentCount(null, "sin");
					return null;
			}
		}

		public static object tan(object/*!*/ _this, PhpStack/*!*/ stack)
		{
			switch (stack.ArgCount)
			{
				case 1:
					double __number = Convert.ObjectToDouble(stack.PeekValueUnchecked(1));
					stack.RemoveFrame();
					double __result = PhpMath.Tan(__number);
					return __result;
				default:
					PhpException.InvalidArgumentCount(null, "tan");
					return null;
			}
		}

		/// <summary>
		/// Hyperbolic wrappers from here to atanh follow the same one-double-in, one-double-out
		/// pattern as the trigonometric ones.
		/// </summary>
		public static object cosh(object/*!*/ _this, PhpStack/*!*/ stack)
		{
			switch (stack.ArgCount)
			{
				case 1:
					double __number = Convert.ObjectToDouble(stack.PeekValueUnchecked(1));
					stack.RemoveFrame();
					double __result = PhpMath.Cosh(__number);
					return __result;
				default:
					PhpException.InvalidArgumentCount(null, "cosh");
					return null;
			}
		}

		public static object sinh(object/*!*/ _this, PhpStack/*!*/ stack)
		{
			switch (stack.ArgCount)
			{
				case 1:
					double __number = Convert.ObjectToDouble(stack.PeekValueUnchecked(1));
					stack.RemoveFrame();
					double __result = PhpMath.Sinh(__number);
					return __result;
				default:
					PhpException.InvalidArgumentCount(null, "sinh");
					return null;
			}
		}

		public static object tanh(object/*!*/ _this, PhpStack/*!*/ stack)
		{
			switch (stack.ArgCount)
			{
				case 1:
					double __number = Convert.ObjectToDouble(stack.PeekValueUnchecked(1));
					stack.RemoveFrame();
					double __result = PhpMath.Tanh(__number);
					return __result;
				default:
					PhpException.InvalidArgumentCount(null, "tanh");
					return null;
			}
		}

		public static object acosh(object/*!*/ _this, PhpStack/*!*/ stack)
		{
			switch (stack.ArgCount)
			{
				case 1:
					double __number = Convert.ObjectToDouble(stack.PeekValueUnchecked(1));
					stack.RemoveFrame();
					double __result = PhpMath.Acosh(__number);
					return __result;
				default:
					PhpException.InvalidArgumentCount(null, "acosh");
					return null;
			}
		}

		public static object asinh(object/*!*/ _this, PhpStack/*!*/ stack)
		{
			switch (stack.ArgCount)
			{
				case 1:
					double __number = Convert.ObjectToDouble(stack.PeekValueUnchecked(1));
					stack.RemoveFrame();
					double __result = PhpMath.Asinh(__number);
					return __result;
				default:
					PhpException.InvalidArgumentCount(null, "asinh");
					return null;
			}
		}

		public static object atanh(object/*!*/ _this, PhpStack/*!*/ stack)
		{
			switch (stack.ArgCount)
			{
				case 1:
					double __number = Convert.ObjectToDouble(stack.PeekValueUnchecked(1));
					stack.RemoveFrame();
					double __result = PhpMath.Atanh(__number);
					return __result;
				default:
					PhpException.InvalidArgumentCount(null, "atanh");
					return null;
			}
		}

		/// <summary>
		/// Forwards to PhpMath.Exp. expm1 below has the same shape but calls ExpM1.
		/// </summary>
		public static object exp(object/*!*/ _this, PhpStack/*!*/ stack)
		{
			switch (stack.ArgCount)
			{
				case 1:
					double __x = Convert.ObjectToDouble(stack.PeekValueUnchecked(1));
					stack.RemoveFrame();
					double __result = PhpMath.Exp(__x);
					return __result;
				default:
					PhpException.InvalidArgumentCount(null, "exp");
					return null;
			}
		}

		public static object expm1(object/*!*/ _this, PhpStack/*!*/ stack)
		{
			switch (stack.ArgCount)
			{
				case 1:
					double __x = Convert.ObjectToDouble(stack.PeekValueUnchecked(1));
					stack.RemoveFrame();
					double __result = PhpMath.ExpM1(__x);
					return __result;
				default:
					PhpException.InvalidArgumentCount(null, "expm1");
					return null;
			}
		}

		/// <summary>
		/// Base-10 logarithm of one double.
		/// </summary>
		public static object log10(object/*!*/ _this, PhpStack/*!*/ stack)
		{
			switch (stack.ArgCount)
			{
				case 1:
					double __x = Convert.ObjectToDouble(stack.PeekValueUnchecked(1));
					stack.RemoveFrame();
					double __result = PhpMath.Log10(__x);
					return __result;
				default:
					PhpException.InvalidArgumentCount(null, "log10");
					return null;
			}
		}

		/// <summary>
		/// Two forms. One argument calls the one-parameter Log, and two arguments pass the second
		/// as the base. Locals in the second case carry a trailing underscore because all case
		/// sections of a C# switch share one scope.
		/// </summary>
		public static object log(object/*!*/ _this, PhpStack/*!*/ stack)
		{
			switch (stack.ArgCount)
			{
				case 1:
					double __x = Convert.ObjectToDouble(stack.PeekValueUnchecked(1));
					stack.RemoveFrame();
					double __result = PhpMath.Log(__x);
					return __result;
				case 2:
					double __x_ = Convert.ObjectToDouble(stack.PeekValueUnchecked(1));
					double __newBase = Convert.ObjectToDouble(stack.PeekValueUnchecked(2));
					stack.RemoveFrame();
					// For example, log(8, 2) reads 8 as x and 2 as newBase and forwards both to
					// PhpMath.Log.
					double __result_ = PhpMath.Log(__x_, __newBase);
					return __result_;
				default:
					PhpException.InvalidArgumentCount(null, "log");
					return null;
			}
		}

		/// <summary>
		/// Forwards one double to PhpMath.Log1P.
		/// </summary>
		public static object log1p(object/*!*/ _this, PhpStack/*!*/ stack)
		{
			switch (stack.ArgCount)
			{
				case 1:
					double __x = Convert.ObjectToDouble(stack.PeekValueUnchecked(1));
					stack.RemoveFrame();
					double __result = PhpMath.Log1P(__x);
					return __result;
				default:
					PhpException.InvalidArgumentCount(null, "log1p");
					return null;
			}
		}

		/// <summary>
		/// Both operands are passed as the original stack values without conversion, so
		/// PhpMath.Power, not this wrapper, determines the numeric type of the result.
		/// </summary>
		public static object pow(object/*!*/ _this, PhpStack/*!*/ stack)
		{
			switch (stack.ArgCount)
			{
				case 2:
					object __x = stack.PeekValueUnchecked(1);
					object __y = stack.PeekValueUnchecked(2);
					stack.RemoveFrame();
					object __result = PhpMath.Power(__x, __y);
					return __result;
				default:
					PhpException.InvalidArgumentCount(null, "pow");
					return null;
			}
		}

		/// <summary>
		/// One double in, one double out, via PhpMath.Sqrt.
		/// </summary>
		public static object sqrt(object/*!*/ _this, PhpStack/*!*/ stack)
		{
			switch (stack.ArgCount)
			{
				case 1:
					double __number = Convert.ObjectToDouble(stack.PeekValueUnchecked(1));
					stack.RemoveFrame();
					double __result = PhpMath.Sqrt(__number);
					return __result;
				default:
					PhpException.InvalidArgumentCount(null, "sqrt");
					return null;
			}
		}

		/// <summary>
		/// Position 1 is x and position 2 is y; both are converted to double before
		/// PhpMath.Hypotenuse is called.
		/// </summary>
		public static object hypot(object/*!*/ _this, PhpStack/*!*/ stack)
		{
			switch (stack.ArgCount)
			{
				case 2:
					double __x = Convert.ObjectToDouble(stack.PeekValueUnchecked(1));
					double __y = Convert.ObjectToDouble(stack.PeekValueUnchecked(2));
					stack.RemoveFrame();
					double __result = PhpMath.Hypotenuse(__x, __y);
					return __result;
				default:
					PhpException.InvalidArgumentCount(null, "hypot");
					return null;
			}
		}

		/// <summary>
		/// ceil and floor convert to double and return a double, not an integer type.
		/// </summary>
		public static object ceil(object/*!*/ _this, PhpStack/*!*/ stack)
		{
			switch (stack.ArgCount)
			{
				case 1:
					double __number = Convert.ObjectToDouble(stack.PeekValueUnchecked(1));
					stack.RemoveFrame();
					double __result = PhpMath.Ceiling(__number);
					return __result;
				default:
					PhpException.InvalidArgumentCount(null, "ceil");
					return null;
			}
		}

		public static object floor(object/*!*/ _this, PhpStack/*!*/ stack)
		{
			switch (stack.ArgCount)
			{
				case 1:
					double __number = Convert.ObjectToDouble(stack.PeekValueUnchecked(1));
					stack.RemoveFrame();
					double __result = PhpMath.Floor(__number);
					return __result;
				default:
					PhpException.InvalidArgumentCount(null, "floor");
					return null;
			}
		}

		/// <summary>
		/// The one-argument form calls Round(value). The two-argument form also converts the
		/// precision to int, so round(2.345, 2) passes 2.345 and 2.
		/// </summary>
		public static object round(object/*!*/ _this, PhpStack/*!*/ stack)
		{
			switch (stack.ArgCount)
			{
				case 1:
					double __val = Convert.ObjectToDouble(stack.PeekValueUnchecked(1));
					stack.RemoveFrame();
					double __result = PhpMath.Round(__val);
					return __result;
				case 2:
					double __val_ = Convert.ObjectToDouble(stack.PeekValueUnchecked(1));
					int __precision = Convert.ObjectToInteger(stack.PeekValueUnchecked(2));
					stack.RemoveFrame();
					double __result_ = PhpMath.Round(__val_, __precision);
					return __result_;
				default:
					PhpException.InvalidArgumentCount(null, "round");
					return null;
			}
		}

		/// <summary>
		/// Like pow, the argument is passed unconverted, so PhpMath.Abs receives the original PHP
		/// value and chooses the boxed result type.
		/// </summary>
		public static object abs(object/*!*/ _this, PhpStack/*!*/ stack)
		{
			switch (stack.ArgCount)
			{
				case 1:
					object __number = stack.PeekValueUnchecked(1);
					stack.RemoveFrame();
					object __result = PhpMath.Abs(__number);
					return __result;
				default:
					PhpException.InvalidArgumentCount(null, "abs");
					return null;
			}
		}

		/// <summary>
		/// Position 1 is the dividend and position 2 the divisor, both as doubles.
		/// </summary>
		public static object fmod(object/*!*/ _this, PhpStack/*!*/ stack)
		{
			switch (stack.ArgCount)
			{
				case 2:
					double __x = Convert.ObjectToDouble(stack.PeekValueUnchecked(1));
					double __y = Convert.ObjectToDouble(stack.PeekValueUnchecked(2));
					stack.RemoveFrame();
					double __result = PhpMath.Fmod(__x, __y);
					return __result;
				default:
					PhpException.InvalidArgumentCount(null, "fmod");
					return null;
			}
		}

		/// <summary>
		/// Collects every argument, in call order and without conversion, into an object array and
		/// hands it to PhpMath.Max.
		/// </summary>
		public static object max(object/*!*/ _this, PhpStack/*!*/ stack)
		{
			switch (stack.ArgCount - 0)
			{
				case 0:
					break;
			}
			// The length equals the argument count. max(3, 7, 5) gives a length of 3, and stack
			// positions 1 to 3 fill indexes 0 to 2.
			int length = stack.ArgCount - 0;
			if (length >= 0)
			{
				object[] __args = new object[length];
				for (int i = 0; i < length; i++)
				{
					// Stack positions start at 1 while the array starts at 0, hence i + 1.
					object arg = stack.PeekValueUnchecked(i + 1);
					__args[i] = arg;
				}
				object[] __values = __args;
				// The array is filled before the frame is removed, because the values are peeked
				// from that frame.
				stack.RemoveFrame();
				object __result = PhpMath.Max(__values);
				return __result;
			}
			else
			{
				PhpException.InvalidArgumentCount(null, "max");
				return null;
			}
		}

		/// <summary>
		/// Same collection logic as max, forwarding the array to PhpMath.Min.
		/// </summary>
		public static object min(object/*!*/ _this, PhpStack/*!*/ stack)
		{
			switch (stack.ArgCount - 0)
			{
				case 0:
					break;
			}
			int length = stack.ArgCount - 0;
			if (length >= 0)
			{
				object[] __args = new object[length];
				for (int i = 0; i < length; i++)
				{
					object arg = stack.PeekValueUnchecked(i + 1);
					__args[i] = arg;
				}
				object[] __values = __args;
				stack.RemoveFrame();
				object __result = PhpMath.Min(__values);
				return __result;
			}
			else
			{
				PhpException.InvalidArgumentCount(null, "min");
				return null;
			}
		}

		/// <summary>
		/// Takes no arguments and returns PhpDirectory.GetWorking's string as is, so a null result
		/// stays null rather than becoming false.
		/// </summary>
		public static object getcwd(object/*!*/ _this, PhpStack/*!*/ stack)
		{
			switch (stack.ArgCount - 0)
			{
				case 0:

					stack.RemoveFrame();
					string __result = PhpDirectory.GetWorking();
					return __result;
				default:
					PhpException.InvalidArgumentCount(null, "getcwd");
					return null;
			}
		}

		/// <summary>
		/// Converts the path to a string and returns the bool from PhpDirectory.SetWorking.
		/// </summary>
		public static object chdir(object/*!*/ _this, PhpStack/*!*/ stack)
		{
			switch (stack.ArgCount)
			{
				case 1:
					string __directory = Convert.ObjectToString(stack.PeekValueUnchecked(1));
					stack.RemoveFrame();
					bool __result = PhpDirectory.SetWorking(__directory);
					return __result;
				default:
					PhpException.InvalidArgumentCount(null, "chdir");
					return null;
			}
		}

		/// <summary>
		/// Same shape as chdir, forwarding to PhpDirectory.SetRoot.
		/// </summary>
		public static object chroot(object/*!*/ _this, PhpStack/*!*/ stack)
		{
			switch (stack.ArgCount)
			{
				case 1:
					string __directory = Convert.ObjectToString(stack.PeekValueUnchecked(1));
					stack.RemoveFrame();
					bool __result = PhpDirectory.SetRoot(__directory);
					return __result;
				default:
					PhpException.InvalidArgumentCount(null, "chroot");
					return null;
			}
		}

		/// <summary>
		/// Returns the Directory object from GetIterator unchanged; no null-to-false mapping is
		/// applied here.
		/// </summary>
		public static object dir(object/*!*/ _this, PhpStack/*!*/ stack)
		{
			switch (stack.ArgCount)
			{
				case 1:
					string __directory = Convert.ObjectToString(stack.PeekValueUnchecked(1));
					stack.RemoveFrame();
					Directory __result = PhpDirectory.GetIterator(__directory);
					return __result;
				default:
					PhpException.InvalidArgumentCount(null, "dir");
					return null;
			}
		}

		/// <summary>
		/// Returns the PhpResource from PhpDirectory.Open, or false when Open returns null.
		/// </summary>
		public static object opendir(object/*!*/ _this, PhpStack/*!*/ stack)
		{
			switch (stack.ArgCount)
			{
				case 1:
					string __directory = Convert.ObjectToString(stack.PeekValueUnchecked(1));
					stack.RemoveFrame();
					PhpResource __result = PhpDirectory.Open(__directory);
					object __r0 = (__result != null) ? __result : (object)(false);
					return __r0;
				default:
					PhpException.InvalidArgumentCount(null, "opendir");
					return null;
			}
		}

		/// <summary>
		/// The locals are declared before the switch so that the cast check and the library call
		/// can share them.
		/// </summary>
		public static object readdir(object/*!*/ _this, PhpStack/*!*/ stack)
		{
			object _dir;
			PhpResource __dir;
			string __result;
			switch (stack.ArgCount)
			{
				case 1:
					_dir = stack.PeekValueUnchecked(1);
					// The as-cast yields null for anything that is not a PhpResource, including a
					// null argument. That case is reported as an invalid implicit cast to
					// "resource".
					__dir = _dir as PhpResource;
					if (__dir == null)
						PhpException.InvalidImplicitCast(_dir, "resource", "readdir");
					else
					{
						// RemoveFrame runs only on the success path. A failed cast skips both the
						// frame removal and the read, and the method returns null.
						stack.RemoveFrame();
						__result = PhpDirectory.Read(__dir);
						// A null entry from PhpDirectory.Read is returned as false.
						object __r0 = (__result != null) ? __result : (object)(false);
						return __r0;
					}
					return null;
				default:
					PhpException.InvalidArgumentCount(null, "readdir");
					return null;
			}
		}

		/// <summary>
		/// Uses the same resource check as readdir. Both a successful rewind and a failed cast end
		/// in return null, so the caller cannot tell them apart from the return value.
		/// </summary>
		public static object rewinddir(object/*!*/ _this, PhpStack/*!*/ stack)
		{
			object _dir;
			PhpResource __dir;
			switch (stack.ArgCount)
			{
				case 1:
					_dir = stack.PeekValueUnchecked(1);
					__dir = _dir as PhpResource;
					if (__dir == null)
						PhpException.InvalidImplicitCast(_dir, "resource", "rewinddir");
					else
					{
						stack.RemoveFrame();
						PhpDirectory.Rewind(__dir);
					}
					return null;
				default:
					PhpException.InvalidArgumentCount(null, "rewinddir");
					return null;
			}
		}

		/// <summary>
		/// Same shape as rewinddir, but calls PhpDirectory.Close.
		/// </summary>
		public static object closedir(object/*!*/ _this, PhpStack/*!*/ stack)
		{
			object _dir;
			PhpResource __dir;
			switch (stack.ArgCount)
			{
				case 1:
					_dir = stack.PeekValueUnchecked(1);
					__dir = _dir as PhpResource;
					if (__dir == null)
						PhpException.InvalidImplicitCast(_dir, "resource", "closedir");
					else
					{
						stack.RemoveFrame();
						PhpDirectory.Close(__dir);
					}
					return null;
				default:
					PhpException.InvalidArgumentCount(null, "closedir");
					return null;
			}
		}

		/// <summary>
		/// Takes a directory, plus an optional int sorting order as argument 2. In both forms, a
		/// null array from Scan becomes false.
		/// </summary>
		public static object scandir(object/*!*/ _this, PhpStack/*!*/ stack)
		{
			switch (stack.ArgCount)
			{
				case 1:
					string __directory = Convert.ObjectToString(stack.PeekValueUnchecked(1));
					stack.RemoveFrame();
					PhpArray __result = PhpDirectory.Scan(__directory);
					object __r0 = (__result != null) ? __result : (object)(false);
					return __r0;
				case 2:
					string __directory_ = Convert.ObjectToString(stack.PeekValueUnchecked(1));
					int __sortingOrder = Convert.ObjectToInteger(stack.PeekValueUnchecked(2));
					stack.RemoveFrame();
					PhpArray __result_ = PhpDirectory.Scan(__directory_, __sortingOrder);
					object __r1 = (__result_ != null) ? __result_ : (object)(false);
					return __r1;
				default:
					PhpException.InvalidArgumentCount(null, "scandir");
					return null;
			}
		}

		/// <summary>
		/// Four forms by argument count, each adding the next positional parameter: directory,
		/// mode, recursive flag, then context.
		/// </summary>
		public static object mkdir(object/*!*/ _this, PhpStack/*!*/ stack)
		{
			object _context;
			PhpResource __context;
			switch (stack.ArgCount)
			{
				case 1:
					string __directory = Convert.ObjectToString(stack.PeekValueUnchecked(1));
					stack.RemoveFrame();
					bool __result = PhpDirectory.MakeDirectory(__directory);
					return __result;
				case 2:
					string __directory_ = Convert.ObjectToString(stack.PeekValueUnchecked(1));
					int __mode = Convert.ObjectToInteger(stack.PeekValueUnchecked(2));
					stack.RemoveFrame();
					bool __result_ = PhpDirectory.MakeDirectory(__directory_, __mode);
					return __result_;
				case 3:
					string __directory__ = Convert.ObjectToString(stack.PeekValueUnchecked(1));
					int __mode_ = Convert.ObjectToInteger(stack.PeekValueUnchecked(2));
					// The recursive flag is converted with Convert.ObjectToBoolean, so any PHP
					// value is accepted here.
					bool __recursive = Convert.ObjectToBoolean(stack.PeekValueUnchecked(3));
					stack.RemoveFrame();
					bool __result__ = PhpDirectory.MakeDirectory(__directory__, __mode_, __recursive);
					return __result__;
				case 4:
					string __directory___ = Convert.ObjectToString(stack.PeekValueUnchecked(1));
					int __mode__ = Convert.ObjectToInteger(stack.PeekValueUnchecked(2));
					bool __recursive_ = Convert.ObjectToBoolean(stack.PeekValueUnchecked(3));
					_context = stack.PeekValueUnchecked(4);
					// The context must be a PhpResource. Otherwise the cast is reported, the frame
					// is left in place, no directory is created, and false is returned instead of
					// null.
					__context = _context as PhpResource;
					if (__context == null)
						PhpException.InvalidImplicitCast(_context, "resource", "mkdir");
					else
					{
						stack.RemoveFrame();
						bool __result__0 = PhpDirectory.MakeDirectory(__directory___, __mode__, __recursive_, __context);
						return __result__0;
					}
					return false;
				default:
					PhpException.InvalidArgumentCount(null, "mkdir");
					return null;
			}
		}

		/// <summary>
		/// The optional second argument must be a StreamContext, not a bare PhpResource as in
		/// mkdir, and the cast report names "StreamContext".
		/// </summary>
		public static object rmdir(object/*!*/ _this, PhpStack/*!*/ stack)
		{
			object _context;
			StreamContext __context;
			switch (stack.ArgCount)
			{
				case 1:
					string __directory = Convert.ObjectToString(stack.PeekValueUnchecked(1));
					stack.RemoveFrame();
					bool __result = PhpDirectory.RemoveDirectory(__directory);
					return __result;
				case 2:
					string __directory_ = Convert.ObjectToString(stack.PeekValueUnchecked(1));
					_context = stack.PeekValueUnchecked(2);
					__context = _context as StreamContext;
					if (__context == null)
						PhpException.InvalidImplicitCast(_context, "StreamContext", "rmdir");
					else
					{
						stack.RemoveFrame();
						bool __result_ = PhpDirectory.RemoveDirectory(__directory_, __context);
						return __result_;
					}
					// A failed context cast returns false without removing the frame or calling
					// RemoveDirectory.
					return false;
				default:
					PhpException.InvalidArgumentCount(null, "rmdir");
					return null;
			}
		}

		/// <summary>
		/// Takes a format string followed by any number of values, which are passed unconverted to
		/// Output.PrintFormatted.
		/// </summary>
		public static object printf(object/*!*/ _this, PhpStack/*!*/ stack)
		{
			switch (stack.ArgCount)
			{
				case 1:
					break;
			}
			// length counts the arguments after the format. printf("%d-%s", 4, "a") has an
			// ArgCount of 3, so length is 2. With no arguments, length is -1 and the else branch
			// reports the wrong count.
			int length = stack.ArgCount - 1;
			if (length >= 0)
			{
				string __format = Convert.ObjectToString(stack.PeekValueUnchecked(1));
				object[] __args = new object[length];
				for (int i = 0; i < length; i++)
				{
					// The offset i + 2 skips position 1, which holds the format, so the array's
					// index 0 is the first value.
					object arg = stack.PeekValueUnchecked(i + 2);
					__args[i] = arg;
				}
				object[] __values = __args;
				stack.RemoveFrame();
				Output.PrintFormatted(__format, __values);
				// Null is returned whatever PrintFormatted does, so no printed length reaches the
				// caller.
				return null;
			}
			else
			{
				PhpException.InvalidArgumentCount(null, "printf");
				return null;
			}
		}

		/// <summary>
		/// Takes exactly two arguments, a format and an array of values.
		/// </summary>
		public static object vprintf(object/*!*/ _this, PhpStack/*!*/ stack)
		{
			object _params;
			PhpArray __params;
			switch (stack.ArgCount)
			{
				case 2:
					string __format = Convert.ObjectToString(stack.PeekValueUnchecked(1));
					_params = stack.PeekValueUnchecked(2);
					// The second argument must be a PhpArray. Otherwise an invalid cast to "array"
					// is reported, nothing is printed, and null is returned.
					__params = _params as PhpArray;
					if (__params == null)
						PhpException.InvalidImplicitCast(_params, "array", "vprintf");
					else
					{
						stack.RemoveFrame();
						// This call passes the PhpArray itself, not an object[] as printf does.
						Output.PrintFormatted(__format, __params);
					}
					return null;
				default:
					PhpException.InvalidArgumentCount(null, "vprintf");
					return null;
			}
		}

		/// <summary>
		/// Accepts zero to three arguments. Each form adds the next positional parameter: output
		/// handler, chunk size, then the bool flag.
		/// </summary>
		public static object ob_start(object/*!*/ _this, PhpStack/*!*/ stack)
		{
			switch (stack.ArgCount - 0)
			{
				case 0:

					stack.RemoveFrame();
					bool __result = Output.Start();
					return __result;
				case 1:
					// The handler is converted with Convert.ObjectToCallback before the frame is
					// removed.
					PhpCallback __outputHandler = Convert.ObjectToCallback(stack.PeekValueUnchecked(1));
					stack.RemoveFrame();
					bool __result_ = Output.Start(__outputHandler);
					return __result_;
				case 2:
					PhpCallback __outputHandler_ = Convert.ObjectToCallback(stack.PeekValueUnchecked(1));
					// The chunk size is converted to int and passed through without range checks
					// here.
					int __chunkSize = Convert.ObjectToInteger(stack.PeekValueUnchecked(2));
					stack.RemoveFrame();
					bool __result_0 = Output.Start(__outputHandler_, __chunkSize);
					return __result_0;
				case 3:
					PhpCallback __outputHandler__ = Convert.ObjectToCallback(stack.PeekValueUnchecked(1));
					int __chunkSize_ = Convert.ObjectToInteger(stack.PeekValueUnchecked(2));
					bool __insertBufferingFunction = Convert.ObjectToBoolean(stack.PeekValueUnchecked(3));
					stack.RemoveFrame();
					bool __result_1 = Output.Start(__outputHandler__, __chunkSize_, __insertBufferingFunction);
					return __result_1;
				default:
					PhpException.InvalidArgumentCount(null, "ob_start");
					return null;
			}
		}

		/// <summary>
		/// Takes no arguments, calls Output.Clean, and returns null, so no success flag is
		/// reported.
		/// </summary>
		public static object ob_clean(object/*!*/ _this, PhpStack/*!*/ stack)
		{
			switch (stack.ArgCount - 0)
			{
				case 0:

					stack.RemoveFrame();
					Output.Clean();
					return null;
				default:
					PhpException.InvalidArgumentCount(null, "ob_clean");
					return null;
			}
		}

		/// <summary>
		/// Returns the bool from Output.EndAndClean boxed as object.
		/// </summary>
		public static object ob_end_clean(object/*!*/ _this, PhpStack/*!*/ stack)
		{
			switch (stack.ArgCount - 0)
			{
				case 0:

					stack.RemoveFrame();
					bool __result = Output.EndAndClean();
					return __result;
				default:
					PhpException.InvalidArgumentCount(null, "ob_end_clean");
					return null;
			}
		}

		/// <summary>
		/// Returns the bool from Output.EndAndFlush boxed as object.
		/// </summary>
		public static object ob_end_flush(object/*!*/ _this, PhpStack/*!*/ stack)
		{
			switch (stack.ArgCount - 0)
			{
				case 0:

					stack.RemoveFrame();
					bool __result = Output.EndAndFlush();
					return __result;
				default:
					PhpException.InvalidArgumentCount(null, "ob_end_flush");
					return null;
			}
		}

		/// <summary>
		/// Output.GetAndClean's result is returned, with null mapped to false.
		/// </summary>
		public static object ob_get_clean(object/*!*/ _this, PhpStack/*!*/ stack)
		{
			switch (stack.ArgCount - 0)
			{
				case 0:

					stack.RemoveFrame();
					object __result = Output.GetAndClean();
					object __r0 = (__result != null) ? __result : (object)(false);
					return __r0;
				default:
					PhpException.InvalidArgumentCount(null, "ob_get_clean");
					return null;
			}
		}

		/// <summary>
		/// Same null-to-false mapping as ob_get_clean, applied to Output.GetContents.
		/// </summary>
		public static object ob_get_contents(object/*!*/ _this, PhpStack/*!*/ stack)
		{
			switch (stack.ArgCount - 0)
			{
				case 0:

					stack.RemoveFrame();
					object __result = Output.GetContents();
					object __r0 = (__result != null) ? __result : (object)(false);
					return __r0;
				default:
					PhpException.InvalidArgumentCount(null, "ob_get_contents");
					return null;
			}
		}

		/// <summary>
		/// Unlike ob_get_clean, a null from Output.GetAndFlush is returned as null, not false.
		/// </summary>
		public static object ob_get_flush(object/*!*/ _this, PhpStack/*!*/ stack)
		{
			switch (stack.ArgCount - 0)
			{
				case 0:

					stack.RemoveFrame();
					object __result = Output.GetAndFlush();
					return __result;
				default:
					PhpException.InvalidArgumentCount(null, "ob_get_flush");
					return null;
			}
		}

		/// <summary>
		/// Takes no arguments and returns the int from Output.GetLevel boxed as object.
		/// </summary>
		public static object ob_get_level(object/*!*/ _this, PhpStack/*!*/ stack)
		{
			switch (stack.ArgCount - 0)
			{
				case 0:

					stack.RemoveFrame();
					int __result = Output.GetLevel();
					return __result;
				default:
					PhpException.InvalidArgumentCount(null, "ob_get_level");
					return null;
			}
		}
	}
}
