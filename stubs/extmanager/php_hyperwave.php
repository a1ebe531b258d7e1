<?php
/*
 * Replacement of the hyperwave module (hw_*): no Hyperwave server can be had, so this is a small working one, an object
 * store in the extension manager that keeps what the calls insert, link and change, and answers from it. An object is
 * its record ("Name=value" lines; Title and the like as "en:Text"), its parents and, for a document, its content;
 * object 1 is the root collection. A query ("Name=x", "Title=y" …) finds the objects with that value, a full-text query
 * the documents whose content holds the text. An anchor is an object of Type=Anchor whose Dest is the object it links.
 */

namespace php_hyperwave;

final class Store
{
	public static array $objects = [1 => ['record' => ['Type' => ['Collection'], 'Name' => ['rootcollection']], 'parents' => [], 'content' => null]];
	public static int $next = 2;
	public static int $error = 0;
	public static array $locked = [];
}

/** A document: its object record and its content. */
final class Document
{
	public function __construct(public string $record, public string $content) {}
}

const NOT_FOUND = 3;

#region Object records

/** The attributes of an object record, each name with its values. */
function parse($objrec)
{
	$record = [];
	foreach (preg_split('/\r?\n/', trim((string)$objrec)) as $line) {
		if (!str_contains($line, '=')) continue;
		[$name, $value] = explode('=', $line, 2);
		$record[$name][] = $value;
	}
	return $record;
}

function format(array $record)
{
	$lines = [];
	foreach ($record as $name => $values) foreach ($values as $value) $lines[] = "$name=$value";
	return implode("\n", $lines);
}

/** The record as an array: a value, a list of values, or for Title, Description and Keyword the texts by language. */
function hw_objrec2array($objrec, $format = null)
{
	$array = [];
	foreach (parse($objrec) as $name => $values) {
		if (in_array($name, ['Title', 'Description', 'Keyword'])) {
			foreach ($values as $value) {
				[$language, $text] = str_contains($value, ':') ? explode(':', $value, 2) : ['', $value];
				$array[$name][$language] = $text;
			}
		} else {
			$array[$name] = count($values) > 1 ? $values : $values[0];
		}
	}
	return $array;
}

function hw_array2objrec($object_array)
{
	$record = [];
	foreach ($object_array as $name => $value) {
		if (!is_array($value)) $record[$name] = [$value];
		else foreach ($value as $key => $item) $record[$name][] = is_string($key) ? "$key:$item" : $item;
	}
	return format($record);
}

#endregion

#region Connection

function hw_connect($host, $port = 418, $username = null, $password = null) { return 1; }
function hw_pconnect($host, $port = 418, $username = null, $password = null) { return 1; }
function hw_close($connection) { return true; }
function hw_root() { return 1; }
function hw_error($connection) { return Store::$error; }
function hw_errormsg($connection) { return Store::$error ? 'No such object' : 'No error'; }
function hw_info($connection) { return 'Object store of the extension manager, ' . count(Store::$objects) . ' objects'; }
function hw_connection_info($connection) { return hw_info($connection); }
function hw_identify($connection, $username, $password) { return $username; }
function hw_getusername($connection) { return 'anonymous'; }
function hw_who($connection) { return [['id' => 0, 'name' => 'anonymous', 'system' => 'phalanger', 'onSinceDate' => '', 'onSinceTime' => '', 'TotalTime' => '', 'self' => 1]]; }
function hw_stat($connection) { return 'objects=' . count(Store::$objects); }
function hw_dummy($connection, $id, $msgid) { return true; }
function hw_setlinkroot($connection, $link_root) { return $link_root; }
function hw_mapid($connection, $server_id, $object_id) { return $object_id; }

#endregion

#region Objects

/** The object of the id, or null with the error noted. */
function object($id)
{
	Store::$error = isset(Store::$objects[$id]) ? 0 : NOT_FOUND;
	return Store::$objects[$id] ?? null;
}

/** Inserts an object of the record under the parents; its new id. */
function insert(array $record, array $parents, $content = null)
{
	$id = Store::$next++;
	$record['ObjectID'] = [sprintf('0x%08x', $id)];
	Store::$objects[$id] = ['record' => $record, 'parents' => $parents, 'content' => $content];
	Store::$error = 0;
	return $id;
}

/** The object's record with its id and parents. */
function record($id)
{
	$object = object($id);
	return $object === null ? false : format($object['record'] + ['Parent' => array_map(fn($p) => sprintf('0x%08x', $p), $object['parents'])]);
}

function hw_getobject($connection, $objectID, $query = null) { return record($objectID); }
function hw_insertobject($connection, $object_rec, $parameter = null) { return insert(parse($object_rec), []); }

function hw_inscoll($connection, $objectID, $object_array)
{
	return object($objectID) === null ? false : insert(['Type' => ['Collection']] + parse(is_array($object_array) ? hw_array2objrec($object_array) : $object_array), [$objectID]);
}

function hw_insdoc($connection, $parentID, $object_record, $text = '')
{
	return object($parentID) === null ? false : insert(['Type' => ['Document']] + parse($object_record), [$parentID], (string)$text);
}

function hw_insertdocument($connection, $parent_id, $hw_document)
{
	return hw_insdoc($connection, $parent_id, $hw_document->record, $hw_document->content);
}

/** The ids of the children of the object that pass the test. */
function children($id, $test = null)
{
	if (object($id) === null) return false;
	$ids = array_keys(array_filter(Store::$objects, fn($o) => in_array($id, $o['parents']) && ($test === null || $test($o))));
	return $ids;
}

function records($ids) { return $ids === false ? false : array_map('php_hyperwave\record', $ids); }
function is_type($type) { return fn($o) => ($o['record']['Type'][0] ?? '') === $type; }

function hw_children($connection, $objectID) { return children($objectID); }
function hw_childrenobj($connection, $objectID) { return records(children($objectID)); }
function hw_getchildcoll($connection, $objectID) { return children($objectID, is_type('Collection')); }
function hw_getchildcollobj($connection, $objectID) { return records(children($objectID, is_type('Collection'))); }
function hw_getchilddoccoll($connection, $objectID) { return children($objectID, is_type('Document')); }
function hw_getchilddoccollobj($connection, $objectID) { return records(children($objectID, is_type('Document'))); }
function hw_getparents($connection, $objectID) { $object = object($objectID); return $object === null ? false : $object['parents']; }
function hw_getparentsobj($connection, $objectID) { return records(hw_getparents($connection, $objectID)); }

/** Removes the values of the remove array and adds those of the add array (name => value, or language => text). */
function hw_modifyobject($connection, $object_to_change, $remove, $add, $mode = 0)
{
	if (object($object_to_change) === null) return false;
	$record = &Store::$objects[$object_to_change]['record'];
	foreach (parse(hw_array2objrec($remove ?? [])) as $name => $values) $record[$name] = array_values(array_diff($record[$name] ?? [], $values));
	foreach (parse(hw_array2objrec($add ?? [])) as $name => $values) $record[$name] = array_merge($record[$name] ?? [], $values);
	$record = array_filter($record);
	return true;
}

function hw_changeobject($connection, $objid, $attributes)
{
	if (object($objid) === null) return false;
	foreach ($attributes as $name => $value) unset(Store::$objects[$objid]['record'][$name]);
	return hw_modifyobject($connection, $objid, [], $attributes);
}

/** Moves the objects from the source collection to the destination; the count moved. */
function hw_mv($connection, $object_id_array, $source_id, $destination_id)
{
	if (object($destination_id) === null) return 0;
	$moved = 0;
	foreach ($object_id_array as $id) {
		if (!isset(Store::$objects[$id]) || !in_array($source_id, Store::$objects[$id]['parents'])) continue;
		Store::$objects[$id]['parents'] = array_values(array_diff(Store::$objects[$id]['parents'], [$source_id]));
		Store::$objects[$id]['parents'][] = $destination_id;
		$moved++;
	}
	return $moved;
}

/** Copies the objects into the destination collection; the count copied. */
function hw_cp($connection, $object_id_array, $destination_id)
{
	if (object($destination_id) === null) return 0;
	$copied = 0;
	foreach ($object_id_array as $id) {
		if (!isset(Store::$objects[$id])) continue;
		$object = Store::$objects[$id];
		insert(array_diff_key($object['record'], ['ObjectID' => 1]), [$destination_id], $object['content']);
		$copied++;
	}
	return $copied;
}

function hw_deleteobject($connection, $object_to_delete)
{
	if (object($object_to_delete) === null) return false;
	unset(Store::$objects[$object_to_delete]);
	return true;
}

function hw_incollections($connection, $object_id_array, $collection_id_array, $return_collections)
{
	$found = [];
	foreach ($object_id_array as $id)
		foreach (array_intersect(Store::$objects[$id]['parents'] ?? [], $collection_id_array) as $collection) $found[] = $return_collections ? $collection : $id;
	return array_values(array_unique($found));
}

#endregion

#region Queries

/** The ids of the objects (in the collection, if given) whose attributes hold each value of the query ("Name=x&Type=y"). */
function query($query, $max_hits, $collection = null)
{
	$wanted = parse(str_replace(['&', ' AND ', ' and '], "\n", $query));
	$ids = [];
	foreach (Store::$objects as $id => $object) {
		if ($collection !== null && !in_array($collection, $object['parents'])) continue;
		foreach ($wanted as $name => $values) foreach ($values as $value) if (!in_array($value, $object['record'][$name] ?? [])) continue 3;
		$ids[] = $id;
	}
	return array_slice($ids, 0, $max_hits > 0 ? $max_hits : null);
}

/** The ids of the documents (in the collection, if given) whose content holds the text. */
function ftquery($text, $max_hits, $collection = null)
{
	$ids = array_keys(array_filter(Store::$objects, fn($o) => $o['content'] !== null && stripos($o['content'], $text) !== false
		&& ($collection === null || in_array($collection, $o['parents']))));
	return array_slice($ids, 0, $max_hits > 0 ? $max_hits : null);
}

function hw_getobjectbyquery($connection, $query, $max_hits) { return query($query, $max_hits); }
function hw_getobjectbyqueryobj($connection, $query, $max_hits) { return records(query($query, $max_hits)); }
function hw_getobjectbyquerycoll($connection, $objectID, $query, $max_hits) { return query($query, $max_hits, $objectID); }
function hw_getobjectbyquerycollobj($connection, $objectID, $query, $max_hits) { return records(query($query, $max_hits, $objectID)); }
function hw_getobjectbyftquery($connection, $query, $max_hits) { return ftquery($query, $max_hits); }
function hw_getobjectbyftqueryobj($connection, $query, $max_hits) { return records(ftquery($query, $max_hits)); }
function hw_getobjectbyftquerycoll($connection, $objectID, $query, $max_hits) { return ftquery($query, $max_hits, $objectID); }
function hw_getobjectbyftquerycollobj($connection, $objectID, $query, $max_hits) { return records(ftquery($query, $max_hits, $objectID)); }

#endregion

#region Documents

function hw_new_document($object_record, $document_data, $document_size = null) { return new Document($object_record, substr($document_data, 0, $document_size ?? strlen($document_data))); }
function hw_new_document_from_file($object_record, $filename) { $data = @file_get_contents($filename); return $data === false ? false : new Document($object_record, $data); }
function hw_document_attributes($hw_document) { return $hw_document->record; }
function hw_document_bodytag($hw_document, $prefix = null) { return '<BODY>'; }
function hw_document_content($hw_document) { return $hw_document->content; }
function hw_document_setcontent($hw_document, $content) { $hw_document->content = $content; return true; }
function hw_document_size($hw_document) { return strlen($hw_document->content); }
function hw_free_document($hw_document) { return true; }
function hw_output_document($hw_document) { echo $hw_document->content; return true; }

/** The document object as a document of its record and content. */
function document($id)
{
	$object = object($id);
	return $object === null || $object['content'] === null ? false : new Document(record($id), $object['content']);
}

function hw_gettext($connection, $objectID, $rootID = null) { return document($objectID); }
function hw_pipedocument($connection, $objectID, $url_prefixes = null) { return document($objectID); }
function hw_getcgi($connection, $objectID) { return document($objectID); }
function hw_pipecgi($connection, $objectID) { return document($objectID); }
function hw_getremote($connection, $objectID) { return document($objectID); }
function hw_getremotechildren($connection, $object_record) { return []; }

/** Saves the document's content into the document object of its record's ObjectID. */
function hw_edittext($connection, $hw_document)
{
	$id = hexdec(parse($hw_document->record)['ObjectID'][0] ?? '0');
	if (object($id) === null) return false;
	Store::$objects[$id]['content'] = $hw_document->content;
	return true;
}

function hw_getandlock($connection, $objectID) { if (object($objectID) === null) return false; Store::$locked[$objectID] = true; return record($objectID); }
function hw_unlock($connection, $objectID) { unset(Store::$locked[$objectID]); return object($objectID) !== null; }

#endregion

#region Anchors

function anchors($id) { return object($id) === null ? false : children($id, is_type('Anchor')); }
function hw_getanchors($connection, $objectID) { return anchors($objectID); }
function hw_getanchorsobj($connection, $objectID) { return records(anchors($objectID)); }

/** Inserts the anchors (records) into the document, each linking its destination. */
function hw_insertanchors($hwdoc, $anchorecs, $dest, $urlprefixes = null)
{
	$id = hexdec(parse($hwdoc->record)['ObjectID'][0] ?? '0');
	foreach ($anchorecs as $i => $anchor) insert(['Type' => ['Anchor']] + parse($anchor) + ['Dest' => [$dest[$i] ?? '']], [$id]);
	return true;
}

function hw_docbyanchor($connection, $anchorID) { $object = object($anchorID); return $object === null ? false : (int)($object['record']['Dest'][0] ?? 0); }
function hw_docbyanchorobj($connection, $anchorID) { $id = hw_docbyanchor($connection, $anchorID); return $id === false ? false : record($id); }

function hw_getsrcbydestobj($connection, $objectID)
{
	return records(array_keys(array_filter(Store::$objects, fn($o) => ($o['record']['Type'][0] ?? '') === 'Anchor' && (int)($o['record']['Dest'][0] ?? 0) === (int)$objectID)));
}

function hw_getrellink($connection, $rootid, $sourceID, $destID)
{
	$name = Store::$objects[$destID]['record']['Name'][0] ?? false;
	return $name === false ? false : $name;
}

#endregion
