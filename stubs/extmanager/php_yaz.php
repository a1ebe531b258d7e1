<?php
/*
 * Replacement of the yaz module, which PHP 8.2 lacks: the yaz_* functions call YAZ's own ZOOM C API (libyaz5, on which
 * PHP's yaz module was built) through FFI. As in that module, a connection is asynchronous: yaz_connect, yaz_search,
 * yaz_present, yaz_scan and yaz_itemorder queue their requests, and yaz_wait runs them all. yaz_range, yaz_syntax,
 * yaz_element, yaz_schema and yaz_database set the connection's ZOOM options that the next result set takes (the range
 * is 1 to 10 until set); yaz_sort's criteria sort the next search. CCL queries go through YAZ's CCL parser, with the
 * qualifiers that yaz_ccl_conf gives.
 */

namespace php_yaz;

const DECLARATIONS = '
typedef struct ZOOM_options_p *ZOOM_options;
typedef struct ZOOM_connection_p *ZOOM_connection;
typedef struct ZOOM_query_p *ZOOM_query;
typedef struct ZOOM_resultset_p *ZOOM_resultset;
typedef struct ZOOM_record_p *ZOOM_record;
typedef struct ZOOM_scanset_p *ZOOM_scanset;
typedef struct ZOOM_package_p *ZOOM_package;
typedef struct ccl_qualifiers *CCL_bibset;
typedef struct wrbuf *WRBUF;
ZOOM_options ZOOM_options_create(void);
void ZOOM_options_set(ZOOM_options opt, const char *name, const char *v);
ZOOM_connection ZOOM_connection_create(ZOOM_options options);
void ZOOM_connection_connect(ZOOM_connection c, const char *host, int portnum);
void ZOOM_connection_destroy(ZOOM_connection c);
void ZOOM_connection_option_set(ZOOM_connection c, const char *key, const char *val);
const char *ZOOM_connection_option_get(ZOOM_connection c, const char *key);
int ZOOM_connection_error_x(ZOOM_connection c, const char **cp, const char **addinfo, const char **diagset);
int ZOOM_event(int no, ZOOM_connection *cs);
ZOOM_query ZOOM_query_create(void);
int ZOOM_query_prefix(ZOOM_query s, const char *str);
int ZOOM_query_cql(ZOOM_query s, const char *str);
int ZOOM_query_sortby(ZOOM_query s, const char *criteria);
void ZOOM_query_destroy(ZOOM_query s);
ZOOM_resultset ZOOM_connection_search(ZOOM_connection c, ZOOM_query q);
size_t ZOOM_resultset_size(ZOOM_resultset r);
void ZOOM_resultset_records(ZOOM_resultset r, ZOOM_record *recs, size_t start, size_t count);
ZOOM_record ZOOM_resultset_record_immediate(ZOOM_resultset s, size_t pos);
const char *ZOOM_record_get(ZOOM_record rec, const char *type, int *len);
void ZOOM_resultset_destroy(ZOOM_resultset r);
ZOOM_scanset ZOOM_connection_scan(ZOOM_connection c, const char *startterm);
size_t ZOOM_scanset_size(ZOOM_scanset scan);
const char *ZOOM_scanset_term(ZOOM_scanset scan, size_t pos, size_t *occ, size_t *len);
const char *ZOOM_scanset_option_get(ZOOM_scanset scan, const char *key);
void ZOOM_scanset_destroy(ZOOM_scanset scan);
ZOOM_package ZOOM_connection_package(ZOOM_connection c, ZOOM_options options);
void ZOOM_package_send(ZOOM_package p, const char *type);
const char *ZOOM_package_option_get(ZOOM_package p, const char *key);
void ZOOM_package_destroy(ZOOM_package p);
CCL_bibset ccl_qual_mk(void);
void ccl_qual_rm(CCL_bibset *b);
void ccl_qual_fitem(CCL_bibset bibset, const char *value, const char *qual_name);
struct ccl_rpn_node *ccl_find_str(CCL_bibset bibset, const char *str, int *error, int *pos);
void ccl_pquery(WRBUF w, struct ccl_rpn_node *p);
void ccl_rpn_delete(struct ccl_rpn_node *rpn);
const char *ccl_err_msg(int ccl_errno);
WRBUF wrbuf_alloc(void);
const char *wrbuf_cstr(WRBUF b);
void wrbuf_destroy(WRBUF b);
';

function zoom() { static $ffi; return $ffi ??= \FFI::cdef(DECLARATIONS, 'libyaz.so.5'); }

/** A connection: its ZOOM connection and what its last search, scan and package made. */
final class Connection
{
	public static array $open = [];
	public $zoom, $result, $scan, $package, $bibset, $sort = '';

	public function __construct($zurl, $options)
	{
		$zoom = zoom();
		$zoptions = $zoom->ZOOM_options_create();
		if (is_string($options) && $options !== '') {
			$parts = explode('/', $options);
			$options = count($parts) == 3 ? array_combine(['user', 'group', 'password'], $parts) : ['user' => $parts[0], 'password' => $parts[1] ?? null];
		}
		foreach (array_merge(['async' => '1', 'start' => '0', 'count' => '10'], (array)$options) as $name => $value)
			if ($name !== 'persistent' && $value !== null) $zoom->ZOOM_options_set($zoptions, $name, (string)$value);
		$this->zoom = $zoom->ZOOM_connection_create($zoptions);
		$zoom->ZOOM_connection_connect($this->zoom, $zurl, 0);
		self::$open[spl_object_id($this)] = $this;
	}

	public function set($name, $value) { zoom()->ZOOM_connection_option_set($this->zoom, $name, (string)$value); return true; }

	/** A query in PQF of a CCL query, or the parser's error. */
	public function ccl($query, &$error, &$position)
	{
		$zoom = zoom();
		$this->bibset ??= $zoom->ccl_qual_mk();
		[$code, $at] = [\FFI::new('int'), \FFI::new('int')];
		$rpn = $zoom->ccl_find_str($this->bibset, $query, \FFI::addr($code), \FFI::addr($at));
		[$error, $position] = [$code->cdata, $at->cdata];
		if ($rpn === null) return null;
		$buffer = $zoom->wrbuf_alloc();
		$zoom->ccl_pquery($buffer, $rpn);
		$pqf = $zoom->wrbuf_cstr($buffer);
		$zoom->wrbuf_destroy($buffer);
		$zoom->ccl_rpn_delete($rpn);
		return $pqf;
	}
}

function yaz_connect($zurl, $options = null) { return new Connection($zurl, $options); }

function yaz_close($id)
{
	$zoom = zoom();
	if ($id->result) $zoom->ZOOM_resultset_destroy($id->result);
	if ($id->scan) $zoom->ZOOM_scanset_destroy($id->scan);
	if ($id->package) $zoom->ZOOM_package_destroy($id->package);
	if ($id->bibset) $zoom->ccl_qual_rm(\FFI::addr($id->bibset));
	$zoom->ZOOM_connection_destroy($id->zoom);
	unset(Connection::$open[spl_object_id($id)]);
	return true;
}

function yaz_set_option($id, $name, $value = null)
{
	foreach (is_array($name) ? $name : [$name => $value] as $key => $item) $id->set($key, $item);
}

function yaz_get_option($id, $name) { return zoom()->ZOOM_connection_option_get($id->zoom, $name) ?? ''; }

function yaz_range($id, $start, $number) { return $id->set('start', max($start - 1, 0)) && $id->set('count', $number); }
function yaz_syntax($id, $syntax) { return $id->set('preferredRecordSyntax', $syntax); }
function yaz_element($id, $elementset) { return $id->set('elementSetName', $elementset); }
function yaz_schema($id, $schema) { return $id->set('schema', $schema); }
function yaz_database($id, $databases) { return $id->set('databaseName', $databases); }
function yaz_sort($id, $criteria) { $id->sort = (string)$criteria; return true; }

/** Queues a search of an RPN (PQF), CQL or CCL query; its result set replaces the last one. */
function yaz_search($id, $type, $query)
{
	$zoom = zoom();
	$type = strtolower($type);
	if ($type === 'ccl' && ($query = $id->ccl($query, $error, $position)) === null) return !\warn(E_WARNING, 'yaz_search(): ' . $zoom->ccl_err_msg($error));
	$zquery = $zoom->ZOOM_query_create();
	if (($type === 'cql' ? $zoom->ZOOM_query_cql($zquery, $query) : $zoom->ZOOM_query_prefix($zquery, $query)) != 0) {
		$zoom->ZOOM_query_destroy($zquery);
		return !\warn(E_WARNING, "yaz_search(): invalid query $query");
	}
	if ($id->sort !== '') $zoom->ZOOM_query_sortby($zquery, $id->sort);
	if ($id->result) $zoom->ZOOM_resultset_destroy($id->result);
	$id->result = $zoom->ZOOM_connection_search($id->zoom, $zquery);
	$zoom->ZOOM_query_destroy($zquery);
	return true;
}

function yaz_present($id)
{
	if (!$id->result) return false;
	$start = (int)yaz_get_option($id, 'start');
	zoom()->ZOOM_resultset_records($id->result, null, $start, (int)yaz_get_option($id, 'count'));
	return true;
}

/** Runs the queued requests of every connection until none is left, within the timeout (seconds, 15 by default). */
function yaz_wait($options = null)
{
	$zoom = zoom();
	if (!$connections = array_values(Connection::$open)) return true;
	$zoom_connections = $zoom->new('ZOOM_connection[' . count($connections) . ']');
	foreach ($connections as $i => $connection) {
		$connection->set('timeout', $options['timeout'] ?? 15);
		$zoom_connections[$i] = $connection->zoom;
	}
	while ($zoom->ZOOM_event(count($connections), $zoom_connections) > 0);
	return true;
}

function yaz_hits($id) { return $id->result ? zoom()->ZOOM_resultset_size($id->result) : 0; }

/** The record at a position (1 is the first) of the last result set, in a ZOOM record form ("string" renders it). */
function yaz_record($id, $pos, $type)
{
	$zoom = zoom();
	$record = $id->result && $pos > 0 ? $zoom->ZOOM_resultset_record_immediate($id->result, $pos - 1) : null;
	return $record === null ? '' : ($zoom->ZOOM_record_get($record, $type === 'string' ? 'render' : $type, null) ?? '');
}

function yaz_errno($id) { return zoom()->ZOOM_connection_error_x($id->zoom, null, null, null); }

function yaz_error($id)
{
	$message = \FFI::new('const char*');
	return zoom()->ZOOM_connection_error_x($id->zoom, \FFI::addr($message), null, null) ? \FFI::string($message) : '';
}

function yaz_addinfo($id)
{
	$addinfo = \FFI::new('const char*');
	return zoom()->ZOOM_connection_error_x($id->zoom, null, \FFI::addr($addinfo), null) && !\FFI::isNull($addinfo) ? \FFI::string($addinfo) : '';
}

/** Sets the CCL qualifiers: each name maps to its attributes ("u=4 s=pw"). */
function yaz_ccl_conf($id, $config)
{
	$zoom = zoom();
	if ($id->bibset) $zoom->ccl_qual_rm(\FFI::addr($id->bibset));
	$id->bibset = $zoom->ccl_qual_mk();
	foreach ((array)$config as $name => $value) $zoom->ccl_qual_fitem($id->bibset, (string)$value, (string)$name);
}

function yaz_ccl_parse($id, $query, &$result)
{
	$pqf = $id->ccl($query, $error, $position);
	$result = $pqf === null ? ['errorcode' => $error, 'errorstring' => zoom()->ccl_err_msg($error), 'errorpos' => $position] : ['rpn' => $pqf];
	return $pqf !== null;
}

/** Queues a scan from an RPN start term; the flags (number, position, stepSize) become the scan's options. */
function yaz_scan($id, $type, $startterm, $flags = [])
{
	$zoom = zoom();
	foreach ((array)$flags as $name => $value) $id->set($name, $value);
	if ($id->scan) $zoom->ZOOM_scanset_destroy($id->scan);
	$id->scan = $zoom->ZOOM_connection_scan($id->zoom, $startterm);
}

function yaz_scan_result($id, &$result = null)
{
	$zoom = zoom();
	$terms = [];
	if (!$id->scan) return $terms;
	[$occurrences, $length] = [$zoom->new('size_t'), $zoom->new('size_t')];
	for ($i = 0, $size = $zoom->ZOOM_scanset_size($id->scan); $i < $size; $i++) {
		$term = $zoom->ZOOM_scanset_term($id->scan, $i, \FFI::addr($occurrences), \FFI::addr($length));
		$terms[] = [$term, $occurrences->cdata];
	}
	foreach (['number' => 'number', 'stepsize' => 'stepSize', 'position' => 'position', 'status' => 'scanStatus'] as $key => $option)
		$result[$key] = (int)$zoom->ZOOM_scanset_option_get($id->scan, $option);
	return $terms;
}

/** Queues an item order extended service request, its arguments as the package's options. */
function yaz_itemorder($id, $args)
{
	$zoom = zoom();
	$options = $zoom->ZOOM_options_create();
	foreach ((array)$args as $name => $value) $zoom->ZOOM_options_set($options, $name, (string)$value);
	if ($id->package) $zoom->ZOOM_package_destroy($id->package);
	$id->package = $zoom->ZOOM_connection_package($id->zoom, $options);
	$zoom->ZOOM_package_send($id->package, 'itemorder');
}

function yaz_es_result($id)
{
	$result = [];
	foreach ($id->package ? ['targetReference', 'xmlUpdateDoc'] : [] as $name)
		if (($value = zoom()->ZOOM_package_option_get($id->package, $name)) !== null) $result[$name] = $value;
	return $result;
}
