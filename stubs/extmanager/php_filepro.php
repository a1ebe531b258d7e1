<?php
/*
 * Replacement of the filepro module: a reader of a filePro database directory, as PHP 4's filepro functions read it.
 * Its "map" file has a first line "map:<record length>:<unused>:<field count>" and then a line "<name>:<width>:<type>"
 * for each field. Its "key" file holds records of (record length + 20) bytes: a 20-byte header, whose first byte is not
 * 0 for a live record, then the fields in the map's order, each padded to its width.
 */

namespace php_filepro;

final class Database
{
	public static ?string $directory = null;
	public static int $length = 0;
	public static array $fields = [];
}

function filepro($directory)
{
	$map = @file("$directory/map", FILE_IGNORE_NEW_LINES);
	if ($map === false) {
		trigger_error("filepro(): Cannot open map: [2] No such file or directory", E_USER_WARNING);
		return false;
	}
	$header = explode(':', array_shift($map));
	if ($header[0] !== 'map' || count($header) < 4) {
		trigger_error('filepro(): Map file corrupt or encrypted', E_USER_WARNING);
		return false;
	}
	Database::$directory = $directory;
	Database::$length = (int)$header[1];
	Database::$fields = [];
	foreach (array_slice($map, 0, (int)$header[3]) as $line) {
		[$name, $width, $type] = array_pad(explode(':', $line), 3, '');
		Database::$fields[] = ['name' => $name, 'width' => (int)$width, 'type' => $type];
	}
	return true;
}

/** The field of the number, or false and a warning if there is no database or no such field. */
function field($function, $number)
{
	if (Database::$directory === null) {
		trigger_error("$function(): Must set database directory first!", E_USER_WARNING);
		return false;
	}
	if (!isset(Database::$fields[$number])) {
		trigger_error("$function(): Unable to locate field number $number.", E_USER_WARNING);
		return false;
	}
	return Database::$fields[$number];
}

function filepro_fieldcount() { return Database::$directory === null ? field('filepro_fieldcount', -1) : count(Database::$fields); }
function filepro_fieldname($number) { return ($field = field('filepro_fieldname', $number)) ? $field['name'] : false; }
function filepro_fieldtype($number) { return ($field = field('filepro_fieldtype', $number)) ? $field['type'] : false; }
function filepro_fieldwidth($number) { return ($field = field('filepro_fieldwidth', $number)) ? $field['width'] : false; }

/** The records of the key file. */
function records()
{
	$key = @file_get_contents(Database::$directory . '/key');
	return $key === false ? [] : str_split($key, Database::$length + 20);
}

function filepro_rowcount()
{
	if (Database::$directory === null) return field('filepro_rowcount', -1);
	return count(array_filter(records(), fn($record) => $record[0] !== "\0"));
}

function filepro_retrieve($row, $number)
{
	if (!field('filepro_retrieve', $number)) return false;
	$record = records()[$row] ?? null;
	if ($record === null) {
		trigger_error("filepro_retrieve(): Unable to locate row number $row.", E_USER_WARNING);
		return false;
	}
	$offset = 20 + array_sum(array_column(array_slice(Database::$fields, 0, $number), 'width'));
	return rtrim(substr($record, $offset, Database::$fields[$number]['width']));
}
