/*
 * Forwards PHP calls to the native "php_yaz" extension. Each method passes the function name and
 * the caller's whole argument stack to Externals.InvokeFunctionDynamic and returns the extension's
 * result unchanged, without checking argument count or type. Only yaz_connect alters the result.
 * Only yaz_ccl_parse and yaz_scan_result pass a per-argument array instead of null. The class
 * holds no state, and its private constructor keeps it from being instantiated.
 */
using PHP.Core;

namespace PHP.Dynamic
{
    /// <summary>
    /// Functions.
    /// </summary>
    public sealed class Yaz
    {
        /// <summary>
        /// Private Constructor
        /// </summary>
        private Yaz() { }

        /// <summary>
        /// The null fourth argument here and in most methods below means no per-argument array is
        /// passed, unlike yaz_ccl_parse and yaz_scan_result.
        /// </summary>
        public static object yaz_addinfo(object instance, PhpStack stack)
        {
            return Externals.InvokeFunctionDynamic("php_yaz", "yaz_addinfo", stack, null);
        }

        public static object yaz_ccl_conf(object instance, PhpStack stack)
        {
            return Externals.InvokeFunctionDynamic("php_yaz", "yaz_ccl_conf", stack, null);
        }

        public static object yaz_ccl_parse(object instance, PhpStack stack)
        {
            // The array has one entry per argument, (id, query, result). The 1 sits at the third
            // position, where the typed PHP.Library wrapper receives its out result array, so that
            // argument is flagged apart from the others.
            return Externals.InvokeFunctionDynamic("php_yaz", "yaz_ccl_parse", stack, new int[] { 0, 0, 1 });
        }

        public static object yaz_close(object instance, PhpStack stack)
        {
            return Externals.InvokeFunctionDynamic("php_yaz", "yaz_close", stack, null);
        }

        public static object yaz_connect(object instance, PhpStack stack)
        {
            // A null result from the extension is replaced with false, so a failed connect reaches
            // PHP as false, as the CastToFalse return attribute does in the typed wrapper.
            return Externals.InvokeFunctionDynamic("php_yaz", "yaz_connect", stack, null) ?? false;
        }

        public static object yaz_database(object instance, PhpStack stack)
        {
            return Externals.InvokeFunctionDynamic("php_yaz", "yaz_database", stack, null);
        }

        public static object yaz_element(object instance, PhpStack stack)
        {
            return Externals.InvokeFunctionDynamic("php_yaz", "yaz_element", stack, null);
        }

        public static object yaz_errno(object instance, PhpStack stack)
        {
            return Externals.InvokeFunctionDynamic("php_yaz", "yaz_errno", stack, null);
        }

        public static object yaz_error(object instance, PhpStack stack)
        {
            return Externals.InvokeFunctionDynamic("php_yaz", "yaz_error", stack, null);
        }

        public static object yaz_es_result(object instance, PhpStack stack)
        {
            return Externals.InvokeFunctionDynamic("php_yaz", "yaz_es_result", stack, null);
        }

        public static object yaz_get_option(object instance, PhpStack stack)
        {
            return Externals.InvokeFunctionDynamic("php_yaz", "yaz_get_option", stack, null);
        }

        public static object yaz_hits(object instance, PhpStack stack)
        {
            return Externals.InvokeFunctionDynamic("php_yaz", "yaz_hits", stack, null);
        }

        public static object yaz_itemorder(object instance, PhpStack stack)
        {
            return Externals.InvokeFunctionDynamic("php_yaz", "yaz_itemorder", stack, null);
        }

        public static object yaz_present(object instance, PhpStack stack)
        {
            return Externals.InvokeFunctionDynamic("php_yaz", "yaz_present", stack, null);
        }

        public static object yaz_range(object instance, PhpStack stack)
        {
            return Externals.InvokeFunctionDynamic("php_yaz", "yaz_range", stack, null);
        }

        public static object yaz_record(object instance, PhpStack stack)
        {
            return Externals.InvokeFunctionDynamic("php_yaz", "yaz_record", stack, null);
        }

        public static object yaz_scan_result(object instance, PhpStack stack)
        {
            // The array has two entries, (id, result). The 1 marks the second argument, which the
            // typed wrapper reads back as its out result array.
            return Externals.InvokeFunctionDynamic("php_yaz", "yaz_scan_result", stack, new int[] { 0, 1 });
        }

        public static object yaz_scan(object instance, PhpStack stack)
        {
            return Externals.InvokeFunctionDynamic("php_yaz", "yaz_scan", stack, null);
        }

        public static object yaz_schema(object instance, PhpStack stack)
        {
            return Externals.InvokeFunctionDynamic("php_yaz", "yaz_schema", stack, null);
        }

        public static object yaz_search(object instance, PhpStack stack)
        {
            return Externals.InvokeFunctionDynamic("php_yaz", "yaz_search", stack, null);
        }

        public static object yaz_set_option(object instance, PhpStack stack)
        {
            return Externals.InvokeFunctionDynamic("php_yaz", "yaz_set_option", stack, null);
        }

        public static object yaz_sort(object instance, PhpStack stack)
        {
            return Externals.InvokeFunctionDynamic("php_yaz", "yaz_sort", stack, null);
        }

        public static object yaz_syntax(object instance, PhpStack stack)
        {
            return Externals.InvokeFunctionDynamic("php_yaz", "yaz_syntax", stack, null);
        }

        public static object yaz_wait(object instance, PhpStack stack)
        {
            // The whole stack is passed on, so a call with an options array and a call with no
            // arguments both reach the same extension function, where the typed wrapper uses two
            // overloads.
            return Externals.InvokeFunctionDynamic("php_yaz", "yaz_wait", stack, null);
        }
    }
}
