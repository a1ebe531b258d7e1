/*
 * Exposes PHP library functions for stream sockets, pipes and child processes, constants, CLR
 * threads and types, user callbacks, function-argument introspection and date formatting. Every
 * entry point has the signature (object, PhpStack) and switches on the frame's ArgCount. It reads
 * each argument by its 1-based stack position, converts or type-checks it, calls RemoveFrame, and
 * then calls a static method in PHP.Library, returning the result as object. An argument count
 * that no case handles reports PhpException.InvalidArgumentCount and returns null. A failed
 * resource or array check reports InvalidImplicitCast, skips the library call and returns that
 * case's initial return value.
 */
using System.Security;
using System.Resources;
using PHP.Core;
using PHP.Core.Reflection;
using PHP.Library.Xml;
using PHP.Library.Data;

#pragma warning disable 164

namespace PHP.Dynamic
{
public sealed partial class PhpNetClassLibrary
{
	/// <summary>
	/// Accepts one to three arguments. One argument calls Accept(socket), two add an integer
	/// timeout, and three also write the peer name back into the caller's variable. Each case has
	/// its own argument and return locals, so one case never reuses another's values.
	/// </summary>
	public static object stream_socket_accept(object a, PhpStack b)
	{
		object __PHP_Arg1;
		PhpResource __PHP_Preparam_Arg1_As_PhpResource;
		// This false is returned unchanged when the first argument isn't a resource, because the
		// library call is then skipped.
		object __PHP_Return = false;
		object __PHP_Arg2;
		PhpResource __PHP_Preparam_Arg2_As_PhpResource;
		object __PHP_Return2 = false;
		object __PHP_Arg3;
		PhpResource __PHP_Preparam_Arg3_As_PhpResource;
		object __PHP_Return3 = false;
		// Holds the PHP reference that receives the peer name in the three-argument case. It stays
		// null in every other case.
		PhpReference __PHP_Reference_Arg3_As_ref_string = null; // [out] ref string
		// Any count other than 1, 2 or 3 skips every case and reaches the InvalidArgumentCount
		// report below.
		switch (b.ArgCount) {
		case 1:
			// Prepare parameters:
			__PHP_Arg1 = b.PeekValueUnchecked(1);
			// The as-cast yields null for anything that isn't a PhpResource, including a PHP null,
			// and that null selects the error branch.
			__PHP_Preparam_Arg1_As_PhpResource = __PHP_Arg1 as PhpResource;
			if (__PHP_Preparam_Arg1_As_PhpResource == null) {
				// Only the resource argument is type-checked. The timeout and other scalar
				// arguments are converted, so they never trigger this report.
				PhpException.InvalidImplicitCast(__PHP_Arg1, "resource", "stream_socket_accept");
			} else {
				// Call wrapped function:
				PhpResource serverSocket = __PHP_Preparam_Arg1_As_PhpResource;
				// Every peek comes before RemoveFrame, so each value is read while the frame is
				// still on the stack.
				b.RemoveFrame();
				__PHP_Return = PHP.Library.StreamSocket.Accept(serverSocket);
			}
			return (__PHP_Return);

		case 2:
			// Prepare parameters:
			__PHP_Arg2 = b.PeekValueUnchecked(1);
			__PHP_Preparam_Arg2_As_PhpResource = __PHP_Arg2 as PhpResource;
			if (__PHP_Preparam_Arg2_As_PhpResource == null) {
				PhpException.InvalidImplicitCast(__PHP_Arg2, "resource", "stream_socket_accept");
			} else {
				// Call wrapped function:
				PhpResource serverSocket = __PHP_Preparam_Arg2_As_PhpResource;
				// The timeout goes through ObjectToInteger instead of being type-checked, so any
				// PHP value becomes an int here.
				int timeout = Convert.ObjectToInteger(b.PeekValueUnchecked(2));
				b.RemoveFrame();
				__PHP_Return2 = PHP.Library.StreamSocket.Accept(serverSocket, timeout);
			}
			return (__PHP_Return2);

		case 3:
			// Prepare parameters:
			__PHP_Arg3 = b.PeekValueUnchecked(1);
			__PHP_Preparam_Arg3_As_PhpResource = __PHP_Arg3 as PhpResource;
			if (__PHP_Preparam_Arg3_As_PhpResource == null) {
				PhpException.InvalidImplicitCast(__PHP_Arg3, "resource", "stream_socket_accept");
			} else {
				// Call wrapped function:
				PhpResource serverSocket = __PHP_Preparam_Arg3_As_PhpResource;
				int timeout = Convert.ObjectToInteger(b.PeekValueUnchecked(2));
				// The reference is fetched before RemoveFrame, because the stack slot is not read
				// after the frame is gone.
				string peerName; __PHP_Reference_Arg3_As_ref_string = b.PeekReferenceUnchecked(2);
				b.RemoveFrame();
				__PHP_Return3 = PHP.Library.StreamSocket.Accept(serverSocket, timeout, out peerName );
				// Accept returns the peer name through a C# out parameter. Storing it in the
				// reference's value is how the PHP caller's variable receives it.
				__PHP_Reference_Arg3_As_ref_string.value = peerName;
			}
			return (__PHP_Return3);

		}
		// Reached only when the switch matched no case. The function reports the wrong count and
		// returns null, not false.
		PhpException.InvalidArgumentCount(null, "stream_socket_accept");
		return null;

	}

	/// <summary>
	/// Accepts two to four arguments: a socket resource, a buffer length, optional options and an
	/// optional output for the peer name. It returns the received string, or null when the first
	/// argument isn't a resource or the count is wrong.
	/// </summary>
	public static object stream_socket_recvfrom(object a, PhpStack b)
	{
		object __PHP_Arg1;
		PhpResource __PHP_Preparam_Arg1_As_PhpResource;
		string __PHP_Return = null;
		object __PHP_Arg2;
		PhpResource __PHP_Preparam_Arg2_As_PhpResource;
		int __PHP_Preparam_Arg2_As_int; //[in] int
		string __PHP_Return2 = null;
		object __PHP_Arg3;
		PhpResource __PHP_Preparam_Arg3_As_PhpResource;
		int __PHP_Preparam_Arg3_As_int; //[in] int
		int __PHP_Preparam_Arg3_As_PHP_Library_StreamSocket_SendReceiveOptions; //[in] int
		string __PHP_Return3 = null;
		PhpReference __PHP_Reference_Arg4_As_ref_string = null; // [out] ref string
		switch (b.ArgCount) {
		case 2:
			// Prepare parameters:
			__PHP_Arg1 = b.PeekValueUnchecked(1);
			__PHP_Preparam_Arg1_As_PhpResource = __PHP_Arg1 as PhpResource;
			if (__PHP_Preparam_Arg1_As_PhpResource == null) {
				PhpException.InvalidImplicitCast(__PHP_Arg1, "resource", "stream_socket_recvfrom");
			} else {
				// The buffer length is converted with ObjectToInteger. No range check happens
				// here, so zero or a negative value goes straight to ReceiveFrom.
				__PHP_Preparam_Arg2_As_int = Convert.ObjectToInteger(b.PeekValueUnchecked(2));
				// Call wrapped function:
				PhpResource serverSocket = __PHP_Preparam_Arg1_As_PhpResource;
				int bufferLength = __PHP_Preparam_Arg2_As_int;
				b.RemoveFrame();
				__PHP_Return = PHP.Library.StreamSocket.ReceiveFrom(serverSocket, bufferLength);
			}
			return (__PHP_Return);

		case 3:
			// Prepare parameters:
			__PHP_Arg2 = b.PeekValueUnchecked(1);
			__PHP_Preparam_Arg2_As_PhpResource = __PHP_Arg2 as PhpResource;
			if (__PHP_Preparam_Arg2_As_PhpResource == null) {
				PhpException.InvalidImplicitCast(__PHP_Arg2, "resource", "stream_socket_recvfrom");
			} else {
				// Prepare parameters:
				__PHP_Preparam_Arg3_As_int = Convert.ObjectToInteger(b.PeekValueUnchecked(2));
				// The options argument is read as a plain integer first. It is cast to the enum
				// only at the call.
				__PHP_Preparam_Arg3_As_PHP_Library_StreamSocket_SendReceiveOptions = Convert.ObjectToInteger(b.PeekValueUnchecked(3));
				// Call wrapped function:
				PhpResource serverSocket = __PHP_Preparam_Arg2_As_PhpResource;
				int bufferLength = __PHP_Preparam_Arg3_As_int;
				int options = __PHP_Preparam_Arg3_As_PHP_Library_StreamSocket_SendReceiveOptions;
				b.RemoveFrame();
				// The C# enum cast accepts any int, including values that match no named
				// SendReceiveOptions member. The integer is passed through without validation.
				__PHP_Return2 = PHP.Library.StreamSocket.ReceiveFrom(serverSocket, bufferLength, (PHP.Library.StreamSocket.SendReceiveOptions)options);
			}
			return (__PHP_Return2);

		case 4:
			// Prepare parameters:
			__PHP_Arg3 = b.PeekValueUnchecked(1);
			__PHP_Preparam_Arg3_As_PhpResource = __PHP_Arg3 as PhpResource;
			if (__PHP_Preparam_Arg3_As_PhpResource == null) {
				PhpException.InvalidImplicitCast(__PHP_Arg3, "resource", "stream_socket_recvfrom");
			} else {
				__PHP_Preparam_Arg3_As_int = Convert.ObjectToInteger(b.PeekValueUnchecked(2));
				__PHP_Preparam_Arg3_As_PHP_Library_StreamSocket_SendReceiveOptions = Convert.ObjectToInteger(b.PeekValueUnchecked(3));
				// As in stream_socket_accept, the output reference is fetched before the frame is
				// removed, and peerName is filled by the out argument.
				string peerName; __PHP_Reference_Arg4_As_ref_string = b.PeekReferenceUnchecked(3);
				// Call wrapped function:
				PhpResource serverSocket = __PHP_Preparam_Arg3_As_PhpResource;
				int bufferLength = __PHP_Preparam_Arg3_As_int;
				int options = __PHP_Preparam_Arg3_As_PHP_Library_StreamSocket_SendReceiveOptions;
				b.RemoveFrame();
				__PHP_Return3 = PHP.Library.StreamSocket.ReceiveFrom(serverSocket, bufferLength, (PHP.Library.StreamSocket.SendReceiveOptions)options, out peerName );
				// Copies the peer name from the C# out parameter into the PHP variable, so it is
				// visible after the call returns.
				__PHP_Reference_Arg4_As_ref_string.value = peerName;
			}
			return (__PHP_Return3);

		}
		// Counts outside 2 to 4 end here with a null result.
		PhpException.InvalidArgumentCount(null, "stream_socket_recvfrom");
		return null;

	}

	/// <summary>
	/// Accepts two to four arguments: a socket resource, the data string, optional options and an
	/// optional destination peer name. It returns the int from SendTo, or 0 if the first argument
	/// isn't a resource.
	/// </summary>
	public static object stream_socket_sendto(object a, PhpStack b)
	{
		object __PHP_Arg1;
		PhpResource __PHP_Preparam_Arg1_As_PhpResource;
		int __PHP_Return = 0;
		object __PHP_Arg2;
		PhpResource __PHP_Preparam_Arg2_As_PhpResource;
		string __PHP_Preparam_Arg2_As_string; //[in] string
		int __PHP_Return2 = 0;
		object __PHP_Arg3;
		PhpResource __PHP_Preparam_Arg3_As_PhpResource;
		string __PHP_Preparam_Arg3_As_string; //[in] string
		int __PHP_Preparam_Arg3_As_PHP_Library_StreamSocket_SendReceiveOptions; //[in] int
		int __PHP_Return3 = 0;
		string __PHP_Preparam_Arg4_As_string; //[in] string
		switch (b.ArgCount) {
		case 2:
			// Prepare parameters:
			__PHP_Arg1 = b.PeekValueUnchecked(1);
			__PHP_Preparam_Arg1_As_PhpResource = __PHP_Arg1 as PhpResource;
			if (__PHP_Preparam_Arg1_As_PhpResource == null) {
				PhpException.InvalidImplicitCast(__PHP_Arg1, "resource", "stream_socket_sendto");
			} else {
				// The data is converted with ObjectToString, so numbers and other scalars are sent
				// as their PHP string form.
				__PHP_Preparam_Arg2_As_string = Convert.ObjectToString(b.PeekValueUnchecked(2));
				// Call wrapped function:
				PhpResource serverSocket = __PHP_Preparam_Arg1_As_PhpResource;
				string data = __PHP_Preparam_Arg2_As_string;
				b.RemoveFrame();
				__PHP_Return = PHP.Library.StreamSocket.SendTo(serverSocket, data);
			}
			return (__PHP_Return);

		case 3:
			// Prepare parameters:
			__PHP_Arg2 = b.PeekValueUnchecked(1);
			__PHP_Preparam_Arg2_As_PhpResource = __PHP_Arg2 as PhpResource;
			if (__PHP_Preparam_Arg2_As_PhpResource == null) {
				PhpException.InvalidImplicitCast(__PHP_Arg2, "resource", "stream_socket_sendto");
			} else {
				// Prepare parameters:
				__PHP_Preparam_Arg3_As_string = Convert.ObjectToString(b.PeekValueUnchecked(2));
				__PHP_Preparam_Arg3_As_PHP_Library_StreamSocket_SendReceiveOptions = Convert.ObjectToInteger(b.PeekValueUnchecked(3));
				// Call wrapped function:
				PhpResource serverSocket = __PHP_Preparam_Arg2_As_PhpResource;
				string data = __PHP_Preparam_Arg3_As_string;
				int options = __PHP_Preparam_Arg3_As_PHP_Library_StreamSocket_SendReceiveOptions;
				b.RemoveFrame();
				__PHP_Return2 = PHP.Library.StreamSocket.SendTo(serverSocket, data, (PHP.Library.StreamSocket.SendReceiveOptions)options);
			}
			return (__PHP_Return2);

		case 4:
			// Prepare parameters:
			__PHP_Arg3 = b.PeekValueUnchecked(1);
			__PHP_Preparam_Arg3_As_PhpResource = __PHP_Arg3 as PhpResource;
			if (__PHP_Preparam_Arg3_As_PhpResource == null) {
				PhpException.InvalidImplicitCast(__PHP_Arg3, "resource", "stream_socket_sendto");
			} else {
				__PHP_Preparam_Arg3_As_string = Convert.ObjectToString(b.PeekValueUnchecked(2));
				__PHP_Preparam_Arg3_As_PHP_Library_StreamSocket_SendReceiveOptions = Convert.ObjectToInteger(b.PeekValueUnchecked(3));
				// Unlike stream_socket_recvfrom, the fourth argument here is an input string, not
				// an output reference, so nothing is written back after the call.
				__PHP_Preparam_Arg4_As_string = Convert.ObjectToString(b.PeekValueUnchecked(4));
				// Call wrapped function:
				PhpResource serverSocket = __PHP_Preparam_Arg3_As_PhpResource;
				string data = __PHP_Preparam_Arg3_As_string;
				int options = __PHP_Preparam_Arg3_As_PHP_Library_StreamSocket_SendReceiveOptions;
				string peerName = __PHP_Preparam_Arg4_As_string;
				b.RemoveFrame();
				// The options integer is cast to SendReceiveOptions without any check, as in
				// stream_socket_recvfrom.
				__PHP_Return3 = PHP.Library.StreamSocket.SendTo(serverSocket, data, (PHP.Library.StreamSocket.SendReceiveOptions)options, peerName);
			}
			return (__PHP_Return3);

		}
		// Any count other than 2, 3 or 4 returns null, not the int 0 used for a failed resource
		// check.
		PhpException.InvalidArgumentCount(null, "stream_socket_sendto");
		return null;

	}

	/// <summary>
	/// Takes exactly two arguments, a command and a mode, both converted to strings without any
	/// type check. The resource from OpenPipe is returned as is.
	/// </summary>
	public static object popen(object a, PhpStack b)
	{
		string __PHP_Preparam_Arg1_As_string; //[in] string
		string __PHP_Preparam_Arg2_As_string; //[in] string
		PhpResource __PHP_Return;
		switch (b.ArgCount) {
		case 2:
			// Prepare parameters:
			__PHP_Preparam_Arg1_As_string = Convert.ObjectToString(b.PeekValueUnchecked(1));
			__PHP_Preparam_Arg2_As_string = Convert.ObjectToString(b.PeekValueUnchecked(2));
			// Call wrapped function:
			string command = __PHP_Preparam_Arg1_As_string;
			string mode = __PHP_Preparam_Arg2_As_string;
			b.RemoveFrame();
			// Both strings are passed to OpenPipe exactly as converted. Any parsing or validation
			// of the mode happens inside that call.
			__PHP_Return = PHP.Library.Processes.OpenPipe(command, mode);
			return (__PHP_Return);

		}
		PhpException.InvalidArgumentCount(null, "popen");
		return null;

	}

	/// <summary>
	/// Takes exactly one argument, which must be a resource. It returns ClosePipe's int, or 0 when
	/// the argument isn't a resource.
	/// </summary>
	public static object pclose(object a, PhpStack b)
	{
		object __PHP_Arg1;
		PhpResource __PHP_Preparam_Arg1_As_PhpResource;
		int __PHP_Return = 0;
		switch (b.ArgCount) {
		case 1:
			// Prepare parameters:
			__PHP_Arg1 = b.PeekValueUnchecked(1);
			__PHP_Preparam_Arg1_As_PhpResource = __PHP_Arg1 as PhpResource;
			if (__PHP_Preparam_Arg1_As_PhpResource == null) {
				PhpException.InvalidImplicitCast(__PHP_Arg1, "resource", "pclose");
			} else {
				// Call wrapped function:
				PhpResource handle = __PHP_Preparam_Arg1_As_PhpResource;
				b.RemoveFrame();
				// The handle is passed without checking whether it came from popen. ClosePipe
				// decides how to treat other resource kinds.
				__PHP_Return = PHP.Library.Processes.ClosePipe(handle);
			}
			return (__PHP_Return);

		}
		PhpException.InvalidArgumentCount(null, "pclose");
		return null;

	}

	/// <summary>
	/// Accepts three to six arguments. The descriptor spec must be a PhpArray, and so must the
	/// environment and other options when given. Each check is nested inside the previous one, so
	/// the first failing array stops the call.
	/// </summary>
	public static object proc_open(object a, PhpStack b)
	{
		string __PHP_Preparam_Arg1_As_string; //[in] string
		object __PHP_Arg2;
		PhpArray __PHP_Preparam_Arg2_As_PhpArray;
		PhpReference __PHP_Reference_Arg3_As_ref_PhpArray = null; // [out] ref PhpArray
		// Three return locals back the different cases: __PHP_Return for three and four arguments,
		// __PHP_Return2 for five and __PHP_Return3 for six. All start as null, which is what a
		// failed array check returns.
		PhpResource __PHP_Return = null;
		PhpResource __PHP_Return2 = null;
		object __PHP_Arg7;
		PhpArray __PHP_Preparam_Arg7_As_PhpArray;
		PhpResource __PHP_Return3 = null;
		string __PHP_Preparam_Arg6_As_string; //[in] string
		object __PHP_Arg8;
		PhpArray __PHP_Preparam_Arg8_As_PhpArray;
		switch (b.ArgCount) {
		case 3:
			// Prepare parameters:
			__PHP_Preparam_Arg1_As_string = Convert.ObjectToString(b.PeekValueUnchecked(1));
			__PHP_Arg2 = b.PeekValueUnchecked(2);
			__PHP_Preparam_Arg2_As_PhpArray = __PHP_Arg2 as PhpArray;
			if (__PHP_Preparam_Arg2_As_PhpArray == null) {
				PhpException.InvalidImplicitCast(__PHP_Arg2, "array", "proc_open");
			} else {
				// The output reference for the pipe array is fetched only after the descriptor
				// spec passes its check. It must come before RemoveFrame, like every other stack
				// read.
				__PHP_Reference_Arg3_As_ref_PhpArray = b.PeekReferenceUnchecked(2);
				// Call wrapped function:
				string command = __PHP_Preparam_Arg1_As_string;
				PhpArray desciptorSpec = __PHP_Preparam_Arg2_As_PhpArray;
				PhpArray pipeArray; 
				b.RemoveFrame();
				__PHP_Return = PHP.Library.Processes.Open(command, desciptorSpec, out pipeArray );
				// Open fills pipeArray through its out parameter. Storing it in the reference
				// hands the pipes back to the PHP caller.
				__PHP_Reference_Arg3_As_ref_PhpArray.value = pipeArray;
			}
			return (__PHP_Return);

		case 4:
			// Prepare parameters:
			__PHP_Preparam_Arg1_As_string = Convert.ObjectToString(b.PeekValueUnchecked(1));
			__PHP_Arg2 = b.PeekValueUnchecked(2);
			__PHP_Preparam_Arg2_As_PhpArray = __PHP_Arg2 as PhpArray;
			if (__PHP_Preparam_Arg2_As_PhpArray == null) {
				PhpException.InvalidImplicitCast(__PHP_Arg2, "array", "proc_open");
			} else {
				__PHP_Reference_Arg3_As_ref_PhpArray = b.PeekReferenceUnchecked(2);
				// The working directory is converted with ObjectToString. No existence check
				// happens here.
				__PHP_Preparam_Arg6_As_string = Convert.ObjectToString(b.PeekValueUnchecked(4));
				// Call wrapped function:
				string command = __PHP_Preparam_Arg1_As_string;
				PhpArray desciptorSpec = __PHP_Preparam_Arg2_As_PhpArray;
				PhpArray pipeArray; 
				string workingDir = __PHP_Preparam_Arg6_As_string;
				b.RemoveFrame();
				__PHP_Return = PHP.Library.Processes.Open(command, desciptorSpec, out pipeArray, workingDir);
				__PHP_Reference_Arg3_As_ref_PhpArray.value = pipeArray;
			}
			return (__PHP_Return);

		case 5:
			// Prepare parameters:
			__PHP_Preparam_Arg1_As_string = Convert.ObjectToString(b.PeekValueUnchecked(1));
			__PHP_Arg2 = b.PeekValueUnchecked(2);
			__PHP_Preparam_Arg2_As_PhpArray = __PHP_Arg2 as PhpArray;
			if (__PHP_Preparam_Arg2_As_PhpArray == null) {
				PhpException.InvalidImplicitCast(__PHP_Arg2, "array", "proc_open");
			} else {
				__PHP_Reference_Arg3_As_ref_PhpArray = b.PeekReferenceUnchecked(2);
				__PHP_Preparam_Arg6_As_string = Convert.ObjectToString(b.PeekValueUnchecked(4));
				__PHP_Arg7 = b.PeekValueUnchecked(5);
				__PHP_Preparam_Arg7_As_PhpArray = __PHP_Arg7 as PhpArray;
				// A non-array environment skips the call even though the command and descriptor
				// spec were valid. __PHP_Return2 then stays null.
				if (__PHP_Preparam_Arg7_As_PhpArray == null) {
					PhpException.InvalidImplicitCast(__PHP_Arg7, "array", "proc_open");
				} else {
					// Call wrapped function:
					string command = __PHP_Preparam_Arg1_As_string;
					PhpArray desciptorSpec = __PHP_Preparam_Arg2_As_PhpArray;
					PhpArray pipeArray; 
					string workingDir = __PHP_Preparam_Arg6_As_string;
					PhpArray env = __PHP_Preparam_Arg7_As_PhpArray;
					b.RemoveFrame();
					// The five-argument overload adds the environment array. Its entries are
					// passed as the caller built them.
					__PHP_Return2 = PHP.Library.Processes.Open(command, desciptorSpec, out pipeArray, workingDir, env);
					__PHP_Reference_Arg3_As_ref_PhpArray.value = pipeArray;
				}
			}
			return (__PHP_Return2);

		case 6:
			// Prepare parameters:
			__PHP_Preparam_Arg1_As_string = Convert.ObjectToString(b.PeekValueUnchecked(1));
			__PHP_Arg2 = b.PeekValueUnchecked(2);
			__PHP_Preparam_Arg2_As_PhpArray = __PHP_Arg2 as PhpArray;
			if (__PHP_Preparam_Arg2_As_PhpArray == null) {
				PhpException.InvalidImplicitCast(__PHP_Arg2, "array", "proc_open");
			} else {
				__PHP_Reference_Arg3_As_ref_PhpArray = b.PeekReferenceUnchecked(2);
				__PHP_Preparam_Arg6_As_string = Convert.ObjectToString(b.PeekValueUnchecked(4));
				__PHP_Arg7 = b.PeekValueUnchecked(5);
				__PHP_Preparam_Arg7_As_PhpArray = __PHP_Arg7 as PhpArray;
				if (__PHP_Preparam_Arg7_As_PhpArray == null) {
					PhpException.InvalidImplicitCast(__PHP_Arg7, "array", "proc_open");
				} else {
					// The sixth argument must also be a PhpArray. It is checked last, after the
					// descriptor spec and the environment.
					__PHP_Arg8 = b.PeekValueUnchecked(6);
					__PHP_Preparam_Arg8_As_PhpArray = __PHP_Arg8 as PhpArray;
					if (__PHP_Preparam_Arg8_As_PhpArray == null) {
						PhpException.InvalidImplicitCast(__PHP_Arg8, "array", "proc_open");
					} else {
						// Call wrapped function:
						string command = __PHP_Preparam_Arg1_As_string;
						PhpArray desciptorSpec = __PHP_Preparam_Arg2_As_PhpArray;
						PhpArray pipeArray; 
						string workingDir = __PHP_Preparam_Arg6_As_string;
						PhpArray env = __PHP_Preparam_Arg7_As_PhpArray;
						PhpArray otherOptions =__PHP_Preparam_Arg8_As_PhpArray;
						b.RemoveFrame();
						// With all three arrays valid, the six-argument Open is called, and the
						// pipe array is written back in the same way as the shorter forms.
						__PHP_Return3 = PHP.Library.Processes.Open(command, desciptorSpec, out pipeArray, workingDir, env, otherOptions);
						__PHP_Reference_Arg3_As_ref_PhpArray.value = pipeArray;
					}
				}
			}
			return (__PHP_Return3);

		}
		// Fewer than three or more than six arguments end here with null.
		PhpException.InvalidArgumentCount(null, "proc_open");
		return null;

	}

	/// <summary>
	/// Takes exactly one resource argument and returns the int from Processes.Close, or 0 when the
	/// argument isn't a resource.
	/// </summary>
	public static object proc_close(object a, PhpStack b)
	{
		object __PHP_Arg1;
		PhpResource __PHP_Preparam_Arg1_As_PhpResource;
		int __PHP_Return = 0;
		switch (b.ArgCount) {
		case 1:
			// Prepare parameters:
			__PHP_Arg1 = b.PeekValueUnchecked(1);
			__PHP_Preparam_Arg1_As_PhpResource = __PHP_Arg1 as PhpResource;
			if (__PHP_Preparam_Arg1_As_PhpResource == null) {
				PhpException.InvalidImplicitCast(__PHP_Arg1, "resource", "proc_close");
			} else {
				// Call wrapped function:
				PhpResource processHandle = __PHP_Preparam_Arg1_As_PhpResource;
				b.RemoveFrame();
				__PHP_Return = PHP.Library.Processes.Close(processHandle);
			}
			return (__PHP_Return);

		}
		PhpException.InvalidArgumentCount(null, "proc_close");
		return null;

	}

	/// <summary>
	/// Takes exactly one resource argument and returns the PhpArray built by GetStatus. It returns
	/// null when the argument isn't a resource.
	/// </summary>
	public static object proc_get_status(object a, PhpStack b)
	{
		object __PHP_Arg1;
		PhpResource __PHP_Preparam_Arg1_As_PhpResource;
		PhpArray __PHP_Return = null;
		switch (b.ArgCount) {
		case 1:
			// Prepare parameters:
			__PHP_Arg1 = b.PeekValueUnchecked(1);
			__PHP_Preparam_Arg1_As_PhpResource = __PHP_Arg1 as PhpResource;
			if (__PHP_Preparam_Arg1_As_PhpResource == null) {
				PhpException.InvalidImplicitCast(__PHP_Arg1, "resource", "proc_get_status");
			} else {
				// Call wrapped function:
				PhpResource processHandle = __PHP_Preparam_Arg1_As_PhpResource;
				b.RemoveFrame();
				__PHP_Return = PHP.Library.Processes.GetStatus(processHandle);
			}
			return (__PHP_Return);

		}
		PhpException.InvalidArgumentCount(null, "proc_get_status");
		return null;

	}

	/// <summary>
	/// Accepts one or two arguments: a process resource and an optional signal code. Each form
	/// calls the matching Terminate overload.
	/// </summary>
	public static object proc_terminate(object a, PhpStack b)
	{
		object __PHP_Arg1;
		PhpResource __PHP_Preparam_Arg1_As_PhpResource;
		int __PHP_Return = 0;
		object __PHP_Arg2;
		PhpResource __PHP_Preparam_Arg2_As_PhpResource;
		int __PHP_Preparam_Arg2_As_int; //[in] int
		int __PHP_Return2 = 0;
		switch (b.ArgCount) {
		case 1:
			// Prepare parameters:
			__PHP_Arg1 = b.PeekValueUnchecked(1);
			__PHP_Preparam_Arg1_As_PhpResource = __PHP_Arg1 as PhpResource;
			if (__PHP_Preparam_Arg1_As_PhpResource == null) {
				PhpException.InvalidImplicitCast(__PHP_Arg1, "resource", "proc_terminate");
			} else {
				// Call wrapped function:
				PhpResource processHandle = __PHP_Preparam_Arg1_As_PhpResource;
				b.RemoveFrame();
				__PHP_Return = PHP.Library.Processes.Terminate(processHandle);
			}
			return (__PHP_Return);

		case 2:
			// Prepare parameters:
			__PHP_Arg2 = b.PeekValueUnchecked(1);
			__PHP_Preparam_Arg2_As_PhpResource = __PHP_Arg2 as PhpResource;
			if (__PHP_Preparam_Arg2_As_PhpResource == null) {
				PhpException.InvalidImplicitCast(__PHP_Arg2, "resource", "proc_terminate");
			} else {
				// The signal code is converted to int without any range check, so any integer
				// reaches Terminate.
				__PHP_Preparam_Arg2_As_int = Convert.ObjectToInteger(b.PeekValueUnchecked(2));
				// Call wrapped function:
				PhpResource processHandle = __PHP_Preparam_Arg2_As_PhpResource;
				int signalCode = __PHP_Preparam_Arg2_As_int;
				b.RemoveFrame();
				__PHP_Return2 = PHP.Library.Processes.Terminate(processHandle, signalCode);
			}
			return (__PHP_Return2);

		}
		PhpException.InvalidArgumentCount(null, "proc_terminate");
		return null;

	}

	/// <summary>
	/// Takes exactly one argument, converted to int, and returns SetPriority's bool. No argument
	/// here is type-checked, so no input causes an InvalidImplicitCast report.
	/// </summary>
	public static object proc_nice(object a, PhpStack b)
	{
		int __PHP_Preparam_Arg1_As_int; //[in] int
		bool __PHP_Return;
		switch (b.ArgCount) {
		case 1:
			// Prepare parameters:
			__PHP_Preparam_Arg1_As_int = Convert.ObjectToInteger(b.PeekValueUnchecked(1));
			// Call wrapped function:
			int increment = __PHP_Preparam_Arg1_As_int;
			b.RemoveFrame();
			__PHP_Return = PHP.Library.Processes.SetPriority(increment);
			return (__PHP_Return);

		}
		PhpException.InvalidArgumentCount(null, "proc_nice");
		return null;

	}

	/// <summary>
	/// Accepts two or three arguments: a name converted to string, a value, and an optional flag
	/// converted to bool. It returns the bool from PhpConstants.Define.
	/// </summary>
	public static object define(object a, PhpStack b)
	{
		string __PHP_Preparam_Arg1_As_string; //[in] string
		object __PHP_Arg2;
		object __PHP_Preparam_Arg2_As_object; //[in] object
		bool __PHP_Return;
		bool __PHP_Preparam_Arg3_As_bool; //[in] bool
		bool __PHP_Return2;
		switch (b.ArgCount) {
		case 2:
			// Prepare parameters:
			__PHP_Preparam_Arg1_As_string = Convert.ObjectToString(b.PeekValueUnchecked(1));
			__PHP_Arg2 = b.PeekValueUnchecked(2);
			// The value isn't converted. Whatever object sits on the stack, such as an array or a
			// PhpReference-free value, is handed to Define unchanged.
			__PHP_Preparam_Arg2_As_object = __PHP_Arg2;
			// Call wrapped function:
			string __PHP_Tmp_PHP_Library_PhpConstants_Define_A1 = __PHP_Preparam_Arg1_As_string;
			object __PHP_Tmp_PHP_Library_PhpConstants_Define_A2 = __PHP_Preparam_Arg2_As_object;
			b.RemoveFrame();
			__PHP_Return = PHP.Library.PhpConstants.Define(__PHP_Tmp_PHP_Library_PhpConstants_Define_A1, __PHP_Tmp_PHP_Library_PhpConstants_Define_A2);
			return (__PHP_Return);

		case 3:
			// Prepare parameters:
			__PHP_Preparam_Arg1_As_string = Convert.ObjectToString(b.PeekValueUnchecked(1));
			__PHP_Arg2 = b.PeekValueUnchecked(2);
			__PHP_Preparam_Arg2_As_object = __PHP_Arg2;
			// The third argument goes through ObjectToBoolean, so PHP truthiness applies: for
			// example, 1 or "yes" becomes true and 0 becomes false.
			__PHP_Preparam_Arg3_As_bool = Convert.ObjectToBoolean(b.PeekValueUnchecked(3));
			// Call wrapped function:
			string __PHP_Tmp_PHP_Library_PhpConstants_Define_A12 = __PHP_Preparam_Arg1_As_string;
			object __PHP_Tmp_PHP_Library_PhpConstants_Define_A22 = __PHP_Preparam_Arg2_As_object;
			bool __PHP_Tmp_PHP_Library_PhpConstants_Define_A3 = __PHP_Preparam_Arg3_As_bool;
			b.RemoveFrame();
			__PHP_Return2 = PHP.Library.PhpConstants.Define(__PHP_Tmp_PHP_Library_PhpConstants_Define_A12, __PHP_Tmp_PHP_Library_PhpConstants_Define_A22, __PHP_Tmp_PHP_Library_PhpConstants_Define_A3);
			return (__PHP_Return2);

		}
		PhpException.InvalidArgumentCount(null, "define");
		return null;

	}

	/// <summary>
	/// Takes exactly one argument, converts it to a string name and returns Defined's bool.
	/// </summary>
	public static object defined(object a, PhpStack b)
	{
		string __PHP_Preparam_Arg1_As_string; //[in] string
		bool __PHP_Return;
		switch (b.ArgCount) {
		case 1:
			// Prepare parameters:
			__PHP_Preparam_Arg1_As_string = Convert.ObjectToString(b.PeekValueUnchecked(1));
			// Call wrapped function:
			string name = __PHP_Preparam_Arg1_As_string;
			b.RemoveFrame();
			__PHP_Return = PHP.Library.PhpConstants.Defined(name);
			return (__PHP_Return);

		}
		PhpException.InvalidArgumentCount(null, "defined");
		return null;

	}

	/// <summary>
	/// Takes exactly one name argument and returns whatever object Constant looks up, without
	/// copying or converting it.
	/// </summary>
	public static object constant(object a, PhpStack b)
	{
		string __PHP_Preparam_Arg1_As_string; //[in] string
		object __PHP_Return;
		switch (b.ArgCount) {
		case 1:
			// Prepare parameters:
			__PHP_Preparam_Arg1_As_string = Convert.ObjectToString(b.PeekValueUnchecked(1));
			// Call wrapped function:
			string name = __PHP_Preparam_Arg1_As_string;
			b.RemoveFrame();
			__PHP_Return = PHP.Library.PhpConstants.Constant(name);
			return (__PHP_Return);

		}
		PhpException.InvalidArgumentCount(null, "constant");
		return null;

	}

	/// <summary>
	/// Accepts only a call with no arguments. Any argument makes the count mismatch and leads to
	/// the InvalidArgumentCount report.
	/// </summary>
	public static object get_defined_constants(object a, PhpStack b)
	{
		PhpArray __PHP_Return;
		// Subtracting 0 leaves the count unchanged, so only ArgCount 0 matches the single case.
		switch (b.ArgCount - 0) {
		case 0:
			// Call wrapped function:
			b.RemoveFrame();
			__PHP_Return = PHP.Library.PhpConstants.GetDefinedConstants();
			return (__PHP_Return);

		}
		PhpException.InvalidArgumentCount(null, "get_defined_constants");
		return null;

	}

	/// <summary>
	/// Takes a callback followed by any number of extra arguments. The extras are collected into an
	/// object array and passed to CreateClrThread, which returns a DObject.
	/// </summary>
	public static object clr_create_thread(object a, PhpStack b)
	{
		PhpCallback __PHP_Preparam_Arg1_As_PhpCallback;
		object[] __PHP_Preparam_Arg2_As_params_int; //[in] object[]
		DObject __PHP_Return;
		switch (b.ArgCount) {
		// This case only breaks out of the switch, so a single argument falls through to the
		// general variadic path below, just as larger counts do.
		case 1:
			break;

		}
		// N is the number of extra arguments after the callback. It is negative only when no
		// arguments were passed, which is the one case that reports InvalidArgumentCount.
		int __PHP_N = b.ArgCount - 1; // [variable NUM]
		if (__PHP_N >= 0)
		{
			// Prepare parameters:
			__PHP_Preparam_Arg1_As_PhpCallback = Convert.ObjectToCallback(b.PeekValueUnchecked(1));
			// The array is sized exactly N. With only the callback passed, N is 0 and an empty
			// array is used.
			object[] __PHP_Tmp_Preparam_NextArg_As_params_int = new object[__PHP_N];
			{
				for (int __PHP_i = 0; __PHP_i < __PHP_N; __PHP_i++) {
					// Extra argument i sits at stack position i+2 because position 1 holds the
					// callback. For example, three arguments give N = 2, and positions 2 and 3
					// fill indexes 0 and 1.
					object __PHP_Tmp_Preparam_NextArg_As_params_int_item = b.PeekValueUnchecked(__PHP_i+2);
					__PHP_Tmp_Preparam_NextArg_As_params_int[__PHP_i] = __PHP_Tmp_Preparam_NextArg_As_params_int_item;
				}
			}
			__PHP_Preparam_Arg2_As_params_int = __PHP_Tmp_Preparam_NextArg_As_params_int;
			// Call wrapped function:
			PhpCallback userFunction = __PHP_Preparam_Arg1_As_PhpCallback;
			object[] args = __PHP_Preparam_Arg2_As_params_int;
			b.RemoveFrame();
			// The extra values are passed as read from the stack, without conversion, so their
			// types are preserved.
			__PHP_Return = PHP.Library.Clr.CreateClrThread(userFunction, args);
			return (__PHP_Return);

		}
		PhpException.InvalidArgumentCount(null, "clr_create_thread");
		return null;

	}

	/// <summary>
	/// Takes exactly one argument plus the frame's naming context. GetTypeOf receives both, so a
	/// type name can be resolved against the caller's context.
	/// </summary>
	public static object clr_typeof(object a, PhpStack b)
	{
		NamingContext namingContext;
		object __PHP_Preparam_Arg1_As_object; //[in] object
		DObject __PHP_Return;
		switch (b.ArgCount) {
		case 1:
			// Prepare parameters:
			namingContext = b.NamingContext;
			__PHP_Preparam_Arg1_As_object = b.PeekValueUnchecked(1);
			// Call wrapped function:
			NamingContext __PHP_Tmp_PHP_Library_Clr_GetTypeOf_A1 = namingContext;
			object __PHP_Tmp_PHP_Library_Clr_GetTypeOf_A2 = __PHP_Preparam_Arg1_As_object;
			b.RemoveFrame();
			__PHP_Return = PHP.Library.Clr.GetTypeOf(__PHP_Tmp_PHP_Library_Clr_GetTypeOf_A1, __PHP_Tmp_PHP_Library_Clr_GetTypeOf_A2);
			return (__PHP_Return);

		}
		PhpException.InvalidArgumentCount(null, "clr_typeof");
		return null;

	}

	/// <summary>
	/// Takes a callback and any number of arguments to pass on. It uses the same N-and-array
	/// collection as clr_create_thread and returns CallUserFunction's result.
	/// </summary>
	public static object call_user_func(object a, PhpStack b)
	{
		PhpCallback __PHP_Preparam_Arg1_As_PhpCallback;
		object[] __PHP_Preparam_Arg2_As_params_int; //[in] object[]
		object __PHP_Return;
		switch (b.ArgCount) {
		case 1:
			break;

		}
		// N = ArgCount - 1. A call with no arguments makes N = -1 and is reported as a wrong
		// count. A call with only a callback makes N = 0.
		int __PHP_N = b.ArgCount - 1; // [variable NUM]
		if (__PHP_N >= 0)
		{
			// Prepare parameters:
			__PHP_Preparam_Arg1_As_PhpCallback = Convert.ObjectToCallback(b.PeekValueUnchecked(1));
			object[] __PHP_Tmp_Preparam_NextArg_As_params_int = new object[__PHP_N];
			{
				for (int __PHP_i = 0; __PHP_i < __PHP_N; __PHP_i++) {
					object __PHP_Tmp_Preparam_NextArg_As_params_int_item = b.PeekValueUnchecked(__PHP_i+2);
					__PHP_Tmp_Preparam_NextArg_As_params_int[__PHP_i] = __PHP_Tmp_Preparam_NextArg_As_params_int_item;
				}
			}
			__PHP_Preparam_Arg2_As_params_int = __PHP_Tmp_Preparam_NextArg_As_params_int;
			// Call wrapped function:
			PhpCallback callback = __PHP_Preparam_Arg1_As_PhpCallback;
			object[] parameters = __PHP_Preparam_Arg2_As_params_int;
			b.RemoveFrame();
			// The result is returned without PhpVariable.Copy, unlike func_get_arg below.
			__PHP_Return = PHP.Library.PhpFunctions.CallUserFunction(callback, parameters);
			return (__PHP_Return);

		}
		PhpException.InvalidArgumentCount(null, "call_user_func");
		return null;

	}

	/// <summary>
	/// Takes exactly two arguments: a callback and a PhpArray of parameters. It returns null
	/// without calling anything when the second argument isn't an array.
	/// </summary>
	public static object call_user_func_array(object a, PhpStack b)
	{
		PhpCallback __PHP_Preparam_Arg1_As_PhpCallback;
		object __PHP_Arg2;
		PhpArray __PHP_Preparam_Arg2_As_PhpArray;
		object __PHP_Return = null;
		switch (b.ArgCount) {
		case 2:
			// Prepare parameters:
			__PHP_Preparam_Arg1_As_PhpCallback = Convert.ObjectToCallback(b.PeekValueUnchecked(1));
			__PHP_Arg2 = b.PeekValueUnchecked(2);
			__PHP_Preparam_Arg2_As_PhpArray = __PHP_Arg2 as PhpArray;
			if (__PHP_Preparam_Arg2_As_PhpArray == null) {
				PhpException.InvalidImplicitCast(__PHP_Arg2, "array", "call_user_func_array");
			} else {
				// Call wrapped function:
				PhpCallback callback = __PHP_Preparam_Arg1_As_PhpCallback;
				PhpArray parameters = __PHP_Preparam_Arg2_As_PhpArray;
				b.RemoveFrame();
				__PHP_Return = PHP.Library.PhpFunctions.CallUserFunctionArray(callback, parameters);
			}
			return (__PHP_Return);

		}
		PhpException.InvalidArgumentCount(null, "call_user_func_array");
		return null;

	}

	/// <summary>
	/// Takes exactly two arguments, an argument list and a body, both converted to strings. It
	/// returns the string from CreateFunction.
	/// </summary>
	public static object create_function(object a, PhpStack b)
	{
		string __PHP_Preparam_Arg1_As_string; //[in] string
		string __PHP_Preparam_Arg2_As_string; //[in] string
		string __PHP_Return;
		switch (b.ArgCount) {
		case 2:
			// Prepare parameters:
			__PHP_Preparam_Arg1_As_string = Convert.ObjectToString(b.PeekValueUnchecked(1));
			__PHP_Preparam_Arg2_As_string = Convert.ObjectToString(b.PeekValueUnchecked(2));
			// Call wrapped function:
			string arguments = __PHP_Preparam_Arg1_As_string;
			string body = __PHP_Preparam_Arg2_As_string;
			b.RemoveFrame();
			__PHP_Return = PHP.Library.PhpFunctions.CreateFunction(arguments, body);
			return (__PHP_Return);

		}
		PhpException.InvalidArgumentCount(null, "create_function");
		return null;

	}

	/// <summary>
	/// Accepts only zero arguments and returns GetArgsNumber's int. The count it reports belongs to
	/// the frame that GetArgsNumber examines, not to this call, which had to have none.
	/// </summary>
	public static object func_num_args(object a, PhpStack b)
	{
		int __PHP_Return;
		switch (b.ArgCount - 0) {
		case 0:
			// Call wrapped function:
			b.RemoveFrame();
			__PHP_Return = PHP.Library.PhpFunctions.GetArgsNumber();
			return (__PHP_Return);

		}
		PhpException.InvalidArgumentCount(null, "func_num_args");
		return null;

	}

	/// <summary>
	/// Takes exactly one argument, an index converted to int. It returns the argument at that
	/// position as reported by GetArg.
	/// </summary>
	public static object func_get_arg(object a, PhpStack b)
	{
		int __PHP_Preparam_Arg1_As_int; //[in] int
		object __PHP_Return;
		switch (b.ArgCount) {
		case 1:
			// Prepare parameters:
			__PHP_Preparam_Arg1_As_int = Convert.ObjectToInteger(b.PeekValueUnchecked(1));
			// Call wrapped function:
			int index = __PHP_Preparam_Arg1_As_int;
			b.RemoveFrame();
			__PHP_Return = PHP.Library.PhpFunctions.GetArg(index);
			// The value from GetArg goes through PhpVariable.Copy with CopyReason.ReturnedByCopy
			// before it reaches the caller.
			__PHP_Return = PhpVariable.Copy(__PHP_Return, CopyReason.ReturnedByCopy);
			return (__PHP_Return);

		}
		PhpException.InvalidArgumentCount(null, "func_get_arg");
		return null;

	}

	/// <summary>
	/// Accepts only zero arguments and returns GetArgs' array. Like func_get_arg, it passes the
	/// array through PhpVariable.Copy with ReturnedByCopy.
	/// </summary>
	public static object func_get_args(object a, PhpStack b)
	{
		PhpArray __PHP_Return;
		switch (b.ArgCount - 0) {
		case 0:
			// Call wrapped function:
			b.RemoveFrame();
			__PHP_Return = PHP.Library.PhpFunctions.GetArgs();
			// The cast back to PhpArray relies on Copy returning the same kind of object it was
			// given.
			__PHP_Return = (PhpArray)PhpVariable.Copy((object)__PHP_Return, CopyReason.ReturnedByCopy);
			return (__PHP_Return);

		}
		PhpException.InvalidArgumentCount(null, "func_get_args");
		return null;

	}

	/// <summary>
	/// Accepts only zero arguments and returns the count from GetGenericArgsNumber.
	/// </summary>
	public static object func_num_generic_args(object a, PhpStack b)
	{
		int __PHP_Return;
		switch (b.ArgCount - 0) {
		case 0:
			// Call wrapped function:
			b.RemoveFrame();
			__PHP_Return = PHP.Library.PhpFunctions.GetGenericArgsNumber();
			return (__PHP_Return);

		}
		PhpException.InvalidArgumentCount(null, "func_num_generic_args");
		return null;

	}

	/// <summary>
	/// Takes exactly one int index and returns the string from GetGenericArg. That string also goes
	/// through PhpVariable.Copy before return.
	/// </summary>
	public static object func_get_generic_arg(object a, PhpStack b)
	{
		int __PHP_Preparam_Arg1_As_int; //[in] int
		string __PHP_Return;
		switch (b.ArgCount) {
		case 1:
			// Prepare parameters:
			__PHP_Preparam_Arg1_As_int = Convert.ObjectToInteger(b.PeekValueUnchecked(1));
			// Call wrapped function:
			int index = __PHP_Preparam_Arg1_As_int;
			b.RemoveFrame();
			__PHP_Return = PHP.Library.PhpFunctions.GetGenericArg(index);
			__PHP_Return = (string)PhpVariable.Copy((object)__PHP_Return, CopyReason.ReturnedByCopy);
			return (__PHP_Return);

		}
		PhpException.InvalidArgumentCount(null, "func_get_generic_arg");
		return null;

	}

	/// <summary>
	/// Accepts only zero arguments and returns GetGenericArgs' array after the same ReturnedByCopy
	/// step used by func_get_args.
	/// </summary>
	public static object func_get_generic_args(object a, PhpStack b)
	{
		PhpArray __PHP_Return;
		switch (b.ArgCount - 0) {
		case 0:
			// Call wrapped function:
			b.RemoveFrame();
			__PHP_Return = PHP.Library.PhpFunctions.GetGenericArgs();
			__PHP_Return = (PhpArray)PhpVariable.Copy((object)__PHP_Return, CopyReason.ReturnedByCopy);
			return (__PHP_Return);

		}
		PhpException.InvalidArgumentCount(null, "func_get_generic_args");
		return null;

	}

	/// <summary>
	/// Takes exactly one argument, converted to a string function name, and returns Exists' bool.
	/// </summary>
	public static object function_exists(object a, PhpStack b)
	{
		string __PHP_Preparam_Arg1_As_string; //[in] string
		bool __PHP_Return;
		switch (b.ArgCount) {
		case 1:
			// Prepare parameters:
			__PHP_Preparam_Arg1_As_string = Convert.ObjectToString(b.PeekValueUnchecked(1));
			// Call wrapped function:
			string functionName = __PHP_Preparam_Arg1_As_string;
			b.RemoveFrame();
			__PHP_Return = PHP.Library.PhpFunctions.Exists(functionName);
			return (__PHP_Return);

		}
		PhpException.InvalidArgumentCount(null, "function_exists");
		return null;

	}

	/// <summary>
	/// Accepts only zero arguments and returns the array produced by GetDefinedFunctions unchanged.
	/// </summary>
	public static object get_defined_functions(object a, PhpStack b)
	{
		PhpArray __PHP_Return;
		switch (b.ArgCount - 0) {
		case 0:
			// Call wrapped function:
			b.RemoveFrame();
			__PHP_Return = PHP.Library.PhpFunctions.GetDefinedFunctions();
			return (__PHP_Return);

		}
		PhpException.InvalidArgumentCount(null, "get_defined_functions");
		return null;

	}

	/// <summary>
	/// Takes a callback and any number of extra arguments. It collects them like call_user_func,
	/// registers them and returns null.
	/// </summary>
	public static object register_shutdown_function(object a, PhpStack b)
	{
		PhpCallback __PHP_Preparam_Arg1_As_PhpCallback;
		object[] __PHP_Preparam_Arg2_As_params_int; //[in] object[]
		switch (b.ArgCount) {
		case 1:
			break;

		}
		// Only a call with no arguments is rejected. One argument registers the callback with an
		// empty argument array.
		int __PHP_N = b.ArgCount - 1; // [variable NUM]
		if (__PHP_N >= 0)
		{
			// Prepare parameters:
			__PHP_Preparam_Arg1_As_PhpCallback = Convert.ObjectToCallback(b.PeekValueUnchecked(1));
			object[] __PHP_Tmp_Preparam_NextArg_As_params_int = new object[__PHP_N];
			{
				for (int __PHP_i = 0; __PHP_i < __PHP_N; __PHP_i++) {
					object __PHP_Tmp_Preparam_NextArg_As_params_int_item = b.PeekValueUnchecked(__PHP_i+2);
					__PHP_Tmp_Preparam_NextArg_As_params_int[__PHP_i] = __PHP_Tmp_Preparam_NextArg_As_params_int_item;
				}
			}
			__PHP_Preparam_Arg2_As_params_int = __PHP_Tmp_Preparam_NextArg_As_params_int;
			// Call wrapped function:
			PhpCallback userFunction = __PHP_Preparam_Arg1_As_PhpCallback;
			object[] args = __PHP_Preparam_Arg2_As_params_int;
			b.RemoveFrame();
			PHP.Library.PhpFunctions.RegisterShutdownFunction(userFunction, args);
			// RegisterShutdownFunction has no result, so PHP receives null.
			return null; /* void return */

		}
		PhpException.InvalidArgumentCount(null, "register_shutdown_function");
		return null;

	}

	/// <summary>
	/// Accepts one or two arguments: a callback and an optional extra value. Each form calls the
	/// matching RegisterTickFunction overload and returns null.
	/// </summary>
	public static object register_tick_function(object a, PhpStack b)
	{
		PhpCallback __PHP_Preparam_Arg1_As_PhpCallback;
		object __PHP_Arg2;
		object __PHP_Preparam_Arg2_As_object; //[in] object
		switch (b.ArgCount) {
		case 1:
			// Prepare parameters:
			__PHP_Preparam_Arg1_As_PhpCallback = Convert.ObjectToCallback(b.PeekValueUnchecked(1));
			// Call wrapped function:
			PhpCallback userFunction = __PHP_Preparam_Arg1_As_PhpCallback;
			b.RemoveFrame();
			PHP.Library.PhpFunctions.RegisterTickFunction(userFunction);
			return null; /* void return */

		case 2:
			// Prepare parameters:
			__PHP_Preparam_Arg1_As_PhpCallback = Convert.ObjectToCallback(b.PeekValueUnchecked(1));
			__PHP_Arg2 = b.PeekValueUnchecked(2);
			// The second argument is passed as the raw stack value, with no conversion or type
			// check.
			__PHP_Preparam_Arg2_As_object = __PHP_Arg2;
			// Call wrapped function:
			PhpCallback __PHP_Tmp_PHP_Library_PhpFunctions_RegisterTickFunction_A1 = __PHP_Preparam_Arg1_As_PhpCallback;
			object __PHP_Tmp_PHP_Library_PhpFunctions_RegisterTickFunction_A2 = __PHP_Preparam_Arg2_As_object;
			b.RemoveFrame();
			PHP.Library.PhpFunctions.RegisterTickFunction(__PHP_Tmp_PHP_Library_PhpFunctions_RegisterTickFunction_A1, __PHP_Tmp_PHP_Library_PhpFunctions_RegisterTickFunction_A2);
			return null; /* void return */

		}
		PhpException.InvalidArgumentCount(null, "register_tick_function");
		return null;

	}

	/// <summary>
	/// Takes exactly one callback argument and returns null after UnregisterTickFunction.
	/// </summary>
	public static object unregister_tick_function(object a, PhpStack b)
	{
		PhpCallback __PHP_Preparam_Arg1_As_PhpCallback;
		switch (b.ArgCount) {
		case 1:
			// Prepare parameters:
			__PHP_Preparam_Arg1_As_PhpCallback = Convert.ObjectToCallback(b.PeekValueUnchecked(1));
			// Call wrapped function:
			PhpCallback userFunction = __PHP_Preparam_Arg1_As_PhpCallback;
			b.RemoveFrame();
			PHP.Library.PhpFunctions.UnregisterTickFunction(userFunction);
			return null; /* void return */

		}
		PhpException.InvalidArgumentCount(null, "unregister_tick_function");
		return null;

	}

	/// <summary>
	/// Accepts one or two arguments: a format string and an optional timestamp. One argument calls
	/// the format-only overload of FormatDate, and two pass the timestamp as well.
	/// </summary>
	public static object date(object a, PhpStack b)
	{
		string __PHP_Preparam_Arg1_As_string; //[in] string
		string __PHP_Return;
		// Although named as a long, the timestamp is stored in an int. It is produced by
		// ObjectToInteger, so it has the 32-bit int range.
		int __PHP_Preparam_Arg2_As_long; //[in] long
		string __PHP_Return2;
		switch (b.ArgCount) {
		case 1:
			// Prepare parameters:
			__PHP_Preparam_Arg1_As_string = Convert.ObjectToString(b.PeekValueUnchecked(1));
			// Call wrapped function:
			string format = __PHP_Preparam_Arg1_As_string;
			b.RemoveFrame();
			__PHP_Return = PHP.Library.PhpDateTime.FormatDate(format);
			return (__PHP_Return);

		case 2:
			// Prepare parameters:
			__PHP_Preparam_Arg1_As_string = Convert.ObjectToString(b.PeekValueUnchecked(1));
			// The timestamp is converted with ObjectToInteger and never type-checked, so a
			// non-numeric value still reaches FormatDate as an int.
			__PHP_Preparam_Arg2_As_long = Convert.ObjectToInteger(b.PeekValueUnchecked(2));
			// Call wrapped function:
			string __PHP_Tmp_PHP_Library_PhpDateTime_FormatDate_A1 = __PHP_Preparam_Arg1_As_string;
			int __PHP_Tmp_PHP_Library_PhpDateTime_FormatDate_A2 = __PHP_Preparam_Arg2_As_long;
			b.RemoveFrame();
			__PHP_Return2 = PHP.Library.PhpDateTime.FormatDate(__PHP_Tmp_PHP_Library_PhpDateTime_FormatDate_A1, __PHP_Tmp_PHP_Library_PhpDateTime_FormatDate_A2);
			return (__PHP_Return2);

		}
		PhpException.InvalidArgumentCount(null, "date");
		return null;

	}

	/// <summary>
	/// Has the same one-or-two-argument shape as date, but calls FormatUtcDate. The int timestamp
	/// is converted in the same way.
	/// </summary>
	public static object gmdate(object a, PhpStack b)
	{
		string __PHP_Preparam_Arg1_As_string; //[in] string
		string __PHP_Return;
		int __PHP_Preparam_Arg2_As_long; //[in] long
		string __PHP_Return2;
		switch (b.ArgCount) {
		case 1:
			// Prepare parameters:
			__PHP_Preparam_Arg1_As_string = Convert.ObjectToString(b.PeekValueUnchecked(1));
			// Call wrapped function:
			string format = __PHP_Preparam_Arg1_As_string;
			b.RemoveFrame();
			__PHP_Return = PHP.Library.PhpDateTime.FormatUtcDate(format);
			return (__PHP_Return);

		case 2:
			// Prepare parameters:
			__PHP_Preparam_Arg1_As_string = Convert.ObjectToString(b.PeekValueUnchecked(1));
			__PHP_Preparam_Arg2_As_long = Convert.ObjectToInteger(b.PeekValueUnchecked(2));
			// Call wrapped function:
			string __PHP_Tmp_PHP_Library_PhpDateTime_FormatUtcDate_A1 = __PHP_Preparam_Arg1_As_string;
			int __PHP_Tmp_PHP_Library_PhpDateTime_FormatUtcDate_A2 = __PHP_Preparam_Arg2_As_long;
			b.RemoveFrame();
			__PHP_Return2 = PHP.Library.PhpDateTime.FormatUtcDate(__PHP_Tmp_PHP_Library_PhpDateTime_FormatUtcDate_A1, __PHP_Tmp_PHP_Library_PhpDateTime_FormatUtcDate_A2);
			return (__PHP_Return2);

		}
		PhpException.InvalidArgumentCount(null, "gmdate");
		return null;

	}

	/// <summary>
	/// Has the same shape as date, but returns GetDatePart's int instead of a string. The optional
	/// timestamp is converted with ObjectToInteger.
	/// </summary>
	public static object idate(object a, PhpStack b)
	{
		string __PHP_Preparam_Arg1_As_string; //[in] string
		int __PHP_Return;
		int __PHP_Preparam_Arg2_As_long; //[in] long
		int __PHP_Return2;
		switch (b.ArgCount) {
		case 1:
			// Prepare parameters:
			__PHP_Preparam_Arg1_As_string = Convert.ObjectToString(b.PeekValueUnchecked(1));
			// Call wrapped function:
			string format = __PHP_Preparam_Arg1_As_string;
			b.RemoveFrame();
			__PHP_Return = PHP.Library.PhpDateTime.GetDatePart(format);
			return (__PHP_Return);

		case 2:
			// Prepare parameters:
			__PHP_Preparam_Arg1_As_string = Convert.ObjectToString(b.PeekValueUnchecked(1));
			__PHP_Preparam_Arg2_As_long = Convert.ObjectToInteger(b.PeekValueUnchecked(2));
			// Call wrapped function:
			string __PHP_Tmp_PHP_Library_PhpDateTime_GetDatePart_A1 = __PHP_Preparam_Arg1_As_string;
			int __PHP_Tmp_PHP_Library_PhpDateTime_GetDatePart_A2 = __PHP_Preparam_Arg2_As_long;
			b.RemoveFrame();
			__PHP_Return2 = PHP.Library.PhpDateTime.GetDatePart(__PHP_Tmp_PHP_Library_PhpDateTime_GetDatePart_A1, __PHP_Tmp_PHP_Library_PhpDateTime_GetDatePart_A2);
			return (__PHP_Return2);

		}
		PhpException.InvalidArgumentCount(null, "idate");
		return null;

	}

	/// <summary>
	/// Has the same shape as date, but calls FormatTime. The format is a string, and the optional
	/// timestamp is an int from ObjectToInteger.
	/// </summary>
	public static object strftime(object a, PhpStack b)
	{
		string __PHP_Preparam_Arg1_As_string; //[in] string
		string __PHP_Return;
		int __PHP_Preparam_Arg2_As_long; //[in] long
		string __PHP_Return2;
		switch (b.ArgCount) {
		case 1:
			// Prepare parameters:
			__PHP_Preparam_Arg1_As_string = Convert.ObjectToString(b.PeekValueUnchecked(1));
			// Call wrapped function:
			string format = __PHP_Preparam_Arg1_As_string;
			b.RemoveFrame();
			__PHP_Return = PHP.Library.PhpDateTime.FormatTime(format);
			return (__PHP_Return);

		case 2:
			// Prepare parameters:
			__PHP_Preparam_Arg1_As_string = Convert.ObjectToString(b.PeekValueUnchecked(1));
			__PHP_Preparam_Arg2_As_long = Convert.ObjectToInteger(b.PeekValueUnchecked(2));
			// Call wrapped function:
			string __PHP_Tmp_PHP_Library_PhpDateTime_FormatTime_A1 = __PHP_Preparam_Arg1_As_string;
			int __PHP_Tmp_PHP_Library_PhpDateTime_FormatTime_A2 = __PHP_Preparam_Arg2_As_long;
			b.RemoveFrame();
			__PHP_Return2 = PHP.Library.PhpDateTime.FormatTime(__PHP_Tmp_PHP_Library_PhpDateTime_FormatTime_A1, __PHP_Tmp_PHP_Library_PhpDateTime_FormatTime_A2);
			return (__PHP_Return2);

		}
		PhpException.InvalidArgumentCount(null, "strftime");
		return null;

	}

	/// <summary>
	/// Has the same shape as strftime, but calls FormatUtcTime. Any count other than one or two
	/// reports InvalidArgumentCount and returns null.
	/// </summary>
	public static object gmstrftime(object a, PhpStack b)
	{
		string __PHP_Preparam_Arg1_As_string; //[in] string
		string __PHP_Return;
		int __PHP_Preparam_Arg2_As_long; //[in] long
		string __PHP_Return2;
		switch (b.ArgCount) {
		case 1:
			// Prepare parameters:
			__PHP_Preparam_Arg1_As_string = Convert.ObjectToString(b.PeekValueUnchecked(1));
			// Call wrapped function:
			string format = __PHP_Preparam_Arg1_As_string;
			b.RemoveFrame();
			__PHP_Return = PHP.Library.PhpDateTime.FormatUtcTime(format);
			return (__PHP_Return);

		case 2:
			// Prepare parameters:
			__PHP_Preparam_Arg1_As_string = Convert.ObjectToString(b.PeekValueUnchecked(1));
			__PHP_Preparam_Arg2_As_long = Convert.ObjectToInteger(b.PeekValueUnchecked(2));
			// Call wrapped function:
			string __PHP_Tmp_PHP_Library_PhpDateTime_FormatUtcTime_A1 = __PHP_Preparam_Arg1_As_string;
			int __PHP_Tmp_PHP_Library_PhpDateTime_FormatUtcTime_A2 = __PHP_Preparam_Arg2_As_long;
			b.RemoveFrame();
			__PHP_Return2 = PHP.Library.PhpDateTime.FormatUtcTime(__PHP_Tmp_PHP_Library_PhpDateTime_FormatUtcTime_A1, __PHP_Tmp_PHP_Library_PhpDateTime_FormatUtcTime_A2);
			return (__PHP_Return2);

		}
		PhpException.InvalidArgumentCount(null, "gmstrftime");
		return null;

	}
}
}

#pragma warning restore 164
