<?php
/*
 * sockets (PHP 8.2's): adds the I/O vector functions, which PHP 8.2 lacks: an iovec is a list of buffers kept here,
 * and socket_readv and socket_writev scatter and gather them over socket_read and socket_write.
 */

if (!extension_loaded('sockets')) return false;

final class SocketIovec
{
	public array $buffers = [];
}

function socket_iovec_alloc($num_vectors, ...$lengths)
{
	$iovec = new SocketIovec();
	for ($i = 0; $i < $num_vectors; $i++) $iovec->buffers[] = str_repeat("\0", $lengths[$i] ?? 0);
	return $iovec;
}

function socket_iovec_add(SocketIovec $iovec, $iov_len)
{
	$iovec->buffers[] = str_repeat("\0", $iov_len);
	return true;
}

function socket_iovec_delete(SocketIovec $iovec, $iov_pos)
{
	if (!isset($iovec->buffers[$iov_pos])) return false;
	array_splice($iovec->buffers, $iov_pos, 1);
	return true;
}

function socket_iovec_fetch(SocketIovec $iovec, $iovec_position)
{
	return $iovec->buffers[$iovec_position] ?? false;
}

function socket_iovec_set(SocketIovec $iovec, $iovec_position, $new_val)
{
	if (!isset($iovec->buffers[$iovec_position])) return false;
	$iovec->buffers[$iovec_position] = $new_val;
	return true;
}

function socket_iovec_free(SocketIovec $iovec)
{
	$iovec->buffers = [];
	return true;
}

function socket_readv(Socket $socket, SocketIovec $iovec)
{
	$data = socket_read($socket, array_sum(array_map('strlen', $iovec->buffers)), PHP_BINARY_READ);
	if ($data === false) return false;
	foreach ($iovec->buffers as $i => $buffer) {
		$iovec->buffers[$i] = substr($data, 0, strlen($buffer));
		$data = (string)substr($data, strlen($buffer));
	}
	return true;
}

function socket_writev(Socket $socket, SocketIovec $iovec)
{
	return socket_write($socket, implode('', $iovec->buffers)) !== false;
}
