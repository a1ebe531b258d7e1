<?php
/*
 * Replacement of PHP 4's dbx module (dbx_*), which PHP 8.2 lacks, on the served pgsql module (php8.2-pgsql): a link and
 * a query's result are PHP 4's objects (link: handle, module, database; result: link, handle, flags, rows, cols, info,
 * data). Other database modules are not served here.
 */

namespace php_dbx;

if (!extension_loaded('pgsql')) return false;

const DBX_PGSQL = 3, DBX_RESULT_INFO = 1, DBX_RESULT_INDEX = 2, DBX_RESULT_ASSOC = 4, DBX_COLNAMES_UPPERCASE = 16,
	DBX_COLNAMES_LOWERCASE = 32, DBX_CMP_NATIVE = 1, DBX_CMP_TEXT = 2, DBX_CMP_NUMBER = 4, DBX_CMP_ASC = 8, DBX_CMP_DESC = 16;

/** Connects to the database ("host" or "host:port"); the link, or false and a warning. */
function dbx_connect($module, $host, $database, $username, $password, $persistent = false)
{
	if ($module !== DBX_PGSQL && strtolower((string)$module) !== 'pgsql') {
		trigger_error("dbx_connect(): dbx: module '$module' is not available", E_USER_WARNING);
		return false;
	}
	[$host, $port] = array_pad(explode(':', $host, 2), 2, null);
	$handle = pg_connect("host=$host" . ($port ? " port=$port" : '') . " dbname=$database user=$username password=$password");
	if ($handle === false) return false;
	$link = new \stdClass();
	$link->handle = $handle;
	$link->module = DBX_PGSQL;
	$link->database = $database;
	return $link;
}

function dbx_close($link) { return pg_close($link->handle); }
function dbx_error($link) { return pg_last_error($link->handle); }

/** Runs the query: a result object for rows, 1 for a statement without them, 0 on an error. */
function dbx_query($link, $sql, $flags = DBX_RESULT_INDEX | DBX_RESULT_INFO | DBX_RESULT_ASSOC)
{
	$handle = @pg_query($link->handle, $sql);
	if ($handle === false) return 0;
	if (pg_num_fields($handle) === 0) return 1;
	$flags |= DBX_RESULT_INDEX;
	$case = fn($name) => $flags & DBX_COLNAMES_UPPERCASE ? strtoupper($name) : ($flags & DBX_COLNAMES_LOWERCASE ? strtolower($name) : $name);
	$result = new \stdClass();
	$result->link = $link;
	$result->handle = $handle;
	$result->flags = $flags;
	$result->rows = pg_num_rows($handle);
	$result->cols = pg_num_fields($handle);
	$names = [];
	for ($i = 0; $i < $result->cols; $i++) $names[] = $case(pg_field_name($handle, $i));
	if ($flags & DBX_RESULT_INFO) {
		$result->info = ['name' => $names, 'type' => []];
		for ($i = 0; $i < $result->cols; $i++) $result->info['type'][] = pg_field_type($handle, $i);
	}
	$result->data = [];
	while (($row = pg_fetch_row($handle)) !== false)
		$result->data[] = $flags & DBX_RESULT_ASSOC ? $row + array_combine($names, $row) : $row;
	return $result;
}

/** Orders two rows by the column: as they are, as text or as numbers, ascending or descending; -1, 0 or 1. */
function dbx_compare($row_a, $row_b, $column, $flags = DBX_CMP_ASC | DBX_CMP_NATIVE)
{
	$a = $row_a[$column] ?? null;
	$b = $row_b[$column] ?? null;
	$order = $flags & DBX_CMP_TEXT ? strcmp((string)$a, (string)$b) : ($flags & DBX_CMP_NUMBER ? (float)$a <=> (float)$b : $a <=> $b);
	return ($flags & DBX_CMP_DESC ? -1 : 1) * ($order <=> 0);
}

/** Sorts the result's rows with the compare function (a .NET one, or PHP's of that name). */
function dbx_sort($result, $compare)
{
	usort($result->data, fn($a, $b) => (int)call_user_func($compare, $a, $b));
	return true;
}
