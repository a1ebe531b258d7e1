<?php
/*
 * ldap (php8.2-ldap): adds what PHP 8.2 lacks: ldap_sort, which orders the entries of a result by an attribute (as
 * ldap_get_entries gives them), and ldap_8859_to_t61 and ldap_t61_to_8859 through iconv's T.61.
 */

namespace php_ldap;

if (!extension_loaded('ldap')) return false;

final class Sorted
{
	/** The attribute that each sorted result is ordered by. */
	public static \WeakMap $by;
}
Sorted::$by = new \WeakMap();

function ldap_sort($link, $result, $sortfilter)
{
	Sorted::$by[$result] = strtolower($sortfilter);
	return true;
}

function ldap_get_entries($link, $result)
{
	$entries = \ldap_get_entries($link, $result);
	if ($entries === false || !isset(Sorted::$by[$result])) return $entries;
	$attribute = Sorted::$by[$result];
	$count = $entries['count'];
	unset($entries['count']);
	usort($entries, fn($a, $b) => strcmp($a[$attribute][0] ?? '', $b[$attribute][0] ?? ''));
	return ['count' => $count] + $entries;
}

function ldap_8859_to_t61($value) { return iconv('ISO-8859-1', 'T.61-8BIT', $value); }
function ldap_t61_to_8859($value) { return iconv('T.61-8BIT', 'ISO-8859-1', $value); }
