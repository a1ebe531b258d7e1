<?php
/*
 * mcrypt (php8.2-mcrypt): adds mcrypt_cbc, mcrypt_cfb, mcrypt_ecb, mcrypt_ofb and mcrypt_generic_end, which PHP 8.2
 * lacks, from mcrypt_encrypt, mcrypt_decrypt and mcrypt_generic_deinit.
 */

if (!extension_loaded('mcrypt')) return false;

/** Encrypts or decrypts in the mode, as PHP 4's mcrypt_<mode> did; without an IV, a zero IV after a warning. */
function mcrypt_php4($function, $cipher, $key, $data, $mode, $iv)
{
	$block = substr($function, 7);
	if ($iv === null && $block !== 'ecb') {
		trigger_error("$function(): Attempt to use an empty IV, which is NOT recommend", E_USER_WARNING);
		$iv = str_repeat("\0", mcrypt_get_iv_size($cipher, $block));
	}
	return $mode == MCRYPT_DECRYPT ? mcrypt_decrypt($cipher, $key, $data, $block, $iv) : mcrypt_encrypt($cipher, $key, $data, $block, $iv);
}

function mcrypt_cbc($cipher, $key, $data, $mode, $iv = null) { return mcrypt_php4(__FUNCTION__, $cipher, $key, $data, $mode, $iv); }
function mcrypt_cfb($cipher, $key, $data, $mode, $iv = null) { return mcrypt_php4(__FUNCTION__, $cipher, $key, $data, $mode, $iv); }
function mcrypt_ecb($cipher, $key, $data, $mode, $iv = null) { return mcrypt_php4(__FUNCTION__, $cipher, $key, $data, $mode, $iv); }
function mcrypt_ofb($cipher, $key, $data, $mode, $iv = null) { return mcrypt_php4(__FUNCTION__, $cipher, $key, $data, $mode, $iv); }

aliases(['mcrypt_generic_end' => 'mcrypt_generic_deinit']);
