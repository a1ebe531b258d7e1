<?php
/*
 * A database server of SQLite files (php8.2-sqlite3), which the mssql and msql replacements share: a server is a
 * directory (an absolute path, or a name under the system's temporary directory), a database its file <name>.sqlite,
 * and a query's result the rows it gave, with its columns' names, types, lengths and tables.
 */

namespace sqlite_server;

use SQLite3, SQLite3Result;

if (!class_exists('SQLite3')) return false;

final class Connection
{
	public ?SQLite3 $db = null;
	public string $database = '';
	public string $error = '';
	public int $affected = 0;

	public function __construct(public string $directory) {}

	/** Opens the database of the name (its file is made if asked); whether it is there. */
	public function select($name, $create = true)
	{
		$file = $this->file($name);
		if (!$create && !is_file($file)) return false;
		$this->db = new SQLite3($file);
		$this->db->enableExceptions(false);
		$this->database = $name;
		return true;
	}

	public function file($name) { return $this->directory . '/' . basename($name) . '.sqlite'; }

	/** The names of the databases of the server. */
	public function databases() { return array_map(fn($f) => basename($f, '.sqlite'), glob($this->directory . '/*.sqlite') ?: []); }
}

final class Result
{
	public int $row = 0;
	public int $field = 0;

	/** The columns (each name, type, length, table) and the rows (each a list of values). */
	public function __construct(public array $columns, public array $rows) {}
}

/** A connection to the server of the name. */
function connect($server)
{
	$directory = str_starts_with((string)$server, '/') ? $server : sys_get_temp_dir() . '/phalanger-sql/' . preg_replace('/[^\w.-]/', '_', $server ?: 'localhost');
	if (!is_dir($directory)) mkdir($directory, 0777, true);
	return new Connection($directory);
}

/** Runs the SQL: a result if it gives columns, true if not, false with the error noted if it fails. */
function query(Connection $connection, $sql, array $parameters = [])
{
	if ($connection->db === null) $connection->select('master');
	$statement = @$connection->db->prepare($sql);
	if ($statement === false) return fail($connection);
	foreach ($parameters as $name => $value) $statement->bindValue($name, $value);
	$result = @$statement->execute();
	if ($result === false) return fail($connection);
	$connection->affected = $connection->db->changes();
	if ($result->numColumns() === 0) return true;
	$rows = $types = [];
	while (($row = $result->fetchArray(SQLITE3_NUM)) !== false) {
		$types = $types ?: array_map(fn($i) => $result->columnType($i), array_keys($row));
		$rows[] = $row;
	}
	$columns = [];
	for ($i = 0; $i < $result->numColumns(); $i++) {
		$type = $types[$i] ?? false;
		$values = array_column($rows, $i);
		$columns[] = ['name' => $result->columnName($i), 'type' => $type === false ? 'text' : [SQLITE3_INTEGER => 'int', SQLITE3_FLOAT => 'real', SQLITE3_TEXT => 'char', SQLITE3_BLOB => 'blob', SQLITE3_NULL => 'text'][$type],
			'length' => max(array_map(fn($v) => strlen((string)$v), $values ?: ['']) ?: [0]), 'table' => table($sql)];
	}
	return new Result($columns, $rows);
}

function fail(Connection $connection)
{
	$connection->error = $connection->db->lastErrorMsg();
	return false;
}

/** The table that a query reads (its first FROM), or "". */
function table($sql) { return preg_match('/\bfrom\s+["`\[]?(\w+)/i', $sql, $m) ? $m[1] : ''; }

/** A result of a list of names under one column. */
function names($column, array $names) { return new Result([['name' => $column, 'type' => 'text', 'length' => max(array_map('strlen', $names ?: [''])), 'table' => '']], array_map(fn($n) => [$n], $names)); }

/** The next row of a result as a list, by column names, or both (each offset then its name); false past the end. */
function fetch(Result $result, $numeric, $associative)
{
	if ($result->row >= count($result->rows)) return false;
	$values = [];
	foreach ($result->rows[$result->row++] as $i => $value) {
		if ($numeric) $values[$i] = $value;
		if ($associative) $values[$result->columns[$i]['name']] = $value;
	}
	return $values;
}

function fetch_object(Result $result) { $row = fetch($result, false, true); return $row === false ? false : (object)$row; }

/** The value of a row's field (a column's offset or name). */
function value(Result $result, $row, $field)
{
	if (!isset($result->rows[$row])) return false;
	$index = is_int($field) || ctype_digit((string)$field) ? (int)$field : array_search($field, array_column($result->columns, 'name'));
	return $index === false ? false : ($result->rows[$row][$index] ?? false);
}

function seek(Result $result, $row)
{
	if ($row < 0 || $row >= count($result->rows)) return false;
	$result->row = $row;
	return true;
}

/** A column's facts, as an object: name, table, max_length, type, not_null, numeric. */
function field(Result $result, $offset = null)
{
	$offset ??= $result->field++;
	$column = $result->columns[$offset] ?? null;
	if ($column === null) return false;
	return (object)['name' => $column['name'], 'table' => $column['table'], 'column_source' => $column['table'], 'max_length' => $column['length'],
		'type' => $column['type'], 'not_null' => 0, 'numeric' => (int)in_array($column['type'], ['int', 'real'])];
}
