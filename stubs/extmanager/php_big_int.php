<?php
/*
 * Replacement of the big_int module (bi_*), which PHP 8.2 lacks, on GMP (php8.2-gmp). A number is a GMP object, which
 * the .NET side holds as a "big_int" resource; each argument may also be a decimal string or an integer.
 */

namespace php_big_int;

use GMP, ValueError, TypeError, DomainException;

if (!extension_loaded('gmp')) return false;

/** The number of a big_int, a decimal string or an integer; the call is refused if it is none. */
function num($value)
{
	if ($value instanceof GMP) return $value;
	try {
		return gmp_init(is_string($value) ? trim($value) : (int)$value, 10);
	} catch (ValueError | TypeError $e) {
		throw new DomainException("'$value' is not a number");
	}
}

function bi_from_str($str, $base = 10)
{
	try {
		return gmp_init(trim($str), $base);
	} catch (ValueError $e) {
		return false;
	}
}

function bi_to_str($num, $base = 10) { return gmp_strval(num($num), $base); }
function bi_base_convert($num, $base_from, $base_to) { $n = bi_from_str($num, $base_from); return $n === false ? false : gmp_strval($n, $base_to); }
function bi_info() { return ['version' => '0.2', 'gmp_version' => GMP_VERSION, 'rand_functions' => ['mt_rand']]; }

function bi_add($a, $b) { return gmp_add(num($a), num($b)); }
function bi_sub($a, $b) { return gmp_sub(num($a), num($b)); }
function bi_mul($a, $b) { return gmp_mul(num($a), num($b)); }
function bi_muladd($a, $b, $c) { return gmp_add(gmp_mul(num($a), num($b)), num($c)); }
function bi_div($a, $b) { return gmp_div_q(num($a), num($b)); }
function bi_divmod($a, $b) { return gmp_div_qr(num($a), num($b)); }
function bi_div_extended($a, $b) { return gmp_div_qr(num($a), num($b)); }
function bi_pow($a, $power) { return gmp_pow(num($a), (int)$power); }
function bi_sqr($a) { return gmp_mul(num($a), num($a)); }
function bi_sqrt($a) { return gmp_sqrt(num($a)); }
function bi_sqr_rem($a) { return gmp_sqrtrem(num($a)); }
function bi_abs($a) { return gmp_abs(num($a)); }
function bi_neg($a) { return gmp_neg(num($a)); }
function bi_inc($a) { return gmp_add(num($a), 1); }
function bi_dec($a) { return gmp_sub(num($a), 1); }
function bi_fact($n) { return gmp_fact((int)$n); }

function bi_cmp($a, $b) { return gmp_cmp(num($a), num($b)) <=> 0; }
function bi_cmp_abs($a, $b) { return gmp_cmp(gmp_abs(num($a)), gmp_abs(num($b))) <=> 0; }
function bi_sign($a) { return gmp_sign(num($a)); }
function bi_is_zero($a) { return gmp_sign(num($a)) === 0; }
function bi_is_one($a) { return gmp_cmp(num($a), 1) === 0; }
function bi_is_prime($a) { return gmp_prob_prime(num($a)) > 0; }
function bi_next_prime($a) { return gmp_nextprime(num($a)); }
function bi_miller_test($a, $base) { return gmp_prob_prime(num($a)) > 0; }

function bi_gcd($a, $b) { return gmp_gcd(num($a), num($b)); }
function bi_gcd_extended($a, $b) { $r = gmp_gcdext(num($a), num($b)); return [$r['g'], $r['s'], $r['t']]; }
function bi_invmod($a, $m) { return gmp_invert(num($a), num($m)); }
function bi_jacobi($a, $b) { return gmp_jacobi(num($a), num($b)); }

function bi_absmod($a, $m) { return gmp_mod(num($a), num($m)); }
function bi_addmod($a, $b, $m) { return gmp_mod(gmp_add(num($a), num($b)), num($m)); }
function bi_submod($a, $b, $m) { return gmp_mod(gmp_sub(num($a), num($b)), num($m)); }
function bi_mulmod($a, $b, $m) { return gmp_mod(gmp_mul(num($a), num($b)), num($m)); }
function bi_sqrmod($a, $m) { return gmp_mod(gmp_mul(num($a), num($a)), num($m)); }
function bi_powmod($a, $power, $m) { return gmp_powm(num($a), num($power), num($m)); }
function bi_factmod($n, $m) { return gmp_mod(gmp_fact((int)$n), num($m)); }
function bi_cmpmod($a, $b, $m) { return gmp_cmp(gmp_mod(num($a), num($m)), gmp_mod(num($b), num($m))) <=> 0; }

function bi_and($a, $b) { return gmp_and(num($a), num($b)); }
function bi_or($a, $b) { return gmp_or(num($a), num($b)); }
function bi_xor($a, $b) { return gmp_xor(num($a), num($b)); }
function bi_andnot($a, $b) { return gmp_and(num($a), gmp_com(num($b))); }
function bi_lshift($a, $bits) { return gmp_mul(num($a), gmp_pow(2, (int)$bits)); }
function bi_rshift($a, $bits) { return gmp_div_q(num($a), gmp_pow(2, (int)$bits), GMP_ROUND_MINUSINF); }

function bi_set_bit($a, $bit) { $n = gmp_init(gmp_strval(num($a))); gmp_setbit($n, (int)$bit, true); return $n; }
function bi_clr_bit($a, $bit) { $n = gmp_init(gmp_strval(num($a))); gmp_clrbit($n, (int)$bit); return $n; }
function bi_inv_bit($a, $bit) { return gmp_testbit(num($a), (int)$bit) ? bi_clr_bit($a, $bit) : bi_set_bit($a, $bit); }
function bi_test_bit($a, $bit) { return gmp_testbit(num($a), (int)$bit) ? 1 : 0; }
function bi_bit1_cnt($a) { return gmp_popcount(gmp_abs(num($a))); }
function bi_bit_len($a) { return gmp_sign(num($a)) === 0 ? 0 : strlen(gmp_strval(gmp_abs(num($a)), 2)); }
function bi_scan0_bit($a, $start) { return gmp_scan0(num($a), (int)$start); }
function bi_scan1_bit($a, $start) { return gmp_scan1(num($a), (int)$start); }
function bi_hamming_distance($a, $b) { return gmp_hamdist(gmp_abs(num($a)), gmp_abs(num($b))); }

/** The bits of the number from the start bit, as many as the length, inverted if asked. */
function bi_subint($a, $start, $length, $invert = false)
{
	$mask = gmp_sub(gmp_pow(2, (int)$length), 1);
	$bits = gmp_and(gmp_div_q(gmp_abs(num($a)), gmp_pow(2, (int)$start)), $mask);
	return $invert ? gmp_xor($bits, $mask) : $bits;
}

function bi_rand($bits, $rand_func = null) { return gmp_random_bits(max(1, (int)$bits)); }

/** The number's bytes, least significant first, with its sign in a last byte if asked. */
function bi_serialize($a, $with_sign = false)
{
	$bytes = strrev(gmp_export(gmp_abs(num($a))));
	return $with_sign ? $bytes . (gmp_sign(num($a)) < 0 ? "\x01" : "\x00") : $bytes;
}

function bi_unserialize($bytes, $with_sign = false)
{
	$negative = $with_sign && substr($bytes, -1) === "\x01";
	if ($with_sign) $bytes = substr($bytes, 0, -1);
	$n = $bytes === '' ? gmp_init(0) : gmp_import(strrev($bytes));
	return $negative ? gmp_neg($n) : $n;
}
