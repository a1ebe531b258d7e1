namespace PHP.Dynamic
{
	/// <summary>
	/// Calls the mcrypt functions dynamically.
	/// </summary>
	public sealed class Mcrypt
	{
		/// <summary>
		/// The private constructor blocks instances. All members are static.
		/// </summary>
		private Mcrypt() { }

		/// <summary>
		/// Automatically generated. Do not change.
		/// </summary>
		public static object mcrypt_cbc(object instance, PHP.Core.PhpStack stack)
		
		{
			// The file has no using directives, so every type here is written fully qualified.
			// Every wrapper ignores instance and passes null in place of an argument array.
			return PHP.Core.Externals.InvokeFunctionDynamic("php_mcrypt", "mcrypt_cbc", stack, null);
		}

		/// <summary>
		/// Automatically generated. Do not change.
		/// </summary>
		public static object mcrypt_cfb(object instance, PHP.Core.PhpStack stack)
		
		{
			// The cbc, cfb, ecb and ofb wrappers call four separate module functions, each
			// selected only by its name string.
			return PHP.Core.Externals.InvokeFunctionDynamic("php_mcrypt", "mcrypt_cfb", stack, null);
		}

		/// <summary>
		/// Automatically generated. Do not change.
		/// </summary>
		public static object mcrypt_create_iv(object instance, PHP.Core.PhpStack stack)
		
		{
			return PHP.Core.Externals.InvokeFunctionDynamic("php_mcrypt", "mcrypt_create_iv", stack, null);
		}

		/// <summary>
		/// Automatically generated. Do not change.
		/// </summary>
		public static object mcrypt_decrypt(object instance, PHP.Core.PhpStack stack)
		
		{
			// A null result reaches the caller unchanged. Only mcrypt_module_open in this class
			// turns null into false.
			return PHP.Core.Externals.InvokeFunctionDynamic("php_mcrypt", "mcrypt_decrypt", stack, null);
		}

		/// <summary>
		/// Automatically generated. Do not change.
		/// </summary>
		public static object mcrypt_ecb(object instance, PHP.Core.PhpStack stack)
		
		{
			return PHP.Core.Externals.InvokeFunctionDynamic("php_mcrypt", "mcrypt_ecb", stack, null);
		}

		/// <summary>
		/// Automatically generated. Do not change.
		/// </summary>
		public static object mcrypt_enc_get_algorithms_name(object instance, PHP.Core.PhpStack stack)
		
		{
			// The enc_ wrappers and the matching module_ wrappers below call distinct module
			// functions under their own names.
			return PHP.Core.Externals.InvokeFunctionDynamic("php_mcrypt", "mcrypt_enc_get_algorithms_name", stack, null);
		}

		/// <summary>
		/// Automatically generated. Do not change.
		/// </summary>
		public static object mcrypt_enc_get_block_size(object instance, PHP.Core.PhpStack stack)
		
		{
			return PHP.Core.Externals.InvokeFunctionDynamic("php_mcrypt", "mcrypt_enc_get_block_size", stack, null);
		}

		/// <summary>
		/// Automatically generated. Do not change.
		/// </summary>
		public static object mcrypt_enc_get_iv_size(object instance, PHP.Core.PhpStack stack)
		
		{
			return PHP.Core.Externals.InvokeFunctionDynamic("php_mcrypt", "mcrypt_enc_get_iv_size", stack, null);
		}

		/// <summary>
		/// Automatically generated. Do not change.
		/// </summary>
		public static object mcrypt_enc_get_key_size(object instance, PHP.Core.PhpStack stack)
		
		{
			return PHP.Core.Externals.InvokeFunctionDynamic("php_mcrypt", "mcrypt_enc_get_key_size", stack, null);
		}

		/// <summary>
		/// Automatically generated. Do not change.
		/// </summary>
		public static object mcrypt_enc_get_modes_name(object instance, PHP.Core.PhpStack stack)
		
		{
			return PHP.Core.Externals.InvokeFunctionDynamic("php_mcrypt", "mcrypt_enc_get_modes_name", stack, null);
		}

		/// <summary>
		/// Automatically generated. Do not change.
		/// </summary>
		public static object mcrypt_enc_get_supported_key_sizes(object instance, PHP.Core.PhpStack stack)
		
		{
			return PHP.Core.Externals.InvokeFunctionDynamic("php_mcrypt", "mcrypt_enc_get_supported_key_sizes", stack, null);
		}

		/// <summary>
		/// Automatically generated. Do not change.
		/// </summary>
		public static object mcrypt_enc_is_block_algorithm_mode(object instance, PHP.Core.PhpStack stack)
		
		{
			return PHP.Core.Externals.InvokeFunctionDynamic("php_mcrypt", "mcrypt_enc_is_block_algorithm_mode", stack, null);
		}

		/// <summary>
		/// Automatically generated. Do not change.
		/// </summary>
		public static object mcrypt_enc_is_block_algorithm(object instance, PHP.Core.PhpStack stack)
		
		{
			return PHP.Core.Externals.InvokeFunctionDynamic("php_mcrypt", "mcrypt_enc_is_block_algorithm", stack, null);
		}

		/// <summary>
		/// Automatically generated. Do not change.
		/// </summary>
		public static object mcrypt_enc_is_block_mode(object instance, PHP.Core.PhpStack stack)
		
		{
			return PHP.Core.Externals.InvokeFunctionDynamic("php_mcrypt", "mcrypt_enc_is_block_mode", stack, null);
		}

		/// <summary>
		/// Automatically generated. Do not change.
		/// </summary>
		public static object mcrypt_enc_self_test(object instance, PHP.Core.PhpStack stack)
		
		{
			return PHP.Core.Externals.InvokeFunctionDynamic("php_mcrypt", "mcrypt_enc_self_test", stack, null);
		}

		/// <summary>
		/// Automatically generated. Do not change.
		/// </summary>
		public static object mcrypt_encrypt(object instance, PHP.Core.PhpStack stack)
		
		{
			// This behaves the same as mcrypt_decrypt: no array is passed, and the result comes
			// back as received.
			return PHP.Core.Externals.InvokeFunctionDynamic("php_mcrypt", "mcrypt_encrypt", stack, null);
		}

		/// <summary>
		/// Automatically generated. Do not change.
		/// </summary>
		public static object mcrypt_generic_deinit(object instance, PHP.Core.PhpStack stack)
		
		{
			// generic_deinit and generic_end are separate module functions. Each wrapper passes
			// its own name.
			return PHP.Core.Externals.InvokeFunctionDynamic("php_mcrypt", "mcrypt_generic_deinit", stack, null);
		}

		/// <summary>
		/// Automatically generated. Do not change.
		/// </summary>
		public static object mcrypt_generic_end(object instance, PHP.Core.PhpStack stack)
		
		{
			return PHP.Core.Externals.InvokeFunctionDynamic("php_mcrypt", "mcrypt_generic_end", stack, null);
		}

		/// <summary>
		/// Automatically generated. Do not change.
		/// </summary>
		public static object mcrypt_generic_init(object instance, PHP.Core.PhpStack stack)
		
		{
			// mcrypt_generic_init is not coalesced, so a null result is returned as null, not
			// false.
			return PHP.Core.Externals.InvokeFunctionDynamic("php_mcrypt", "mcrypt_generic_init", stack, null);
		}

		/// <summary>
		/// Automatically generated. Do not change.
		/// </summary>
		public static object mcrypt_generic(object instance, PHP.Core.PhpStack stack)
		
		{
			return PHP.Core.Externals.InvokeFunctionDynamic("php_mcrypt", "mcrypt_generic", stack, null);
		}

		/// <summary>
		/// Automatically generated. Do not change.
		/// </summary>
		public static object mcrypt_get_block_size(object instance, PHP.Core.PhpStack stack)
		
		{
			// The get_ wrappers pass null and return the result uncoalesced, like the enc_
			// wrappers.
			return PHP.Core.Externals.InvokeFunctionDynamic("php_mcrypt", "mcrypt_get_block_size", stack, null);
		}

		/// <summary>
		/// Automatically generated. Do not change.
		/// </summary>
		public static object mcrypt_get_cipher_name(object instance, PHP.Core.PhpStack stack)
		
		{
			return PHP.Core.Externals.InvokeFunctionDynamic("php_mcrypt", "mcrypt_get_cipher_name", stack, null);
		}

		/// <summary>
		/// Automatically generated. Do not change.
		/// </summary>
		public static object mcrypt_get_iv_size(object instance, PHP.Core.PhpStack stack)
		
		{
			return PHP.Core.Externals.InvokeFunctionDynamic("php_mcrypt", "mcrypt_get_iv_size", stack, null);
		}

		/// <summary>
		/// Automatically generated. Do not change.
		/// </summary>
		public static object mcrypt_get_key_size(object instance, PHP.Core.PhpStack stack)
		
		{
			return PHP.Core.Externals.InvokeFunctionDynamic("php_mcrypt", "mcrypt_get_key_size", stack, null);
		}

		/// <summary>
		/// Automatically generated. Do not change.
		/// </summary>
		public static object mcrypt_list_algorithms(object instance, PHP.Core.PhpStack stack)
		
		{
			// The list wrappers return whatever the module call yields, with no null-to-false
			// coalescing.
			return PHP.Core.Externals.InvokeFunctionDynamic("php_mcrypt", "mcrypt_list_algorithms", stack, null);
		}

		/// <summary>
		/// Automatically generated. Do not change.
		/// </summary>
		public static object mcrypt_list_modes(object instance, PHP.Core.PhpStack stack)
		
		{
			return PHP.Core.Externals.InvokeFunctionDynamic("php_mcrypt", "mcrypt_list_modes", stack, null);
		}

		/// <summary>
		/// Automatically generated. Do not change.
		/// </summary>
		public static object mcrypt_module_close(object instance, PHP.Core.PhpStack stack)
		
		{
			return PHP.Core.Externals.InvokeFunctionDynamic("php_mcrypt", "mcrypt_module_close", stack, null);
		}

		/// <summary>
		/// Automatically generated. Do not change.
		/// </summary>
		public static object mcrypt_module_get_algo_block_size(object instance, PHP.Core.PhpStack stack)
		
		{
			return PHP.Core.Externals.InvokeFunctionDynamic("php_mcrypt", "mcrypt_module_get_algo_block_size", stack, null);
		}

		/// <summary>
		/// Automatically generated. Do not change.
		/// </summary>
		public static object mcrypt_module_get_algo_key_size(object instance, PHP.Core.PhpStack stack)
		
		{
			return PHP.Core.Externals.InvokeFunctionDynamic("php_mcrypt", "mcrypt_module_get_algo_key_size", stack, null);
		}

		/// <summary>
		/// Automatically generated. Do not change.
		/// </summary>
		public static object mcrypt_module_get_supported_key_sizes(object instance, PHP.Core.PhpStack stack)
		
		{
			return PHP.Core.Externals.InvokeFunctionDynamic("php_mcrypt", "mcrypt_module_get_supported_key_sizes", stack, null);
		}

		/// <summary>
		/// Automatically generated. Do not change.
		/// </summary>
		public static object mcrypt_module_is_block_algorithm_mode(object instance, PHP.Core.PhpStack stack)
		
		{
			return PHP.Core.Externals.InvokeFunctionDynamic("php_mcrypt", "mcrypt_module_is_block_algorithm_mode", stack, null);
		}

		/// <summary>
		/// Automatically generated. Do not change.
		/// </summary>
		public static object mcrypt_module_is_block_algorithm(object instance, PHP.Core.PhpStack stack)
		
		{
			return PHP.Core.Externals.InvokeFunctionDynamic("php_mcrypt", "mcrypt_module_is_block_algorithm", stack, null);
		}

		/// <summary>
		/// Automatically generated. Do not change.
		/// </summary>
		public static object mcrypt_module_is_block_mode(object instance, PHP.Core.PhpStack stack)
		
		{
			return PHP.Core.Externals.InvokeFunctionDynamic("php_mcrypt", "mcrypt_module_is_block_mode", stack, null);
		}

		/// <summary>
		/// Automatically generated. Do not change.
		/// </summary>
		public static object mcrypt_module_open(object instance, PHP.Core.PhpStack stack)
		
		{
			// This is the only wrapper in this class that coalesces null to false, so PHP code
			// testing the opened module against false also catches null. Removing ?? false would
			// let null through.
			return PHP.Core.Externals.InvokeFunctionDynamic("php_mcrypt", "mcrypt_module_open", stack, null) ?? false;
		}

		/// <summary>
		/// Automatically generated. Do not change.
		/// </summary>
		public static object mcrypt_module_self_test(object instance, PHP.Core.PhpStack stack)
		
		{
			// The self-test wrappers forward like the rest and do not coalesce.
			return PHP.Core.Externals.InvokeFunctionDynamic("php_mcrypt", "mcrypt_module_self_test", stack, null);
		}

		/// <summary>
		/// Automatically generated. Do not change.
		/// </summary>
		public static object mcrypt_ofb(object instance, PHP.Core.PhpStack stack)
		
		{
			return PHP.Core.Externals.InvokeFunctionDynamic("php_mcrypt", "mcrypt_ofb", stack, null);
		}

		/// <summary>
		/// Automatically generated. Do not change.
		/// </summary>
		public static object mdecrypt_generic(object instance, PHP.Core.PhpStack stack)
		
		{
			// This name string has no mcrypt_ prefix, unlike the others. It is passed exactly as
			// spelled.
			return PHP.Core.Externals.InvokeFunctionDynamic("php_mcrypt", "mdecrypt_generic", stack, null);
		}
	}
}
