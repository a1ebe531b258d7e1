/*
 * Each test makes a fresh key pair and self-signed certificate through Certificate, then works
 * with them through the PHP.Dynamic.Openssl delegates. The tests cover signing and verifying,
 * public-key encryption, PEM export and parsing, sealing, and failure on text that is not a key.
 * Keys and certificates pass between calls as the objects the functions return.
 */
using PHP.Core;
using Xunit;
using Openssl = PHP.Dynamic.Openssl;

namespace PHP.Tests
{
	public class OpensslTests
	{
		private static PhpArray Options()
		{
			PhpArray options = new PhpArray();
			// Only the key size is set; this array is the configuration argument of
			// openssl_pkey_new.
			options["private_key_bits"] = 1024;
			return options;
		}

		/// <summary>
		/// A new key pair and its self-signed certificate.
		/// </summary>
		private static object Certificate(out object key)
		{
			key = Php.Call(Openssl.openssl_pkey_new, Options());
			PhpArray dn = new PhpArray();
			dn["commonName"] = "phalanger.test";
			// The key goes in as a PhpReference, the form these tests use wherever a function
			// writes back to an argument.
			object csr = Php.Call(Openssl.openssl_csr_new, dn, new PhpReference(key));
			// A null CA certificate makes the request sign itself with its own key; the last
			// argument is the validity in days.
			return Php.Call(Openssl.openssl_csr_sign, csr, null, key, 30);
		}

		[Fact]
		public void SignAndVerify()
		{
			object key;
			object certificate = Certificate(out key);
			Assert.Equal("OpenSSL key", ((PhpResource)key).TypeName);

			PhpReference signature = new PhpReference();
			Assert.Equal(true, Php.Call(Openssl.openssl_sign, "message", signature, key));
			// Verifying gives 1 for the signed message and 0 once the message differs.
			Assert.Equal(1, Php.Call(Openssl.openssl_verify, "message", signature.value, certificate));
			Assert.Equal(0, Php.Call(Openssl.openssl_verify, "changed", signature.value, certificate));
		}

		[Fact]
		public void EncryptWithThePairAndDecrypt()
		{
			object key;
			object certificate = Certificate(out key);
			PhpReference encrypted = new PhpReference(), decrypted = new PhpReference();
			// The public key comes from the certificate, and only the matching private key can
			// decrypt.
			Assert.Equal(true, Php.Call(Openssl.openssl_public_encrypt, "secret", encrypted, Php.Call(Openssl.openssl_pkey_get_public, certificate)));
			Assert.Equal(true, Php.Call(Openssl.openssl_private_decrypt, encrypted.value, decrypted, key));
			Assert.Equal("secret", decrypted.value);
		}

		[Fact]
		public void SelfSignedCertificate()
		{
			object key;
			object certificate = Certificate(out key);
			PhpReference pem = new PhpReference();
			Assert.Equal(true, Php.Call(Openssl.openssl_x509_export, certificate, pem));
			Assert.StartsWith("-----BEGIN CERTIFICATE-----", (string)pem.value);

			// The exported PEM is read back into a certificate, whose subject CN must equal the
			// commonName given to the request.
			PhpArray parsed = (PhpArray)Php.Call(Openssl.openssl_x509_parse, Php.Call(Openssl.openssl_x509_read, pem.value));
			Assert.Equal("phalanger.test", ((PhpArray)parsed["subject"])["CN"]);
			Assert.Equal(true, Php.Call(Openssl.openssl_x509_check_private_key, certificate, key));
		}

		[Fact]
		public void SealAndOpenInPhp4Form()
		{
			object key;
			object certificate = Certificate(out key);
			PhpReference sealedData = new PhpReference(), keys = new PhpReference(), opened = new PhpReference();
			// openssl_seal returns the length of the sealed data, 8 for the 8-character text. keys
			// receives one envelope key per public key in the array.
			Assert.Equal(8, Php.Call(Openssl.openssl_seal, "cbc note", sealedData, keys, new PhpArray(Php.Call(Openssl.openssl_pkey_get_public, certificate))));
			Assert.Equal(true, Php.Call(Openssl.openssl_open, sealedData.value, opened, ((PhpArray)keys.value)[0], key));
			Assert.Equal("cbc note", opened.value);
		}

		[Fact]
		public void BadKeyGivesFalseAndTellsWhy()
		{
			// After a failure, openssl_error_string returns a string describing it.
			Assert.Equal(false, Php.Call(Openssl.openssl_pkey_get_private, "not a key"));
			Assert.IsType<string>(Php.Call(Openssl.openssl_error_string));
		}
	}
}
