using System;
using PHP.Core;

#region PHP module

namespace PHP.Library
{
	/// <summary>
	/// PHP extension regarding the Simple Network Management Protocol.
	/// </summary>
	public sealed class Snmp
	{
		#region Constants

		/// <summary>
		/// Bit string.
		/// </summary>
		/// <remarks>Word ASN_BIT_STR in PHP source code.</remarks>
		[ImplementsConstant("SNMP_BIT_STR")]
		public const int SNMP_BIT_STR = 3;

        /// <summary>
        /// Empty.
        /// </summary>
        [ImplementsConstant("SNMP_NULL")]
        public const int SNMP_NULL = 5;

        /// <summary>
        /// Object with return type.
        /// </summary>
        [ImplementsConstant("SNMP_VALUE_OBJECT")]
        public const int SNMP_VALUE_OBJECT = 2;

        /// <summary>
        /// Object.
        /// </summary>
        [ImplementsConstant("SNMP_OBJECT_ID")]
        public const int SNMP_OBJECT_ID = 6;

        /// <summary>
        /// Value of the object.
        /// </summary>
        [ImplementsConstant("SNMP_VALUE_PLAIN")]
        public const int SNMP_VALUE_PLAIN = 1;

        /// <summary>
        /// Value of the object.
        /// </summary>
        [ImplementsConstant("SNMP_VALUE_LIBRARY")]
        public const int SNMP_VALUE_LIBRARY = 0;

		/// <summary>
		/// IP address.
		/// </summary>
		/// <remarks>Word ASN_IPADDRESS in PHP source code.</remarks>
		[ImplementsConstant("SNMP_IPADDRESS")]
		public const int SNMP_IPADDRESS = 64;

		/// <summary>
		/// Counter.
		/// </summary>
		/// <remarks>
		/// Word ASN_UNSIGNED in PHP source code;
		/// SNMP_COUNTER is the same as SNMP_UNSIGNED.
		/// </remarks>
		[ImplementsConstant("SNMP_UNSIGNED")]
		public const int SNMP_UNSIGNED = 66;		
		
		/// <summary>
        /// Time ticks.
        /// </summary>
        /// <remarks>Word ASN_TIMETICKS in PHP source code.</remarks>
        [ImplementsConstant("SNMP_TIMETICKS")]
        public const int SNMP_TIMETICKS = 67;

		/// <summary>
		/// 32 bit signed integer.
		/// </summary>
		/// <remarks>Word ASN_INTEGER in PHP source code.</remarks>
		[ImplementsConstant("SNMP_INTEGER")]
		public const int SNMP_INTEGER = 2;

        /// <summary>
        /// Counter.
        /// </summary>
        /// <remarks>
        /// Word ASN_COUNTER in PHP source code;
        /// SNMP_UNSIGNED is an alias of this constant.
        /// </remarks>
        [ImplementsConstant("SNMP_COUNTER")]
        public const int SNMP_COUNTER = 66;		
				
		/// <remarks>Word ASN_OCTET_STR in PHP source code.</remarks>
		[ImplementsConstant("SNMP_OCTET_STR")]
		public const int SNMP_OCTET_STR = 4;

        /// <remarks>Word ASN_COUNTER64 in PHP source code.</remarks>
        [ImplementsConstant("SNMP_COUNTER64")]
        public const int SNMP_COUNTER64 = 70;

        /// <remarks>Word ASN_OPAQUE in PHP source code.</remarks>
        [ImplementsConstant("SNMP_OPAQUE")]
        public const int SNMP_OPAQUE = 68;

        /// <summary>
        /// 32 bit unsigned integer.
        /// </summary>
        /// <remarks>Word ASN_UINTEGER in PHP source code.</remarks>
        [ImplementsConstant("SNMP_UINTEGER")]
        public const int SNMP_UINTEGER = 71;
		
		#endregion

        /// <summary>
        /// Private so the module is never instantiated. PHP reaches it only through its static
        /// functions and constants.
        /// </summary>
        private Snmp()
        {
        }

        /// <summary>
        /// Given a host name (by name or IP address) (1st param), an SNMP community 
        /// read community (2nd param) and an SNMP object id (3rd param), this function
        /// will return an array of output choped into a name part and value part
        /// representing the branch of the subtree.
        /// SNMPv1.
        /// SNMPv2c.
        /// </summary>
        /// <param name="host">	The SNMP server.</param>
        /// <param name="community">The read community.</param>
        /// <param name="object_id">The SNMP OID in dotted notation.</param>
        /// <param name="timeout">The timeout on 1th param, in micro seconds.</param>
        /// <param name="retries">The number of retries.</param>
        /// <returns>Output data, and its names, containing in-branch labels and values.</returns>
        /// <example>
        /// Call with (IP address of the host, read community, OID from which
        /// the subtree to walk.
        /// 
        /// Parameter 4 and 5 are optional: the timeout on 1st parameter, 
        /// and the number of retries.
        /// </example>
        /// <exception cref="PhpExtensionException">Host not defined.</exception>
        /// <exception>
        /// Error while communicating to the SNMP server.
        /// A snmp4net exception.
        /// </exception>
        [ImplementsFunction("snmpwalk")]
		public static PhpArray snmpwalk(string host, string community, string object_id, 
            int timeout, int retries)
        {
            // Only the arguments the script supplied are packed. Each shorter overload sends a
            // shorter array instead of filling in default timeout and retries, so the native
            // function sees the real argument count.
            object[] args = new object[] { host, community, object_id, timeout, retries };
            // The result is cast with as, so a native result that is not a PhpArray, or null,
            // reaches the PHP caller as null instead of raising InvalidCastException. "php_snmp"
            // must match the name under which the external module is registered.
            return Externals.InvokeFunction("php_snmp", "snmpwalk", ref args, null) as PhpArray;
        }

        /// <summary>
        /// Given a host name (by name or IP address) (1st param), an SNMP community 
        /// read community (2nd param) and an SNMP object id (3rd param), this function
        /// will return an array of output choped into a name part and value part
        /// representing the branch of the subtree.
        /// SNMPv1.
        /// SNMPv2c.
        /// </summary>
        /// <param name="host">	The SNMP server.</param>
        /// <param name="community">The read community.</param>
        /// <param name="object_id">The SNMP OID in dotted notation.</param>
        /// <param name="timeout">The timeout on 1th param, in micro seconds.</param>
        /// <returns>Output data, and its names, containing in-branch labels and values.</returns>
        /// <example>
        /// Call with (IP address of the host, read community, OID from which
        /// the subtree to walk.
        /// 
        /// Parameter 4 and 5 are optional: the timeout on 1st parameter, 
        /// and the number of retries.
        /// </example>
        /// <exception cref="PhpExtensionException">Host not defined.</exception>
        /// <exception>
        /// Error while communicating to the SNMP server.
        /// A snmp4net exception.
        /// </exception>
        [ImplementsFunction("snmpwalk")]
        public static PhpArray snmpwalk(string host, string community, string object_id,
            int timeout)
        {
            object[] args = new object[] { host, community, object_id, timeout };
            // retries is not sent at all rather than sent as zero, and timeout is the last
            // element.
            return Externals.InvokeFunction("php_snmp", "snmpwalk", ref args, null) as PhpArray;
        }

        /// <summary>
        /// Given a host name (by name or IP address) (1st param), an SNMP community 
        /// read community (2nd param) and an SNMP object id (3rd param), this function
        /// will return an array of output choped into a name part and value part
        /// representing the branch of the subtree.
        /// SNMPv1.
        /// SNMPv2c.
        /// </summary>
        /// <param name="host">	The SNMP server.</param>
        /// <param name="community">The read community.</param>
        /// <param name="object_id">The SNMP OID in dotted notation.</param>
        /// <returns>Output data, and its names, containing in-branch labels and values.</returns>
        /// <example>
        /// Call with (IP address of the host, read community, OID from which
        /// the subtree to walk.
        /// 
        /// Parameter 4 and 5 are optional: the timeout on 1st parameter, 
        /// and the number of retries.
        /// </example>
        /// <exception cref="PhpExtensionException">Host not defined.</exception>
        /// <exception>
        /// Error while communicating to the SNMP server.
        /// A snmp4net exception.
        /// </exception>
        [ImplementsFunction("snmpwalk")]
        public static PhpArray snmpwalk(string host, string community, string object_id)
        {
            object[] args = new object[] { host, community, object_id };
            // Neither timeout nor retries is sent. The array length alone tells the native
            // function which form of snmpwalk was called.
            return Externals.InvokeFunction("php_snmp", "snmpwalk", ref args, null) as PhpArray;
        }
        
        /// <summary>
        /// Given a host name (by name or IP address) (1st param), read SNMP community 
        /// (2nd param) and an SNMP object id (3rd param), this function returns the
        /// value of the SNMP object.
        /// 
        /// The method of interpreting value is defined in snmp::snmp_set_value_retrieval().
        /// There are two groups of defined methods:
        /// <ul>
        /// <li> SnmpConst::SNMP_VALUE_LIBRARY returns information controlled
        /// by the library itself. This means that if SNMP_token is present,
        /// a string will be returned instead of integer. SNMP_VALUE_PLAIN
        /// always returns an integer value for integer values. To change
        /// this behavior use snmp{set_get}_quick_print().</li>
        /// 
        /// <li>SnmpConst::SNMP_VALUE_PLAIN - value is returned as is.</li>
        /// </ul>
        /// 
        /// The causes an SNMP request to be sent out to the host (1st param),
        /// using read community (2nd param) for the object identified by object id
        /// (3rd param). Read community is usually public.
        /// </summary>
        /// <param name="host">The SNMP server.</param>
        /// <param name="community">The read community.</param>
        /// <param name="object_id">The SNMP OID in dotted notation.</param>
        /// <param name="timeout">The timeout on 1th param, in micro seconds.</param>
        /// <param name="retries">The number of retries.</param>
        /// <returns>Data at <paramref name="object_id"/>.</returns>
        /// <exception cref="PhpExtensionException">Host not defined.</exception>
        /// <exception>
        /// Error while communicating to the SNMP server.
        /// A snmp4net exception.
        /// </exception>
        [ImplementsFunction("snmpget")]
		public static string snmpget(string host, string community, string object_id,
			int timeout, int retries)
		{        
            // Five arguments, with timeout before retries as the native parameter order expects.
            object[] args = new object[] { host, community, object_id, timeout, retries };
            // ObjectToString forces the native value into a string, so the declared return type
            // holds whatever form the current retrieval mode gives the native result.
            return PHP.Core.Convert.ObjectToString(Externals.InvokeFunction("php_snmp", "snmpget", ref args, null));
		}

        /// <summary>
        /// Given a host name (by name or IP address) (1st param), read SNMP community 
        /// (2nd param) and an SNMP object id (3rd param), this function returns the
        /// value of the SNMP object.
        /// 
        /// The method of interpreting value is defined in snmp::snmp_set_value_retrieval().
        /// There are two groups of defined methods:
        /// <ul>
        /// <li> SnmpConst::SNMP_VALUE_LIBRARY returns information controlled
        /// by the library itself. This means that if SNMP_token is present,
        /// a string will be returned instead of integer. SNMP_VALUE_PLAIN
        /// always returns an integer value for integer values. To change
        /// this behavior use snmp{set_get}_quick_print().</li>
        /// 
        /// <li>SnmpConst::SNMP_VALUE_PLAIN - value is returned as is.</li>
        /// </ul>
        /// 
        /// The causes an SNMP request to be sent out to the host (1st param),
        /// using read community (2nd param) for the object identified by object id
        /// (3rd param). Read community is usually public.
        /// </summary>
        /// <param name="host">The SNMP server.</param>
        /// <param name="community">The read community.</param>
        /// <param name="object_id">The SNMP OID in dotted notation.</param>
        /// <param name="timeout">The timeout on 1th param, in micro seconds.</param>
        /// <returns>Data at <paramref name="object_id"/>.</returns>
        /// <exception cref="PhpExtensionException">Host not defined.</exception>
        /// <exception>
        /// Error while communicating to the SNMP server.
        /// A snmp4net exception.
        /// </exception>
        [ImplementsFunction("snmpget")]
        public static string snmpget(string host, string community, string object_id,
            int timeout) 
        {
            // Four arguments: retries is left out entirely rather than sent as zero.
            object[] args = new object[] { host, community, object_id, timeout };
            return PHP.Core.Convert.ObjectToString(Externals.InvokeFunction("php_snmp", "snmpget", ref args, null));
        }

        /// <summary>
        /// Given a host name (by name or IP address) (1st param), read SNMP community 
        /// (2nd param) and an SNMP object id (3rd param), this function returns the
        /// value of the SNMP object.
        /// 
        /// The method of interpreting value is defined in snmp::snmp_set_value_retrieval().
        /// There are two groups of defined methods:
        /// <ul>
        /// <li> SnmpConst::SNMP_VALUE_LIBRARY returns information controlled
        /// by the library itself. This means that if SNMP_token is present,
        /// a string will be returned instead of integer. SNMP_VALUE_PLAIN
        /// always returns an integer value for integer values. To change
        /// this behavior use snmp{set_get}_quick_print().</li>
        /// 
        /// <li>SnmpConst::SNMP_VALUE_PLAIN - value is returned as is.</li>
        /// </ul>
        /// 
        /// The causes an SNMP request to be sent out to the host (1st param),
        /// using read community (2nd param) for the object identified by object id
        /// (3rd param). Read community is usually public.
        /// </summary>
        /// <param name="host">The SNMP server.</param>
        /// <param name="community">The read community.</param>
        /// <param name="object_id">The SNMP OID in dotted notation.</param>
        /// <returns>Data at <paramref name="object_id"/>.</returns>
        /// <exception cref="PhpExtensionException">Host not defined.</exception>
        /// <exception>
        /// Error while communicating to the SNMP server.
        /// A snmp4net exception.
        /// </exception>
        [ImplementsFunction("snmpget")]
        public static string snmpget(string host, string community, string object_id)
        {
            // Three arguments: timeout and retries are both left out, so the native function
            // receives only host, community and object_id.
            object[] args = new object[] { host, community, object_id };
            return PHP.Core.Convert.ObjectToString(Externals.InvokeFunction("php_snmp", "snmpget", ref args, null));
        }

        /// <summary>
        /// This function is similar to snmp::walk, except it returns the hierarchial object
        /// identifier as specified in RFC 1902 instead of the type value pair as specified in RFC 1902.
        /// Given a host name (by name or IP address) (1st param), SNMP community (2nd param)
        /// and an SNMP object id identifying a particular SNMP branch (3rd param), this function 
        /// will return an array of the objects with the names specified by the SNMP_TOKEN
        /// for the given subtree. The function will continue executing for quite some time.
        /// It walks the entire subtree (probably for one or two thousand times).
        /// </summary>
        /// <param name="host">The SNMP server.</param>
        /// <param name="community">The read community.</param>
        /// <param name="object_id">The SNMP OID in dotted notation.</param>
        /// <param name="timeout">The timeout on 1th param, in micro seconds.</param>
        /// <param name="retries">The number of retries.</param>
        /// <returns>The object(s) names (in SNMP_TOKEN notation).</returns>
        /// <exception cref="PhpExtensionException">Host not defined.</exception>
        /// <exception>
        /// Error while communicating to the SNMP server.
        /// A snmp4net exception.
        /// </exception>
        [ImplementsFunction("snmprealwalk")]
		public static PhpArray snmprealwalk(string host, string community, string object_id,
			int timeout, int retries)
		{
            // Same argument order as snmpwalk: timeout, then retries.
            object[] args = new object[] { host, community, object_id, timeout, retries };
            // Same module and cast as snmpwalk with a different native name, so a result that is
            // not a PhpArray becomes null.
            return Externals.InvokeFunction("php_snmp", "snmprealwalk", ref args, null) as PhpArray;
		}

        /// <summary>
        /// This function is similar to snmp::walk, except it returns the hierarchial object
        /// identifier as specified in RFC 1902 instead of the type value pair as specified in RFC 1902.
        /// Given a host name (by name or IP address) (1st param), SNMP community (2nd param)
        /// and an SNMP object id identifying a particular SNMP branch (3rd param), this function 
        /// will return an array of the objects with the names specified by the SNMP_TOKEN
        /// for the given subtree. The function will continue executing for quite some time.
        /// It walks the entire subtree (probably for one or two thousand times).
        /// </summary>
        /// <param name="host">The SNMP server.</param>
        /// <param name="community">The read community.</param>
        /// <param name="object_id">The SNMP OID in dotted notation.</param>
        /// <param name="timeout">The timeout on 1th param, in micro seconds.</param>
        /// <returns>The object(s) names (in SNMP_TOKEN notation).</returns>
        /// <exception cref="PhpExtensionException">Host not defined.</exception>
        /// <exception>
        /// Error while communicating to the SNMP server.
        /// A snmp4net exception.
        /// </exception>
        [ImplementsFunction("snmprealwalk")]
        public static PhpArray snmprealwalk(string host, string community, string object_id, 
            int timeout)
        {
            // retries is omitted rather than sent as zero.
            object[] args = new object[] { host, community, object_id, timeout };
            return Externals.InvokeFunction("php_snmp", "snmprealwalk", ref args, null) as PhpArray;
        }

        /// <summary>
        /// This function is similar to snmp::walk, except it returns the hierarchial object
        /// identifier as specified in RFC 1902 instead of the type value pair as specified in RFC 1902.
        /// Given a host name (by name or IP address) (1st param), SNMP community (2nd param)
        /// and an SNMP object id identifying a particular SNMP branch (3rd param), this function 
        /// will return an array of the objects with the names specified by the SNMP_TOKEN
        /// for the given subtree. The function will continue executing for quite some time.
        /// It walks the entire subtree (probably for one or two thousand times).
        /// </summary>
        /// <param name="host">The SNMP server.</param>
        /// <param name="community">The read community.</param>
        /// <param name="object_id">The SNMP OID in dotted notation.</param>
        /// <returns>The object(s) names (in SNMP_TOKEN notation).</returns>
        /// <exception cref="PhpExtensionException">Host not defined.</exception>
        /// <exception>
        /// Error while communicating to the SNMP server.
        /// A snmp4net exception.
        /// </exception>
        [ImplementsFunction("snmprealwalk")]
        public static PhpArray snmprealwalk(string host, string community, string object_id)

        {
            // Only the three required arguments are sent.
            object[] args = new object[] { host, community, object_id };
            return Externals.InvokeFunction("php_snmp", "snmprealwalk", ref args, null) as PhpArray;
        }
		
		#region SNMP set

        /// <summary>
        /// You may set quick print by calling snmp_set_quick_print(0). 
        /// By setting quick print, you tell the SNMP library not to parse the value returned.
        /// This greatly speeds up library response, but makes value retrieval more difficult.
        /// </summary>
        /// <param name="quick_print"></param>
        [ImplementsFunction("snmp_set_quick_print")]
		public static void snmp_set_quick_print(int quick_print)
		{
			// quick_print travels as an int rather than a bool. Any nonzero value is forwarded
			// unchanged, with no normalisation to 1.
			object[] args = new object[] { quick_print };
			// The native return value is discarded. This class has no fields, so the quick print
			// setting is held only by the native module.
			Externals.InvokeFunction("php_snmp", "snmp_set_quick_print", ref args, null);
		}

        /// <summary>
        /// This function is similar to snmp::walk, except it returns the object identifiers
        /// as the returned indexes of the returned array instead of partial object identifiers.
        /// Given a host name (by name or IP address) (1st param), read SNMP community (2nd param) 
        /// and an SNMP object id identifying a particular SNMP branch (3rd param), this function 
        /// will return an array of the objects with the names specified by the OIDs 
        /// for the given subtree. The function will continue executing for quite some time.
        /// It walks the entire subtree.
        /// </summary>
        /// <param name="host">The SNMP server.</param>
        /// <param name="community">The read community.</param>
        /// <param name="object_id">The SNMP OID in dotted notation.</param>
        /// <param name="timeout">The timeout on 1th param, in micro seconds.</param>
        /// <returns>The object(s) names (in OID notation).</returns>
        /// <exception cref="PhpExtensionException">Host not defined.</exception>
        /// <exception>
        /// Error while communicating to the SNMP server.
        /// A snmp4net exception.
        /// </exception>
        [ImplementsFunction("snmpwalkoid")]
		public static PhpArray snmpwalkoid(string host, string community, string object_id, 
			int timeout, int retries)
		{
			// Five arguments, timeout before retries, matching the other walk functions.
			object[] args = new object[] { host, community, object_id, timeout, retries };
			// The native snmpwalkoid result is cast the same way, giving null for any non-array
			// result.
			return Externals.InvokeFunction("php_snmp", "snmpwalkoid", ref args, null) as PhpArray;
		}

        /// <summary>
        /// This function is similar to snmp::walk, except it returns the object identifiers
        /// as the returned indexes of the returned array instead of partial object identifiers.
        /// Given a host name (by name or IP address) (1st param), read SNMP community (2nd param) 
        /// and an SNMP object id identifying a particular SNMP branch (3rd param), this function 
        /// will return an array of the objects with the names specified by the OIDs 
        /// for the given subtree. The function will continue executing for quite some time.
        /// It walks the entire subtree.
        /// </summary>
        /// <param name="host">The SNMP server.</param>
        /// <param name="community">The read community.</param>
        /// <param name="object_id">The SNMP OID in dotted notation.</param>
        /// <param name="timeout">The timeout on 1th param, in micro seconds.</param>
        /// <returns>The object(s) names (in OID notation).</returns>
        /// <exception cref="PhpExtensionException">Host not defined.</exception>
        /// <exception>
        /// Error while communicating to the SNMP server.
        /// A snmp4net exception.
        /// </exception>
        [ImplementsFunction("snmpwalkoid")]
        public static PhpArray snmpwalkoid(string host, string community, string object_id, int timeout)
        {
            // retries is omitted rather than sent as zero.
            object[] args = new object[] { host, community, object_id, timeout };
            return Externals.InvokeFunction("php_snmp", "snmpwalkoid", ref args, null) as PhpArray;
        }

        /// <summary>
        /// This function is similar to snmp::walk, except it returns the object identifiers
        /// as the returned indexes of the returned array instead of partial object identifiers.
        /// Given a host name (by name or IP address) (1st param), read SNMP community (2nd param) 
        /// and an SNMP object id identifying a particular SNMP branch (3rd param), this function 
        /// will return an array of the objects with the names specified by the OIDs 
        /// for the given subtree. The function will continue executing for quite some time.
        /// It walks the entire subtree.
        /// </summary>
        /// <param name="host">The SNMP server.</param>
        /// <param name="community">The read community.</param>
        /// <param name="object_id">The SNMP OID in dotted notation.</param>
        /// <returns>The object(s) names (in OID notation).</returns>
        /// <exception cref="PhpExtensionException">Host not defined.</exception>
        /// <exception>
        /// Error while communicating to the SNMP server.
        /// A snmp4net exception.
        /// </exception>
        [ImplementsFunction("snmpwalkoid")]
		public static PhpArray snmpwalkoid(string host, string community, string object_id)
		{
			// Only host, community and object_id are sent.
			object[] args = new object[] { host, community, object_id };
			return Externals.InvokeFunction("php_snmp", "snmpwalkoid", ref args, null) as PhpArray;
		}

        /// <summary>
        /// The SNMP library works with quick print turned off by default. 
        /// Enabling quick print helps a lot with scripts that call library often, 
        /// because snmp library doesn't have to parse value.
        /// </summary>
        /// <returns>True if quick_print is enabled, False otherwise.</returns>
        [ImplementsFunction("snmp_get_quick_print")]
		public static bool snmp_get_quick_print()
		{
            // The function takes no arguments. A null array is still held in a local, because
            // InvokeFunction takes args by ref and needs an assignable variable.
            object[] args = null;
            // ObjectToBoolean maps the native result onto the declared bool return type.
            return PHP.Core.Convert.ObjectToBoolean(Externals.InvokeFunction("php_snmp", "snmp_get_quick_print", ref args, null));
		}
		
		#endregion

        /// <summary>
        /// This function is used to set the type of the SNMP object nampes by 3rd param
        /// on the SNMP server identified by host (1st param), and using specified read 
        /// community (2nd param). The user table stored in the server indicated by (1st param) 
        /// must grant SNMP write access to the client on the specified host with the secified 
        /// community name.
        /// </summary>
        /// <param name="host">The SNMP server.</param>
        /// <param name="community">The read community.</param>
        /// <param name="object_id">The SNMP OID in dotted notation.</param>
        /// <param name="type">
		/// One of the following: "i": INTEGER, "u": unsigned INTEGER, "t": TIMETICKS,
        /// "a": IPADDRESS, "o": OBJID, "s": STRING, "x": HEX STRING, "d": DECIMAL STRING,
        /// "b": BITS, "U": unsigned int64, "I": signed int64, "F": float, "D": double.
        /// </param>
        /// <param name="value">The value to be given to the object < id>.</param>
        /// <param name="timeout">The timeout on 1th param, in micro seconds.</param>
        /// <param name="retries">The number of retries.</param>
        /// <returns>True on success, False on failure.</returns>
        /// <exception cref="ArgumentException">Invalid management.</exception>
        /// <exception cref="PhpExtensionException">Host not defined.</exception>
        /// <exception>
        /// Error while communicating to the SNMP server.
        /// A snmp4net exception.
        /// </exception>
        [ImplementsFunction("snmpset")]
		public static int snmpset(string host, string community, string object_id, 
			string type, object value, int timeout, int retries)
		{            
            // The native function reads its arguments by position: host, community, object_id,
            // type, value, timeout, retries. type and value must stay ahead of timeout, and value
            // is passed as an object with no conversion here.
            object[] args = new object[] { host, community, object_id, type, value, timeout, retries };
            // ObjectToInteger fixes the return type to int whatever the native call yields, so PHP
            // scripts get a number back from this overload.
            return PHP.Core.Convert.ObjectToInteger(Externals.InvokeFunction("php_snmp", "snmpset", ref args, null));
		}

        /// <summary>
        /// This function is used to set the type of the SNMP object nampes by 3rd param
        /// on the SNMP server identified by host (1st param), and using specified read 
        /// community (2nd param). The user table stored in the server indicated by (1st param) 
        /// must grant SNMP write access to the client on the specified host with the secified 
        /// community name.
        /// </summary>
        /// <param name="host">The SNMP server.</param>
        /// <param name="community">The read community.</param>
        /// <param name="object_id">The SNMP OID in dotted notation.</param>
        /// <param name="type">
        /// One of the following: "i": INTEGER, "u": unsigned INTEGER, "t": TIMETICKS,
        /// "a": IPADDRESS, "o": OBJID, "s": STRING, "x": HEX STRING, "d": DECIMAL STRING,
        /// "b": BITS, "U": unsigned int64, "I": signed int64, "F": float, "D": double.
        /// </param>
        /// <param name="value">The value to be given to the object < id>.</param>
        /// <param name="timeout">The timeout on 1th param, in micro seconds.</param>
        /// <returns>True on success, False on failure.</returns>
        /// <exception cref="ArgumentException">Invalid management.</exception>
        /// <exception cref="PhpExtensionException">Host not defined.</exception>
        /// <exception>
        /// Error while communicating to the SNMP server.
        /// A snmp4net exception.
        /// </exception>
        [ImplementsFunction("snmpset")]
        public static int snmpset(string host, string community, string object_id,
            string type, object value, int timeout)
        {
            // Six arguments: retries is omitted, while type and value keep their place before
            // timeout.
            object[] args = new object[] { host, community, object_id, type, value, timeout };
            return PHP.Core.Convert.ObjectToInteger(Externals.InvokeFunction("php_snmp", "snmpset", ref args, null));
        }

        /// <summary>
        /// This function is used to set the type of the SNMP object nampes by 3rd param
        /// on the SNMP server identified by host (1st param), and using specified read 
        /// community (2nd param). The user table stored in the server indicated by (1st param) 
        /// must grant SNMP write access to the client on the specified host with the secified 
        /// community name.
        /// </summary>
        /// <param name="host">The SNMP server.</param>
        /// <param name="community">The read community.</param>
        /// <param name="object_id">The SNMP OID in dotted notation.</param>
        /// <param name="type">
        /// One of the following: "i": INTEGER, "u": unsigned INTEGER, "t": TIMETICKS,
        /// "a": IPADDRESS, "o": OBJID, "s": STRING, "x": HEX STRING, "d": DECIMAL STRING,
        /// "b": BITS, "U": unsigned int64, "I": signed int64, "F": float, "D": double.
        /// </param>
        /// <param name="value">The value to be given to the object < id>.</param>
        /// <returns>True on success, False on failure.</returns>
        /// <exception cref="ArgumentException">Invalid management.</exception>
        /// <exception cref="PhpExtensionException">Host not defined.</exception>
        /// <exception>
        /// Error while communicating to the SNMP server.
        /// A snmp4net exception.
        /// </exception>
        [ImplementsFunction("snmpset")]
        public static int snmpset(string host, string community, string object_id,
            string type, object value)
        {
            // Five arguments with neither timeout nor retries. type and value are still the fourth
            // and fifth elements.
            object[] args = new object[] { host, community, object_id, type, value };
            // ObjectToInteger still converts the native outcome to int, as in the longer
            // overloads.
            return PHP.Core.Convert.ObjectToInteger(Externals.InvokeFunction("php_snmp", "snmpset", ref args, null));
        }

        /// <summary>
        /// This function is similar to snmp::walk, except it retrieves one object id.
        /// Given a host name (by name or IP address) (1st param), read SNMP community (2nd param),
        /// and an SNMP object id identifying a particular SNMP branch (3rd param), this function
        /// will return the next object starting from the given subtree.
        /// </summary>
        /// <param name="host">The SNMP server.</param>
        /// <param name="community">The read community.</param>
        /// <param name="object_id">The SNMP OID in dotted notation.</param>
        /// <param name="timeout">The timeout on 1th param, in micro seconds.</param>
        /// <param name="retries">The number of retries.</param>
        /// <returns>Data at the next object starting from the given subtree.</returns>
        /// <exception cref="PhpExtensionException">Host not defined.</exception>
        /// <exception>
        /// Error while communicating to the SNMP server.
        /// A snmp4net exception.
        /// </exception>
        [ImplementsFunction("snmpgetnext")]
		public static string snmpgetnext(string host, string community, string object_id,
			int timeout, int retries)
		{
			// Five arguments, timeout before retries, in the same order as snmpget.
			object[] args = new object[] { host, community, object_id, timeout, retries };
			// snmpgetnext yields a single value, so it goes through ObjectToString like snmpget
			// rather than through the PhpArray cast used by the walks.
			return PHP.Core.Convert.ObjectToString(Externals.InvokeFunction("php_snmp", "snmpgetnext", ref args, null));
		}
		
        /// <summary>
        /// This function is similar to snmp::walk, except it retrieves one object id.
        /// Given a host name (by name or IP address) (1st param), read SNMP community (2nd param),
        /// and an SNMP object id identifying a particular SNMP branch (3rd param), this function
        /// will return the next object starting from the given subtree.
        /// </summary>
        /// <param name="host">The SNMP server.</param>
        /// <param name="community">The read community.</param>
        /// <param name="object_id">The SNMP OID in dotted notation.</param>
        /// <param name="timeout">The timeout on 1th param, in micro seconds.</param>
        /// <returns>Data at the next object starting from the given subtree.</returns>
        /// <exception cref="PhpExtensionException">Host not defined.</exception>
        /// <exception>
        /// Error while communicating to the SNMP server.
        /// A snmp4net exception.
        /// </exception>
        [ImplementsFunction("snmpgetnext")]
        public static string snmpgetnext(string host, string community, string object_id,
            int timeout)
        {
            // retries is omitted rather than sent as zero.
            object[] args = new object[] { host, community, object_id, timeout };
            return PHP.Core.Convert.ObjectToString(Externals.InvokeFunction("php_snmp", "snmpgetnext", ref args, null));
        }

        /// <summary>
        /// This function is similar to snmp::walk, except it retrieves one object id.
        /// Given a host name (by name or IP address) (1st param), read SNMP community (2nd param),
        /// and an SNMP object id identifying a particular SNMP branch (3rd param), this function
        /// will return the next object starting from the given subtree.
        /// </summary>
        /// <param name="host">The SNMP server.</param>
        /// <param name="community">The read community.</param>
        /// <param name="object_id">The SNMP OID in dotted notation.</param>
        /// <returns>Data at the next object starting from the given subtree.</returns>
        /// <exception cref="PhpExtensionException">Host not defined.</exception>
        /// <exception>
        /// Error while communicating to the SNMP server.
        /// A snmp4net exception.
        /// </exception>
        [ImplementsFunction("snmpgetnext")]
        public static string snmpgetnext(string host, string community, string object_id)
        {
            // Only the three required arguments are sent, so any timeout and retries handling is
            // left to the native function.
            object[] args = new object[] { host, community, object_id };
            return PHP.Core.Convert.ObjectToString(Externals.InvokeFunction("php_snmp", "snmpgetnext", ref args, null));
        }

        /// <summary>
        /// This method is used to determine what method is used to represent 
        /// the values of SNMP objects (of type integer) identified by object id 
        /// passed as 1st parameter.
        /// </summary>
        /// <param name="method">
        /// <ul>
        /// <li> SnmpConst::SNMP_VALUE_LIBRARY returns information controlled
        /// by the library itself. This means that if SNMP_token is present,
        /// a string will be returned instead of integer. SNMP_VALUE_PLAIN
        /// always returns an integer value for integer values.</li>
        /// 
        /// <li>SnmpConst::SNMP_VALUE_PLAIN - value is returned as is.</li>
        /// 
        /// <li> SnmpConst::SNMP_VALUE_OBJECT returns an instance of SNMPObject class
        /// which allows access to the raw data returned from the library. OBJECT
        /// is a class and may be accesses in the following manner:
        /// result.class {INTEGER, IPADDRESS, OBJID, OCTETSTRING or NONE}
        /// result.syntax {STRING, TIMETICKS, OID, INTEGER or COUNTER{32/64}}
        /// result.value {value as string}
        /// </li>
        /// </ul>
        /// </param>
        [ImplementsFunction("snmp_set_valueretrieval")]
        public static void snmp_set_valueretrieval(int method)
        {
            // method is forwarded with no range check here. SNMP_VALUE_OBJECT is 2, the same
            // number as SNMP_INTEGER, so a type constant passed by mistake cannot be told apart
            // from a retrieval mode.
            object[] args = new object[] { method };
            // Nothing is kept in this class. The mode exists only on the native side, which
            // snmp_get_valueretrieval queries with no arguments.
            Externals.InvokeFunction("php_snmp", "snmp_set_valueretrieval", ref args, null);
        }	

        /// <summary>
        /// Sets up ymbols for use by Trap(), Get(), etc. The file is first looked up in:
        /// <list type="bullet">
        /// <item>globals.config.environment</item>
        /// <item>current directory</item>
        /// </list>
        /// </summary>
        /// <param name="filename">The file containing data.</param>
        /// <returns>True on success, False on failure.</returns>
        [ImplementsFunction("snmp_read_mib")]
        public static bool snmp_read_mib(string filename)
        {           
            // filename is forwarded exactly as given. No path resolution or existence check
            // happens in this class.
            object[] args = new object[] { filename };
            // The native result is folded into a bool to match the declared return type.
            return PHP.Core.Convert.ObjectToBoolean(Externals.InvokeFunction("php_snmp", "snmp_read_mib", ref args, null));
        }

        /// <summary>
        /// This method is used to determine what method is used to represent the values of SNMP objects
        /// by object id passed as 1st parameter.
        /// </summary>
        /// <returns>The method used to interpret values.</returns>
        [ImplementsFunction("snmp_get_valueretrieval")]
        public static int snmp_get_valueretrieval()
        {            
            // No arguments are sent. The local exists only because args is passed by ref.
            object[] args = null;
            // Converted to int so it can be compared with SNMP_VALUE_LIBRARY (0), SNMP_VALUE_PLAIN
            // (1) and SNMP_VALUE_OBJECT (2).
            return PHP.Core.Convert.ObjectToInteger(Externals.InvokeFunction("php_snmp", "snmp_get_valueretrieval", ref args, null));
        }
	}
}

#endregion

#region Native forwarders

namespace PHP.Dynamic
{
    #region Snmp

    /// <summary>
    /// Auto-generated forwarding class.
    /// </summary>
    public sealed class Snmp
    {        
        /// <summary>
        /// This class shares the name Snmp with the one in PHP.Library but is a separate type. The
        /// private constructor keeps it static-only, since it only routes stack-based calls.
        /// </summary>
        private Snmp()
        {
        }

        public static object snmpwalk(object instance, PhpStack stack)
        {
            // The PhpStack goes through whole, so argument count and order come from the PHP call
            // site, not from the typed overloads. The module and function names here must match
            // those in PHP.Library.Snmp so both call paths reach the same native function.
            return Externals.InvokeFunctionDynamic("php_snmp", "snmpwalk", stack, null);
        }

        public static object snmpget(object instance, PhpStack stack)
        {
            // One forwarder serves all three snmpget arities, because the stack carries however
            // many arguments the script passed.
            return Externals.InvokeFunctionDynamic("php_snmp", "snmpget", stack, null);
        }

        public static object snmprealwalk(object instance, PhpStack stack)
        {
            return Externals.InvokeFunctionDynamic("php_snmp", "snmprealwalk", stack, null);
        }

        public static object snmp_set_quick_print(object instance, PhpStack stack)
        {
            // The native return value is handed back here, whereas the typed snmp_set_quick_print
            // drops it.
            return Externals.InvokeFunctionDynamic("php_snmp", "snmp_set_quick_print", stack, null);
        }

        public static object snmpwalkoid(object instance, PhpStack stack)
        {
            return Externals.InvokeFunctionDynamic("php_snmp", "snmpwalkoid", stack, null);
        }

        public static object snmp_get_quick_print(object instance, PhpStack stack)
        {
            // The raw native object is returned on this path. Unlike the typed
            // snmp_get_quick_print, no ObjectToBoolean conversion is applied.
            return Externals.InvokeFunctionDynamic("php_snmp", "snmp_get_quick_print", stack, null);
        }

        public static object snmpset(object instance, PhpStack stack)
        {
            // Covers snmpset with five, six or seven arguments. type and value arrive in whatever
            // position the script put them, since nothing here reorders the stack.
            return Externals.InvokeFunctionDynamic("php_snmp", "snmpset", stack, null);
        }

        public static object snmpgetnext(object instance, PhpStack stack)
        {
            return Externals.InvokeFunctionDynamic("php_snmp", "snmpgetnext", stack, null);
        }

        public static object snmp_set_valueretrieval(object instance, PhpStack stack)
        {
            return Externals.InvokeFunctionDynamic("php_snmp", "snmp_set_valueretrieval", stack, null);
        }

        public static object snmp_read_mib(object instance, PhpStack stack)
        {
            return Externals.InvokeFunctionDynamic("php_snmp", "snmp_read_mib", stack, null);
        }

        public static object snmp_get_valueretrieval(object instance, PhpStack stack)
        {
            return Externals.InvokeFunctionDynamic("php_snmp", "snmp_get_valueretrieval", stack, null);
        }
    }

    #endregion
}

#endregion
