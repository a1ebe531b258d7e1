<?php
/*
 * Replacement of the msql module (msql_*): no mSQL server can be had, so a server is a directory of SQLite databases
 * (sqlite_server.php) and queries run as SQLite's SQL. As in PHP 4's msql, links and results are known by integer ids.
 */

namespace php_msql;

if ((require_once __DIR__ . '/sqlite_server.php') === false) return false;

use sqlite_server\Result;

final class State
{
	public static array $links = [], $results = [];
	public static $default = null, $error = '';
}

function link($id) { return State::$links[$id ?? State::$default] ?? null; }
function result($id) { return State::$results[$id] ?? null; }

/** Keeps a result (or true, or false with the link's error) under a new id. */
function keep($link, $result)
{
	if ($result === false) {
		State::$error = $link->error;
		trigger_error("msql_query(): {$link->error}", E_USER_WARNING);
		return false;
	}
	if ($result === true) return true;
	State::$results[$id = count(State::$results) + 1] = $result;
	return $id;
}

function msql_connect($hostname = 'localhost')
{
	State::$links[$id = count(State::$links) + 1] = \sqlite_server\connect($hostname);
	return State::$default = $id;
}

function msql_pconnect($hostname = 'localhost') { return msql_connect($hostname); }
function msql_close($link = null) { unset(State::$links[$link ?? State::$default]); return true; }
function msql_error() { return State::$error; }

function msql_select_db($database, $link = null)
{
	if (link($link)->select($database, false)) return true;
	State::$error = "Unknown database \"$database\"";
	trigger_error('msql_select_db(): ' . State::$error, E_USER_WARNING);
	return false;
}

function msql_selectdb($database, $link = null) { return msql_select_db($database, $link); }
function msql_create_db($database, $link = null) { $server = link($link); return !in_array($database, $server->databases()) && touch($server->file($database)); }
function msql_createdb($database, $link = null) { return msql_create_db($database, $link); }
function msql_drop_db($database, $link = null) { return @unlink(link($link)->file($database)); }
function msql_dropdb($database, $link = null) { return msql_drop_db($database, $link); }
function msql_list_dbs($link = null) { return keep(link($link), \sqlite_server\names('dbname', link($link)->databases())); }
function msql_listdbs($link = null) { return msql_list_dbs($link); }

function msql_list_tables($database, $link = null)
{
	$server = link($link);
	if ($server->database !== $database && !msql_select_db($database, $link)) return false;
	$tables = \sqlite_server\query($server, "SELECT name FROM sqlite_master WHERE type = 'table' ORDER BY name");
	return keep($server, \sqlite_server\names('tablename', array_column($tables->rows, 0)));
}

function msql_listtables($database, $link = null) { return msql_list_tables($database, $link); }

function msql_list_fields($database, $table, $link = null)
{
	$server = link($link);
	if ($server->database !== $database && !msql_select_db($database, $link)) return false;
	return keep($server, \sqlite_server\query($server, 'SELECT * FROM "' . str_replace('"', '""', $table) . '" LIMIT 0'));
}

function msql_listfields($database, $table, $link = null) { return msql_list_fields($database, $table, $link); }
function msql_query($query, $link = null) { return keep(link($link), \sqlite_server\query(link($link), $query)); }

function msql_db_query($database, $query, $link = null)
{
	return msql_select_db($database, $link) ? msql_query($query, $link) : false;
}

function msql($database, $query, $link = null) { return msql_db_query($database, $query, $link); }
function msql_affected_rows($result) { return link(null)->affected; }
function msql_fetch_row($result) { return \sqlite_server\fetch(result($result), true, false); }
function msql_fetch_array($result, $type = 3) { return \sqlite_server\fetch(result($result), (bool)($type & 2), (bool)($type & 1)); }
function msql_fetch_object($result) { return \sqlite_server\fetch_object(result($result)); }
function msql_fetch_field($result, $offset = null) { return \sqlite_server\field(result($result), $offset); }
function msql_field_seek($result, $offset) { result($result)->field = $offset; return true; }
function msql_data_seek($result, $row) { return \sqlite_server\seek(result($result), $row); }
function msql_result($result, $row, $field = 0) { return \sqlite_server\value(result($result), $row, $field); }
function msql_num_rows($result) { return count(result($result)->rows); }
function msql_numrows($result) { return msql_num_rows($result); }
function msql_num_fields($result) { return count(result($result)->columns); }
function msql_numfields($result) { return msql_num_fields($result); }
function msql_free_result($result) { unset(State::$results[$result]); return true; }
function msql_freeresult($result) { return msql_free_result($result); }
function msql_dbname($result, $i) { return \sqlite_server\value(result($result), $i, 0); }
function msql_tablename($result, $i) { return \sqlite_server\value(result($result), $i, 0); }
function msql_regcase($string) { return preg_replace_callback('/[a-z]/i', fn($m) => '[' . strtoupper($m[0]) . strtolower($m[0]) . ']', $string); }

function column($result, $offset, $key) { return result($result)->columns[$offset][$key] ?? false; }
function msql_field_name($result, $offset) { return column($result, $offset, 'name'); }
function msql_fieldname($result, $offset) { return column($result, $offset, 'name'); }
function msql_field_type($result, $offset) { return column($result, $offset, 'type'); }
function msql_fieldtype($result, $offset) { return column($result, $offset, 'type'); }
function msql_field_len($result, $offset) { return column($result, $offset, 'length'); }
function msql_fieldlen($result, $offset) { return column($result, $offset, 'length'); }
function msql_field_table($result, $offset) { return column($result, $offset, 'table'); }
function msql_fieldtable($result, $offset) { return column($result, $offset, 'table'); }
function msql_field_flags($result, $offset) { return ''; }
function msql_fieldflags($result, $offset) { return ''; }
