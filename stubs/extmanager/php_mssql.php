<?php
/*
 * Replacement of the mssql module (mssql_*): no SQL Server can be had, so a server is a directory of SQLite databases
 * (sqlite_server.php) and queries run as SQLite's SQL. Stored procedures are this replacement's own plain kind:
 * "CREATE PROCEDURE name AS statement" (through mssql_query) keeps one SQLite statement under the name, whose @names
 * are its parameters. mssql_init(name) makes a statement of it, mssql_bind binds a variable to a parameter ("@a"), and
 * mssql_execute runs it with the input values; each output parameter ("@sum") gets the value of the first row's column
 * of its name without the @ ("sum"), which comes back to the bound variable. RETVAL gets 0.
 */

namespace php_mssql;

if ((require_once __DIR__ . '/sqlite_server.php') === false) return false;

use sqlite_server\Connection, sqlite_server\Result;

const MSSQL_ASSOC = 1, MSSQL_NUM = 2, MSSQL_BOTH = 3;

final class Statement
{
	public array $parameters = [];
	public function __construct(public Connection $link, public string $name) {}
}

final class State
{
	public static ?Connection $default = null;
	public static string $message = '';
}

function link($link) { return $link ?? State::$default; }

function mssql_connect($servername = 'localhost', $username = '', $password = '', $new_link = false)
{
	return State::$default = \sqlite_server\connect($servername);
}

function mssql_pconnect(...$args) { return mssql_connect(...$args); }
function mssql_close($link = null) { if (link($link) === State::$default) State::$default = null; return true; }
function mssql_select_db($database_name, $link = null) { return link($link)->select($database_name); }
function mssql_get_last_message() { return State::$message; }
function mssql_min_error_severity($severity) {}
function mssql_min_message_severity($severity) {}

/** Runs the query: a result for rows, true for a statement without them; false and a warning if it fails. */
function mssql_query($query, $link = null, $batch_size = 0)
{
	$link = link($link);
	if (preg_match('/^\s*create\s+proc(?:edure)?\s+(\w+)\s+as\s+(.*)$/is', $query, $m)) {
		$result = \sqlite_server\query($link, 'CREATE TABLE IF NOT EXISTS sys_procedures (name TEXT PRIMARY KEY, body TEXT)');
		$result = $result ? \sqlite_server\query($link, 'INSERT OR REPLACE INTO sys_procedures VALUES (:name, :body)', [':name' => $m[1], ':body' => $m[2]]) : false;
	} else {
		$result = \sqlite_server\query($link, $query);
	}
	if ($result === false) {
		State::$message = $link->error;
		trigger_error("mssql_query(): message: {$link->error} (severity 16)", E_USER_WARNING);
	}
	return $result;
}

function mssql_rows_affected($link) { return link($link)->affected; }
function mssql_fetch_row($result) { return \sqlite_server\fetch($result, true, false); }
function mssql_fetch_assoc($result) { return \sqlite_server\fetch($result, false, true); }
function mssql_fetch_array($result, $type = MSSQL_BOTH) { return \sqlite_server\fetch($result, (bool)($type & MSSQL_NUM), (bool)($type & MSSQL_ASSOC)); }
function mssql_fetch_object($result) { return \sqlite_server\fetch_object($result); }
function mssql_fetch_field($result, $offset = null) { return \sqlite_server\field($result, $offset); }
function mssql_fetch_batch($result) { return 0; }
function mssql_field_length($result, $offset = -1) { return $result->columns[$offset < 0 ? $result->field : $offset]['length'] ?? false; }
function mssql_field_name($result, $offset = -1) { return $result->columns[$offset < 0 ? $result->field : $offset]['name'] ?? false; }
function mssql_field_type($result, $offset = -1) { return $result->columns[$offset < 0 ? $result->field : $offset]['type'] ?? false; }
function mssql_field_seek($result, $offset) { $result->field = $offset; return isset($result->columns[$offset]); }
function mssql_num_fields($result) { return count($result->columns); }
function mssql_num_rows($result) { return count($result->rows); }
function mssql_result($result, $row, $field) { return \sqlite_server\value($result, $row, $field); }
function mssql_data_seek($result, $row) { return \sqlite_server\seek($result, $row); }
function mssql_free_result($result) { return true; }
function mssql_next_result($result) { return false; }
function mssql_free_statement($stmt) { return true; }

/** A GUID's 16 bytes as SQL Server writes it ("6F9619FF-8B86-D011-B42D-00C04FC964FF"). */
function mssql_guid_string($binary, $short_format = false)
{
	$hex = strtoupper(bin2hex(strrev(substr($binary, 0, 4)) . strrev(substr($binary, 4, 2)) . strrev(substr($binary, 6, 2)) . substr($binary, 8)));
	return $short_format ? $hex : substr($hex, 0, 8) . '-' . substr($hex, 8, 4) . '-' . substr($hex, 12, 4) . '-' . substr($hex, 16, 4) . '-' . substr($hex, 20);
}

function mssql_init($sp_name, $link = null) { return new Statement(link($link), $sp_name); }

function mssql_bind($stmt, $param_name, &$var, $type, $is_output = false, $is_null = false, $maxlen = -1)
{
	$stmt->parameters[$param_name] = ['var' => &$var, 'output' => (bool)$is_output, 'null' => (bool)$is_null];
	return true;
}

/** Runs the procedure with the bound input values, sets the output variables; a result for rows, else true. */
function mssql_execute($stmt, $skip_results = false)
{
	$body = \sqlite_server\query($stmt->link, 'SELECT body FROM sys_procedures WHERE name = :name', [':name' => $stmt->name]);
	if ($body === false || !$body->rows) {
		State::$message = "Could not find stored procedure '{$stmt->name}'.";
		trigger_error("mssql_execute(): message: " . State::$message . " (severity 16)", E_USER_WARNING);
		return false;
	}
	$sql = $body->rows[0][0];
	$inputs = [];
	foreach ($stmt->parameters as $name => $parameter)
		if (!$parameter['output'] && $name !== 'RETVAL' && str_contains($sql, $name)) $inputs[$name] = $parameter['null'] ? null : $parameter['var'];
	$result = \sqlite_server\query($stmt->link, $sql, $inputs);
	if ($result === false) {
		State::$message = $stmt->link->error;
		trigger_error("mssql_execute(): message: {$stmt->link->error} (severity 16)", E_USER_WARNING);
		return false;
	}
	foreach ($stmt->parameters as $name => &$parameter) {
		if ($name === 'RETVAL') $parameter['var'] = 0;
		elseif ($parameter['output'] && $result instanceof Result) $parameter['var'] = \sqlite_server\value($result, 0, ltrim($name, '@'));
	}
	return $skip_results || !$result instanceof Result ? true : $result;
}
