using PHP.Core;

namespace PHP.Dynamic 
{
  /// <summary>
  /// Provides dynamic wrappers for functions from sockets extention.
  /// </summary>
  public sealed class Sockets
  {
        

    /// <summary>
    /// All members are static forwarders, so the private constructor keeps the class from being
    /// instantiated.
    /// </summary>
    private Sockets() { }


    /// <summary>
    /// Writes X bytes to a socket opened with <see cref="socket_create"/>.
    /// </summary>
    public static object socket_write(object instance, PhpStack stack)
    {
      // A null flag array marks no argument as by reference. Wrappers of this form pass every
      // argument by value and return whatever the call yields, including null, since they have no
      // false fallback.
      return Externals.InvokeFunctionDynamic("php_sockets", "socket_write", stack, null);
    }

    /// <summary>
    /// Set a new iovec entry, starting at offset pos for length len.
    /// </summary>
    public static object socket_iovec_set(object instance, PhpStack stack)
    {
      return Externals.InvokeFunctionDynamic("php_sockets", "socket_iovec_set", stack, null);
    }

    /// <summary>
    /// Clears the error on the socket or the last error.
    /// </summary>
    public static object socket_clear_error(object instance, PhpStack stack)
    {
      return Externals.InvokeFunctionDynamic("php_sockets", "socket_clear_error", stack, null);
    }

    /// <summary>
    /// Listens for a connection on a socket.
    /// </summary>
    public static object socket_listen(object instance, PhpStack stack)
    {
      return Externals.InvokeFunctionDynamic("php_sockets", "socket_listen", stack, null);
    }

    /// <summary>
    /// Runs the select() system call on the sets mentioned with a timeout specified by tv_sec and tv_usec.
    /// </summary>
    public static object socket_select(object instance, PhpStack stack)
    {
      // Each entry of the flag array lines up by position with one argument of the PHP function. A
      // 1 marks an argument the function takes by reference, here the read, write and except sets
      // that select() narrows down. The array stops after those three, so tv_sec and tv_usec are
      // left unflagged.
      return Externals.InvokeFunctionDynamic("php_sockets", "socket_select", stack, new int[] { 1,1,1 });
    }

    /// <summary>
    /// Queries the remote side of the given socket which may either result in host/port or in a UNIX filesystem path, dependent on its type.
    /// </summary>
    public static object socket_getpeername(object instance, PhpStack stack)
    {
      // Only the second and third arguments are flagged, because the peer's address and port come
      // back through them rather than as the return value.
      return Externals.InvokeFunctionDynamic("php_sockets", "socket_getpeername", stack, new int[] { 0,1,1 });
    }

    /// <summary>
    /// Set blocking mode on a socket resource.
    /// </summary>
    public static object socket_set_block(object instance, PhpStack stack)
    {
      return Externals.InvokeFunctionDynamic("php_sockets", "socket_set_block", stack, null);
    }

    /// <summary>
    /// Gets socket options for the socket.
    /// </summary>
    public static object socket_getopt(object instance, PhpStack stack)
    {
      return Externals.InvokeFunctionDynamic("php_sockets", "socket_getopt", stack, null);
    }

    /// <summary>
    /// Receives len bytes of data from the remote host into variable buf using the socket socket, starting at the
    /// port port. If there is less than len bytes available in the read buffer, the call will block unless the socket
    /// has been placed in non-blocking mode using <see cref="socket_set_nonblock"/>.
    /// </summary>
    public static object socket_recvfrom(object instance, PhpStack stack)
    {
      // The flags follow the PHP order socket, buf, len, flags, name, port. buf, name and port are
      // the outputs filled in by the call, so they get 1, while len and flags are plain inputs.
      return Externals.InvokeFunctionDynamic("php_sockets", "socket_recvfrom", stack, new int[] { 0,1,0,0,1,1 });
    }

    public static object socket_sendmsg(object instance, PhpStack stack)
    {
      return Externals.InvokeFunctionDynamic("php_sockets", "socket_sendmsg", stack, null);
    }

    public static object socket_iovec_free(object instance, PhpStack stack)
    {
      return Externals.InvokeFunctionDynamic("php_sockets", "socket_iovec_free", stack, null);
    }

    /// <summary>
    /// bind to the address on the socket, results in binding to a file or a port on the specified IP/host.
    /// </summary>
    public static object socket_bind(object instance, PhpStack stack)
    {
      return Externals.InvokeFunctionDynamic("php_sockets", "socket_bind", stack, null);
    }

    public static object socket_iovec_fetch(object instance, PhpStack stack)
    {
      return Externals.InvokeFunctionDynamic("php_sockets", "socket_iovec_fetch", stack, null);
    }

    /// <summary>
    /// Sends len bytes to the connected socket datafrom agiven buffer. 
    /// </summary>
    public static object socket_send(object instance, PhpStack stack)
    {
      return Externals.InvokeFunctionDynamic("php_sockets", "socket_send", stack, null);
    }

    /// <summary>
    /// Creates an pair of indistinguishable sockets and stores them in fds.
    /// </summary>
    public static object socket_create_pair(object instance, PhpStack stack)
    {
      // The fourth argument is fds, the by-reference array that receives the two created sockets.
      // Domain, type and protocol are passed by value.
      return Externals.InvokeFunctionDynamic("php_sockets", "socket_create_pair", stack, new int[] { 0,0,0,1 });
    }

    /// <summary>
    /// Initiates a connection on the socket.
    /// </summary>
    public static object socket_connect(object instance, PhpStack stack)
    {
      return Externals.InvokeFunctionDynamic("php_sockets", "socket_connect", stack, null);
    }

    /// <summary>
    /// Queries the local side of the given socket which may either result in host/port or in a UNIX filesystem path, dependent on its type.
    /// </summary>
    public static object socket_getsockname(object instance, PhpStack stack)
    {
      // This uses the same flag layout as socket_getpeername: the local address and port are
      // handed back through the second and third arguments.
      return Externals.InvokeFunctionDynamic("php_sockets", "socket_getsockname", stack, new int[] { 0,1,1 });
    }

    /// <summary>
    /// Allocate a new iovec with iov_len entries each of iov_len bytes length.
    /// </summary>
    public static object socket_iovec_alloc(object instance, PhpStack stack)
    {
      // A null result is turned into false, so the script sees PHP's usual failure value instead
      // of null when no iovec could be allocated.
      return Externals.InvokeFunctionDynamic("php_sockets", "socket_iovec_alloc", stack, null) ?? false;
    }

    /// <summary>
    /// Returns the last error on the socket or the last global error code.
    /// </summary>
    public static object socket_last_error(object instance, PhpStack stack)
    {
      return Externals.InvokeFunctionDynamic("php_sockets", "socket_last_error", stack, null);
    }

    /// <summary>
    /// Sets nonblocking mode for file descriptor fd.
    /// </summary>
    public static object socket_set_nonblock(object instance, PhpStack stack)
    {
      return Externals.InvokeFunctionDynamic("php_sockets", "socket_set_nonblock", stack, null);
    }

    /// <summary>
    /// The socket_shutdown() function allows you to stop incoming, outgoing or all data(the default) from being sent through the socket
    /// </summary>
    public static object socket_shutdown(object instance, PhpStack stack)
    {
      return Externals.InvokeFunctionDynamic("php_sockets", "socket_shutdown", stack, null);
    }

    /// <summary>
    /// Reads a maximum of length 'length' bytes from a socket 'socket', which has been created using the socket_create() or socket_accept() functions. 
    /// </summary>
    public static object socket_read(object instance, PhpStack stack)
    {
      return Externals.InvokeFunctionDynamic("php_sockets", "socket_read", stack, null);
    }

    /// <summary>
    /// The socket_close() function closes the socket resource given by 'socket'. 
    /// </summary>
    public static object socket_close(object instance, PhpStack stack)
    {
      return Externals.InvokeFunctionDynamic("php_sockets", "socket_close", stack, null);
    }

    /// <summary>
    /// The socket_accept() function accepts a connection on the socket `socket' which has been created using the socket_create() and bound to an address with socket_bind(), and which is listening for connections after a call to socket_listen().
    /// </summary>
    public static object socket_accept(object instance, PhpStack stack)
    {
      // A null result is mapped to false, so a failed accept reads as false in the script.
      return Externals.InvokeFunctionDynamic("php_sockets", "socket_accept", stack, null) ?? false;
    }

    /// <summary>
    /// The socket_create() function creates an endpoint for communication in the domain specified by domain, of type specified by type.
    /// </summary>
    public static object socket_create(object instance, PhpStack stack)
    {
      // A null result is mapped to false, so a failed create reads as false in the script.
      return Externals.InvokeFunctionDynamic("php_sockets", "socket_create", stack, null) ?? false;
    }

    /// <summary>
    /// Adds a new buffer to a scatter/gather array.
    /// </summary>
    public static object socket_iovec_add(object instance, PhpStack stack)
    {
      return Externals.InvokeFunctionDynamic("php_sockets", "socket_iovec_add", stack, null);
    }

    public static object socket_strerror(object instance, PhpStack stack)
    {
      return Externals.InvokeFunctionDynamic("php_sockets", "socket_strerror", stack, null);
    }

    /// <summary>
    /// Sets socket option for the socket.
    /// </summary>
    public static object socket_setopt(object instance, PhpStack stack)
    {
      return Externals.InvokeFunctionDynamic("php_sockets", "socket_setopt", stack, null);
    }

    /// <summary>
    /// The socket_create_listen() function creates a new :file:`AF_INET` socket bound to port `port` on all available network interfaces and puts it in listening mode. It is a special case of socket_create() and socket_bind(), commonly used for daemons or TCP/IP servers.
    /// </summary>
    public static object socket_create_listen(object instance, PhpStack stack)
    {
      // A null result is mapped to false here too, matching socket_create and socket_accept.
      return Externals.InvokeFunctionDynamic("php_sockets", "socket_create_listen", stack, null) ?? false;
    }

    /// <summary>
    /// Writes the contents of the iovec to the stream 'socket'.
    /// </summary>
    public static object socket_writev(object instance, PhpStack stack)
    {
      return Externals.InvokeFunctionDynamic("php_sockets", "socket_writev", stack, null);
    }

    /// <summary>
    /// Gets `length` bytes of data from `socket` using the `flags` parameter.
    /// </summary>
    public static object socket_recv(object instance, PhpStack stack)
    {
      // Only the buffer argument is flagged. The length and flags arguments fall past the end of
      // the array.
      return Externals.InvokeFunctionDynamic("php_sockets", "socket_recv", stack, new int[] { 0,1 });
    }

    /// <summary>
    /// Sends data from a buffer 'buf' to a socket 'socket'. 
    /// </summary>
    public static object socket_sendto(object instance, PhpStack stack)
    {
      return Externals.InvokeFunctionDynamic("php_sockets", "socket_sendto", stack, null);
    }

    public static object socket_iovec_delete(object instance, PhpStack stack)
    {
      return Externals.InvokeFunctionDynamic("php_sockets", "socket_iovec_delete", stack, null);
    }

    public static object socket_readv(object instance, PhpStack stack)
    {
      return Externals.InvokeFunctionDynamic("php_sockets", "socket_readv", stack, null);
    }

    /// <summary>
    /// Gets socket options for the socket.
    /// </summary>
    public static object socket_get_option(object instance, PhpStack stack)
    {
      return Externals.InvokeFunctionDynamic("php_sockets", "socket_get_option", stack, null);
    }

    /// <summary>
    /// Sets socket option for the socket.
    /// </summary>
    public static object socket_set_option(object instance, PhpStack stack)
    {
      return Externals.InvokeFunctionDynamic("php_sockets", "socket_set_option", stack, null);
    }

  }
}
