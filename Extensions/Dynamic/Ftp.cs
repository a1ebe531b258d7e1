/*
 * Exposes the FTP functions of the "php_ftp" external module to dynamically dispatched calls.
 * Every public method takes a caller instance and a PhpStack. It hands the stack to
 * Externals.InvokeFunctionDynamic together with the module name, a function name string and a null
 * last argument, and returns whatever that call yields as an untyped object. No method reads,
 * checks or converts arguments or results, so their number, types and failure values are settled
 * by the invoked module function. The methods keep no state of their own.
 */
using PHP.Core;

namespace PHP.Dynamic {
	public sealed class Ftp {
		/// <summary>
		/// The private constructor keeps the class from being instantiated, so it only holds static
		/// entry points.
		/// </summary>
		Ftp() { }

		// connection handling functions
		public static object ftp_connect(object instance, PhpStack stack) {
			// The stack is handed over as received, so the arguments the PHP caller pushed reach
			// the module in their original count and order.
			return PHP.Core.Externals.InvokeFunctionDynamic("php_ftp", "ftp_connect", stack, null);
		}

		public static object ftp_login(object instance, PhpStack stack) {
			return PHP.Core.Externals.InvokeFunctionDynamic("php_ftp", "ftp_login", stack, null);
		}

		public static object ftp_pasv(object instance, PhpStack stack) {
			return PHP.Core.Externals.InvokeFunctionDynamic("php_ftp", "ftp_pasv", stack, null);
		}

		public static object ftp_quit(object instance, PhpStack stack) {
			return PHP.Core.Externals.InvokeFunctionDynamic("php_ftp", "ftp_quit", stack, null);
		}

		public static object ftp_close(object instance, PhpStack stack) {
			return PHP.Core.Externals.InvokeFunctionDynamic("php_ftp", "ftp_close", stack, null);
		}

		// system functions
		public static object ftp_pwd(object instance, PhpStack stack) {
			return PHP.Core.Externals.InvokeFunctionDynamic("php_ftp", "ftp_pwd", stack, null);
		}

		public static object ftp_systype(object instance, PhpStack stack) {
			return PHP.Core.Externals.InvokeFunctionDynamic("php_ftp", "ftp_systype", stack, null);
		}

		// option handling functions
		public static object ftp_get_option(object instance, PhpStack stack) {
			return PHP.Core.Externals.InvokeFunctionDynamic("php_ftp", "ftp_get_option", stack, null);
		}

		public static object ftp_set_option(object instance, PhpStack stack) {
			return PHP.Core.Externals.InvokeFunctionDynamic("php_ftp", "ftp_set_option", stack, null);
		}

		// remote filesystem functions
		public static object ftp_cdup(object instance, PhpStack stack) {
			return PHP.Core.Externals.InvokeFunctionDynamic("php_ftp", "ftp_cdup", stack, null);
		}

		public static object ftp_chdir(object instance, PhpStack stack) {
			return PHP.Core.Externals.InvokeFunctionDynamic("php_ftp", "ftp_chdir", stack, null);
		}

		public static object ftp_mdtm(object instance, PhpStack stack) {
			return PHP.Core.Externals.InvokeFunctionDynamic("php_ftp", "ftp_mdtm", stack, null);
		}

		public static object ftp_mkdir(object instance, PhpStack stack) {
			return PHP.Core.Externals.InvokeFunctionDynamic("php_ftp", "ftp_mkdir", stack, null);
		}

		public static object ftp_nlist(object instance, PhpStack stack) {
			return PHP.Core.Externals.InvokeFunctionDynamic("php_ftp", "ftp_nlist", stack, null);
		}

		public static object ftp_rawlist(object instance, PhpStack stack) {
			return PHP.Core.Externals.InvokeFunctionDynamic("php_ftp", "ftp_rawlist", stack, null);
		}

		public static object ftp_rename(object instance, PhpStack stack) {
			return PHP.Core.Externals.InvokeFunctionDynamic("php_ftp", "ftp_rename", stack, null);
		}

		public static object ftp_rmdir(object instance, PhpStack stack) {
			return PHP.Core.Externals.InvokeFunctionDynamic("php_ftp", "ftp_rmdir", stack, null);
		}

		public static object ftp_size(object instance, PhpStack stack) {
			return PHP.Core.Externals.InvokeFunctionDynamic("php_ftp", "ftp_size", stack, null);
		}

		// file transfer functions
		public static object ftp_delete(object instance, PhpStack stack) {
			return PHP.Core.Externals.InvokeFunctionDynamic("php_ftp", "ftp_delete", stack, null);
		}

		public static object ftp_fget(object instance, PhpStack stack) {
			return PHP.Core.Externals.InvokeFunctionDynamic("php_ftp", "ftp_fget", stack, null);
		}

		public static object ftp_fput(object instance, PhpStack stack) {
			return PHP.Core.Externals.InvokeFunctionDynamic("php_ftp", "ftp_fput", stack, null);
		}

		public static object ftp_get(object instance, PhpStack stack) {
			return PHP.Core.Externals.InvokeFunctionDynamic("php_ftp", "ftp_get", stack, null);
		}

		public static object ftp_put(object instance, PhpStack stack) {
			return PHP.Core.Externals.InvokeFunctionDynamic("php_ftp", "ftp_put", stack, null);
		}

		/// <summary>
		/// This method has no file arguments of its own. Whatever ties it to an earlier ftp_nb_*
		/// call is held outside this class, in what the stack carries and what the module keeps.
		/// </summary>
		public static object ftp_nb_continue(object instance, PhpStack stack) {
			return PHP.Core.Externals.InvokeFunctionDynamic("php_ftp", "ftp_nb_continue", stack, null);
		}

		public static object ftp_nb_fget(object instance, PhpStack stack) {
			return PHP.Core.Externals.InvokeFunctionDynamic("php_ftp", "ftp_nb_fget", stack, null);
		}

		public static object ftp_nb_fput(object instance, PhpStack stack) {
			return PHP.Core.Externals.InvokeFunctionDynamic("php_ftp", "ftp_nb_fput", stack, null);
		}

		public static object ftp_nb_get(object instance, PhpStack stack) {
			return PHP.Core.Externals.InvokeFunctionDynamic("php_ftp", "ftp_nb_get", stack, null);
		}

		public static object ftp_nb_put(object instance, PhpStack stack) {
			return PHP.Core.Externals.InvokeFunctionDynamic("php_ftp", "ftp_nb_put", stack, null);
		}

		// misc. functions
		public static object ftp_exec(object instance, PhpStack stack) {
			return PHP.Core.Externals.InvokeFunctionDynamic("php_ftp", "ftp_exec", stack, null);
		}

		public static object ftp_site(object instance, PhpStack stack) {
			return PHP.Core.Externals.InvokeFunctionDynamic("php_ftp", "ftp_site", stack, null);
		}
	}
}
