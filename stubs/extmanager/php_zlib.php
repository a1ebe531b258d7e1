<?php
/*
 * zlib (PHP 8.2's): adds gzgetss, which PHP 8.2 lacks, from gzgets; gzencode takes PHP 4's encodings, FORCE_GZIP 1
 * and FORCE_DEFLATE 2, where PHP 8.2 takes ZLIB_ENCODING_GZIP and ZLIB_ENCODING_DEFLATE.
 */

namespace php_zlib;

if (!extension_loaded('zlib')) return false;

function gzgetss($zp, $length = null, $allowable_tags = null)
{
	$line = $length === null ? gzgets($zp) : gzgets($zp, $length);
	return $line === false ? false : strip_tags($line, $allowable_tags);
}

function gzencode($data, $level = -1, $encoding = 1)
{
	return \gzencode($data, $level, [1 => ZLIB_ENCODING_GZIP, 2 => ZLIB_ENCODING_DEFLATE][$encoding] ?? $encoding);
}
