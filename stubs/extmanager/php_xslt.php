<?php
/*
 * Replacement of PHP 4's Sablotron xslt module (xslt_*), which PHP 8.2 lacks, on XSLTProcessor (php8.2-xsl). A
 * processor keeps its base URI, output encoding, log file and handlers: the error handler hears of each error, the SAX
 * handlers get the events of the result as xml_parse gives them, and the scheme handlers' get_all gives the documents of
 * other schemes than libxml's own (through libxml's external entity loader).
 */

namespace php_xslt;

if (!class_exists('XSLTProcessor')) return false;

final class Processor
{
	public $base = null, $encoding = null, $log = null, $error = '', $errno = 0, $errorHandler = null, $sax = [], $schemes = [];
}

function xslt_create() { return new Processor(); }
function xslt_free($xh) { return null; }
function xslt_set_base($xh, $base) { $xh->base = $base; }
function xslt_set_encoding($xh, $encoding) { $xh->encoding = $encoding; }
function xslt_set_log($xh, $log) { $xh->log = is_string($log) ? $log : null; }
function xslt_set_error_handler($xh, $handler) { $xh->errorHandler = $handler; }
function xslt_set_sax_handlers($xh, $handlers) { $xh->sax = $handlers; }
function xslt_error($xh) { return $xh->error; }
function xslt_errno($xh) { return $xh->errno; }

function xslt_set_scheme_handlers($xh, $handlers) { $xh->schemes = $handlers; }

/** Loads the documents of other schemes than http, https, ftp and file through the scheme handler's get_all. */
function schemes($xh)
{
	$handler = $xh->schemes['get_all'] ?? null;
	libxml_set_external_entity_loader(function ($public, $system) use ($xh, $handler) {
		if ($handler === null || !preg_match('/^([a-z][\w+.-]*):(.*)$/is', $system, $m) || in_array(strtolower($m[1]), ['http', 'https', 'ftp', 'file'])) return $system;
		$stream = fopen('php://memory', 'w+');
		fwrite($stream, (string)call_user_func($handler, $xh, $m[1], $m[2]));
		rewind($stream);
		return $stream;
	});
}

/** Notes an error of the processor: its number and message, the log, and the error handler. */
function failed($xh, $errno, $message)
{
	$xh->errno = $errno;
	$xh->error = $message;
	if ($xh->log) file_put_contents($xh->log, "msgtype:error|code:$errno|module:Sablotron|msg:$message\n", FILE_APPEND);
	if ($xh->errorHandler) call_user_func($xh->errorHandler, $xh, $errno, 3, ['msgtype' => 'error', 'code' => $errno, 'module' => 'Sablotron', 'msg' => $message]);
	return false;
}

/** The document of a container: "arg:/name" is the argument of that name, else a URI (relative to the base). */
function document($xh, $container, $arguments, $what)
{
	$document = new \DOMDocument();
	libxml_use_internal_errors(true);
	libxml_clear_errors();
	if (str_starts_with($container, 'arg:')) $loaded = $document->loadXML($arguments[substr($container, 4)] ?? '');
	else $loaded = $document->load(preg_match('#^[a-z][a-z0-9+.-]*:#i', $container) || $xh->base === null ? $container : rtrim($xh->base, '/') . '/' . $container);
	$error = libxml_get_last_error();
	libxml_use_internal_errors(false);
	return $loaded ? $document : failed($xh, $error ? $error->code : 1, "$what: " . ($error ? trim($error->message) : 'cannot be read'));
}

function xslt_process($xh, $xmlcontainer, $xslcontainer, $resultcontainer = null, $arguments = [], $parameters = [])
{
	schemes($xh);
	$xml = document($xh, $xmlcontainer, $arguments ?? [], 'XML document');
	if ($xml === false) return false;
	$xsl = document($xh, $xslcontainer, $arguments ?? [], 'XSL stylesheet');
	if ($xsl === false) return false;

	$processor = new \XSLTProcessor();
	libxml_use_internal_errors(true);
	$imported = $processor->importStylesheet($xsl);
	$error = libxml_get_last_error();
	libxml_use_internal_errors(false);
	if (!$imported) return failed($xh, $error ? $error->code : 2, 'XSL stylesheet: ' . ($error ? trim($error->message) : 'not a stylesheet'));
	foreach ($parameters ?? [] as $name => $value) $processor->setParameter('', $name, $value);
	$warnings = [];
	set_error_handler(function ($level, $message) use (&$warnings) { $warnings[] = preg_replace('/^.*?\(\): /', '', $message); return true; });
	$result = $processor->transformToXML($xml);
	restore_error_handler();
	if (!is_string($result)) return failed($xh, 3, 'the transformation failed' . ($warnings ? ': ' . implode('; ', $warnings) : ''));
	foreach ($warnings as $warning) trigger_error("xslt_process(): $warning", E_USER_WARNING);
	if ($xh->encoding && strcasecmp($xh->encoding, 'UTF-8')) {
		$result = mb_convert_encoding($result, $xh->encoding, 'UTF-8');
		$result = preg_replace('/^<\?xml version="1\.0"(?: encoding="[^"]*")?/', "<?xml version=\"1.0\" encoding=\"{$xh->encoding}\"", $result, 1);
	}
	sax($xh, $result);
	$xh->error = '';
	$xh->errno = 0;
	if ($resultcontainer === null || $resultcontainer === '' || str_starts_with($resultcontainer, 'arg:')) return $result;
	return file_put_contents($resultcontainer, $result) !== false;
}

/** Sends the events of the result to the SAX handlers, as the xml parser makes them. */
function sax($xh, $result)
{
	$handlers = $xh->sax;
	if (!$handlers) return;
	$call = fn($handler, ...$args) => $handler ? call_user_func($handler, $xh, ...$args) : null;
	$call($handlers['document'][0] ?? null);
	$parser = xml_parser_create();
	xml_parser_set_option($parser, XML_OPTION_CASE_FOLDING, 0);
	xml_set_element_handler($parser, fn($p, $name, $attributes) => $call($handlers['element'][0] ?? null, $name, $attributes),
		fn($p, $name) => $call($handlers['element'][1] ?? null, $name));
	xml_set_character_data_handler($parser, fn($p, $data) => $call($handlers['character'] ?? null, $data));
	xml_set_processing_instruction_handler($parser, fn($p, $target, $data) => $call($handlers['pi'] ?? null, $target, $data));
	xml_set_default_handler($parser, fn($p, $data) => str_starts_with($data, '<!--') ? $call($handlers['comment'] ?? null, substr($data, 4, -3)) : null);
	xml_parse($parser, $result, true);
	$call($handlers['document'][1] ?? null);
}
