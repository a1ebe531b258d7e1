<?php
/*
 * Replacement of the interbase module (ibase_*), which PHP 8.2 lacks, on PDO_Firebird (php8.2-interbase) against a
 * Firebird server. Links, transactions, queries, results, blobs and service handles are objects of this file, which
 * the .NET side holds as resources. A blob's id is its content: ibase_blob_close gives it, to be bound to a query, and
 * ibase_blob_open reads it. Backup, restore, maintenance and information go through Firebird's gbak, gfix, fbstat and
 * fbsvcmgr. PDO can't
 * receive Firebird's events or name cursors: those calls warn and give false. Users are managed through the service
 * manager (fbsvcmgr).
 */

namespace php_interbase;

use PDO, PDOException, PDOStatement;

if (!extension_loaded('pdo_firebird')) return false;

final class Link
{
	public ?Transaction $transaction = null;
	public int $affected = 0;
	public function __construct(public ?PDO $pdo, public string $database, public string $user, public string $password) {}
}

final class Transaction
{
	public function __construct(public Link $link) {}
}

final class Query
{
	public function __construct(public Link $link, public string $sql, public PDOStatement $statement) {}
}

final class Result
{
	public function __construct(public PDOStatement $statement, public ?Link $link = null) {}
}

final class Blob
{
	public int $position = 0;
	public function __construct(public ?Link $link, public string $data = '') {}
}

final class Service
{
	public function __construct(public string $host, public string $user, public string $password) {}
}

final class State
{
	public static ?Link $default = null;
	public static array $error = [false, false];
	public static array $formats = [];
}

const IBASE_TIMESTAMP = 1, IBASE_DATE = 2, IBASE_TIME = 4;

/** Notes the error of a PDO call, warns as PHP's ibase does, and gives false. */
function failed($function, PDOException $e)
{
	State::$error = [$e->errorInfo[2] ?? $e->getMessage(), $e->errorInfo[1] ?? $e->getCode()];
	trigger_error("$function(): " . State::$error[0], E_USER_WARNING);
	return false;
}

/** The link of the arguments (a link or a transaction's), else the default one; the arguments left. */
function link_of(array &$args)
{
	foreach ($args as $i => $arg) {
		if ($arg instanceof Link || $arg instanceof Transaction) {
			array_splice($args, $i, 1);
			return $arg instanceof Link ? $arg : $arg->link;
		}
	}
	return State::$default;
}

function ibase_connect($database, $username = '', $password = '', $charset = null, $buffers = 0, $dialect = 3, $role = null)
{
	$dsn = "firebird:dbname=$database" . ($charset ? ";charset=$charset" : '') . ($role ? ";role=$role" : '') . ";dialect=$dialect";
	try {
		$pdo = new PDO($dsn, $username, $password, [PDO::ATTR_ERRMODE => PDO::ERRMODE_EXCEPTION]);
	} catch (PDOException $e) {
		return failed('ibase_connect', $e);
	}
	foreach (State::$formats as $attribute => $format) $pdo->setAttribute($attribute, $format);
	return State::$default = new Link($pdo, $database, $username, $password);
}

function ibase_pconnect(...$args) { return ibase_connect(...$args); }

function ibase_close($link = null)
{
	$link = $link ?? State::$default;
	if ($link === State::$default) State::$default = null;
	if ($link !== null) $link->pdo = null;
	return true;
}

function ibase_drop_db($link = null)
{
	$link = $link ?? State::$default;
	if ($link === null) return false;
	$link->pdo = null;
	$sql = "CONNECT '{$link->database}' USER '{$link->user}' PASSWORD '{$link->password}'; DROP DATABASE;";
	exec('echo ' . escapeshellarg($sql) . ' | isql-fb -q 2>&1', $output, $status);
	return $status === 0;
}

#region Transactions

function ibase_trans(...$args)
{
	$link = link_of($args);
	try {
		if ($link->transaction === null) {
			$link->pdo->setAttribute(PDO::ATTR_AUTOCOMMIT, false);
			$link->pdo->beginTransaction();
			$link->transaction = new Transaction($link);
		}
	} catch (PDOException $e) {
		return failed('ibase_trans', $e);
	}
	return $link->transaction;
}

/** Ends the link's transaction (the statements of a link without one commit themselves), starting another if asked. */
function end_transaction($target, $commit, $retain, $function)
{
	$link = $target instanceof Transaction ? $target->link : ($target ?? State::$default);
	if ($link->transaction === null) return true;
	try {
		$commit ? $link->pdo->commit() : $link->pdo->rollBack();
		if ($retain) $link->pdo->beginTransaction();
		else {
			$link->pdo->setAttribute(PDO::ATTR_AUTOCOMMIT, true);
			$link->transaction = null;
		}
	} catch (PDOException $e) {
		return failed($function, $e);
	}
	return true;
}

function ibase_commit($target = null) { return end_transaction($target, true, false, 'ibase_commit'); }
function ibase_rollback($target = null) { return end_transaction($target, false, false, 'ibase_rollback'); }
function ibase_commit_ret($target = null) { return end_transaction($target, true, true, 'ibase_commit_ret'); }
function ibase_rollback_ret($target = null) { return end_transaction($target, false, true, 'ibase_rollback_ret'); }

#endregion

#region Queries and results

/** Runs a prepared statement with the arguments: a result if it gives rows, else the count of rows changed or true. */
function run(Link $link, PDOStatement $statement, array $args, $function)
{
	State::$error = [false, false];
	try {
		$statement->execute(array_values($args));
	} catch (PDOException $e) {
		return failed($function, $e);
	}
	if ($statement->columnCount() > 0) return new Result($statement, $link);
	$link->affected = $statement->rowCount();
	return $link->affected > 0 ? $link->affected : true;
}

function ibase_query(...$args)
{
	$link = link_of($args);
	$sql = array_shift($args);
	try {
		$statement = $link->pdo->prepare($sql);
	} catch (PDOException $e) {
		return failed('ibase_query', $e);
	}
	return run($link, $statement, $args, 'ibase_query');
}

function ibase_prepare(...$args)
{
	$link = link_of($args);
	try {
		return new Query($link, $args[0], $link->pdo->prepare($args[0]));
	} catch (PDOException $e) {
		return failed('ibase_prepare', $e);
	}
}

/** Runs the query with the arguments, prepared anew so that it runs in the link's transaction of now. */
function ibase_execute(Query $query, ...$args)
{
	try {
		$query->statement = $query->link->pdo->prepare($query->sql);
	} catch (PDOException $e) {
		return failed('ibase_execute', $e);
	}
	return run($query->link, $query->statement, $args, 'ibase_execute');
}

function ibase_free_query(Query $query) { unset($query->statement); return true; }
function ibase_free_result(Result $result) { unset($result->statement); return true; }
function ibase_affected_rows($target = null) { return ($target instanceof Transaction ? $target->link : ($target ?? State::$default))->affected; }

function ibase_fetch_row(Result $result, $flags = 0) { return $result->statement->fetch(PDO::FETCH_NUM); }
function ibase_fetch_assoc(Result $result, $flags = 0) { return $result->statement->fetch(PDO::FETCH_ASSOC); }
function ibase_fetch_object(Result $result, $flags = 0) { return $result->statement->fetch(PDO::FETCH_OBJ); }

function ibase_num_fields(Result $result) { return $result->statement->columnCount(); }

/** A column's name, alias, table (relation), length and type; its table and type are Firebird's of the query's first FROM. */
function ibase_field_info(Result $result, $index)
{
	if ($index < 0 || $index >= $result->statement->columnCount()) return false;
	$meta = $result->statement->getColumnMeta($index);
	if ($meta === false) return false;
	$type = [PDO::PARAM_INT => 'INTEGER', PDO::PARAM_STR => 'VARCHAR', PDO::PARAM_BOOL => 'BOOLEAN', PDO::PARAM_LOB => 'BLOB'][$meta['pdo_type']] ?? 'VARCHAR';
	$relation = preg_match('/\bfrom\s+"?(\w+)/i', $result->statement->queryString, $m) ? strtoupper($m[1]) : '';
	$field = $result->link->pdo->prepare('SELECT f.RDB$FIELD_TYPE, f.RDB$FIELD_SCALE FROM RDB$RELATION_FIELDS r JOIN RDB$FIELDS f ON f.RDB$FIELD_NAME = r.RDB$FIELD_SOURCE WHERE r.RDB$RELATION_NAME = ? AND r.RDB$FIELD_NAME = ?');
	$field->execute([$relation, $meta['name']]);
	[$code, $scale] = $field->fetch(PDO::FETCH_NUM) ?: [null, 0];
	if ($code === null) $relation = '';
	elseif ($scale < 0) $type = sprintf('NUMERIC(%d,%d)', [7 => 4, 8 => 9][$code] ?? 18, -$scale);
	else $type = [7 => 'SMALLINT', 8 => 'INTEGER', 10 => 'FLOAT', 12 => 'DATE', 13 => 'TIME', 14 => 'CHAR', 16 => 'BIGINT', 23 => 'BOOLEAN',
		27 => 'DOUBLE PRECISION', 35 => 'TIMESTAMP', 37 => 'VARCHAR', 261 => 'BLOB'][$code] ?? 'UNKNOWN';
	$info = [$meta['name'], $meta['name'], $relation, $meta['len'], $type];
	return $info + ['name' => $meta['name'], 'alias' => $meta['name'], 'relation' => $relation, 'length' => $meta['len'], 'type' => $type];
}

/** The count of the query's parameters: its question marks outside quotes. */
function ibase_num_params(Query $query)
{
	return preg_match_all("/'(?:[^']|'')*'|\"(?:[^\"]|\"\")*\"|(\?)/", $query->sql, $m) ? count(array_filter($m[1])) : 0;
}

function ibase_param_info(Query $query, $index)
{
	if ($index < 0 || $index >= ibase_num_params($query)) return false;
	return [0 => '', 1 => '', 2 => '', 3 => 0, 4 => 'VARCHAR', 'name' => '', 'alias' => '', 'relation' => '', 'length' => 0, 'type' => 'VARCHAR'];
}

function ibase_name_result(Result $result, $name)
{
	trigger_error('ibase_name_result(): cursor names are not available over PDO_Firebird', E_USER_WARNING);
	return false;
}

function ibase_errmsg() { return State::$error[0]; }
function ibase_errcode() { return State::$error[1]; }

function ibase_gen_id($generator, $increment = 1, $link = null)
{
	$link = $link ?? State::$default;
	try {
		return (int)$link->pdo->query("SELECT GEN_ID($generator, " . (int)$increment . ") FROM RDB\$DATABASE")->fetchColumn();
	} catch (PDOException $e) {
		return failed('ibase_gen_id', $e);
	}
}

/** Sets the format of fetched timestamps, dates or times (strftime's, as PDO_Firebird takes it). */
function ibase_timefmt($format, $columntype = IBASE_TIMESTAMP)
{
	$attribute = [IBASE_TIMESTAMP => PDO::FB_TIMESTAMP_FORMAT, IBASE_DATE => PDO::FB_DATE_FORMAT, IBASE_TIME => PDO::FB_TIME_FORMAT][$columntype] ?? null;
	if ($attribute === null) return false;
	State::$formats[$attribute] = $format;
	if (State::$default) State::$default->pdo->setAttribute($attribute, $format);
	return true;
}

#endregion

#region Blobs

/** The blob id of the arguments, after an optional link. */
function blob_id(array $args) { $link = link_of($args); return [$link, (string)$args[0]]; }

function ibase_blob_create($link = null) { return new Blob($link ?? State::$default); }
function ibase_blob_add(Blob $blob, $data) { $blob->data .= $data; return true; }
function ibase_blob_close(Blob $blob) { return $blob->data; }
function ibase_blob_cancel(Blob $blob) { $blob->data = ''; return true; }
function ibase_blob_open(...$args) { [$link, $id] = blob_id($args); return new Blob($link, $id); }

function ibase_blob_get(Blob $blob, $length)
{
	$part = substr($blob->data, $blob->position, $length);
	$blob->position += strlen($part);
	return $part === '' ? false : $part;
}

function ibase_blob_info(...$args)
{
	[, $id] = blob_id($args);
	$info = [strlen($id), 1, strlen($id), false, $id === ''];
	return $info + ['length' => $info[0], 'numseg' => 1, 'maxseg' => $info[2], 'stream' => false, 'isnull' => $info[4]];
}

function ibase_blob_echo(...$args) { [, $id] = blob_id($args); echo $id; return true; }

function ibase_blob_import(...$args)
{
	$link = link_of($args);
	$data = is_string($args[0]) && is_file($args[0]) ? file_get_contents($args[0]) : stream_get_contents($args[0]);
	return $data === false ? false : $data;
}

#endregion

#region Services, users and events

function ibase_service_attach($host, $dba_username, $dba_password) { return new Service($host, $dba_username, $dba_password); }
function ibase_service_detach(Service $service) { return true; }

/** Runs one of Firebird's tools (its arguments naming the credentials as %s); its output, or false and a warning. */
function tool(Service $service, $command, $function)
{
	$credentials = str_starts_with($command, 'fbsvcmgr') ? 'user %s password %s' : '-user %s -password %s';
	$command = sprintf($command, sprintf($credentials, escapeshellarg($service->user), escapeshellarg($service->password)));
	exec($command . ' 2>&1', $output, $status);
	if ($status === 0) return implode("\n", $output);
	trigger_error("$function(): " . implode(' ', $output), E_USER_WARNING);
	return false;
}

/** Manages a user through the service manager (add, modify or delete, with the user's password and names). */
function users(Service $service, $action, $user, $password, $first, $middle, $last, $function)
{
	$command = 'fbsvcmgr ' . escapeshellarg("{$service->host}:service_mgr") . " %s action_{$action}_user sec_username " . escapeshellarg($user);
	foreach (['sec_password' => $password, 'sec_firstname' => $first, 'sec_middlename' => $middle, 'sec_lastname' => $last] as $name => $value)
		if ($value !== null) $command .= " $name " . escapeshellarg($value);
	return tool($service, $command, $function) !== false;
}

function ibase_add_user(Service $service, $user, $password, $first = null, $middle = null, $last = null)
{
	return users($service, 'add', $user, $password, $first, $middle, $last, 'ibase_add_user');
}

function ibase_modify_user(Service $service, $user, $password, $first = null, $middle = null, $last = null)
{
	return users($service, 'modify', $user, $password, $first, $middle, $last, 'ibase_modify_user');
}

function ibase_delete_user(Service $service, $user) { return users($service, 'delete', $user, null, null, null, null, 'ibase_delete_user'); }

function ibase_backup(Service $service, $source_db, $dest_file, $options = 0, $verbose = false)
{
	return tool($service, 'gbak -b %s -se ' . escapeshellarg("{$service->host}:service_mgr") . ' ' . escapeshellarg($source_db) . ' ' . escapeshellarg($dest_file), 'ibase_backup') !== false;
}

function ibase_restore(Service $service, $source_file, $dest_db, $options = 0, $verbose = false)
{
	return tool($service, 'gbak -c %s -se ' . escapeshellarg("{$service->host}:service_mgr") . ' ' . escapeshellarg($source_file) . ' ' . escapeshellarg($dest_db), 'ibase_restore') !== false;
}

/** Sweeps (IBASE_RPR_SWEEP_DB, 2) or validates (IBASE_RPR_CHECK_DB, 16) the database. */
function ibase_maintain_db(Service $service, $db, $action, $argument = 0)
{
	$flag = [2 => '-sweep', 16 => '-validate'][$action] ?? null;
	if ($flag === null) return false;
	return tool($service, 'gfix %s ' . $flag . ' ' . escapeshellarg("{$service->host}:$db"), 'ibase_maintain_db') !== false;
}

/** The statistics of the database's header page (fbstat -h, Debian's gstat). */
function ibase_db_info(Service $service, $db, $action, $argument = 0)
{
	return tool($service, 'fbstat %s -h ' . escapeshellarg("{$service->host}:$db"), 'ibase_db_info');
}

/** The server's version (IBASE_SVC_SERVER_VERSION, 55) or implementation (IBASE_SVC_IMPLEMENTATION, 56). */
function ibase_server_info(Service $service, $action)
{
	$info = [55 => 'info_server_version', 56 => 'info_implementation'][$action] ?? null;
	if ($info === null) return false;
	$output = tool($service, 'fbsvcmgr ' . escapeshellarg("{$service->host}:service_mgr") . " %s $info", 'ibase_server_info');
	return $output === false ? false : trim(preg_replace('/^[^:]*:\s*/', '', $output));
}

function no_events($function)
{
	trigger_error("$function(): events are not available over PDO_Firebird", E_USER_WARNING);
	return false;
}

function ibase_set_event_handler(...$args) { return no_events('ibase_set_event_handler'); }
function ibase_free_event_handler($event) { return no_events('ibase_free_event_handler'); }
function ibase_wait_event(...$args) { return no_events('ibase_wait_event'); }

#endregion
