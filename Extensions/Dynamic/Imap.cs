/*
 * Exposes the functions of the native IMAP extension to dynamically invoked PHP code through one
 * static method per function. Every method takes the caller's object and a PhpStack of arguments
 * and hands the stack to Externals.InvokeFunctionDynamic. It passes the module name "php_imap",
 * the function's own name as a string and null as the last argument. No state is kept and no call
 * order is imposed here, so any ordering rules come from the extension itself. Only imap_open
 * changes the forwarded result: a null result becomes false.
 */
namespace PHP.Dynamic {

  using PHP;
  using PHP.Core;

  //
  // Wrapper class of the _imap_ PHP extension.
  //
  public sealed class Imap {

    /// <summary>
    /// The private constructor blocks instances, so the class is only a holder of static entry
    /// points. Callers reach each function through its static method, with its object argument and
    /// a PhpStack.
    /// </summary>
    private Imap() {}

    /// <summary>
    /// The string literal, not the method name, picks which extension function runs. Renaming a
    /// method leaves the forwarded call unchanged, and a misspelled literal would send the stack to
    /// a differently named function.
    /// </summary>
    public static object imap_get_quota(object instance, PhpStack stack) {return Externals.InvokeFunctionDynamic("php_imap", "imap_get_quota", stack, null);}
    public static object imap_get_quotaroot(object instance, PhpStack stack) {return Externals.InvokeFunctionDynamic("php_imap", "imap_get_quotaroot", stack, null);}
    public static object imap_getacl(object instance, PhpStack stack) {return Externals.InvokeFunctionDynamic("php_imap", "imap_getacl", stack, null);}
    /// <summary>
    /// imap_createmailbox and imap_create (further down) each forward their own literal name. This
    /// class maps no alias to another, so each name must resolve in the extension by itself.
    /// </summary>
    public static object imap_createmailbox(object instance, PhpStack stack) {return Externals.InvokeFunctionDynamic("php_imap", "imap_createmailbox", stack, null);}
    public static object imap_binary(object instance, PhpStack stack) {return Externals.InvokeFunctionDynamic("php_imap", "imap_binary", stack, null);}
    /// <summary>
    /// Whatever object InvokeFunctionDynamic returns is passed back unchanged, including null. Only
    /// imap_open substitutes a value for null.
    /// </summary>
    public static object imap_headerinfo(object instance, PhpStack stack) {return Externals.InvokeFunctionDynamic("php_imap", "imap_headerinfo", stack, null);}
    public static object imap_lsub(object instance, PhpStack stack) {return Externals.InvokeFunctionDynamic("php_imap", "imap_lsub", stack, null);}
    public static object imap_rfc822_parse_adrlist(object instance, PhpStack stack) {return Externals.InvokeFunctionDynamic("php_imap", "imap_rfc822_parse_adrlist", stack, null);}
    public static object imap_msgno(object instance, PhpStack stack) {return Externals.InvokeFunctionDynamic("php_imap", "imap_msgno", stack, null);}
    public static object imap_subscribe(object instance, PhpStack stack) {return Externals.InvokeFunctionDynamic("php_imap", "imap_subscribe", stack, null);}
    public static object imap_fetchheader(object instance, PhpStack stack) {return Externals.InvokeFunctionDynamic("php_imap", "imap_fetchheader", stack, null);}
    /// <summary>
    /// The arguments are not read or checked here. The whole PhpStack goes to the extension as is,
    /// so argument count and types are checked on the other side, if at all.
    /// </summary>
    public static object imap_utf8(object instance, PhpStack stack) {return Externals.InvokeFunctionDynamic("php_imap", "imap_utf8", stack, null);}
    public static object imap_list(object instance, PhpStack stack) {return Externals.InvokeFunctionDynamic("php_imap", "imap_list", stack, null);}
    public static object imap_fetch_overview(object instance, PhpStack stack) {return Externals.InvokeFunctionDynamic("php_imap", "imap_fetch_overview", stack, null);}
    /// <summary>
    /// imap_last_error and imap_errors below are separate forwarded calls. Any error state they
    /// report lives in the extension, not in this class.
    /// </summary>
    public static object imap_last_error(object instance, PhpStack stack) {return Externals.InvokeFunctionDynamic("php_imap", "imap_last_error", stack, null);}
    public static object imap_errors(object instance, PhpStack stack) {return Externals.InvokeFunctionDynamic("php_imap", "imap_errors", stack, null);}
    public static object imap_8bit(object instance, PhpStack stack) {return Externals.InvokeFunctionDynamic("php_imap", "imap_8bit", stack, null);}
    /// <summary>
    /// The stack is passed through as received, so the order of values on it must match the
    /// argument order the named extension function expects.
    /// </summary>
    public static object imap_sort(object instance, PhpStack stack) {return Externals.InvokeFunctionDynamic("php_imap", "imap_sort", stack, null);}
    public static object imap_utf7_decode(object instance, PhpStack stack) {return Externals.InvokeFunctionDynamic("php_imap", "imap_utf7_decode", stack, null);}
    public static object imap_utf7_encode(object instance, PhpStack stack) {return Externals.InvokeFunctionDynamic("php_imap", "imap_utf7_encode", stack, null);}
    public static object imap_qprint(object instance, PhpStack stack) {return Externals.InvokeFunctionDynamic("php_imap", "imap_qprint", stack, null);}
    public static object imap_getmailboxes(object instance, PhpStack stack) {return Externals.InvokeFunctionDynamic("php_imap", "imap_getmailboxes", stack, null);}
    /// <summary>
    /// imap_body, imap_fetchtext, imap_fetchbody and imap_fetchheader each forward to their own
    /// function. Changing one method does not affect how the others are dispatched.
    /// </summary>
    public static object imap_body(object instance, PhpStack stack) {return Externals.InvokeFunctionDynamic("php_imap", "imap_body", stack, null);}
    public static object imap_expunge(object instance, PhpStack stack) {return Externals.InvokeFunctionDynamic("php_imap", "imap_expunge", stack, null);}
    public static object imap_rename(object instance, PhpStack stack) {return Externals.InvokeFunctionDynamic("php_imap", "imap_rename", stack, null);}
    public static object imap_undelete(object instance, PhpStack stack) {return Externals.InvokeFunctionDynamic("php_imap", "imap_undelete", stack, null);}
    public static object imap_fetchtext(object instance, PhpStack stack) {return Externals.InvokeFunctionDynamic("php_imap", "imap_fetchtext", stack, null);}
    /// <summary>
    /// The null passed as the last argument is the same in every method of this class. A change to
    /// it in one method would make that function differ from all the others.
    /// </summary>
    public static object imap_reopen(object instance, PhpStack stack) {return Externals.InvokeFunctionDynamic("php_imap", "imap_reopen", stack, null);}
    public static object imap_rfc822_write_address(object instance, PhpStack stack) {return Externals.InvokeFunctionDynamic("php_imap", "imap_rfc822_write_address", stack, null);}
    public static object imap_status(object instance, PhpStack stack) {return Externals.InvokeFunctionDynamic("php_imap", "imap_status", stack, null);}
    /// <summary>
    /// This is the only method with a fallback. If the forwarded call returns null, the
    /// null-coalescing operator returns a boxed false instead. For example, a null result gives the
    /// caller false rather than null. Any non-null result, whatever its type, is returned
    /// unchanged.
    /// </summary>
    public static object imap_open(object instance, PhpStack stack) {return Externals.InvokeFunctionDynamic("php_imap", "imap_open", stack, null) ?? false;}
    public static object imap_clearflag_full(object instance, PhpStack stack) {return Externals.InvokeFunctionDynamic("php_imap", "imap_clearflag_full", stack, null);}
    /// <summary>
    /// Counting functions such as imap_num_msg and imap_num_recent pass back the result object as
    /// it is, with no conversion to an integer in this class.
    /// </summary>
    public static object imap_num_msg(object instance, PhpStack stack) {return Externals.InvokeFunctionDynamic("php_imap", "imap_num_msg", stack, null);}
    public static object imap_ping(object instance, PhpStack stack) {return Externals.InvokeFunctionDynamic("php_imap", "imap_ping", stack, null);}
    public static object imap_listmailbox(object instance, PhpStack stack) {return Externals.InvokeFunctionDynamic("php_imap", "imap_listmailbox", stack, null);}
    public static object imap_mime_header_decode(object instance, PhpStack stack) {return Externals.InvokeFunctionDynamic("php_imap", "imap_mime_header_decode", stack, null);}
    public static object imap_getsubscribed(object instance, PhpStack stack) {return Externals.InvokeFunctionDynamic("php_imap", "imap_getsubscribed", stack, null);}
    public static object imap_listsubscribed(object instance, PhpStack stack) {return Externals.InvokeFunctionDynamic("php_imap", "imap_listsubscribed", stack, null);}
    /// <summary>
    /// imap_mail_move and imap_mail_copy (two lines below) use the same forwarding pattern and
    /// differ only in the function name string.
    /// </summary>
    public static object imap_mail_move(object instance, PhpStack stack) {return Externals.InvokeFunctionDynamic("php_imap", "imap_mail_move", stack, null);}
    public static object imap_header(object instance, PhpStack stack) {return Externals.InvokeFunctionDynamic("php_imap", "imap_header", stack, null);}
    public static object imap_mail_copy(object instance, PhpStack stack) {return Externals.InvokeFunctionDynamic("php_imap", "imap_mail_copy", stack, null);}
    public static object imap_base64(object instance, PhpStack stack) {return Externals.InvokeFunctionDynamic("php_imap", "imap_base64", stack, null);}
    public static object imap_num_recent(object instance, PhpStack stack) {return Externals.InvokeFunctionDynamic("php_imap", "imap_num_recent", stack, null);}
    public static object imap_check(object instance, PhpStack stack) {return Externals.InvokeFunctionDynamic("php_imap", "imap_check", stack, null);}
    /// <summary>
    /// imap_append gets the full argument stack unchanged, so any optional arguments present on the
    /// stack reach the extension as they are.
    /// </summary>
    public static object imap_append(object instance, PhpStack stack) {return Externals.InvokeFunctionDynamic("php_imap", "imap_append", stack, null);}
    public static object imap_thread(object instance, PhpStack stack) {return Externals.InvokeFunctionDynamic("php_imap", "imap_thread", stack, null);}
    public static object imap_renamemailbox(object instance, PhpStack stack) {return Externals.InvokeFunctionDynamic("php_imap", "imap_renamemailbox", stack, null);}
    /// <summary>
    /// imap_search, imap_sort and imap_thread return the extension's result object directly. This
    /// class does not turn any of them into a different PHP value.
    /// </summary>
    public static object imap_search(object instance, PhpStack stack) {return Externals.InvokeFunctionDynamic("php_imap", "imap_search", stack, null);}
    public static object imap_bodystruct(object instance, PhpStack stack) {return Externals.InvokeFunctionDynamic("php_imap", "imap_bodystruct", stack, null);}
    public static object imap_fetchstructure(object instance, PhpStack stack) {return Externals.InvokeFunctionDynamic("php_imap", "imap_fetchstructure", stack, null);}
    public static object imap_fetchbody(object instance, PhpStack stack) {return Externals.InvokeFunctionDynamic("php_imap", "imap_fetchbody", stack, null);}
    public static object imap_mail_compose(object instance, PhpStack stack) {return Externals.InvokeFunctionDynamic("php_imap", "imap_mail_compose", stack, null);}
    /// <summary>
    /// imap_alerts and imap_errors are forwarded like every other function. This wrapper has no
    /// buffering of its own between calls.
    /// </summary>
    public static object imap_alerts(object instance, PhpStack stack) {return Externals.InvokeFunctionDynamic("php_imap", "imap_alerts", stack, null);}
    /// <summary>
    /// imap_close forwards like every other method. This class tracks no open streams, so nothing
    /// here is released or reset when it is called.
    /// </summary>
    public static object imap_close(object instance, PhpStack stack) {return Externals.InvokeFunctionDynamic("php_imap", "imap_close", stack, null);}
    public static object imap_unsubscribe(object instance, PhpStack stack) {return Externals.InvokeFunctionDynamic("php_imap", "imap_unsubscribe", stack, null);}
    public static object imap_scan(object instance, PhpStack stack) {return Externals.InvokeFunctionDynamic("php_imap", "imap_scan", stack, null);}
    /// <summary>
    /// imap_mail is dispatched to the "php_imap" module under its own name, like all other methods
    /// in this class, and is not routed to any other module.
    /// </summary>
    public static object imap_mail(object instance, PhpStack stack) {return Externals.InvokeFunctionDynamic("php_imap", "imap_mail", stack, null);}
    public static object imap_headers(object instance, PhpStack stack) {return Externals.InvokeFunctionDynamic("php_imap", "imap_headers", stack, null);}
    public static object imap_setacl(object instance, PhpStack stack) {return Externals.InvokeFunctionDynamic("php_imap", "imap_setacl", stack, null);}
    public static object imap_set_quota(object instance, PhpStack stack) {return Externals.InvokeFunctionDynamic("php_imap", "imap_set_quota", stack, null);}
    /// <summary>
    /// imap_create forwards to the literal name "imap_create", independently of imap_createmailbox.
    /// </summary>
    public static object imap_create(object instance, PhpStack stack) {return Externals.InvokeFunctionDynamic("php_imap", "imap_create", stack, null);}
    public static object imap_mailboxmsginfo(object instance, PhpStack stack) {return Externals.InvokeFunctionDynamic("php_imap", "imap_mailboxmsginfo", stack, null);}
    public static object imap_rfc822_parse_headers(object instance, PhpStack stack) {return Externals.InvokeFunctionDynamic("php_imap", "imap_rfc822_parse_headers", stack, null);}
    public static object imap_setflag_full(object instance, PhpStack stack) {return Externals.InvokeFunctionDynamic("php_imap", "imap_setflag_full", stack, null);}
    public static object imap_deletemailbox(object instance, PhpStack stack) {return Externals.InvokeFunctionDynamic("php_imap", "imap_deletemailbox", stack, null);}
    /// <summary>
    /// imap_uid and imap_msgno (earlier) are separate calls. Any conversion between the two kinds
    /// of message number happens in the extension, not here.
    /// </summary>
    public static object imap_uid(object instance, PhpStack stack) {return Externals.InvokeFunctionDynamic("php_imap", "imap_uid", stack, null);}
    public static object imap_delete(object instance, PhpStack stack) {return Externals.InvokeFunctionDynamic("php_imap", "imap_delete", stack, null);}
    public static object imap_scanmailbox(object instance, PhpStack stack) {return Externals.InvokeFunctionDynamic("php_imap", "imap_scanmailbox", stack, null);}
    /// <summary>
    /// imap_timeout is the last entry point. A new extension function needs a method with the same
    /// signature and a matching name literal, following the pattern of the methods above.
    /// </summary>
    public static object imap_timeout(object instance, PhpStack stack) {return Externals.InvokeFunctionDynamic("php_imap", "imap_timeout", stack, null);}
  }
}
