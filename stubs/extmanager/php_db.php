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

/** The database of the id; the call is refused (a warning and false) if none is open under it. */
function db($id) { return Databases::$open[$id] ?? throw new \DomainException("Unable to find dbm identifier $id"); }

/** Adds the key's value: 0, or 1 if the key is there already. */
function dbminsert($id, $key, $value) { return dba_insert($key, $value, db($id)) ? 0 : 1; }
function dbmreplace($id, $key, $value) { return dba_replace($key, $value, db($id)); }
function dbmfetch($id, $key) { return dba_fetch($key, db($id)); }
function dbmexists($id, $key) { return dba_exists($key, db($id)); }
function dbmdelete($id, $key) { return dba_delete($key, db($id)); }
function dbmfirstkey($id) { return dba_firstkey(db($id)); }
function dbmnextkey($id, $key) { return dba_nextkey(db($id)); }

function dbmclose($id)
{
	if (!isset(Databases::$open[$id])) return false;
	dba_close(Databases::$open[$id]);
	unset(Databases::$open[$id]);
	return true;
}

function dblist() { return 'This is dbm over dba, with the db4 (Berkeley DB) handler'; }
