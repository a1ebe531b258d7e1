<?php
/*
 * openssl (PHP 8.2's): PHP 4's openssl_seal and openssl_open take no cipher and use RC4, which PHP 8.2 requires
 * named and OpenSSL 3 keeps in its legacy provider (loaded through openssl.cnf beside this file, which the host
 * process is started with). These functions, called in place of PHP 8.2's, seal and open with RC4 where no
 * cipher is given.
 */

namespace php_openssl;

if (!extension_loaded('openssl')) return false;

function openssl_seal($data, &$sealed_data, &$encrypted_keys, $public_key, $cipher_algo = 'RC4', &$iv = null)
{
	return \openssl_seal($data, $sealed_data, $encrypted_keys, $public_key, $cipher_algo, $iv);
}

function openssl_open($data, &$output, $encrypted_key, $private_key, $cipher_algo = 'RC4', $iv = null)
{
	return \openssl_open($data, $output, $encrypted_key, $private_key, $cipher_algo, $iv);
}
