/*
 * Binds PHP's FTP constants and functions to statically typed C# members, marking each with
 * ImplementsConstant or ImplementsFunction and its PHP name. Every function packs its parameters
 * into an object array in declaration order and calls Externals.InvokeFunction on the "php_ftp"
 * module with that array by reference. It then converts the untyped result to its declared return
 * type, through Convert or an as-cast. PHP optional parameters become overloads sharing one PHP
 * name; the shorter overload simply leaves the trailing arguments out of the array. The connection
 * travels between calls as the PhpResource that ftp_connect returns.
 */
using PHP.Core;

namespace PHP.Library
{
	public sealed class Ftp
	{
		/// <summary>
		/// The private constructor keeps the class from being instantiated, so it only holds static
		/// members.
		/// </summary>
		Ftp() { }

		#region C# FTP Library Interface

		/// <summary>
		/// FTP_TIMEOUT_SEC (0) and FTP_AUTOSEEK (1) are option identifiers, passed as the int
		/// option argument of ftp_get_option and ftp_set_option.
		/// </summary>
		[ImplementsConstant("FTP_AUTOSEEK")]
		public const int FTP_AUTOSEEK = 1;
		/// <summary>
		/// FTP_FAILED (0), FTP_FINISHED (1) and FTP_MOREDATA (2) are the status values the ftp_nb_*
		/// wrappers return as int. A caller repeats ftp_nb_continue while the result equals
		/// FTP_MOREDATA.
		/// </summary>
		[ImplementsConstant("FTP_FAILED")]
		public const int FTP_FAILED = 0;
		[ImplementsConstant("FTP_TIMEOUT_SEC")]
		public const int FTP_TIMEOUT_SEC = 0;
		/// <summary>
		/// At -1 this value lies below every valid byte offset, which is zero or more, when it is
		/// passed as resumepos or startpos.
		/// </summary>
		[ImplementsConstant("FTP_AUTORESUME")]
		public const int FTP_AUTORESUME = -1;
		/// <summary>
		/// These are the transfer modes for the int mode argument. FTP_IMAGE and FTP_BINARY are
		/// both 1, and FTP_ASCII and FTP_TEXT are both 0, so each pair is interchangeable. Changing
		/// one value without its twin would make the aliases disagree.
		/// </summary>
		[ImplementsConstant("FTP_IMAGE")]
		public const int FTP_IMAGE = 1;
		[ImplementsConstant("FTP_ASCII")]
		public const int FTP_ASCII = 0;
		[ImplementsConstant("FTP_BINARY")]
		public const int FTP_BINARY = 1;
		[ImplementsConstant("FTP_FINISHED")]
		public const int FTP_FINISHED = 1;
		[ImplementsConstant("FTP_MOREDATA")]
		public const int FTP_MOREDATA = 2;
		[ImplementsConstant("FTP_TEXT")]
		public const int FTP_TEXT = 0;

		/// <summary>
		/// The result goes through Convert.ObjectToBoolean, so whatever the module returns is
		/// reduced to true or false.
		/// </summary>
		[ImplementsFunction("ftp_cdup")]
		public static bool ftp_cdup(PhpResource ftp_stream) {
			object[] __args = { ftp_stream };
			return Convert.ObjectToBoolean(Externals.InvokeFunction("php_ftp", "ftp_cdup", ref __args, null));
		}

		[ImplementsFunction("ftp_chdir")]
		public static bool ftp_chdir(PhpResource ftp_stream, string directory) {
			object[] __args = { ftp_stream, directory };
			return Convert.ObjectToBoolean(Externals.InvokeFunction("php_ftp", "ftp_chdir", ref __args, null));
		}

		[ImplementsFunction("ftp_close")]
		public static bool ftp_close(PhpResource ftp_stream) {
			object[] __args = { ftp_stream };
			return Convert.ObjectToBoolean(Externals.InvokeFunction("php_ftp", "ftp_close", ref __args, null));
		}

		/// <summary>
		/// The three ftp_connect overloads cover PHP's optional port and timeout. Each builds an
		/// array of only the arguments it has, so the module sees one, two or three arguments. Any
		/// value for a missing port or timeout comes from the module, not from this class.
		/// </summary>
		[ImplementsFunction("ftp_connect")]
		public static PhpResource ftp_connect(string host, int port, int timeout) {
			object[] __args = { host, port, timeout };
			// The as-cast yields null when the module returns anything other than a PhpResource,
			// so null marks every non-resource result, a failure value included.
			return Externals.InvokeFunction("php_ftp", "ftp_connect", ref __args, null) as PhpResource;
		}

		[ImplementsFunction("ftp_connect")]
		public static PhpResource ftp_connect(string host, int port) {
			object[] __args = { host, port };
			return Externals.InvokeFunction("php_ftp", "ftp_connect", ref __args, null) as PhpResource;
		}

		[ImplementsFunction("ftp_connect")]
		public static PhpResource ftp_connect(string host) {
			object[] __args = { host };
			return Externals.InvokeFunction("php_ftp", "ftp_connect", ref __args, null) as PhpResource;
		}

		[ImplementsFunction("ftp_delete")]
		public static bool ftp_delete(PhpResource ftp_stream, string path) {
			object[] __args = { ftp_stream, path };
			return Convert.ObjectToBoolean(Externals.InvokeFunction("php_ftp", "ftp_delete", ref __args, null));
		}

		[ImplementsFunction("ftp_exec")]
		public static bool ftp_exec(PhpResource ftp_stream, string command) {
			object[] __args = { ftp_stream, command };
			return Convert.ObjectToBoolean(Externals.InvokeFunction("php_ftp", "ftp_exec", ref __args, null));
		}

		/// <summary>
		/// The argument order here is ftp_stream, local handle, remote_file, mode, resumepos. The
		/// array carries positions only, not names, so its order must stay in step with the
		/// signature.
		/// </summary>
		[ImplementsFunction("ftp_fget")]
		public static bool ftp_fget(PhpResource ftp_stream, PhpResource handle, string remote_file, int mode, int resumepos) {
			object[] __args = { ftp_stream, handle, remote_file, mode, resumepos };
			return Convert.ObjectToBoolean(Externals.InvokeFunction("php_ftp", "ftp_fget", ref __args, null));
		}

		[ImplementsFunction("ftp_fget")]
		public static bool ftp_fget(PhpResource ftp_stream, PhpResource handle, string remote_file, int mode) {
			object[] __args = { ftp_stream, handle, remote_file, mode };
			return Convert.ObjectToBoolean(Externals.InvokeFunction("php_ftp", "ftp_fget", ref __args, null));
		}

		/// <summary>
		/// Here remote_file comes before handle, the reverse of ftp_fget, and the array mirrors
		/// that order.
		/// </summary>
		[ImplementsFunction("ftp_fput")]
		public static bool ftp_fput(PhpResource ftp_stream, string remote_file, PhpResource handle, int mode, int startpos) {
			object[] __args = { ftp_stream, remote_file, handle, mode, startpos };
			return Convert.ObjectToBoolean(Externals.InvokeFunction("php_ftp", "ftp_fput", ref __args, null));
		}

		[ImplementsFunction("ftp_fput")]
		public static bool ftp_fput(PhpResource ftp_stream, string remote_file, PhpResource handle, int mode) {
			object[] __args = { ftp_stream, remote_file, handle, mode };
			return Convert.ObjectToBoolean(Externals.InvokeFunction("php_ftp", "ftp_fput", ref __args, null));
		}

		/// <summary>
		/// This is the one wrapper that returns the module's result unconverted, since an option
		/// value may be an int such as the timeout or a bool such as the autoseek flag.
		/// </summary>
		[ImplementsFunction("ftp_get_option")]
		public static object ftp_get_option(PhpResource ftp_stream, int option) {
			object[] __args = { ftp_stream, option };
			return Externals.InvokeFunction("php_ftp", "ftp_get_option", ref __args, null);
		}

		/// <summary>
		/// ftp_get and ftp_nb_get take local_file before remote_file, while ftp_put and ftp_nb_put
		/// take remote_file first. Each array copies its own signature's order.
		/// </summary>
		[ImplementsFunction("ftp_get")]
		public static bool ftp_get(PhpResource ftp_stream, string local_file, string remote_file, int mode, int resumepos) {
			object[] __args = { ftp_stream, local_file, remote_file, mode, resumepos };
			return Convert.ObjectToBoolean(Externals.InvokeFunction("php_ftp", "ftp_get", ref __args, null));
		}

		[ImplementsFunction("ftp_get")]
		public static bool ftp_get(PhpResource ftp_stream, string local_file, string remote_file, int mode) {
			object[] __args = { ftp_stream, local_file, remote_file, mode };
			return Convert.ObjectToBoolean(Externals.InvokeFunction("php_ftp", "ftp_get", ref __args, null));
		}

		[ImplementsFunction("ftp_login")]
		public static bool ftp_login(PhpResource ftp_stream, string username, string password) {
			object[] __args = { ftp_stream, username, password };
			return Convert.ObjectToBoolean(Externals.InvokeFunction("php_ftp", "ftp_login", ref __args, null));
		}

		/// <summary>
		/// Convert.ObjectToInteger forces the result to an int, so a non-integer result from the
		/// module also comes back as some int rather than as a boolean.
		/// </summary>
		[ImplementsFunction("ftp_mdtm")]
		public static int ftp_mdtm(PhpResource ftp_stream, string remote_file) {
			object[] __args = { ftp_stream, remote_file };
			return Convert.ObjectToInteger(Externals.InvokeFunction("php_ftp", "ftp_mdtm", ref __args, null));
		}

		/// <summary>
		/// The result is forced through Convert.ObjectToString, so the caller always receives a
		/// string, whatever type the module returned.
		/// </summary>
		[ImplementsFunction("ftp_mkdir")]
		public static string ftp_mkdir(PhpResource ftp_stream, string directory) {
			object[] __args = { ftp_stream, directory };
			return Convert.ObjectToString(Externals.InvokeFunction("php_ftp", "ftp_mkdir", ref __args, null));
		}

		/// <summary>
		/// This call takes only the connection. The transfer it resumes is one started by
		/// ftp_nb_fget, ftp_nb_fput, ftp_nb_get or ftp_nb_put on the same ftp_stream, and its
		/// result is compared against FTP_FINISHED, FTP_MOREDATA and FTP_FAILED.
		/// </summary>
		[ImplementsFunction("ftp_nb_continue")]
		public static int ftp_nb_continue(PhpResource ftp_stream) {
			object[] __args = { ftp_stream };
			return Convert.ObjectToInteger(Externals.InvokeFunction("php_ftp", "ftp_nb_continue", ref __args, null));
		}

		/// <summary>
		/// The argument layout matches ftp_fget, but the result is an int status rather than a
		/// bool.
		/// </summary>
		[ImplementsFunction("ftp_nb_fget")]
		public static int ftp_nb_fget(PhpResource ftp_stream, PhpResource handle, string remote_file, int mode, int resumepos) {
			object[] __args = { ftp_stream, handle, remote_file, mode, resumepos };
			return Convert.ObjectToInteger(Externals.InvokeFunction("php_ftp", "ftp_nb_fget", ref __args, null));
		}

		[ImplementsFunction("ftp_nb_fget")]
		public static int ftp_nb_fget(PhpResource ftp_stream, PhpResource handle, string remote_file, int mode) {
			object[] __args = { ftp_stream, handle, remote_file, mode };
			return Convert.ObjectToInteger(Externals.InvokeFunction("php_ftp", "ftp_nb_fget", ref __args, null));
		}

		[ImplementsFunction("ftp_nb_fput")]
		public static int ftp_nb_fput(PhpResource ftp_stream, string remote_file, PhpResource handle, int mode, int startpos) {
			object[] __args = { ftp_stream, remote_file, handle, mode, startpos };
			return Convert.ObjectToInteger(Externals.InvokeFunction("php_ftp", "ftp_nb_fput", ref __args, null));
		}

		[ImplementsFunction("ftp_nb_fput")]
		public static int ftp_nb_fput(PhpResource ftp_stream, string remote_file, PhpResource handle, int mode) {
			object[] __args = { ftp_stream, remote_file, handle, mode };
			return Convert.ObjectToInteger(Externals.InvokeFunction("php_ftp", "ftp_nb_fput", ref __args, null));
		}

		[ImplementsFunction("ftp_nb_get")]
		public static int ftp_nb_get(PhpResource ftp_stream, string local_file, string remote_file, int mode, int resumepos) {
			object[] __args = { ftp_stream, local_file, remote_file, mode, resumepos };
			return Convert.ObjectToInteger(Externals.InvokeFunction("php_ftp", "ftp_nb_get", ref __args, null));
		}

		[ImplementsFunction("ftp_nb_get")]
		public static int ftp_nb_get(PhpResource ftp_stream, string local_file, string remote_file, int mode) {
			object[] __args = { ftp_stream, local_file, remote_file, mode };
			return Convert.ObjectToInteger(Externals.InvokeFunction("php_ftp", "ftp_nb_get", ref __args, null));
		}

		[ImplementsFunction("ftp_nb_put")]
		public static int ftp_nb_put(PhpResource ftp_stream, string remote_file, string local_file, int mode, int startpos) {
			object[] __args = { ftp_stream, remote_file, local_file, mode, startpos };
			return Convert.ObjectToInteger(Externals.InvokeFunction("php_ftp", "ftp_nb_put", ref __args, null));
		}

		[ImplementsFunction("ftp_nb_put")]
		public static int ftp_nb_put(PhpResource ftp_stream, string remote_file, string local_file, int mode) {
			object[] __args = { ftp_stream, remote_file, local_file, mode };
			return Convert.ObjectToInteger(Externals.InvokeFunction("php_ftp", "ftp_nb_put", ref __args, null));
		}

		/// <summary>
		/// As with ftp_connect, the as-cast turns any non-array result into null.
		/// </summary>
		[ImplementsFunction("ftp_nlist")]
		public static PhpArray ftp_nlist(PhpResource ftp_stream, string directory) {
			object[] __args = { ftp_stream, directory };
			return Externals.InvokeFunction("php_ftp", "ftp_nlist", ref __args, null) as PhpArray;
		}

		/// <summary>
		/// pasv is boxed as a bool in the array. It sets passive mode for later transfers on the
		/// same ftp_stream.
		/// </summary>
		[ImplementsFunction("ftp_pasv")]
		public static bool ftp_pasv(PhpResource ftp_stream, bool pasv) {
			object[] __args = { ftp_stream, pasv };
			return Convert.ObjectToBoolean(Externals.InvokeFunction("php_ftp", "ftp_pasv", ref __args, null));
		}

		[ImplementsFunction("ftp_put")]
		public static bool ftp_put(PhpResource ftp_stream, string remote_file, string local_file, int mode, int startpos) {
			object[] __args = { ftp_stream, remote_file, local_file, mode, startpos };
			return Convert.ObjectToBoolean(Externals.InvokeFunction("php_ftp", "ftp_put", ref __args, null));
		}

		[ImplementsFunction("ftp_put")]
		public static bool ftp_put(PhpResource ftp_stream, string remote_file, string local_file, int mode) {
			object[] __args = { ftp_stream, remote_file, local_file, mode };
			return Convert.ObjectToBoolean(Externals.InvokeFunction("php_ftp", "ftp_put", ref __args, null));
		}

		[ImplementsFunction("ftp_pwd")]
		public static string ftp_pwd(PhpResource ftp_stream) {
			object[] __args = { ftp_stream };
			return Convert.ObjectToString(Externals.InvokeFunction("php_ftp", "ftp_pwd", ref __args, null));
		}

		[ImplementsFunction("ftp_quit")]
		public static bool ftp_quit(PhpResource ftp_stream) {
			object[] __args = { ftp_stream };
			return Convert.ObjectToBoolean(Externals.InvokeFunction("php_ftp", "ftp_quit", ref __args, null));
		}

		/// <summary>
		/// The two-argument overload below leaves recursive out of the array entirely, so the
		/// module decides what a missing flag means.
		/// </summary>
		[ImplementsFunction("ftp_rawlist")]
		public static PhpArray ftp_rawlist(PhpResource ftp_stream, string directory, bool recursive) {
			object[] __args = { ftp_stream, directory, recursive };
			return Externals.InvokeFunction("php_ftp", "ftp_rawlist", ref __args, null) as PhpArray;
		}

		[ImplementsFunction("ftp_rawlist")]
		public static PhpArray ftp_rawlist(PhpResource ftp_stream, string directory) {
			object[] __args = { ftp_stream, directory };
			return Externals.InvokeFunction("php_ftp", "ftp_rawlist", ref __args, null) as PhpArray;
		}

		[ImplementsFunction("ftp_rename")]
		public static bool ftp_rename(PhpResource ftp_stream, string oldname, string newname) {
			object[] __args = { ftp_stream, oldname, newname };
			return Convert.ObjectToBoolean(Externals.InvokeFunction("php_ftp", "ftp_rename", ref __args, null));
		}

		[ImplementsFunction("ftp_rmdir")]
		public static bool ftp_rmdir(PhpResource ftp_stream, string directory) {
			object[] __args = { ftp_stream, directory };
			return Convert.ObjectToBoolean(Externals.InvokeFunction("php_ftp", "ftp_rmdir", ref __args, null));
		}

		/// <summary>
		/// value is typed object and passed through as is, since it may be an int for
		/// FTP_TIMEOUT_SEC or a bool for FTP_AUTOSEEK.
		/// </summary>
		[ImplementsFunction("ftp_set_option")]
		public static bool ftp_set_option(PhpResource ftp_stream, int option, object value) {
			object[] __args = { ftp_stream, option, value };
			return Convert.ObjectToBoolean(Externals.InvokeFunction("php_ftp", "ftp_set_option", ref __args, null));
		}

		[ImplementsFunction("ftp_site")]
		public static bool ftp_site(PhpResource ftp_stream, string command) {
			object[] __args = { ftp_stream, command };
			return Convert.ObjectToBoolean(Externals.InvokeFunction("php_ftp", "ftp_site", ref __args, null));
		}

		/// <summary>
		/// Like ftp_mdtm, the result is converted to int. PHP's ftp_size reports -1 when the size
		/// cannot be obtained.
		/// </summary>
		[ImplementsFunction("ftp_size")]
		public static int ftp_size(PhpResource ftp_stream, string remote_file) {
			object[] __args = { ftp_stream, remote_file };
			return Convert.ObjectToInteger(Externals.InvokeFunction("php_ftp", "ftp_size", ref __args, null));
		}

		/// <summary>
		/// The server's system type reply is returned through Convert.ObjectToString, so the caller
		/// always gets a string.
		/// </summary>
		[ImplementsFunction("ftp_systype")]
		public static string ftp_systype(PhpResource ftp_stream) {
			object[] __args = { ftp_stream };
			return Convert.ObjectToString(Externals.InvokeFunction("php_ftp", "ftp_systype", ref __args, null));
		}

		#endregion
	}
}
