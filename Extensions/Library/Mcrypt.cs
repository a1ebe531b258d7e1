/*
 * Exposes the mcrypt functions and constants to PHP scripts by forwarding every call to an
 * external module named php_mcrypt. Each function copies its parameters, in order, into an object
 * array and hands it to Externals.InvokeFunction under the same name it is registered with. It
 * then turns the untyped result into its declared return type, either through Core.Convert or
 * through an as-cast. The class keeps no state of its own; the only thing carried from call to
 * call is the PhpResource handle that mcrypt_module_open returns and the td-taking functions
 * accept. Overloads that share one PHP name differ only by leaving off the last argument.
 */
using System;

using PHP.Core;
using PHP.Core.Reflection;

#pragma warning disable 1591

namespace PHP.Library
{
    #region Extension

    /// <summary>
    /// Each constant and function here carries an attribute that gives its PHP name, and in every
    /// case that name matches the C# member name.
    /// </summary>
    public sealed class Mcrypt
    {
        #region Constants
        /// <summary>
        /// The string constants fit the string cipher and mode parameters of mcrypt_encrypt,
        /// mcrypt_decrypt, mcrypt_get_iv_size and the mcrypt_module_* functions. The script
        /// receives the string value, not the constant name; for example, MCRYPT_SAFER64 yields
        /// "safer-sk64". CaseInsensitive is set on every constant in this region.
        /// </summary>
        [ImplementsConstant("MCRYPT_MODE_OFB", CaseInsensitive = true)]
        public const string MCRYPT_MODE_OFB = "ofb";
        /// <summary>
        /// MCRYPT_ENCRYPT (0) and MCRYPT_DECRYPT (1) are ints, matching the int mode parameter of
        /// mcrypt_cbc, mcrypt_cfb, mcrypt_ecb and mcrypt_ofb, not the string mode of
        /// mcrypt_encrypt.
        /// </summary>
        [ImplementsConstant("MCRYPT_ENCRYPT", CaseInsensitive = true)]
        public const int MCRYPT_ENCRYPT = 0;
        [ImplementsConstant("MCRYPT_DECRYPT", CaseInsensitive = true)]
        public const int MCRYPT_DECRYPT = 1;
        [ImplementsConstant("MCRYPT_MARS", CaseInsensitive = true)]
        public const string MCRYPT_MARS = "mars";
        [ImplementsConstant("MCRYPT_BLOWFISH_COMPAT", CaseInsensitive = true)]
        public const string MCRYPT_BLOWFISH_COMPAT = "blowfish-compat";
        [ImplementsConstant("MCRYPT_MODE_ECB", CaseInsensitive = true)]
        public const string MCRYPT_MODE_ECB = "ecb";
        [ImplementsConstant("MCRYPT_TRIPLEDES", CaseInsensitive = true)]
        public const string MCRYPT_TRIPLEDES = "tripledes";
        /// <summary>
        /// The Rijndael constants carry the size inside the string: 128 here, 192 and 256 below.
        /// Picking one of them picks a different algorithm name, not a separate size argument.
        /// </summary>
        [ImplementsConstant("MCRYPT_RIJNDAEL_128", CaseInsensitive = true)]
        public const string MCRYPT_RIJNDAEL_128 = "rijndael-128";
        [ImplementsConstant("MCRYPT_XTEA", CaseInsensitive = true)]
        public const string MCRYPT_XTEA = "xtea";
        [ImplementsConstant("MCRYPT_THREEWAY", CaseInsensitive = true)]
        public const string MCRYPT_THREEWAY = "threeway";
        [ImplementsConstant("MCRYPT_MODE_STREAM", CaseInsensitive = true)]
        public const string MCRYPT_MODE_STREAM = "stream";
        /// <summary>
        /// MCRYPT_DEV_RANDOM (0), MCRYPT_DEV_URANDOM (1) and MCRYPT_RAND (2) are distinct ints that
        /// fit the int source parameter of mcrypt_create_iv.
        /// </summary>
        [ImplementsConstant("MCRYPT_DEV_URANDOM", CaseInsensitive = true)]
        public const int MCRYPT_DEV_URANDOM = 1;
        [ImplementsConstant("MCRYPT_ARCFOUR_IV", CaseInsensitive = true)]
        public const string MCRYPT_ARCFOUR_IV = "arcfour-iv";
        [ImplementsConstant("MCRYPT_DEV_RANDOM", CaseInsensitive = true)]
        public const int MCRYPT_DEV_RANDOM = 0;
        [ImplementsConstant("MCRYPT_GOST", CaseInsensitive = true)]
        public const string MCRYPT_GOST = "gost";
        [ImplementsConstant("MCRYPT_RAND", CaseInsensitive = true)]
        public const int MCRYPT_RAND = 2;
        [ImplementsConstant("MCRYPT_MODE_NOFB", CaseInsensitive = true)]
        public const string MCRYPT_MODE_NOFB = "nofb";
        [ImplementsConstant("MCRYPT_BLOWFISH", CaseInsensitive = true)]
        public const string MCRYPT_BLOWFISH = "blowfish";
        [ImplementsConstant("MCRYPT_SERPENT", CaseInsensitive = true)]
        public const string MCRYPT_SERPENT = "serpent";
        [ImplementsConstant("MCRYPT_WAKE", CaseInsensitive = true)]
        public const string MCRYPT_WAKE = "wake";
        [ImplementsConstant("MCRYPT_CRYPT", CaseInsensitive = true)]
        public const string MCRYPT_CRYPT = "crypt";
        [ImplementsConstant("MCRYPT_MODE_CBC", CaseInsensitive = true)]
        public const string MCRYPT_MODE_CBC = "cbc";
        [ImplementsConstant("MCRYPT_DES", CaseInsensitive = true)]
        public const string MCRYPT_DES = "des";
        [ImplementsConstant("MCRYPT_CAST_128", CaseInsensitive = true)]
        public const string MCRYPT_CAST_128 = "cast-128";
        [ImplementsConstant("MCRYPT_IDEA", CaseInsensitive = true)]
        public const string MCRYPT_IDEA = "idea";
        /// <summary>
        /// Holds "tripledes", the same value as MCRYPT_TRIPLEDES, so both constants select one
        /// algorithm string. Editing only one of them would make them differ.
        /// </summary>
        [ImplementsConstant("MCRYPT_3DES", CaseInsensitive = true)]
        public const string MCRYPT_3DES = "tripledes";
        [ImplementsConstant("MCRYPT_RIJNDAEL_256", CaseInsensitive = true)]
        public const string MCRYPT_RIJNDAEL_256 = "rijndael-256";
        [ImplementsConstant("MCRYPT_RIJNDAEL_192", CaseInsensitive = true)]
        public const string MCRYPT_RIJNDAEL_192 = "rijndael-192";
        [ImplementsConstant("MCRYPT_SKIPJACK", CaseInsensitive = true)]
        public const string MCRYPT_SKIPJACK = "skipjack";
        [ImplementsConstant("MCRYPT_ARCFOUR", CaseInsensitive = true)]
        public const string MCRYPT_ARCFOUR = "arcfour";
        [ImplementsConstant("MCRYPT_SAFER64", CaseInsensitive = true)]
        public const string MCRYPT_SAFER64 = "safer-sk64";
        [ImplementsConstant("MCRYPT_SAFER128", CaseInsensitive = true)]
        public const string MCRYPT_SAFER128 = "safer-sk128";
        [ImplementsConstant("MCRYPT_SAFERPLUS", CaseInsensitive = true)]
        public const string MCRYPT_SAFERPLUS = "saferplus";
        [ImplementsConstant("MCRYPT_RC2", CaseInsensitive = true)]
        public const string MCRYPT_RC2 = "rc2";
        /// <summary>
        /// MCRYPT_ENIGNA holds "crypt", the same string as MCRYPT_CRYPT, so scripts using either
        /// name pass identical values.
        /// </summary>
        [ImplementsConstant("MCRYPT_ENIGNA", CaseInsensitive = true)]
        public const string MCRYPT_ENIGNA = "crypt";
        [ImplementsConstant("MCRYPT_LOKI97", CaseInsensitive = true)]
        public const string MCRYPT_LOKI97 = "loki97";
        [ImplementsConstant("MCRYPT_RC6", CaseInsensitive = true)]
        public const string MCRYPT_RC6 = "rc6";
        [ImplementsConstant("MCRYPT_TWOFISH", CaseInsensitive = true)]
        public const string MCRYPT_TWOFISH = "twofish";
        [ImplementsConstant("MCRYPT_CAST_256", CaseInsensitive = true)]
        public const string MCRYPT_CAST_256 = "cast-256";
        [ImplementsConstant("MCRYPT_MODE_CFB", CaseInsensitive = true)]
        public const string MCRYPT_MODE_CFB = "cfb";
        [ImplementsConstant("MCRYPT_PANAMA", CaseInsensitive = true)]
        public const string MCRYPT_PANAMA = "panama";
        #endregion

        /// <summary>
        /// The private constructor stops instances from being created; every function is static and
        /// is reached through its ImplementsFunction attribute.
        /// </summary>
        private Mcrypt() { }

        #region functions

        /// <summary>
        /// Five-argument form of mcrypt_cbc: cipher is an int here, unlike the string cipher of
        /// mcrypt_encrypt, and mode takes MCRYPT_ENCRYPT or MCRYPT_DECRYPT.
        /// </summary>
        [ImplementsFunction("mcrypt_cbc")]
        public static string mcrypt_cbc(int cipher, string key, string data, int mode, string iv)
        {
            // The array has to be held in a local variable because InvokeFunction takes it by ref.
            // Its element order is exactly the argument order the external function receives.
            object[] args = new object[] { cipher, key, data, mode, iv };
            // The result comes back untyped, and Core.Convert.ObjectToString turns it into the
            // string the PHP caller gets.
            return Core.Convert.ObjectToString(Externals.InvokeFunction("php_mcrypt", "mcrypt_cbc", ref args, null));
        }

        /// <summary>
        /// Shares the mcrypt_cbc name with the overload above and drops iv.
        /// </summary>
        [ImplementsFunction("mcrypt_cbc")]
        public static string mcrypt_cbc(int cipher, string key, string data, int mode)
        {
            // The array has four elements, not a fifth null, so the external call gets no iv
            // argument at all.
            object[] args = new object[] { cipher, key, data, mode };
            return Core.Convert.ObjectToString(Externals.InvokeFunction("php_mcrypt", "mcrypt_cbc", ref args, null));
        }

        /// <summary>
        /// mcrypt_cfb exists only in this five-argument form, so a script has to supply iv.
        /// </summary>
        [ImplementsFunction("mcrypt_cfb")]
        public static string mcrypt_cfb(int cipher, string key, string data, int mode, string iv)
        {
            object[] args = new object[] { cipher, key, data, mode, iv };
            return Core.Convert.ObjectToString(Externals.InvokeFunction("php_mcrypt", "mcrypt_cfb", ref args, null));
        }

        /// <summary>
        /// size and source are forwarded unchanged; source is meant for one of the three
        /// random-source int constants defined above.
        /// </summary>
        [ImplementsFunction("mcrypt_create_iv")]
        public static string mcrypt_create_iv(int size, int source)
        {
            object[] args = new object[] { size, source };
            return Core.Convert.ObjectToString(Externals.InvokeFunction("php_mcrypt", "mcrypt_create_iv", ref args, null));
        }

        /// <summary>
        /// Both cipher and mode are strings here, so the string constants such as
        /// MCRYPT_RIJNDAEL_128 and MCRYPT_MODE_CBC fit directly.
        /// </summary>
        [ImplementsFunction("mcrypt_decrypt")]
        public static string mcrypt_decrypt(string cipher, string key, string data, string mode, string iv)
        {
            object[] args = new object[] { cipher, key, data, mode, iv };
            return Core.Convert.ObjectToString(Externals.InvokeFunction("php_mcrypt", "mcrypt_decrypt", ref args, null));
        }

        /// <summary>
        /// Form of mcrypt_decrypt without iv; the external call receives four arguments.
        /// </summary>
        [ImplementsFunction("mcrypt_decrypt")]
        public static string mcrypt_decrypt(string cipher, string key, string data, string mode)
        {
            object[] args = new object[] { cipher, key, data, mode };
            return Core.Convert.ObjectToString(Externals.InvokeFunction("php_mcrypt", "mcrypt_decrypt", ref args, null));
        }

        /// <summary>
        /// mcrypt_ecb has only this four-argument form and never forwards an iv.
        /// </summary>
        [ImplementsFunction("mcrypt_ecb")]
        public static string mcrypt_ecb(int cipher, string key, string data, int mode)
        {
            object[] args = new object[] { cipher, key, data, mode };
            return Core.Convert.ObjectToString(Externals.InvokeFunction("php_mcrypt", "mcrypt_ecb", ref args, null));
        }

        /// <summary>
        /// The mcrypt_enc_* queries pass nothing but the handle td, the same object type that
        /// mcrypt_module_open returns. Each one differs only in the external name it calls and in
        /// how it converts the result.
        /// </summary>
        [ImplementsFunction("mcrypt_enc_get_algorithms_name")]
        public static string mcrypt_enc_get_algorithms_name(PhpResource td)
        {
            object[] args = new object[] { td };
            return Core.Convert.ObjectToString(Externals.InvokeFunction("php_mcrypt", "mcrypt_enc_get_algorithms_name", ref args, null));
        }

        /// <summary>
        /// ObjectToInteger turns the untyped result into the int block size.
        /// </summary>
        [ImplementsFunction("mcrypt_enc_get_block_size")]
        public static int mcrypt_enc_get_block_size(PhpResource td)
        {
            object[] args = new object[] { td };
            return Core.Convert.ObjectToInteger(Externals.InvokeFunction("php_mcrypt", "mcrypt_enc_get_block_size", ref args, null));
        }

        /// <summary>
        /// Same pattern as the block-size query, under the external name mcrypt_enc_get_iv_size.
        /// </summary>
        [ImplementsFunction("mcrypt_enc_get_iv_size")]
        public static int mcrypt_enc_get_iv_size(PhpResource td)
        {
            object[] args = new object[] { td };
            return Core.Convert.ObjectToInteger(Externals.InvokeFunction("php_mcrypt", "mcrypt_enc_get_iv_size", ref args, null));
        }

        /// <summary>
        /// Same pattern again, reporting the key size as an int.
        /// </summary>
        [ImplementsFunction("mcrypt_enc_get_key_size")]
        public static int mcrypt_enc_get_key_size(PhpResource td)
        {
            object[] args = new object[] { td };
            return Core.Convert.ObjectToInteger(Externals.InvokeFunction("php_mcrypt", "mcrypt_enc_get_key_size", ref args, null));
        }

        /// <summary>
        /// The mode name is converted with ObjectToString, like the algorithm name above.
        /// </summary>
        [ImplementsFunction("mcrypt_enc_get_modes_name")]
        public static string mcrypt_enc_get_modes_name(PhpResource td)
        {
            object[] args = new object[] { td };
            return Core.Convert.ObjectToString(Externals.InvokeFunction("php_mcrypt", "mcrypt_enc_get_modes_name", ref args, null));
        }

        /// <summary>
        /// The result is not converted but cast with as. Any result that is not a PhpArray becomes
        /// null instead of raising an exception.
        /// </summary>
        [ImplementsFunction("mcrypt_enc_get_supported_key_sizes")]
        public static PhpArray mcrypt_enc_get_supported_key_sizes(PhpResource td)
        {
            object[] args = new object[] { td };
            return Externals.InvokeFunction("php_mcrypt", "mcrypt_enc_get_supported_key_sizes", ref args, null) as PhpArray;
        }

        /// <summary>
        /// ObjectToBoolean turns the external result into the bool returned to the script.
        /// </summary>
        [ImplementsFunction("mcrypt_enc_is_block_algorithm_mode")]
        public static bool mcrypt_enc_is_block_algorithm_mode(PhpResource td)
        {
            object[] args = new object[] { td };
            return Core.Convert.ObjectToBoolean(Externals.InvokeFunction("php_mcrypt", "mcrypt_enc_is_block_algorithm_mode", ref args, null));
        }

        /// <summary>
        /// Same boolean pattern as the check above, under the external name
        /// mcrypt_enc_is_block_algorithm.
        /// </summary>
        [ImplementsFunction("mcrypt_enc_is_block_algorithm")]
        public static bool mcrypt_enc_is_block_algorithm(PhpResource td)
        {
            object[] args = new object[] { td };
            return Core.Convert.ObjectToBoolean(Externals.InvokeFunction("php_mcrypt", "mcrypt_enc_is_block_algorithm", ref args, null));
        }

        /// <summary>
        /// Same boolean pattern, under mcrypt_enc_is_block_mode.
        /// </summary>
        [ImplementsFunction("mcrypt_enc_is_block_mode")]
        public static bool mcrypt_enc_is_block_mode(PhpResource td)
        {
            object[] args = new object[] { td };
            return Core.Convert.ObjectToBoolean(Externals.InvokeFunction("php_mcrypt", "mcrypt_enc_is_block_mode", ref args, null));
        }

        /// <summary>
        /// Self-test on an open handle; the result goes through the same boolean conversion.
        /// </summary>
        [ImplementsFunction("mcrypt_enc_self_test")]
        public static bool mcrypt_enc_self_test(PhpResource td)
        {
            object[] args = new object[] { td };
            return Core.Convert.ObjectToBoolean(Externals.InvokeFunction("php_mcrypt", "mcrypt_enc_self_test", ref args, null));
        }

        /// <summary>
        /// Mirror of mcrypt_decrypt, with the same argument order: cipher, key, data, mode, iv.
        /// </summary>
        [ImplementsFunction("mcrypt_encrypt")]
        public static string mcrypt_encrypt(string cipher, string key, string data, string mode, string iv)
        {
            object[] args = new object[] { cipher, key, data, mode, iv };
            return Core.Convert.ObjectToString(Externals.InvokeFunction("php_mcrypt", "mcrypt_encrypt", ref args, null));
        }

        /// <summary>
        /// Form of mcrypt_encrypt without iv; the array simply has one element fewer.
        /// </summary>
        [ImplementsFunction("mcrypt_encrypt")]
        public static string mcrypt_encrypt(string cipher, string key, string data, string mode)
        {
            object[] args = new object[] { cipher, key, data, mode };
            return Core.Convert.ObjectToString(Externals.InvokeFunction("php_mcrypt", "mcrypt_encrypt", ref args, null));
        }

        /// <summary>
        /// Takes only the handle and reports success through ObjectToBoolean.
        /// </summary>
        [ImplementsFunction("mcrypt_generic_deinit")]
        public static bool mcrypt_generic_deinit(PhpResource td)
        {
            object[] args = new object[] { td };
            return Core.Convert.ObjectToBoolean(Externals.InvokeFunction("php_mcrypt", "mcrypt_generic_deinit", ref args, null));
        }

        /// <summary>
        /// mcrypt_generic_end is shaped the same as mcrypt_generic_deinit: the handle alone in, a
        /// bool out.
        /// </summary>
        [ImplementsFunction("mcrypt_generic_end")]
        public static bool mcrypt_generic_end(PhpResource td)
        {
            object[] args = new object[] { td };
            return Core.Convert.ObjectToBoolean(Externals.InvokeFunction("php_mcrypt", "mcrypt_generic_end", ref args, null));
        }

        /// <summary>
        /// The handle, key and iv are forwarded in that order. Unlike the other handle calls, the
        /// result is converted to an int, not a bool.
        /// </summary>
        [ImplementsFunction("mcrypt_generic_init")]
        public static int mcrypt_generic_init(PhpResource td, string key, string iv)
        {
            object[] args = new object[] { td, key, iv };
            return Core.Convert.ObjectToInteger(Externals.InvokeFunction("php_mcrypt", "mcrypt_generic_init", ref args, null));
        }

        /// <summary>
        /// Passes data through the handle td, so the result depends on how that handle was set up.
        /// mdecrypt_generic below has the same shape.
        /// </summary>
        [ImplementsFunction("mcrypt_generic")]
        public static string mcrypt_generic(PhpResource td, string data)
        {
            object[] args = new object[] { td, data };
            return Core.Convert.ObjectToString(Externals.InvokeFunction("php_mcrypt", "mcrypt_generic", ref args, null));
        }

        /// <summary>
        /// Takes an int cipher, like mcrypt_cbc. By contrast, mcrypt_module_get_algo_block_size
        /// takes the algorithm as a string.
        /// </summary>
        [ImplementsFunction("mcrypt_get_block_size")]
        public static int mcrypt_get_block_size(int cipher)
        {
            object[] args = new object[] { cipher };
            return Core.Convert.ObjectToInteger(Externals.InvokeFunction("php_mcrypt", "mcrypt_get_block_size", ref args, null));
        }

        /// <summary>
        /// The int cipher is forwarded alone, and the name comes back through ObjectToString.
        /// </summary>
        [ImplementsFunction("mcrypt_get_cipher_name")]
        public static string mcrypt_get_cipher_name(int cipher)
        {
            object[] args = new object[] { cipher };
            return Core.Convert.ObjectToString(Externals.InvokeFunction("php_mcrypt", "mcrypt_get_cipher_name", ref args, null));
        }

        /// <summary>
        /// Unlike the neighbouring mcrypt_get_* functions, this one takes string cipher and mode,
        /// matching mcrypt_encrypt and mcrypt_decrypt.
        /// </summary>
        [ImplementsFunction("mcrypt_get_iv_size")]
        public static int mcrypt_get_iv_size(string cipher, string mode)
        {
            object[] args = new object[] { cipher, mode };
            return Core.Convert.ObjectToInteger(Externals.InvokeFunction("php_mcrypt", "mcrypt_get_iv_size", ref args, null));
        }

        /// <summary>
        /// Same int-cipher pattern as mcrypt_get_block_size, under the external name
        /// mcrypt_get_key_size.
        /// </summary>
        [ImplementsFunction("mcrypt_get_key_size")]
        public static int mcrypt_get_key_size(int cipher)
        {
            object[] args = new object[] { cipher };
            return Core.Convert.ObjectToInteger(Externals.InvokeFunction("php_mcrypt", "mcrypt_get_key_size", ref args, null));
        }

        /// <summary>
        /// Form that forwards a lib_dir argument. The list comes back through an as-cast, so a
        /// non-array result becomes null.
        /// </summary>
        [ImplementsFunction("mcrypt_list_algorithms")]
        public static PhpArray mcrypt_list_algorithms(string lib_dir)
        {
            object[] args = new object[] { lib_dir };
            return Externals.InvokeFunction("php_mcrypt", "mcrypt_list_algorithms", ref args, null) as PhpArray;
        }

        [ImplementsFunction("mcrypt_list_algorithms")]
        public static PhpArray mcrypt_list_algorithms()
        {
            // With no arguments, args is null, not an empty array, and is passed by ref in that
            // state.
            object[] args = null;
            return Externals.InvokeFunction("php_mcrypt", "mcrypt_list_algorithms", ref args, null) as PhpArray;
        }

        /// <summary>
        /// Same shape as mcrypt_list_algorithms, but lists modes.
        /// </summary>
        [ImplementsFunction("mcrypt_list_modes")]
        public static PhpArray mcrypt_list_modes(string lib_dir)
        {
            object[] args = new object[] { lib_dir };
            return Externals.InvokeFunction("php_mcrypt", "mcrypt_list_modes", ref args, null) as PhpArray;
        }

        [ImplementsFunction("mcrypt_list_modes")]
        public static PhpArray mcrypt_list_modes()
        {
            // Like the argument-free mcrypt_list_algorithms, this passes a null args array.
            object[] args = null;
            return Externals.InvokeFunction("php_mcrypt", "mcrypt_list_modes", ref args, null) as PhpArray;
        }

        /// <summary>
        /// Takes the handle that mcrypt_module_open produced and returns the external result as a
        /// bool.
        /// </summary>
        [ImplementsFunction("mcrypt_module_close")]
        public static bool mcrypt_module_close(PhpResource td)
        {
            object[] args = new object[] { td };
            return Core.Convert.ObjectToBoolean(Externals.InvokeFunction("php_mcrypt", "mcrypt_module_close", ref args, null));
        }

        /// <summary>
        /// The algorithm and lib_dir are forwarded in that order. The overload below sends only the
        /// algorithm.
        /// </summary>
        [ImplementsFunction("mcrypt_module_get_algo_block_size")]
        public static int mcrypt_module_get_algo_block_size(string algorithm, string lib_dir)
        {
            object[] args = new object[] { algorithm, lib_dir };
            return Core.Convert.ObjectToInteger(Externals.InvokeFunction("php_mcrypt", "mcrypt_module_get_algo_block_size", ref args, null));
        }

        /// <summary>
        /// Without lib_dir, the external call gets a one-element array.
        /// </summary>
        [ImplementsFunction("mcrypt_module_get_algo_block_size")]
        public static int mcrypt_module_get_algo_block_size(string algorithm)
        {
            object[] args = new object[] { algorithm };
            return Core.Convert.ObjectToInteger(Externals.InvokeFunction("php_mcrypt", "mcrypt_module_get_algo_block_size", ref args, null));
        }

        /// <summary>
        /// Same two-form layout as the block-size lookup, reporting the key size as an int.
        /// </summary>
        [ImplementsFunction("mcrypt_module_get_algo_key_size")]
        public static int mcrypt_module_get_algo_key_size(string algorithm, string lib_dir)
        {
            object[] args = new object[] { algorithm, lib_dir };
            return Core.Convert.ObjectToInteger(Externals.InvokeFunction("php_mcrypt", "mcrypt_module_get_algo_key_size", ref args, null));
        }

        [ImplementsFunction("mcrypt_module_get_algo_key_size")]
        public static int mcrypt_module_get_algo_key_size(string algorithm)
        {
            object[] args = new object[] { algorithm };
            return Core.Convert.ObjectToInteger(Externals.InvokeFunction("php_mcrypt", "mcrypt_module_get_algo_key_size", ref args, null));
        }

        /// <summary>
        /// The supported sizes come back through an as-cast to PhpArray and are not converted, so a
        /// non-array result is null.
        /// </summary>
        [ImplementsFunction("mcrypt_module_get_supported_key_sizes")]
        public static PhpArray mcrypt_module_get_supported_key_sizes(string algorithm, string lib_dir)
        {
            object[] args = new object[] { algorithm, lib_dir };
            return Externals.InvokeFunction("php_mcrypt", "mcrypt_module_get_supported_key_sizes", ref args, null) as PhpArray;
        }

        /// <summary>
        /// Single-argument form of the supported-key-sizes lookup; lib_dir is left out of the
        /// array.
        /// </summary>
        [ImplementsFunction("mcrypt_module_get_supported_key_sizes")]
        public static PhpArray mcrypt_module_get_supported_key_sizes(string algorithm)
        {
            object[] args = new object[] { algorithm };
            return Externals.InvokeFunction("php_mcrypt", "mcrypt_module_get_supported_key_sizes", ref args, null) as PhpArray;
        }

        /// <summary>
        /// The first argument is a mode string, not an algorithm, and lib_dir follows it.
        /// </summary>
        [ImplementsFunction("mcrypt_module_is_block_algorithm_mode")]
        public static bool mcrypt_module_is_block_algorithm_mode(string mode, string lib_dir)
        {
            object[] args = new object[] { mode, lib_dir };
            return Core.Convert.ObjectToBoolean(Externals.InvokeFunction("php_mcrypt", "mcrypt_module_is_block_algorithm_mode", ref args, null));
        }

        /// <summary>
        /// Mode-only form of the check above.
        /// </summary>
        [ImplementsFunction("mcrypt_module_is_block_algorithm_mode")]
        public static bool mcrypt_module_is_block_algorithm_mode(string mode)
        {
            object[] args = new object[] { mode };
            return Core.Convert.ObjectToBoolean(Externals.InvokeFunction("php_mcrypt", "mcrypt_module_is_block_algorithm_mode", ref args, null));
        }

        /// <summary>
        /// Same two-form pattern, testing an algorithm string.
        /// </summary>
        [ImplementsFunction("mcrypt_module_is_block_algorithm")]
        public static bool mcrypt_module_is_block_algorithm(string algorithm, string lib_dir)
        {
            object[] args = new object[] { algorithm, lib_dir };
            return Core.Convert.ObjectToBoolean(Externals.InvokeFunction("php_mcrypt", "mcrypt_module_is_block_algorithm", ref args, null));
        }

        [ImplementsFunction("mcrypt_module_is_block_algorithm")]
        public static bool mcrypt_module_is_block_algorithm(string algorithm)
        {
            object[] args = new object[] { algorithm };
            return Core.Convert.ObjectToBoolean(Externals.InvokeFunction("php_mcrypt", "mcrypt_module_is_block_algorithm", ref args, null));
        }

        /// <summary>
        /// Same two-form pattern, testing a mode string.
        /// </summary>
        [ImplementsFunction("mcrypt_module_is_block_mode")]
        public static bool mcrypt_module_is_block_mode(string mode, string lib_dir)
        {
            object[] args = new object[] { mode, lib_dir };
            return Core.Convert.ObjectToBoolean(Externals.InvokeFunction("php_mcrypt", "mcrypt_module_is_block_mode", ref args, null));
        }

        [ImplementsFunction("mcrypt_module_is_block_mode")]
        public static bool mcrypt_module_is_block_mode(string mode)
        {
            object[] args = new object[] { mode };
            return Core.Convert.ObjectToBoolean(Externals.InvokeFunction("php_mcrypt", "mcrypt_module_is_block_mode", ref args, null));
        }

        /// <summary>
        /// Opens the handle the td-taking functions use.
        /// </summary>
        [ImplementsFunction("mcrypt_module_open")]
        [return: CastToFalse]
        public static PhpResource mcrypt_module_open(string algorithm, string algorithm_directory, string mode, string mode_directory)
        {
            // Four strings are forwarded in this order: algorithm, algorithm directory, mode, mode
            // directory.
            object[] args = new object[] { algorithm, algorithm_directory, mode, mode_directory };
            // The as-cast yields null whenever the external result is not a PhpResource. The
            // CastToFalse marker sits on that return value.
            return Externals.InvokeFunction("php_mcrypt", "mcrypt_module_open", ref args, null) as PhpResource;
        }

        /// <summary>
        /// Module self-test with an explicit lib_dir; the overload below omits it.
        /// </summary>
        [ImplementsFunction("mcrypt_module_self_test")]
        public static bool mcrypt_module_self_test(string algorithm, string lib_dir)
        {
            object[] args = new object[] { algorithm, lib_dir };
            return Core.Convert.ObjectToBoolean(Externals.InvokeFunction("php_mcrypt", "mcrypt_module_self_test", ref args, null));
        }

        /// <summary>
        /// Algorithm-only form of the module self-test.
        /// </summary>
        [ImplementsFunction("mcrypt_module_self_test")]
        public static bool mcrypt_module_self_test(string algorithm)
        {
            object[] args = new object[] { algorithm };
            return Core.Convert.ObjectToBoolean(Externals.InvokeFunction("php_mcrypt", "mcrypt_module_self_test", ref args, null));
        }

        /// <summary>
        /// mcrypt_ofb exists only in the five-argument form with iv, like mcrypt_cfb, and also
        /// takes an int cipher and an int mode.
        /// </summary>
        [ImplementsFunction("mcrypt_ofb")]
        public static string mcrypt_ofb(int cipher, string key, string data, int mode, string iv)
        {
            object[] args = new object[] { cipher, key, data, mode, iv };
            return Core.Convert.ObjectToString(Externals.InvokeFunction("php_mcrypt", "mcrypt_ofb", ref args, null));
        }

        /// <summary>
        /// Counterpart of mcrypt_generic: the handle and data are forwarded under the external name
        /// mdecrypt_generic, and the result is converted to a string.
        /// </summary>
        [ImplementsFunction("mdecrypt_generic")]
        public static string mdecrypt_generic(PhpResource td, string data)
        {
            object[] args = new object[] { td, data };
            return Core.Convert.ObjectToString(Externals.InvokeFunction("php_mcrypt", "mdecrypt_generic", ref args, null));
        }

        #endregion
    }
    #endregion
}

#pragma warning restore 1591
