<?php
/*
 * ftp (PHP 8.2's): PHP 4's transfer modes are FTP_ASCII 0 and FTP_BINARY 1, PHP 8.2's 1 and 2. These functions,
 * called in place of PHP 8.2's, take the mode as PHP 4 gave it.
 */

namespace php_ftp;

if (!extension_loaded('ftp')) return false;

/** PHP 8.2's transfer mode for PHP 4's. */
function mode($mode) { return [0 => FTP_ASCII, 1 => FTP_BINARY][$mode] ?? $mode; }

function ftp_get($ftp, $local, $remote, $mode = 1, $offset = 0) { return \ftp_get($ftp, $local, $remote, mode($mode), $offset); }
function ftp_put($ftp, $remote, $local, $mode = 1, $offset = 0) { return \ftp_put($ftp, $remote, $local, mode($mode), $offset); }
function ftp_fget($ftp, $stream, $remote, $mode = 1, $offset = 0) { return \ftp_fget($ftp, $stream, $remote, mode($mode), $offset); }
function ftp_fput($ftp, $remote, $stream, $mode = 1, $offset = 0) { return \ftp_fput($ftp, $remote, $stream, mode($mode), $offset); }
function ftp_nb_get($ftp, $local, $remote, $mode = 1, $offset = 0) { return \ftp_nb_get($ftp, $local, $remote, mode($mode), $offset); }
function ftp_nb_put($ftp, $remote, $local, $mode = 1, $offset = 0) { return \ftp_nb_put($ftp, $remote, $local, mode($mode), $offset); }
function ftp_nb_fget($ftp, $stream, $remote, $mode = 1, $offset = 0) { return \ftp_nb_fget($ftp, $stream, $remote, mode($mode), $offset); }
function ftp_nb_fput($ftp, $remote, $stream, $mode = 1, $offset = 0) { return \ftp_nb_fput($ftp, $remote, $stream, mode($mode), $offset); }
