/*
 * Makes a native extension module named "php_ming" callable from PHP scripts, along with a set of
 * integer constants. Each call is forwarded through Externals, and the module is always named
 * "php_ming". The typed wrappers in PHP.Library pack their arguments into an object array and call
 * InvokeFunction. Two of them turn the result into an int, and the rest discard it. The stubs in
 * PHP.Dynamic pass the caller's PhpStack straight to InvokeFunctionDynamic and return its raw
 * result. Neither class keeps any state. Warning 109 is suppressed across both namespaces and
 * restored at the end.
 */
#pragma warning disable 109

using PHP.Core;

namespace PHP.Library
{
    public sealed class Ming
    {
        /// <summary>
        /// The private constructor stops instances from being made, so the class only holds static
        /// members that are looked up through their attributes.
        /// </summary>
        private Ming() { }
        /// <summary>
        /// Each attribute gives the PHP-visible name of the constant beside it. Values repeat
        /// across prefixes, so a value is only meaningful within its own family. For example,
        /// SWFBUTTON_MOUSEOVER and SWFACTION_ONLOAD are both 1.
        /// </summary>
        [PHP.Core.ImplementsConstantAttribute("SWFBUTTON_MOUSEOVER")]
        public const int SWFBUTTON_MOUSEOVER = 1;
        [PHP.Core.ImplementsConstantAttribute("SWFFILL_RADIAL_GRADIENT")]
        public const int SWFFILL_RADIAL_GRADIENT = 18;
        /// <summary>
        /// Text field values also overlap inside their own prefix. SWFTEXTFIELD_HASLENGTH and
        /// SWFTEXTFIELD_ALIGN_CENTER are both 2, so an alignment value and a flag value cannot be
        /// told apart once they are combined.
        /// </summary>
        [PHP.Core.ImplementsConstantAttribute("SWFTEXTFIELD_WORDWRAP")]
        public const int SWFTEXTFIELD_WORDWRAP = 64;
        [PHP.Core.ImplementsConstantAttribute("SWFACTION_KEYUP")]
        public const int SWFACTION_KEYUP = 128;
        [PHP.Core.ImplementsConstantAttribute("SWFTEXTFIELD_NOEDIT")]
        public const int SWFTEXTFIELD_NOEDIT = 8;
        [PHP.Core.ImplementsConstantAttribute("SWFTEXTFIELD_MULTILINE")]
        public const int SWFTEXTFIELD_MULTILINE = 32;
        [PHP.Core.ImplementsConstantAttribute("SWFTEXTFIELD_HTML")]
        public const int SWFTEXTFIELD_HTML = 512;
        [PHP.Core.ImplementsConstantAttribute("SWFACTION_MOUSEMOVE")]
        public const int SWFACTION_MOUSEMOVE = 8;
        [PHP.Core.ImplementsConstantAttribute("SWFBUTTON_MOUSEUP")]
        public const int SWFBUTTON_MOUSEUP = 8;
        /// <summary>
        /// The four SWFTEXTFIELD_ALIGN_* values run 0 to 3, which makes them a plain enumeration
        /// rather than bit flags.
        /// </summary>
        [PHP.Core.ImplementsConstantAttribute("SWFTEXTFIELD_ALIGN_CENTER")]
        public const int SWFTEXTFIELD_ALIGN_CENTER = 2;
        [PHP.Core.ImplementsConstantAttribute("SWFACTION_ONLOAD")]
        public const int SWFACTION_ONLOAD = 1;
        [PHP.Core.ImplementsConstantAttribute("SWFTEXTFIELD_DRAWBOX")]
        public const int SWFTEXTFIELD_DRAWBOX = 2048;
        [PHP.Core.ImplementsConstantAttribute("SWFTEXTFIELD_HASLENGTH")]
        public const int SWFTEXTFIELD_HASLENGTH = 2;
        [PHP.Core.ImplementsConstantAttribute("SWFBUTTON_OVER")]
        public const int SWFBUTTON_OVER = 2;
        [PHP.Core.ImplementsConstantAttribute("SWFBUTTON_MOUSEUPOUTSIDE")]
        public const int SWFBUTTON_MOUSEUPOUTSIDE = 64;
        [PHP.Core.ImplementsConstantAttribute("SWFACTION_DATA")]
        public const int SWFACTION_DATA = 256;
        [PHP.Core.ImplementsConstantAttribute("SWFFILL_CLIPPED_BITMAP")]
        public const int SWFFILL_CLIPPED_BITMAP = 65;
        [PHP.Core.ImplementsConstantAttribute("SWFBUTTON_MOUSEOUT")]
        public const int SWFBUTTON_MOUSEOUT = 2;
        [PHP.Core.ImplementsConstantAttribute("SWFFILL_LINEAR_GRADIENT")]
        public const int SWFFILL_LINEAR_GRADIENT = 16;
        [PHP.Core.ImplementsConstantAttribute("SWFTEXTFIELD_ALIGN_JUSTIFY")]
        public const int SWFTEXTFIELD_ALIGN_JUSTIFY = 3;
        [PHP.Core.ImplementsConstantAttribute("SWFBUTTON_DRAGOVER")]
        public const int SWFBUTTON_DRAGOVER = 160;
        [PHP.Core.ImplementsConstantAttribute("SWFACTION_KEYDOWN")]
        public const int SWFACTION_KEYDOWN = 64;
        [PHP.Core.ImplementsConstantAttribute("SWFBUTTON_MOUSEDOWN")]
        public const int SWFBUTTON_MOUSEDOWN = 4;
        [PHP.Core.ImplementsConstantAttribute("SWFTEXTFIELD_PASSWORD")]
        public const int SWFTEXTFIELD_PASSWORD = 16;
        [PHP.Core.ImplementsConstantAttribute("SWFTEXTFIELD_ALIGN_RIGHT")]
        public const int SWFTEXTFIELD_ALIGN_RIGHT = 1;
        [PHP.Core.ImplementsConstantAttribute("SWFBUTTON_DRAGOUT")]
        public const int SWFBUTTON_DRAGOUT = 272;
        [PHP.Core.ImplementsConstantAttribute("SWFTEXTFIELD_NOSELECT")]
        public const int SWFTEXTFIELD_NOSELECT = 4096;
        [PHP.Core.ImplementsConstantAttribute("SWFBUTTON_DOWN")]
        public const int SWFBUTTON_DOWN = 4;
        [PHP.Core.ImplementsConstantAttribute("SWFFILL_TILED_BITMAP")]
        public const int SWFFILL_TILED_BITMAP = 64;
        [PHP.Core.ImplementsConstantAttribute("SWFTEXTFIELD_ALIGN_LEFT")]
        public const int SWFTEXTFIELD_ALIGN_LEFT = 0;
        [PHP.Core.ImplementsConstantAttribute("SWFACTION_MOUSEUP")]
        public const int SWFACTION_MOUSEUP = 32;
        [PHP.Core.ImplementsConstantAttribute("SWFBUTTON_UP")]
        public const int SWFBUTTON_UP = 1;
        [PHP.Core.ImplementsConstantAttribute("SWFACTION_ENTERFRAME")]
        public const int SWFACTION_ENTERFRAME = 2;
        [PHP.Core.ImplementsConstantAttribute("SWFACTION_MOUSEDOWN")]
        public const int SWFACTION_MOUSEDOWN = 16;
        [PHP.Core.ImplementsConstantAttribute("SWFACTION_UNLOAD")]
        public const int SWFACTION_UNLOAD = 4;
        [PHP.Core.ImplementsConstantAttribute("SWFBUTTON_HIT")]
        public const int SWFBUTTON_HIT = 8;
        /// <summary>
        /// The function name in the attribute is the same string forwarded to the external module.
        /// A rename must change both, or PHP scripts and the module will stop matching.
        /// </summary>
        [PHP.Core.ImplementsFunctionAttribute("ming_setscale")]
        public static void ming_setscale(int scale)
        {
            // The argument is boxed into a one-element array because InvokeFunction takes its
            // arguments as an object array passed by reference.
            object[] args = new object[] { scale };
            // The result of the external call is discarded, so this wrapper gives the script no
            // sign of success or failure.
            Externals.InvokeFunction("php_ming", "ming_setscale", ref args, null);
        }
        [PHP.Core.ImplementsFunctionAttribute("ming_setcubicthreshold")]
        public static void ming_setcubicthreshold(int threshold)
        {
            object[] args = new object[] { threshold };
            Externals.InvokeFunction("php_ming", "ming_setcubicthreshold", ref args, null);
        }
        [PHP.Core.ImplementsFunctionAttribute("swfbutton_keypress")]
        public static int swfbutton_keypress(string str)
        {
            object[] args = new object[] { str };
            // ObjectToInteger converts whatever object the module returns into the int that this
            // typed signature promises.
            return Core.Convert.ObjectToInteger(Externals.InvokeFunction("php_ming", "swfbutton_keypress", ref args, null));
        }
        [PHP.Core.ImplementsFunctionAttribute("ming_useswfversion")]
        public static void ming_useswfversion(int version)
        {
            object[] args = new object[] { version };
            Externals.InvokeFunction("php_ming", "ming_useswfversion", ref args, null);
        }
        [PHP.Core.ImplementsFunctionAttribute("ming_keypress")]
        public static int ming_keypress(string str)
        {
            object[] args = new object[] { str };
            // This follows the same pattern as swfbutton_keypress but targets a different function
            // in the module.
            return Core.Convert.ObjectToInteger(Externals.InvokeFunction("php_ming", "ming_keypress", ref args, null));
        }
        [PHP.Core.ImplementsFunctionAttribute("ming_useconstants")]
        public static void ming_useconstants(int use)
        {
            object[] args = new object[] { use };
            // The int parameter is forwarded as it is, and any meaning of zero versus non-zero is
            // left to the module.
            Externals.InvokeFunction("php_ming", "ming_useconstants", ref args, null);
        }
    }
}

namespace PHP.Dynamic
{
    /// <summary>
    /// Untyped entry points for the same six functions. Each takes the PHP argument stack in place
    /// of typed parameters and returns the external result as an object.
    /// </summary>
    public sealed class Ming
    {
        /// <summary>
        /// Like the typed class, this one cannot be instantiated.
        /// </summary>
        private Ming() { }

        /// <summary>
        /// The instance parameter is ignored. The stack is handed over untouched, so argument count
        /// and type checks happen inside InvokeFunctionDynamic or the module, not here.
        /// </summary>
        public static object ming_setscale(object instance, PHP.Core.PhpStack stack)
        {
            return Externals.InvokeFunctionDynamic("php_ming", "ming_setscale", stack, null);
        }

        public static object ming_setcubicthreshold(object instance, PHP.Core.PhpStack stack)
        {
            return Externals.InvokeFunctionDynamic("php_ming", "ming_setcubicthreshold", stack, null);
        }

        public static object swfbutton_keypress(object instance, PHP.Core.PhpStack stack)
        {
            // The result is returned as the raw object, so the int conversion done by the typed
            // wrapper does not happen on this path.
            return Externals.InvokeFunctionDynamic("php_ming", "swfbutton_keypress", stack, null);
        }

        public static object ming_useswfversion(object instance, PHP.Core.PhpStack stack)
        {
            return Externals.InvokeFunctionDynamic("php_ming", "ming_useswfversion", stack, null);
        }

        public static object ming_keypress(object instance, PHP.Core.PhpStack stack)
        {
            return Externals.InvokeFunctionDynamic("php_ming", "ming_keypress", stack, null);
        }

        public static object ming_useconstants(object instance, PHP.Core.PhpStack stack)
        {
            // The function name here must stay in step with the matching typed wrapper and its
            // attribute in PHP.Library.
            return Externals.InvokeFunctionDynamic("php_ming", "ming_useconstants", stack, null);
        }
    }
}

#pragma warning restore 109
