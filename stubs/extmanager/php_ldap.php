<?php
/*
 * ldap (php8.2-ldap): adds what PHP 8.2 lacks: ldap_sort, which orders the entries of a result by an attribute (as
 * ldap_get_entries, ldap_first_entry and ldap_next_entry give them), and ldap_8859_to_t61 and ldap_t61_to_8859 through iconv's T.61.
 */

namespace php_ldap;

if (!extension_loaded('ldap')) return false;

final class Sorted
{
	/** The attribute that each sorted result is ordered by; the first entry of each, and the entry after each entry. */
	public static \WeakMap $by, $first, $next;
}
Sorted::$by = new \WeakMap();
Sorted::$first = new \WeakMap();
Sorted::$next = new \WeakMap();

function ldap_sort($link, $result, $sortfilter)
{
	Sorted::$by[$result] = strtolower($sortfilter);
	for ($entries = [], $entry = \ldap_first_entry($link, $result); $entry; $entry = \ldap_next_entry($link, $entry)) $entries[] = $entry;
	usort($entries, fn($a, $b) => strcmp(@ldap_get_values($link, $a, $sortfilter)[0] ?? '', @ldap_get_values($link, $b, $sortfilter)[0] ?? ''));
	Sorted::$first[$result] = $entries[0] ?? false;
	foreach ($entries as $i => $entry) Sorted::$next[$entry] = $entries[$i + 1] ?? false;
	return true;
}

function ldap_first_entry($link, $result) { return isset(Sorted::$first[$result]) ? Sorted::$first[$result] : \ldap_first_entry($link, $result); }
function ldap_next_entry($link, $entry) { return isset(Sorted::$next[$entry]) ? Sorted::$next[$entry] : \ldap_next_entry($link, $entry); }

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
