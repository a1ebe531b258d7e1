<?php
/* zlib (PHP 8.2's): adds gzgetss, which PHP 8.2 lacks, from gzgets. */

if (!extension_loaded('zlib')) return false;

function gzgetss($zp, $length = null, $allowable_tags = null)
{
	$line = $length === null ? gzgets($zp) : gzgets($zp, $length);
	return $line === false ? false : strip_tags($line, $allowable_tags);
}
