<?php
/*
 * Stand-in for Phalanger's extension manager: the host that runs the native PHP extensions which the managed
 * wrappers call through PHP.Core.Externals. Here the extensions are Debian's PHP 8.2 modules, or the replacement
 * modules beside this file (php_<module>.php), loaded on a module's first call. For a served module, that file adds
 * the PHP 4 functions that PHP 8.2 lacks, from their PHP 8.2 counterparts, and returns false if the module is missing;
 * a function or class in the module's namespace (php_shmop\shmop_open) is used in place of PHP 8.2's of that name,
 * and an object of such a class goes to the .NET side under its short name.
 *
 * One process serves one ScriptContext. Each message, both ways, is its length in digits, a new line and one
 * value (see PHP.Core.ExtensionManager for the encoding). Requests and their replies:
 *   ["call", module, class|null, name, object id|null, args, by-ref indices, indices to bind, values of the module's
 *       bound variables|null (set first)] => ["ret", events, result, by-ref values, object id]
 *   ["bound", module, unbind] => ["ret", events, values of the module's bound variables]
 *   ["declare", names] => ["ret", events]: the user functions of the .NET side, callable here from now on
 *   ["load", module] => ["ret", events, whether the module is here]: loads it (dl)
 *   ["compile", name, arguments, body] => ["ret", events, whether it compiled]: declares the function (create_function);
 *       this stands in for a PHP compiler, which the .NET side lacks
 * The events are the output and the warnings of the call, in order. Resources and objects stay here; the other
 * side holds their ids. While a call runs, the extension may call back into .NET: a user function, or a method of
 * a .NET object (a DotNet proxy here); that is the message ["cb", events, object id|0, name, args], answered by
 * ["return", result] after any number of requests that the callback makes meanwhile.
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
	'IMAP\Connection' => 'imap', 'Dba\Connection' => 'dba', 'XmlRpcServer' => 'xmlrpc server',
	'SocketIovec' => 'socket i/o vector', 'PsFont' => 'gd PS font', 'GMP' => 'big_int', 'php_interbase\Link' => 'Firebird/InterBase link',
	'php_interbase\Transaction' => 'Firebird/InterBase transaction', 'php_interbase\Query' => 'Firebird/InterBase query',
	'php_interbase\Result' => 'Firebird/InterBase result', 'php_interbase\Blob' => 'Firebird/InterBase blob',
	'php_interbase\Service' => 'Firebird service manager handle',
	'php_xslt\Processor' => 'XSLT Processor',
	'php_hyperwave\Document' => 'hyperwave document', 'sqlite_server\Connection' => 'mssql link', 'sqlite_server\Result' => 'mssql result', 'php_mssql\Statement' => 'mssql statement', 'php_yaz\Connection' => 'z3950 link',
];

/** The extension of each module whose name is not php_<extension>. */
const EXTENSIONS = ['php_gd2' => 'gd', 'php_image' => 'standard'];

$resources = [];
$objects = [];
$bound = [];
$events = [];

#region Encoding

/** A .NET object or callback that was sent here: its methods, or itself, are called back on the .NET side. */
final class DotNet
{
	public function __construct(public int $id) {}

	public function __call($name, $args) { return callback($this->id, $name, $args); }

	public function __invoke(...$args) { return callback($this->id, null, $args); }
}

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
	if ($value instanceof DotNet) return "c{$value->id};";
	if (is_object($value) && get_class($value) === 'stdClass') return 'O' . encode((array)$value);
	if (is_object($value) && isset(RESOURCE_CLASSES[get_class($value)])) {
		$objects[$id = spl_object_id($value)] = $value;
		return 'r-' . $id . ';' . encode(RESOURCE_CLASSES[get_class($value)]);
	}
	if (is_object($value)) {
		$objects[$id = spl_object_id($value)] = $value;
		return "o$id;" . encode(preg_replace('/^.*\\\\/', '', get_class($value)));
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
		case 'i': case 'd': case 'r': case 'o': case 'c':
			$end = strpos($s, ';', $i);
			$text = substr($s, $i, $end - $i);
			$i = $end + 1;
			if ($tag === 'i') return (int)$text;
			if ($tag === 'd') return $text === 'NAN' ? NAN : ($text === 'INF' ? INF : ($text === '-INF' ? -INF : (float)$text));
			if ($tag === 'c') return new DotNet((int)$text);
			decode($s, $i);
			if ($tag === 'o' || $text[0] === '-') return $objects[abs((int)$text)] ?? null;
			return $resources[(int)$text] ?? null;
		case 's':
			$end = strpos($s, ':', $i);
			$length = (int)substr($s, $i, $end - $i);
			$i = $end + 1 + $length;
			return substr($s, $end + 1, $length);
		case 'O':
			return (object)decode($s, $i);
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

/** Whether the module is here, loading the file of its name on first use. */
function module($name)
{
	static $loaded = [];
	if (isset($loaded[$name])) return $loaded[$name];
	if (is_file($file = __DIR__ . "/$name.php")) return $loaded[$name] = (require $file) !== false;
	return $loaded[$name] = extension_loaded(EXTENSIONS[$name] ?? substr($name, 4));
}

/** Declares each function of the names as calling its PHP 8.2 counterpart with the same arguments. */
function aliases(array $aliases)
{
	foreach ($aliases as $alias => $function) eval("function $alias(...\$args) { return $function(...\$args); }");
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
	return ($level & (E_DEPRECATED | E_USER_DEPRECATED | E_STRICT)) || !(error_reporting() & $level) ? true : warn($level, $message);
});

function call($module, $class, $name, $self, $args, $refs, $bind)
{
	global $objects, $bound;
	$result = null;
	try {
		if (!module($module)) {
			warn(E_WARNING, "$name(): the module $module is not available");
		} elseif ($class === null) {
			$function = function_exists("$module\\$name") ? "$module\\$name" : $name;
			if (function_exists($function)) $result = $function(...$args);
			else warn(E_WARNING, "Call to undefined function $name()");
		} else {
			$object = $self ? $objects[$self] : null;
			if ($object === null) {
				$type = class_exists("$module\\$class") ? "$module\\$class" : $class;
				$object = (new ReflectionClass($type))->newInstanceWithoutConstructor();
				$objects[$self = spl_object_id($object)] = $object;
			}
			$result = $object->{strcasecmp($name, $class) ? $name : '__construct'}(...$args);
		}
	} catch (Throwable $e) {
		$refused = $e instanceof DomainException; // a replacement refuses its arguments as PHP 4 did: a warning and false
		warn(E_WARNING, ($refused ? "$name(): " : '') . $e->getMessage());
		$result = $refused ? false : null;
	}
	$values = [];
	foreach ($refs as $i) $values[$i] = $args[$i] ?? null;
	foreach ($bind as $i) $bound[$module][] = &$args[$i];
	return ['ret', null, $result, $values, $self];
}

/** Calls back the .NET side and serves its requests until the callback returns. */
function callback($id, $name, $args)
{
	global $events;
	keep_output();
	send(['cb', $events, $id, $name, $args]);
	$events = [];
	while (($request = receive())[0] !== 'return') send(dispatch($request));
	return $request[1];
}

function dispatch($request)
{
	global $events, $bound;
	$outer = $events;
	$events = [];
	ob_start();
	switch ($request[0]) {
		case 'call':
			foreach ($request[8] ?? [] as $i => $value) $bound[$request[1]][$i] = $value;
			$reply = call(...array_slice($request, 1, 7));
			break;
		case 'bound':
			$reply = ['ret', null, $bound[$request[1]] ?? []];
			if ($request[2]) unset($bound[$request[1]]);
			break;
		case 'load':
			$reply = ['ret', null, module($request[1])];
			break;
		case 'compile':
			try {
				eval("function {$request[1]}({$request[2]}) { {$request[3]} }");
				$reply = ['ret', null, true];
			} catch (Throwable $e) {
				warn(E_WARNING, "create_function(): " . $e->getMessage());
				$reply = ['ret', null, false];
			}
			break;
		case 'declare':
			foreach ($request[1] as $name) {
				if (preg_match('/^[A-Za-z_][A-Za-z0-9_]*$/', $name) && !function_exists($name))
					eval("function $name(...\$args) { return callback(0, '$name', \$args); }");
			}
			$reply = ['ret', null];
			break;
	}
	keep_output();
	ob_end_clean();
	$reply[1] = $events;
	$events = $outer;
	return $reply;
}

function receive()
{
	if (($line = fgets(STDIN)) === false) exit;
	for ($message = '', $length = (int)$line; strlen($message) < $length; $message .= $chunk) {
		if (($chunk = fread(STDIN, $length - strlen($message))) === false || $chunk === '') exit;
	}
	$i = 0;
	return decode($message, $i);
}

function send($reply)
{
	$reply = encode($reply);
	$reply = strlen($reply) . "\n" . $reply;
	for ($written = 0; $written < strlen($reply); $written += $n) {
		if (!($n = fwrite(STDOUT, substr($reply, $written)))) exit;
	}
	fflush(STDOUT);
}

#endregion

while (true) send(dispatch(receive()));
