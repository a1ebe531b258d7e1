using System;
using PHP.Core;


namespace PHP.Library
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

        //Function Infos:
        //  This function will add additional information to a search object in case
        //  of error returned by yaz_search(), yaz_scan() or yaz_present().
        /// <summary>
        /// Yaz Addinfo
        /// </summary>
        [ImplementsFunction("yaz_addinfo")]
        public static string yaz_addinfo(PhpResource id)
        {
            // Every wrapper packs its parameters into args in PHP argument order and converts the
            // module's result to the declared return type. A null last argument means no slot is
            // read back.
            object[] args = new object[] { id };
            return Core.Convert.ObjectToString(Externals.InvokeFunction("php_yaz", "yaz_addinfo", ref args, null));
        }



        //Function Infos:
        //  This function parses the specified configuation and forwards it to the
        //  specified CCL parser.
        [ImplementsFunction("yaz_ccl_conf")]
        public static int yaz_ccl_conf(PhpResource id, PhpArray config)
        {
            object[] args = new object[] { id, config };
            return Core.Convert.ObjectToInteger(Externals.InvokeFunction("php_yaz", "yaz_ccl_conf", ref args, null));
        }



        //Function Infos:
        //  This function will check that the specified query conforms to the
        //  Common Command Language version 2.
        [ImplementsFunction("yaz_ccl_parse")]
        public static bool yaz_ccl_parse(PhpResource id, string query, out PhpArray result)
        {
            object[] args = new object[] { id, query, null };
            // Index 2 is listed so the module's value for the third slot is read back into args.
            // The null placed there only holds the position.
            object o = Externals.InvokeFunction("php_yaz", "yaz_ccl_parse", ref args, new int[] { 2 });
            // The as cast leaves result null when the slot does not come back as a PhpArray, so
            // callers must allow for a null out value.
            result = args[2] as PhpArray;

            return Core.Convert.ObjectToBoolean(o);
        }



        /// <summary>
        /// Close a connection to a Z39.50 server created by yaz_connect()
        /// </summary>
        [ImplementsFunction("yaz_close")]
        public static bool yaz_close(PhpResource id)
        {
            object[] args = new object[] { id };
            return Core.Convert.ObjectToBoolean(Externals.InvokeFunction("php_yaz", "yaz_close", ref args, null));
        }



        /// <summary>
        /// Yaz Connect
        /// </summary>
        [ImplementsFunction("yaz_connect")]
        [return: CastToFalse]
        public static PhpResource yaz_connect(string zurl, object options)
        {
            object[] args = new object[] { zurl, options };
            // Any result that is not a PhpResource, false included, becomes null here, and
            // CastToFalse on the return lets PHP see that as false. The dynamic yaz_connect gives
            // false in the same way.
            return Externals.InvokeFunction("php_yaz", "yaz_connect", ref args, null) as PhpResource;
        }
        /// <summary>
        /// This overload handles calls without options. args holds zurl alone, so the module gets
        /// one argument rather than a null second one.
        /// </summary>
        [ImplementsFunction("yaz_connect")]
        [return: CastToFalse]
        public static PhpResource yaz_connect(string zurl)
        {
            object[] args = new object[] { zurl };
            return Externals.InvokeFunction("php_yaz", "yaz_connect", ref args, null) as PhpResource;
        }



        [ImplementsFunction("yaz_database")]
        public static bool yaz_database(PhpResource id, string databases)
        {
            object[] args = new object[] { id, databases };
            return Core.Convert.ObjectToBoolean(Externals.InvokeFunction("php_yaz", "yaz_database", ref args, null));
        }



        [ImplementsFunction("yaz_element")]
        public static bool yaz_element(PhpResource id, string elementset)
        {
            object[] args = new object[] { id, elementset };
            return Core.Convert.ObjectToBoolean(Externals.InvokeFunction("php_yaz", "yaz_element", ref args, null));
        }



        //Function Infos:
        //  Diese Funktion liefert die Z39.50 Fehlernummer,
        //  wenn yaz_search(), yaz_scan() order yaz_present() erfolglos waren.
        [ImplementsFunction("yaz_errno")]
        public static int yaz_errno(PhpResource id)
        {
            object[] args = new object[] { id };
            return Core.Convert.ObjectToInteger(Externals.InvokeFunction("php_yaz", "yaz_errno", ref args, null));
        }



        //Function Infos:
        //  This function will return a string describing yaz_errno(), or an empty string if no
        //  error.
        [ImplementsFunction("yaz_error")]
        public static string yaz_error(PhpResource id)
        {
            object[] args = new object[] { id };
            return Core.Convert.ObjectToString(Externals.InvokeFunction("php_yaz", "yaz_error", ref args, null));
        }



        //Function Infos:
        //  This function retrieves extended service information from last extended service request.
        [ImplementsFunction("yaz_es_result")]
        public static PhpArray yaz_es_result(PhpResource id)
        {
            object[] args = new object[] { id };
            // The as cast yields null whenever the module returns something other than a PhpArray.
            return Externals.InvokeFunction("php_yaz", "yaz_es_result", ref args, null) as PhpArray;
        }



        [ImplementsFunction("yaz_get_option")]
        public static string yaz_get_option(PhpResource id, string name)
        {
            object[] args = new object[] { id, name };
            return Core.Convert.ObjectToString(Externals.InvokeFunction("php_yaz", "yaz_get_option", ref args, null));
        }



        //Function Infos:
        //  This function returns the number of hits for last search.
        //  A hit is a record matching a specified search criteria.
        [ImplementsFunction("yaz_hits")]
        public static int yaz_hits(PhpResource id)
        {
            object[] args = new object[] { id };
            return Core.Convert.ObjectToInteger(Externals.InvokeFunction("php_yaz", "yaz_hits", ref args, null));
        }



        //Function Infos:
        //  This function sends item order ESRequest to target.
        [ImplementsFunction("yaz_itemorder")]
        public static int yaz_itemorder(PhpResource id, PhpArray args)
        {
            // The array is named arguments because the parameter already uses args. The PHP array
            // goes second, after id.
            object[] arguments = new object[] { id, args };
            return Core.Convert.ObjectToInteger(Externals.InvokeFunction("php_yaz", "yaz_itemorder", ref arguments, null));
        }



        //Function Infos:
        //  A present request will retrieve a specified number of records from the result
        //  set of a previous search.
        //  yaz_wait() needs to be called after this function to execute the request.
        [ImplementsFunction("yaz_present")]
        public static bool yaz_present(PhpResource id)
        {
            object[] args = new object[] { id };
            return Core.Convert.ObjectToBoolean(Externals.InvokeFunction("php_yaz", "yaz_present", ref args, null));
        }



        //Function Infos:
        //  This function defines a range of records to retrieve in case yaz_search() will create
        //  a result set.
        //  Needs to be called prior to yaz_wait().
        [ImplementsFunction("yaz_range")]
        public static bool yaz_range(PhpResource id, int start, int number)
        {
            // start and number are boxed as int, in the order the PHP function takes them.
            object[] args = new object[] { id, start, number };
            return Core.Convert.ObjectToBoolean(Externals.InvokeFunction("php_yaz", "yaz_range", ref args, null));
        }



        //Function Infos:
        //  This function fetches record from result set retrieved by yaz_wait();
        //  Parameters:
        //  id   = yaz identifier
        //  pos  = record position, first record retrieved, 1 == first record
        //  type = string giving record fornmat specifier,
        //         USMARC, GRS-1, SUTRS, XML are examples of some acceptable formats.
        [ImplementsFunction("yaz_record")]
        public static string yaz_record(PhpResource id, int pos, string type)
        {
            object[] args = new object[] { id, pos, type };
            return Core.Convert.ObjectToString(Externals.InvokeFunction("php_yaz", "yaz_record", ref args, null));
        }



        //Function Infos:
        //  This function retrieves result from scan.
        [ImplementsFunction("yaz_scan_result")]
        public static PhpArray yaz_scan_result(PhpResource id, out PhpArray result)
        {
            object[] args = new object[] { id, null };
            // Index 1 marks the null second slot for write-back, the same way yaz_ccl_parse marks
            // index 2.
            object o = Externals.InvokeFunction("php_yaz", "yaz_scan_result", ref args, new int[] { 1 });
            // The return value and the out array are read separately. Either one is null when it
            // does not come back as a PhpArray.
            result = args[1] as PhpArray;
            return o as PhpArray;
        }
        /// <summary>
        /// Without the out parameter nothing is read back, so the index list is null and args holds
        /// only id.
        /// </summary>
        [ImplementsFunction("yaz_scan_result")]
        public static PhpArray yaz_scan_result(PhpResource id)
        {
            object[] args = new object[] { id };
            return Externals.InvokeFunction("php_yaz", "yaz_scan_result", ref args, null) as PhpArray;
        }



        //Function Infos:
        //  This function initiates a scan for terms.
        //  The scan response may be accessed by yaz_wait() and yaz_scan_result().
        [ImplementsFunction("yaz_scan")]
        public static int yaz_scan(PhpResource id, string type, string startterm, PhpArray flags)
        {
            object[] args = new object[] { id, type, startterm, flags };
            return Core.Convert.ObjectToInteger(Externals.InvokeFunction("php_yaz", "yaz_scan", ref args, null));
        }
        /// <summary>
        /// This overload handles calls without flags. args has three entries and no PhpArray is
        /// passed.
        /// </summary>
        [ImplementsFunction("yaz_scan")]
        public static int yaz_scan(PhpResource id, string type, string startterm)
        {
            object[] args = new object[] { id, type, startterm };
            return Core.Convert.ObjectToInteger(Externals.InvokeFunction("php_yaz", "yaz_scan", ref args, null));
        }



        //Function Infos:
        //  This function defines the schema (or "format") to be used in case the target produces
        //  extended services response.
        [ImplementsFunction("yaz_schema")]
        public static int yaz_schema(PhpResource id, string schema)
        {
            object[] args = new object[] { id, schema };
            return Core.Convert.ObjectToInteger(Externals.InvokeFunction("php_yaz", "yaz_schema", ref args, null));
        }



        //Function Infos:
        //  This function begins to execute a search on the specified connection.
        //  To complete the search, function yaz_wait() must be called. Upon return yaz_hits() returns
        //  the number of hits.
        [ImplementsFunction("yaz_search")]
        public static int yaz_search(PhpResource id, string type, string query)
        {
            object[] args = new object[] { id, type, query };
            return Core.Convert.ObjectToInteger(Externals.InvokeFunction("php_yaz", "yaz_search", ref args, null));
        }



        //Function Infos:
        //  This function sets the specified option on the connection.
        [ImplementsFunction("yaz_set_option")]
        public static string yaz_set_option(PhpResource id, string name, string value)
        {
            object[] args = new object[] { id, name, value };
            return Core.Convert.ObjectToString(Externals.InvokeFunction("php_yaz", "yaz_set_option", ref args, null));
        }



        //Function Infos:
        //  This function defines how a search response should be sorted.
        //  yaz_wait() needs to be called after this function to execute the request.
        [ImplementsFunction("yaz_sort")]
        public static int yaz_sort(PhpResource id, string criteria)
        {
            object[] args = new object[] { id, criteria };
            return Core.Convert.ObjectToInteger(Externals.InvokeFunction("php_yaz", "yaz_sort", ref args, null));
        }



        //Function Infos:
        //  This function defines the nature of the records to be retrieved by yaz_present();
        [ImplementsFunction("yaz_syntax")]
        public static int yaz_syntax(PhpResource id, string syntax)
        {
            object[] args = new object[] { id, syntax };
            return Core.Convert.ObjectToInteger(Externals.InvokeFunction("php_yaz", "yaz_syntax", ref args, null));
        }



        //Function Infos:
        //  This function blocks until there is activity on indicated connections and then returns.
        //  The connections become ready as a result of invoking search, sort, present or scan calls.
        [ImplementsFunction("yaz_wait")]
        public static int yaz_wait(PhpArray options)
        {
            object[] args = new object[] { options };
            return Core.Convert.ObjectToInteger(Externals.InvokeFunction("php_yaz", "yaz_wait", ref args, null));
        }
        [ImplementsFunction("yaz_wait")]
        public static int yaz_wait()
        {
            // The no-argument overload leaves args null instead of using an empty array, and no
            // slot is read back.
            object[] args = null;
            return Core.Convert.ObjectToInteger(Externals.InvokeFunction("php_yaz", "yaz_wait", ref args, null));
        }
    }
}
