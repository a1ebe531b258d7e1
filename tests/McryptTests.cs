/*
 * Encrypts and decrypts both by calling PHP.Library.Mcrypt directly and through the
 * PHP.Dynamic.Mcrypt delegates with Php.Call. The tests cover one-shot calls, the module and
 * generic API, the PHP4 ecb and cbc forms, and the warnings for bad input. Output is captured
 * where a warning is expected.
 */
using System.IO;
using System.Linq;
using PHP.Core;
using Xunit;
using Mcrypt = PHP.Library.Mcrypt;
using McryptStubs = PHP.Dynamic.Mcrypt;

namespace PHP.Tests
{
	public class McryptTests
	{
		/// <summary>
		/// Data is exactly 16 characters: one 128-bit Rijndael block or two 8-byte Blowfish blocks.
		/// So no partial block affects the round trip.
		/// </summary>
		private const string Key = "0123456789abcdef", Iv = "fedcba9876543210", Data = "sixteen byte txt";

		[Fact]
		public void EncryptThenDecrypt()
		{
			string encrypted = Mcrypt.mcrypt_encrypt(Mcrypt.MCRYPT_RIJNDAEL_128, Key, Data, Mcrypt.MCRYPT_MODE_CBC, Iv);
			Assert.NotEqual(Data, encrypted);
			Assert.Equal(Data, Mcrypt.mcrypt_decrypt(Mcrypt.MCRYPT_RIJNDAEL_128, Key, encrypted, Mcrypt.MCRYPT_MODE_CBC, Iv));
			// The ECB calls take no IV.
			Assert.Equal(Data, Php.Call(McryptStubs.mcrypt_decrypt, "rijndael-128", Key, Php.Call(McryptStubs.mcrypt_encrypt, "rijndael-128", Key, Data, "ecb"), "ecb"));
		}

		[Fact]
		public void ModuleAndGenericApi()
		{
			PhpResource td = Mcrypt.mcrypt_module_open(Mcrypt.MCRYPT_BLOWFISH, "", Mcrypt.MCRYPT_MODE_CBC, "");
			// Blowfish reports an 8-byte IV, which is why the IV passed to init is "12345678".
			Assert.Equal(8, Mcrypt.mcrypt_enc_get_iv_size(td));
			Assert.Equal(0, Mcrypt.mcrypt_generic_init(td, Key, "12345678"));
			string encrypted = Mcrypt.mcrypt_generic(td, Data);
			// After deinit, the same descriptor is initialised again with the same key and IV.
			// Decryption must start from the state encryption started from.
			Assert.True(Mcrypt.mcrypt_generic_deinit(td));

			Assert.Equal(0, Php.Call(McryptStubs.mcrypt_generic_init, td, Key, "12345678"));
			Assert.Equal(Data, Php.Call(McryptStubs.mdecrypt_generic, td, encrypted));
			// mcrypt_generic_end closes the descriptor once both directions are done.
			Assert.True(Mcrypt.mcrypt_generic_end(td));
			Assert.Contains("rijndael-128", Mcrypt.mcrypt_list_algorithms().Select(item => item.Value));
		}

		[Fact]
		public void Php4BlockModeFunctions()
		{
			// The last argument chooses the direction. The DES key and the data are each 8
			// characters, one block.
			object encrypted = Php.Call(McryptStubs.mcrypt_ecb, "des", "8bytekey", "12345678", Mcrypt.MCRYPT_ENCRYPT);
			Assert.Equal("12345678", Php.Call(McryptStubs.mcrypt_ecb, "des", "8bytekey", encrypted, Mcrypt.MCRYPT_DECRYPT));

			encrypted = Php.Call(McryptStubs.mcrypt_cbc, "des", "8bytekey", "12345678", Mcrypt.MCRYPT_ENCRYPT, "initvect");
			Assert.Equal("12345678", Php.Call(McryptStubs.mcrypt_cbc, "des", "8bytekey", encrypted, Mcrypt.MCRYPT_DECRYPT, "initvect"));

			StringWriter output = Php.CaptureOutput();
			// Leaving out the IV still encrypts but writes a warning to the captured output.
			Php.Call(McryptStubs.mcrypt_cbc, "des", "8bytekey", "12345678", Mcrypt.MCRYPT_ENCRYPT);
			Assert.Contains("Warning: mcrypt_cbc(): Attempt to use an empty IV", output.ToString());
		}

		[Fact]
		public void UnknownCipherWarns()
		{
			StringWriter output = Php.CaptureOutput();
			// An unknown cipher name gives an empty string and a warning instead of an exception.
			Assert.Equal("", Mcrypt.mcrypt_encrypt("nosuch", Key, Data, "cbc", Iv));
			Assert.Contains("Warning: mcrypt_encrypt(): Module initialization failed", output.ToString());
		}
	}
}
