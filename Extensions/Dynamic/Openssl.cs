namespace PHP.Dynamic
{
	/// <summary>
	/// Dynamicaly bind library functions from the DLL php_openssl.
	/// </summary>
	public sealed class Openssl
	{
        /// <summary>
        /// Prevent this static class from an instantiation.
        /// </summary>
		private Openssl() { }

        /// <summary>
        /// Dynamic call of the php library function openssl_get_privatekey.
        /// </summary>
        /// <see cref="PHP.Library.PhpOpenSsl.openssl_get_privatekey"/>
        public static object openssl_get_privatekey(object instance,PHP.Core.PhpStack stack)
        {
            // The module and function names are plain strings, so a misspelling is not caught at
            // compile time and only shows when the call runs. A null from the native call reaches
            // the script as false here. Wrappers that end without ?? return null unchanged.
            return PHP.Core.Externals.InvokeFunctionDynamic("php_openssl","openssl_get_privatekey",stack,null)??false;
        }

        /// <summary>
        /// Dynamic call of the php library function openssl_public_decrypt.
        /// </summary>
        /// <see cref="PHP.Library.PhpOpenSsl.openssl_public_decrypt"/>
        public static object openssl_public_decrypt(object instance,PHP.Core.PhpStack stack)
        {
            // Where most wrappers pass null as the last argument, this one passes the array {0,1}.
            // Every wrapper here that passes an array uses these two entries, except openssl_seal.
            // A new array is built on each call, so no call sees another's array.
            return PHP.Core.Externals.InvokeFunctionDynamic("php_openssl","openssl_public_decrypt",stack,new int[]{0,1});
        }

        /// <summary>
        /// Dynamic call of the php library function openssl_pkey_export.
        /// </summary>
        /// <see cref="PHP.Library.PhpOpenSsl.openssl_pkey_export"/>
        public static object openssl_pkey_export(object instance,PHP.Core.PhpStack stack)
        {
            return PHP.Core.Externals.InvokeFunctionDynamic("php_openssl","openssl_pkey_export",stack,new int[]{0,1});
        }

        /// <summary>
        /// Dynamic call of the php library function openssl_seal.
        /// </summary>
        /// <see cref="PHP.Library.PhpOpenSsl.openssl_seal"/>
        public static object openssl_seal(object instance,PHP.Core.PhpStack stack)
        {
            // This is the only array in this class with three entries. Its length and values go to
            // InvokeFunctionDynamic for openssl_seal alone, so editing it leaves the other
            // wrappers untouched.
            return PHP.Core.Externals.InvokeFunctionDynamic("php_openssl","openssl_seal",stack,new int[]{0,1,1});
        }

        /// <summary>
        /// Dynamic call of the php library function openssl_csr_export.
        /// </summary>
        /// <see cref="PHP.Library.PhpOpenSsl.openssl_csr_export"/>
        public static object openssl_csr_export(object instance,PHP.Core.PhpStack stack)
        {
            return PHP.Core.Externals.InvokeFunctionDynamic("php_openssl","openssl_csr_export",stack,new int[]{0,1});
        }

        /// <summary>
        /// Dynamic call of the php library function openssl_pkey_export_to_file.
        /// </summary>
        /// <see cref="PHP.Library.PhpOpenSsl.openssl_pkey_export_to_file"/>
        public static object openssl_pkey_export_to_file(object instance,PHP.Core.PhpStack stack)
        {
            // Unlike openssl_pkey_export, which passes {0,1}, this wrapper passes null. Each
            // wrapper's last argument is set on its own and is not derived from a related
            // function.
            return PHP.Core.Externals.InvokeFunctionDynamic("php_openssl","openssl_pkey_export_to_file",stack,null);
        }

        /// <summary>
        /// Dynamic call of the php library function openssl_x509_export.
        /// </summary>
        /// <see cref="PHP.Library.PhpOpenSsl.openssl_x509_export"/>
        public static object openssl_x509_export(object instance,PHP.Core.PhpStack stack)
        {
            return PHP.Core.Externals.InvokeFunctionDynamic("php_openssl","openssl_x509_export",stack,new int[]{0,1});
        }

        /// <summary>
        /// Dynamic call of the php library function openssl_csr_sign.
        /// </summary>
        /// <see cref="PHP.Library.PhpOpenSsl.openssl_csr_sign"/>
        public static object openssl_csr_sign(object instance,PHP.Core.PhpStack stack)
        {
            // A null result becomes false, as in openssl_get_privatekey.
            return PHP.Core.Externals.InvokeFunctionDynamic("php_openssl","openssl_csr_sign",stack,null)??false;
        }

        /// <summary>
        /// Dynamic call of the php library function openssl_pkcs7_sign.
        /// </summary>
        /// <see cref="PHP.Library.PhpOpenSsl.openssl_pkcs7_sign"/>
        public static object openssl_pkcs7_sign(object instance,PHP.Core.PhpStack stack)
        {
            return PHP.Core.Externals.InvokeFunctionDynamic("php_openssl","openssl_pkcs7_sign",stack,null);
        }

        /// <summary>
        /// Dynamic call of the php library function openssl_csr_export_to_file.
        /// </summary>
        /// <see cref="PHP.Library.PhpOpenSsl.openssl_csr_export_to_file"/>
        public static object openssl_csr_export_to_file(object instance,PHP.Core.PhpStack stack)
        {
            return PHP.Core.Externals.InvokeFunctionDynamic("php_openssl","openssl_csr_export_to_file",stack,null);
        }

        /// <summary>
        /// Dynamic call of the php library function openssl_pkcs7_verify.
        /// </summary>
        /// <see cref="PHP.Library.PhpOpenSsl.openssl_pkcs7_verify"/>
        public static object openssl_pkcs7_verify(object instance,PHP.Core.PhpStack stack)
        {
            return PHP.Core.Externals.InvokeFunctionDynamic("php_openssl","openssl_pkcs7_verify",stack,null);
        }

        /// <summary>
        /// Dynamic call of the php library function openssl_pkcs7_decrypt.
        /// </summary>
        /// <see cref="PHP.Library.PhpOpenSsl.openssl_pkcs7_decrypt"/>
        public static object openssl_pkcs7_decrypt(object instance,PHP.Core.PhpStack stack)
        {
            return PHP.Core.Externals.InvokeFunctionDynamic("php_openssl","openssl_pkcs7_decrypt",stack,null);
        }

        /// <summary>
        /// Dynamic call of the php library function openssl_pkey_get_private.
        /// </summary>
        /// <see cref="PHP.Library.PhpOpenSsl.openssl_get_privatekey"/>
        public static object openssl_pkey_get_private(object instance,PHP.Core.PhpStack stack)
        {
            // This wrapper maps null to false the same way openssl_get_privatekey does. The two
            // name different native functions, so each is resolved separately and a change to one
            // does not reach the other.
            return PHP.Core.Externals.InvokeFunctionDynamic("php_openssl","openssl_pkey_get_private",stack,null)??false;
        }

        /// <summary>
        /// Dynamic call of the php library function openssl_pkey_free.
        /// </summary>
        /// <see cref="PHP.Library.PhpOpenSsl.openssl_pkey_free"/>
        public static object openssl_pkey_free(object instance,PHP.Core.PhpStack stack)
        {
            return PHP.Core.Externals.InvokeFunctionDynamic("php_openssl","openssl_pkey_free",stack,null);
        }

        /// <summary>
        /// Dynamic call of the php library function openssl_error_string.
        /// </summary>
        /// <see cref="PHP.Library.PhpOpenSsl.openssl_error_string"/>
        public static object openssl_error_string(object instance,PHP.Core.PhpStack stack)
        {
            return PHP.Core.Externals.InvokeFunctionDynamic("php_openssl","openssl_error_string",stack,null);
        }

        /// <summary>
        /// Dynamic call of the php library function openssl_public_encrypt.
        /// </summary>
        /// <see cref="PHP.Library.PhpOpenSsl.openssl_public_encrypt"/>
        public static object openssl_public_encrypt(object instance,PHP.Core.PhpStack stack)
        {
            return PHP.Core.Externals.InvokeFunctionDynamic("php_openssl","openssl_public_encrypt",stack,new int[]{0,1});
        }

        /// <summary>
        /// Dynamic call of the php library function openssl_csr_new.
        /// </summary>
        /// <see cref="PHP.Library.PhpOpenSsl.openssl_csr_new"/>
        public static object openssl_csr_new(object instance,PHP.Core.PhpStack stack)
        {
            return PHP.Core.Externals.InvokeFunctionDynamic("php_openssl","openssl_csr_new",stack,new int[]{0,1});
        }

        /// <summary>
        /// Dynamic call of the php library function openssl_x509_check_private_key.
        /// </summary>
        /// <see cref="PHP.Library.PhpOpenSsl.openssl_x509_check_private_key"/>
        public static object openssl_x509_check_private_key(object instance,PHP.Core.PhpStack stack)
        {
            return PHP.Core.Externals.InvokeFunctionDynamic("php_openssl","openssl_x509_check_private_key",stack,null);
        }

        /// <summary>
        /// Dynamic call of the php library function openssl_x509_checkpurpose.
        /// </summary>
        /// <see cref="PHP.Library.PhpOpenSsl.openssl_x509_checkpurpose"/>
        public static object openssl_x509_checkpurpose(object instance,PHP.Core.PhpStack stack)
        {
            return PHP.Core.Externals.InvokeFunctionDynamic("php_openssl","openssl_x509_checkpurpose",stack,null);
        }

        /// <summary>
        /// Dynamic call of the php library function openssl_x509_parse.
        /// </summary>
        /// <see cref="PHP.Library.PhpOpenSsl.openssl_x509_parse"/>
        public static object openssl_x509_parse(object instance,PHP.Core.PhpStack stack)
        {
            return PHP.Core.Externals.InvokeFunctionDynamic("php_openssl","openssl_x509_parse",stack,null);
        }

        /// <summary>
        /// Dynamic call of the php library function openssl_x509_read.
        /// </summary>
        /// <see cref="PHP.Library.PhpOpenSsl.openssl_x509_read"/>
        public static object openssl_x509_read(object instance,PHP.Core.PhpStack stack)
        {
            // A null result becomes false.
            return PHP.Core.Externals.InvokeFunctionDynamic("php_openssl","openssl_x509_read",stack,null)??false;
        }

        /// <summary>
        /// Dynamic call of the php library function openssl_open.
        /// </summary>
        /// <see cref="PHP.Library.PhpOpenSsl.openssl_open"/>
        public static object openssl_open(object instance,PHP.Core.PhpStack stack)
        {
            return PHP.Core.Externals.InvokeFunctionDynamic("php_openssl","openssl_open",stack,new int[]{0,1});
        }

        /// <summary>
        /// Dynamic call of the php library function openssl_x509_free.
        /// </summary>
        /// <see cref="PHP.Library.PhpOpenSsl.openssl_x509_free"/>
        public static object openssl_x509_free(object instance,PHP.Core.PhpStack stack)
        {
            return PHP.Core.Externals.InvokeFunctionDynamic("php_openssl","openssl_x509_free",stack,null);
        }

        /// <summary>
        /// Dynamic call of the php library function openssl_private_encrypt.
        /// </summary>
        /// <see cref="PHP.Library.PhpOpenSsl.openssl_private_encrypt"/>
        public static object openssl_private_encrypt(object instance,PHP.Core.PhpStack stack)
        {
            return PHP.Core.Externals.InvokeFunctionDynamic("php_openssl","openssl_private_encrypt",stack,new int[]{0,1});
        }

        /// <summary>
        /// Dynamic call of the php library function openssl_private_decrypt.
        /// </summary>
        /// <see cref="PHP.Library.PhpOpenSsl.openssl_private_decrypt"/>
        public static object openssl_private_decrypt(object instance,PHP.Core.PhpStack stack)
        {
            return PHP.Core.Externals.InvokeFunctionDynamic("php_openssl","openssl_private_decrypt",stack,new int[]{0,1});
        }

        /// <summary>
        /// Dynamic call of the php library function openssl_verify.
        /// </summary>
        /// <see cref="PHP.Library.PhpOpenSsl.openssl_verify"/>
        public static object openssl_verify(object instance,PHP.Core.PhpStack stack)
        {
            return PHP.Core.Externals.InvokeFunctionDynamic("php_openssl","openssl_verify",stack,null);
        }

        /// <summary>
        /// Dynamic call of the php library function openssl_get_publickey.
        /// </summary>
        /// <see cref="PHP.Library.PhpOpenSsl.openssl_get_publickey"/>
        public static object openssl_get_publickey(object instance,PHP.Core.PhpStack stack)
        {
            // A null result becomes false, matching openssl_pkey_get_public below.
            return PHP.Core.Externals.InvokeFunctionDynamic("php_openssl","openssl_get_publickey",stack,null)??false;
        }

        /// <summary>
        /// Dynamic call of the php library function openssl_pkcs7_encrypt.
        /// </summary>
        /// <see cref="PHP.Library.PhpOpenSsl.openssl_pkcs7_encrypt"/>
        public static object openssl_pkcs7_encrypt(object instance,PHP.Core.PhpStack stack)
        {
            return PHP.Core.Externals.InvokeFunctionDynamic("php_openssl","openssl_pkcs7_encrypt",stack,null);
        }

        /// <summary>
        /// Dynamic call of the php library function openssl_free_key.
        /// </summary>
        /// <see cref="PHP.Library.PhpOpenSsl.openssl_free_key"/>
        public static object openssl_free_key(object instance,PHP.Core.PhpStack stack)
        {
            return PHP.Core.Externals.InvokeFunctionDynamic("php_openssl","openssl_free_key",stack,null);
        }

        /// <summary>
        /// Dynamic call of the php library function openssl_x509_export_to_file.
        /// </summary>
        /// <see cref="PHP.Library.PhpOpenSsl.openssl_x509_export_to_file"/>
        public static object openssl_x509_export_to_file(object instance,PHP.Core.PhpStack stack)
        {
            return PHP.Core.Externals.InvokeFunctionDynamic("php_openssl","openssl_x509_export_to_file",stack,null);
        }

        /// <summary>
        /// Dynamic call of the php library function openssl_pkey_new.
        /// </summary>
        /// <see cref="PHP.Library.PhpOpenSsl.openssl_pkey_new"/>
        public static object openssl_pkey_new(object instance,PHP.Core.PhpStack stack)
        {
            // A null result becomes false.
            return PHP.Core.Externals.InvokeFunctionDynamic("php_openssl","openssl_pkey_new",stack,null)??false;
        }

        /// <summary>
        /// Dynamic call of the php library function openssl_pkey_get_public.
        /// </summary>
        /// <see cref="PHP.Library.PhpOpenSsl.openssl_pkey_get_public"/>
        public static object openssl_pkey_get_public(object instance,PHP.Core.PhpStack stack)
        {
            // A null result becomes false, matching openssl_get_publickey above.
            return PHP.Core.Externals.InvokeFunctionDynamic("php_openssl","openssl_pkey_get_public",stack,null)??false;
        }

        /// <summary>
        /// Dynamic call of the php library function openssl_sign.
        /// </summary>
        /// <see cref="PHP.Library.PhpOpenSsl.openssl_sign"/>
        public static object openssl_sign(object instance,PHP.Core.PhpStack stack)
        {
            return PHP.Core.Externals.InvokeFunctionDynamic("php_openssl","openssl_sign",stack,new int[]{0,1});
        }
	}
}
