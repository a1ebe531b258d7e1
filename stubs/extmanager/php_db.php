<?php
/*
 * Replacement of the dbm functions of PHP 4's db module, which PHP 8.2 lacks, on dba (php8.2-dba) with its db4
 * (Berkeley DB) handler. As in PHP 4, a database is known by an integer id.
 */

namespace php_db;

if (!extension_loaded('dba') || !in_array('db4', dba_handlers())) return false;

final class Databases
{
	public static array $open = [];
}

/** Opens the database file: "r" to read, "w" to read and write, "c" to create if need be, "n" anew; false if it can't. */
function dbmopen($filename, $mode)
{
	$handle = dba_open($filename, $mode, 'db4');
	if ($handle === false) return false;
	Databases::$open[$id = max([0, ...array_keys(Databases::$open)]) + 1] = $handle;
	return $id;
}

/** The database of the id; false and a warning if none is open under it. */
function db($id)
{
	if (!isset(Databases::$open[$id])) trigger_error(substr(debug_backtrace(0, 2)[1]['function'], 7) . "(): Unable to find dbm identifier $id", E_USER_WARNING);
	return Databases::$open[$id] ?? false;
}

/** Adds the key's value: 0, or 1 if the key is there already. */
function dbminsert($id, $key, $value) { return ($db = db($id)) ? (dba_insert($key, $value, $db) ? 0 : 1) : false; }
function dbmreplace($id, $key, $value) { return ($db = db($id)) ? dba_replace($key, $value, $db) : false; }
function dbmfetch($id, $key) { return ($db = db($id)) ? dba_fetch($key, $db) : false; }
function dbmexists($id, $key) { return ($db = db($id)) ? dba_exists($key, $db) : false; }
function dbmdelete($id, $key) { return ($db = db($id)) ? dba_delete($key, $db) : false; }
function dbmfirstkey($id) { return ($db = db($id)) ? dba_firstkey($db) : false; }
function dbmnextkey($id, $key) { return ($db = db($id)) ? dba_nextkey($db) : false; }

function dbmclose($id)
{
	if (!isset(Databases::$open[$id])) return false;
	dba_close(Databases::$open[$id]);
	unset(Databases::$open[$id]);
	return true;
}

function dblist() { return 'This is dbm over dba, with the db4 (Berkeley DB) handler'; }
