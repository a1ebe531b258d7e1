<?php
/*
 * Replacement of PHP 4's domxml module, which PHP 8.2 lacks, on PHP 8.2's DOM (php8.2-xml) and XSL (php8.2-xsl). Each
 * domxml object (domdocument, domelement, …) wraps a \DOMNode, one object a node; the .NET side gets it as its wrapper
 * class. An XPath result (XPathObject) comes back as an object of its type, nodeset and value.
 */

namespace php_domxml;

use XSLTProcessor, WeakMap;

if (!extension_loaded('dom') || !class_exists('XSLTProcessor')) return false;

/** The domxml object of a DOM node (one for each node), or null. */
function wrap($node)
{
	static $objects = null;
	if (!$node instanceof \DOMNode) return $node === null || $node === false ? null : $node;
	$objects ??= new WeakMap();
	if (isset($objects[$node])) return $objects[$node];
	$class = [XML_ELEMENT_NODE => 'domelement', XML_ATTRIBUTE_NODE => 'domattribute', XML_TEXT_NODE => 'domtext',
		XML_CDATA_SECTION_NODE => 'domcdata', XML_COMMENT_NODE => 'domcomment', XML_PI_NODE => 'domprocessinginstruction',
		XML_ENTITY_REF_NODE => 'domentityreference', XML_DOCUMENT_NODE => 'domdocument', XML_HTML_DOCUMENT_NODE => 'domdocument',
		XML_DOCUMENT_TYPE_NODE => 'domdocumenttype', XML_NOTATION_NODE => 'domnotation', XML_ENTITY_NODE => 'domentity'][$node->nodeType] ?? 'domnode';
	$class = __NAMESPACE__ . '\\' . $class;
	$object = (new \ReflectionClass($class))->newInstanceWithoutConstructor();
	$object->node = $node;
	return $objects[$node] = $object;
}

/** The DOM nodes of domxml objects. */
function nodes($list) { $result = []; foreach ($list as $node) $result[] = wrap($node); return $result; }
function dom($object) { return $object instanceof domnode ? $object->node : null; }

class domnode
{
	public $node;

	public function __construct() {}

	public function add_namespace($uri, $prefix) { $this->node->setAttributeNS('http://www.w3.org/2000/xmlns/', "xmlns:$prefix", $uri); return true; }
	public function append_child($newnode) { return wrap($this->node->appendChild(dom($newnode))); }
	public function append_sibling($newnode) { return wrap($this->node->parentNode->insertBefore(dom($newnode), $this->node->nextSibling)); }
	public function attributes() { return $this->node->attributes ? nodes($this->node->attributes) : null; }
	public function child_nodes() { return nodes($this->node->childNodes); }
	public function children() { return nodes($this->node->childNodes); }
	public function clone_node($deep = false) { return wrap($this->node->cloneNode($deep)); }
	public function dump_node($node = null, $format = false) { return $this->node->ownerDocument->saveXML(dom($node) ?? $this->node); }
	public function first_child() { return wrap($this->node->firstChild); }
	public function last_child() { return wrap($this->node->lastChild); }
	public function next_sibling() { return wrap($this->node->nextSibling); }
	public function previous_sibling() { return wrap($this->node->previousSibling); }
	public function parent_node() { return wrap($this->node->parentNode); }
	public function parent() { return wrap($this->node->parentNode); }
	public function get_content() { return $this->node->textContent; }
	public function has_attributes() { return $this->node->hasAttributes(); }
	public function has_child_nodes() { return $this->node->hasChildNodes(); }
	public function insert_before($newnode, $refnode) { return wrap($this->node->insertBefore(dom($newnode), dom($refnode))); }
	public function is_blank_node() { return $this->node->nodeType === XML_TEXT_NODE && trim($this->node->nodeValue) === ''; }
	public function node() { return $this; }
	public function node_name() { return $this->node->nodeName; }
	public function node_type() { return $this->node->nodeType; }
	public function node_value() { return in_array($this->node->nodeType, [XML_TEXT_NODE, XML_COMMENT_NODE, XML_CDATA_SECTION_NODE, XML_ATTRIBUTE_NODE]) ? $this->node->nodeValue : null; }
	public function owner_document() { return wrap($this->node->ownerDocument); }
	public function prefix() { return $this->node->prefix ?? ''; }
	public function namespace_uri() { return $this->node->namespaceURI; }
	public function remove_child($oldchild) { return wrap($this->node->removeChild(dom($oldchild))); }
	public function replace_child($newnode, $oldnode) { $this->node->replaceChild(dom($newnode), dom($oldnode)); return $oldnode; }
	public function replace_node($newnode) { $this->node->parentNode->replaceChild(dom($newnode), $this->node); return $newnode; }
	public function set_content($content) { $this->node->textContent = $content; return true; }
	public function text_concat($content) { $this->node->appendChild($this->node->ownerDocument->createTextNode($content)); return true; }
	public function unlink() { $this->node->parentNode?->removeChild($this->node); return true; }
	public function unlink_node() { return $this->unlink(); }

	public function new_child($name, $content = null)
	{
		$child = $this->node->appendChild(($this->node->ownerDocument ?? $this->node)->createElement($name));
		if ($content !== null) $child->appendChild($child->ownerDocument->createTextNode($content));
		return wrap($child);
	}

	/** Renames the element: a new element of the name takes its attributes and children. */
	public function set_name($name)
	{
		$renamed = $this->node->ownerDocument->createElement($name);
		foreach (iterator_to_array($this->node->attributes ?? []) as $attribute) $renamed->setAttribute($attribute->name, $attribute->value);
		while ($this->node->firstChild) $renamed->appendChild($this->node->firstChild);
		$this->node->parentNode->replaceChild($renamed, $this->node);
		$this->node = $renamed;
		return true;
	}

	public function set_namespace($uri, $prefix = null)
	{
		$renamed = $this->node->ownerDocument->createElementNS($uri, ($prefix ? "$prefix:" : '') . $this->node->localName);
		while ($this->node->firstChild) $renamed->appendChild($this->node->firstChild);
		$this->node->parentNode->replaceChild($renamed, $this->node);
		$this->node = $renamed;
		return true;
	}
}

class domdocument extends domnode
{
	public function __construct($version = '1.0') { $this->node = new \DOMDocument($version); }

	public function add_root($name) { return $this->set_root($this->node->createElement($name)); }
	public function set_root($element) { $element = dom($element) ?? $element; $root = $this->node->documentElement; $root ? $this->node->replaceChild($element, $root) : $this->node->appendChild($element); return wrap($element); }
	public function create_attribute($name, $value) { $attribute = $this->node->createAttribute($name); $attribute->value = $value; return wrap($attribute); }
	public function create_cdata_section($content) { return wrap($this->node->createCDATASection($content)); }
	public function create_comment($content) { return wrap($this->node->createComment($content)); }
	public function create_element($name) { return wrap($this->node->createElement($name)); }
	public function create_element_ns($uri, $name, $prefix = null) { return wrap($this->node->createElementNS($uri, ($prefix ? "$prefix:" : '') . $name)); }
	public function create_entity_reference($name) { return wrap($this->node->createEntityReference($name)); }
	public function create_processing_instruction($target, $data) { return wrap($this->node->createProcessingInstruction($target, $data)); }
	public function create_text_node($content) { return wrap($this->node->createTextNode($content)); }
	public function doctype() { return wrap($this->node->doctype); }
	public function dtd() { return wrap($this->node->doctype); }
	public function document_element() { return wrap($this->node->documentElement); }
	public function root() { return wrap($this->node->documentElement); }
	public function get_root() { return wrap($this->node->documentElement); }
	public function get_element_by_id($id) { return wrap($this->node->getElementById($id)); }
	public function get_elements_by_tagname($name) { return nodes($this->node->getElementsByTagName($name)); }
	public function ids() { return nodes((new \DOMXPath($this->node))->query('//*[@id]')); }
	public function implementation() { return null; }
	public function imported_node($node, $recursive = false) { return wrap($this->node->importNode(dom($node), $recursive)); }
	public function free() { return true; }
	public function xinclude() { return $this->node->xinclude(); }
	public function validate(&$error = null) { return $this->node->validate(); }
	public function xpath_new_context() { return new XPathContext($this); }
	public function xpath_init() { return true; }
	public function xptr_new_context() { return new XPathContext($this); }

	public function dump_mem($format = false, $encoding = null)
	{
		$this->node->formatOutput = (bool)$format;
		if ($encoding) $this->node->encoding = $encoding;
		return $this->node->saveXML();
	}

	public function dumpmem() { return $this->dump_mem(); }
	public function dump_mem_file($filename, $compressmode = 0, $format = false) { return $this->dump_file($filename, $compressmode, $format); }
	public function html_dump_mem() { return $this->node->saveHTML(); }

	public function dump_file($filename, $compressmode = 0, $format = false)
	{
		$xml = $this->dump_mem($format);
		return file_put_contents($compressmode ? "compress.zlib://$filename" : $filename, $xml);
	}
}

class domelement extends domnode
{
	public function __construct($name = null) { if ($name !== null) $this->node = (new \DOMDocument())->createElement($name); }

	public function get_attribute($name) { return $this->node->getAttribute($name); }
	public function get_attribute_node($name) { return wrap($this->node->getAttributeNode($name)); }
	public function get_elements_by_tagname($name) { return nodes($this->node->getElementsByTagName($name)); }
	public function has_attribute($name) { return $this->node->hasAttribute($name); }
	public function remove_attribute($name) { return $this->node->removeAttribute($name); }
	public function set_attribute($name, $value) { return wrap($this->node->setAttributeNode(new \DOMAttr($name, $value)) ?: $this->node->getAttributeNode($name)); }
	public function tagname() { return $this->node->tagName; }
	public function name() { return $this->node->tagName; }
}

class domattribute extends domnode
{
	public function __construct($name = null, $value = '') { if ($name !== null) $this->node = new \DOMAttr($name, $value); }

	public function name() { return $this->node->name; }
	public function value() { return $this->node->value; }
	public function specified() { return true; }
	public function node_specified() { return true; }
	public function set_value($content) { $this->node->value = $content; return true; }
}

class domtext extends domnode
{
	public function __construct($content = null) { if ($content !== null) $this->node = new \DOMText($content); }
}

class domcdata extends domnode
{
	public function __construct($content = null) { if ($content !== null) $this->node = new \DOMCdataSection($content); }
	public function length() { return strlen($this->node->data); }
}

class domcomment extends domnode
{
	public function __construct($content = null) { if ($content !== null) $this->node = new \DOMComment($content); }
}

class domprocessinginstruction extends domnode
{
	public function __construct($target = null, $data = '') { if ($target !== null) $this->node = new \DOMProcessingInstruction($target, $data); }
	public function target() { return $this->node->target; }
	public function data() { return $this->node->data; }
}

class domentityreference extends domnode
{
	public function __construct($name = null) { if ($name !== null) $this->node = new \DOMEntityReference($name); }
}

class domdocumenttype extends domnode
{
	public function name() { return $this->node->name; }
	public function entities() { return nodes($this->node->entities); }
	public function notations() { return nodes($this->node->notations); }
	public function public_id() { return $this->node->publicId; }
	public function system_id() { return $this->node->systemId; }
	public function internal_subset() { return $this->node->internalSubset; }
}

class domnotation extends domnode
{
	public function public_id() { return $this->node->publicId; }
	public function system_id() { return $this->node->systemId; }
}

class domentity extends domnode
{
	public function public_id() { return $this->node->publicId; }
	public function system_id() { return $this->node->systemId; }
	public function notation_name() { return $this->node->notationName; }
}

/** A namespace declaration of an element: xmlns:prefix="uri". */
class domnamespace
{
	public function __construct(public $element = null, public $prefix_ = '', public $uri = '') {}

	public function namespace_uri() { return $this->uri; }
	public function node_name() { return 'xmlns' . ($this->prefix_ !== '' ? ":{$this->prefix_}" : ''); }
	public function node_type() { return XML_NAMESPACE_DECL_NODE; }
	public function node_value() { return $this->uri; }
	public function owner_document() { return wrap($this->element?->ownerDocument); }
	public function parent_node() { return wrap($this->element); }
	public function prefix() { return $this->prefix_; }
}

/** The evaluation context of XPath expressions over a document. */
class XPathContext
{
	public $xpath;

	public function __construct($document = null) { if ($document) $this->xpath = new \DOMXPath(dom($document)); }

	/** The result of the expression: an object of its type (XPATH_NODESET 1 …), nodeset and value. */
	public function xpath_eval($expression, $contextnode = null)
	{
		$result = $contextnode ? $this->xpath->evaluate($expression, dom($contextnode)) : $this->xpath->evaluate($expression);
		if ($result === false) return false;
		$object = new \stdClass();
		if ($result instanceof \DOMNodeList) {
			$object->type = XPATH_NODESET;
			$object->nodeset = nodes($result);
		} else {
			$object->type = is_bool($result) ? XPATH_BOOLEAN : (is_string($result) ? XPATH_STRING : XPATH_NUMBER);
			$object->value = $result;
		}
		return $object;
	}

	public function xpath_eval_expression($expression, $contextnode = null) { return $this->xpath_eval($expression, $contextnode); }
	public function xpath_register_ns($prefix, $uri) { return $this->xpath->registerNamespace($prefix, $uri); }
}

const XML_NAMESPACE_DECL_NODE = 18, XPATH_NODESET = 1, XPATH_BOOLEAN = 2, XPATH_NUMBER = 3, XPATH_STRING = 4;

/** A compiled XSLT stylesheet. */
class XsltStylesheet
{
	public $processor;

	public function __construct($stylesheet = null)
	{
		if ($stylesheet === null) return;
		$this->processor = new XSLTProcessor();
		$this->processor->importStylesheet($stylesheet);
	}

	public function process($document, $parameters = [], $is_xpath_param = false, $profile_filename = null)
	{
		foreach ($parameters ?? [] as $name => $value) $this->processor->setParameter('', $name, $is_xpath_param ? trim($value, "'\"") : $value);
		$result = $this->processor->transformToDoc(dom($document));
		return $result === false ? false : wrap($result);
	}

	public function result_dump_mem($document) { return dom($document)->saveXML(); }
	public function result_dump_file($document, $filename, $compression = 0) { return file_put_contents($filename, $this->result_dump_mem($document)); }
}

/** A document built from chunks of XML or from SAX-like calls. */
class domparser
{
	public $xml = '';
	public $document = null;
	public $open = [];
	public $keepBlanks = true;

	public function __construct($chunk = '') { $this->xml = (string)$chunk; }

	public function add_chunk($chunk) { $this->xml .= $chunk; return true; }
	public function set_keep_blanks($keep) { $this->keepBlanks = (bool)$keep; return true; }

	public function end($chunk = '')
	{
		if ($this->document !== null) return wrap($this->document);
		$document = new \DOMDocument();
		$document->preserveWhiteSpace = $this->keepBlanks;
		return $document->loadXML($this->xml . $chunk) ? wrap($document) : false;
	}

	public function get_document() { return $this->document ? wrap($this->document) : false; }
	public function start_document() { $this->document = new \DOMDocument(); $this->open = [$this->document]; return true; }
	public function end_document() { return true; }
	public function add(\DOMNode $node) { end($this->open)->appendChild($node); return true; }

	public function start_element($tagname, $attributes = [])
	{
		$element = $this->document->createElement($tagname);
		foreach ($attributes ?? [] as $name => $value) $element->setAttribute($name, $value);
		$this->add($element);
		$this->open[] = $element;
		return true;
	}

	public function end_element($tagname) { array_pop($this->open); return true; }
	public function characters($characters) { return $this->add($this->document->createTextNode($characters)); }
	public function comment($comment) { return $this->add($this->document->createComment($comment)); }
	public function cdata_section($content) { return $this->add($this->document->createCDATASection($content)); }
	public function processing_instruction($target, $data) { return $this->add($this->document->createProcessingInstruction($target, $data)); }
	public function entity_reference($name) { return $this->add($this->document->createEntityReference($name)); }
	public function namespace_decl($uri, $prefix) { end($this->open)->setAttributeNS('http://www.w3.org/2000/xmlns/', "xmlns:$prefix", $uri); return true; }
}

#region Functions

/** A document of the XML, or false (and the parser's warning) if it is not well formed. */
function load($xml, $file, $html = false)
{
	$document = new \DOMDocument();
	$loaded = $html ? ($file ? $document->loadHTMLFile($xml) : $document->loadHTML($xml)) : ($file ? $document->load($xml) : $document->loadXML($xml));
	return $loaded ? wrap($document) : false;
}

function domxml_open_mem($str, $mode = 0, &$error = null) { return load($str, false); }
function domxml_open_file($filename, $mode = 0, &$error = null) { return load($filename, true); }
function xmldoc($str) { return load($str, false); }
function xmldocfile($filename) { return load($filename, true); }
function html_doc($str) { return load($str, false, true); }
function html_doc_file($filename) { return load($filename, true, true); }
function domxml_new_doc($version = '1.0') { return wrap(new \DOMDocument($version)); }
function domxml_new_xmldoc($version = '1.0') { return domxml_new_doc($version); }
function new_xmldoc($version = '1.0') { return domxml_new_doc($version); }
function domxml_version() { return LIBXML_DOTTED_VERSION; }
function domxml_xslt_version() { return LIBXSLT_DOTTED_VERSION; }
function domxml_substitute_entities_default($enable) { return true; }

/** The document's tree: its element objects with their children, as domxml_xmltree gives it. */
function domxml_xmltree($str) { return load($str, false); }
function xmltree($str) { return load($str, false); }

function domxml_xslt_stylesheet($xsl) { $document = new \DOMDocument(); return $document->loadXML($xsl) ? new XsltStylesheet($document) : false; }
function domxml_xslt_stylesheet_doc($document) { return new XsltStylesheet(dom($document)); }
function domxml_xslt_stylesheet_file($filename) { $document = new \DOMDocument(); return $document->load($filename) ? new XsltStylesheet($document) : false; }
function domxml_xslt_process($stylesheet, $document, $parameters = []) { return $stylesheet->process($document, $parameters); }

function xpath_new_context($document) { return new XPathContext($document); }
function xptr_new_context($document) { return new XPathContext($document); }
function xpath_eval($context, $expression, $contextnode = null) { return $context->xpath_eval($expression, $contextnode); }
function xpath_eval_expression($context, $expression, $contextnode = null) { return $context->xpath_eval($expression, $contextnode); }
function xptr_eval($context, $expression) { return $context->xpath_eval($expression); }
function xpath_register_ns($context, $prefix, $uri) { return $context->xpath_register_ns($prefix, $uri); }

function domxml_parser($chunk = '') { return new domparser($chunk); }
function domxml_parser_add_chunk($parser, $chunk) { return $parser->add_chunk($chunk); }
function domxml_parser_end($parser, $chunk = '') { return $parser instanceof domparser ? $parser->end($chunk) : false; }

/** Calls the method of the object that is the first argument, or false if there is none. */
function method($object, $method, ...$args) { return $object instanceof domnode ? $object->$method(...$args) : false; }

function domxml_root($document) { return method($document, 'document_element'); }
function domxml_doc_document_element($document) { return method($document, 'document_element'); }
function domxml_add_root($document, $name) { return method($document, 'add_root', $name); }
function domxml_dump_mem($document, $format = false) { return method($document, 'dump_mem', $format); }
function domxml_dumpmem($document) { return method($document, 'dump_mem'); }
function domxml_dump_mem_file($document, $filename, $compressmode = 0, $format = false) { return method($document, 'dump_file', $filename, $compressmode, $format); }
function domxml_dump_node($document, $node, $format = false) { return method($document, 'dump_node', $node, $format); }
function domxml_html_dump_mem($document) { return method($document, 'html_dump_mem'); }
function domxml_doc_get_element_by_id($document, $id) { return method($document, 'get_element_by_id', $id); }
function domxml_doc_get_elements_by_tagname($document, $name) { return method($document, 'get_elements_by_tagname', $name); }
function domxml_node($name) { return wrap((new \DOMDocument())->createElement($name)); }
function domxml_node_attributes($node) { return method($node, 'attributes'); }
function domxml_attributes($node) { return method($node, 'attributes'); }
function domxml_node_children($node) { return method($node, 'children'); }
function domxml_children($node) { return method($node, 'children'); }
function domxml_get_attribute($node, $name) { return method($node, 'get_attribute', $name); }
function domxml_getattr($node, $name) { return method($node, 'get_attribute', $name); }
function domxml_elem_get_attribute($node, $name) { return method($node, 'get_attribute', $name); }
function domxml_set_attribute($node, $name, $value) { return method($node, 'set_attribute', $name, $value); }
function domxml_setattr($node, $name, $value) { return method($node, 'set_attribute', $name, $value); }
function domxml_elem_set_attribute($node, $name, $value) { return method($node, 'set_attribute', $name, $value); }
function domxml_new_child($node, $name, $content = null) { return method($node, 'new_child', $name, $content); }
function domxml_node_new_child($node, $name, $content = null) { return method($node, 'new_child', $name, $content); }
function domxml_node_get_content($node) { return method($node, 'get_content'); }
function domxml_node_set_content($node, $content = null) { return method($node, 'set_content', $content); }
function set_content($node, $content = null) { return method($node, 'set_content', $content); }
function domxml_node_has_attributes($node = null) { return method($node, 'has_attributes'); }
function domxml_node_unlink_node($node = null) { return method($node, 'unlink'); }
function domxml_unlink_node($node = null) { return method($node, 'unlink'); }

#endregion
