<?php
/*
 * shmop (PHP 8.2's): PHP 4's shmop functions take and give integer ids, PHP 8.2's Shmop objects. These functions,
 * called in place of PHP 8.2's, keep each Shmop object under its id.
 */

namespace php_shmop;

if (!extension_loaded('shmop')) return false;

final class Segments
{
	public static array $all = [];
}

function shmop_open($key, $flags, $mode, $size)
{
	$shmop = \shmop_open($key, $flags, $mode, $size);
	if ($shmop === false) return false;
	Segments::$all[$id = spl_object_id($shmop)] = $shmop;
	return $id;
}

function shmop_read($shmid, $start, $count) { return \shmop_read(Segments::$all[$shmid] ?? null, $start, $count); }
function shmop_write($shmid, $data, $offset) { return \shmop_write(Segments::$all[$shmid] ?? null, $data, $offset); }
function shmop_size($shmid) { return \shmop_size(Segments::$all[$shmid] ?? null); }
function shmop_delete($shmid) { return \shmop_delete(Segments::$all[$shmid] ?? null); }
function shmop_close($shmid) { unset(Segments::$all[$shmid]); }
