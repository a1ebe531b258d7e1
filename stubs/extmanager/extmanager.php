<?php
/*
 * Stand-in for Phalanger's extension manager: the host that runs the native PHP extensions which the managed
 * wrappers call through PHP.Core.Externals. Here the extensions are Debian's PHP 8.2 modules, or the replacement
 * modules beside this file (php_<module>.php), loaded on a module's first call.
 *
 * One process serves one ScriptContext. Each message, both ways, is its length in digits, a new line and one
 * value (see PHP.Core.ExtensionManager for the encoding). Requests:
 *   ["call", module, class|null, name, object id|null, args, by-ref indices, indices to bind]
 *       => [result, events, by-ref values, object id]
 *   ["bound", module, unbind] => [values of the module's bound variables, events]
 * The events are the output and the warnings of the call, in order. Resources and objects stay here; the other
 * side holds their ids.
 */

error_reporting(E_ALL);
ini_set('display_errors', 'stderr');

/** The classes of PHP 8 whose objects were resources in PHP 4, with the resource types of PHP 4. */
const RESOURCE_CLASSES = [
	'GdImage' => 'gd', 'GdFont' => 'gd font', 'Socket' => 'Socket', 'AddressInfo' => 'AddressInfo', 'XMLParser' => 'xml',
	'OpenSSLCertificate' => 'OpenSSL X.509', 'OpenSSLAsymmetricKey' => 'OpenSSL key',
	'OpenSSLCertificateSigningRequest' => 'OpenSSL X.509 CSR', 'Shmop' => 'shmop', 'FTP\Connection' => 'ftp',
	'PgSql\Connection' => 'pgsql link', 'PgSql\Result' => 'pgsql result', 'PgSql\Lob' => 'pgsql large object',
	'LDAP\Connection' => 'ldap link', 'LDAP\Result' => 'ldap result', 'LDAP\ResultEntry' => 'ldap result entry',
	'IMAP\Connection' => 'imap', 'Dba\Connection' => 'dba',
];

/** The extension of each module whose name is not php_<extension>. */
const EXTENSIONS = ['php_gd2' => 'gd', 'php_image' => 'standard'];

$resources = [];
$objects = [];
$bound = [];
$events = [];

#region PHP 4 functions that PHP 8.2 lacks

if (extension_loaded('zlib') && !function_exists('gzgetss')) {
	function gzgetss($zp, $length = null, $allowable_tags = null)
	{
		$line = $length === null ? gzgets($zp) : gzgets($zp, $length);
		return $line === false ? false : strip_tags($line, $allowable_tags);
	}
}

#endregion

#region Encoding

function encode($value)
{
	global $resources, $objects;
	if ($value === null) return 'N';
	if (is_bool($value)) return $value ? 'b1' : 'b0';
	if (is_int($value)) return "i$value;";
	if (is_float($value)) return 'd' . (is_nan($value) ? 'NAN' : (is_infinite($value) ? ($value > 0 ? 'INF' : '-INF') : var_export($value, true))) . ';';
	if (is_string($value)) return 's' . strlen($value) . ':' . $value;
	if (is_array($value)) {
		$s = 'a' . count($value) . ':';
		foreach ($value as $k => $v) $s .= encode($k) . encode($v);
		return $s;
	}
	if (is_object($value) && isset(RESOURCE_CLASSES[get_class($value)])) {
		$objects[$id = spl_object_id($value)] = $value;
		return 'r-' . $id . ';' . encode(RESOURCE_CLASSES[get_class($value)]);
	}
	if (is_object($value)) {
		$objects[$id = spl_object_id($value)] = $value;
		return "o$id;" . encode(get_class($value));
	}
	$resources[$id = get_resource_id($value)] = $value;
	return "r$id;" . encode(get_resource_type($value));
}

function decode($s, &$i)
{
	global $resources, $objects;
	$tag = $s[$i++];
	switch ($tag) {
		case 'N': return null;
		case 'b': return $s[$i++] === '1';
		case 'i': case 'd': case 'r': case 'o':
			$end = strpos($s, ';', $i);
			$text = substr($s, $i, $end - $i);
			$i = $end + 1;
			if ($tag === 'i') return (int)$text;
			if ($tag === 'd') return $text === 'NAN' ? NAN : ($text === 'INF' ? INF : ($text === '-INF' ? -INF : (float)$text));
			decode($s, $i);
			if ($tag === 'o' || $text[0] === '-') return $objects[abs((int)$text)] ?? null;
			return $resources[(int)$text] ?? null;
		case 's':
			$end = strpos($s, ':', $i);
			$length = (int)substr($s, $i, $end - $i);
			$i = $end + 1 + $length;
			return substr($s, $end + 1, $length);
		case 'a':
			$end = strpos($s, ':', $i);
			$count = (int)substr($s, $i, $end - $i);
			$i = $end + 1;
			$array = [];
			for ($j = 0; $j < $count; $j++) {
				$key = decode($s, $i);
				$array[$key] = decode($s, $i);
			}
			return $array;
	}
	throw new UnexpectedValueException("malformed message");
}

#endregion

#region Calls

/** Whether the module is here, loading its replacement on first use. */
function module($name)
{
	static $loaded = [];
	if (isset($loaded[$name])) return $loaded[$name];
	if (is_file($file = __DIR__ . "/$name.php")) {
		require_once $file;
		return $loaded[$name] = true;
	}
	return $loaded[$name] = extension_loaded(EXTENSIONS[$name] ?? substr($name, 4));
}

/** Keeps the output so far and then the warning, in order. */
function warn($level, $message)
{
	global $events;
	keep_output();
	$events[] = [$level, $message];
	return true;
}

function keep_output()
{
	global $events;
	$output = ob_get_contents();
	if ($output !== '' && $output !== false) {
		$events[] = $output;
		ob_clean();
	}
}

set_error_handler(function ($level, $message) {
	return ($level & (E_DEPRECATED | E_USER_DEPRECATED | E_STRICT)) ? true : warn($level, $message);
});

function call($module, $class, $name, $self, $args, $refs, $bind)
{
	global $objects, $bound;
	$result = null;
	try {
		if (!module($module)) {
			warn(E_WARNING, "$name(): the module $module is not available");
		} elseif ($class === null) {
			if (function_exists($name)) $result = $name(...$args);
			else warn(E_WARNING, "Call to undefined function $name()");
		} else {
			$object = $self ? $objects[$self] : null;
			if ($object === null) {
				$object = (new ReflectionClass($class))->newInstanceWithoutConstructor();
				$objects[$self = spl_object_id($object)] = $object;
			}
			$result = $object->{strcasecmp($name, $class) ? $name : '__construct'}(...$args);
		}
	} catch (Throwable $e) {
		warn(E_WARNING, $e->getMessage());
		$result = null;
	}
	$values = [];
	foreach ($refs as $i) $values[$i] = $args[$i] ?? null;
	foreach ($bind as $i) $bound[$module][] = &$args[$i];
	return [$result, null, $values, $self];
}

function dispatch($request)
{
	global $events, $bound;
	$events = [];
	ob_start();
	switch ($request[0]) {
		case 'call':
			$reply = call(...array_slice($request, 1));
			break;
		case 'bound':
			$reply = [$bound[$request[1]] ?? [], null];
			if ($request[2]) unset($bound[$request[1]]);
			break;
	}
	keep_output();
	ob_end_clean();
	$reply[1] = $events;
	return $reply;
}

#endregion

while (($line = fgets(STDIN)) !== false) {
	for ($message = '', $length = (int)$line; strlen($message) < $length; $message .= $chunk) {
		if (($chunk = fread(STDIN, $length - strlen($message))) === false || $chunk === '') exit;
	}
	$i = 0;
	$reply = encode(dispatch(decode($message, $i)));
	$reply = strlen($reply) . "\n" . $reply;
	for ($written = 0; $written < strlen($reply); $written += $n) {
		if (!($n = fwrite(STDOUT, substr($reply, $written)))) exit;
	}
	fflush(STDOUT);
}
