#pragma warning disable 109
	
using System;
using PHP.Core;
using PHP.Library;

namespace PHP.Library {
	/// <summary>
	/// Holder of static members only. The ImplementsFunction and ImplementsConstant attributes, not
	/// an instance, make each wrapper and constant reachable from PHP under the quoted name. Many
	/// wrappers differ only in the function name string they forward, so each PHP name reaches its
	/// own external function even when the bodies look alike.
	/// </summary>
	public sealed class Domxml {
		#region Constructors
		/// <summary>
		/// Private so no instance can be created; every member is static and reached through the
		/// attributes.
		/// </summary>
		private Domxml() { }
		#endregion
		/// <summary>
		/// Sends the chunk as the single argument. The reply is handed back only when it is a
		/// PhpObject, so any other reply, for example a boolean or null, reaches the caller as
		/// null.
		/// </summary>
		[ImplementsFunction("domxml_parser_end")]
		public static PhpObject domxml_parser_end(string chunk) {
			object[] _c_args = new object[] {chunk};
			return Externals.InvokeFunction("php_domxml", "domxml_parser_end", ref _c_args, null) as PhpObject;
		}

		/// <summary>
		/// Zero-argument form of the same PHP function. It passes a null array rather than an empty
		/// one, and with a null reference array no position is written back.
		/// </summary>
		[ImplementsFunction("domxml_parser_end")]
		public static PhpObject domxml_parser_end() {
			object[] _c_args = null;
			return Externals.InvokeFunction("php_domxml", "domxml_parser_end", ref _c_args, null) as PhpObject;
		}

		/// <summary>
		/// The reply goes through Core.Convert.ObjectToBoolean instead of a cast, so a non-boolean
		/// result is coerced by that routine rather than lost as null the way the PhpObject
		/// wrappers lose it.
		/// </summary>
		[ImplementsFunction("domxml_node_set_content")]
		public static bool domxml_node_set_content(string content) {
			object[] _c_args = new object[] {content};
			return Core.Convert.ObjectToBoolean(Externals.InvokeFunction("php_domxml", "domxml_node_set_content", ref _c_args, null));
		}

		/// <summary>
		/// No node or argument is sent from this side, so the argument array is null; the reply is
		/// kept only if it is a PhpObject.
		/// </summary>
		[ImplementsFunction("domxml_node_has_attributes")]
		public static PhpObject domxml_node_has_attributes() {
			object[] _c_args = null;
			return Externals.InvokeFunction("php_domxml", "domxml_node_has_attributes", ref _c_args, null) as PhpObject;
		}

		/// <summary>
		/// First of three overloads for optional trailing parameters: this one sends filename,
		/// compressmode and format, the next drops format, and the last drops compressmode too. The
		/// external function thus receives 3, 2 or 1 arguments in that fixed order, and its reply
		/// is coerced with ObjectToInteger, so a non-integer reply still yields an int.
		/// </summary>
		[ImplementsFunction("domxml_dump_mem_file")]
		public static int domxml_dump_mem_file(string filename, int compressmode, int format) {
			object[] _c_args = new object[] {filename, compressmode, format};
			return Core.Convert.ObjectToInteger(Externals.InvokeFunction("php_domxml", "domxml_dump_mem_file", ref _c_args, null));
		}

		/// <summary>
		/// Two-argument form: format is not sent at all rather than sent as a default, so any
		/// default is chosen by the external function.
		/// </summary>
		[ImplementsFunction("domxml_dump_mem_file")]
		public static int domxml_dump_mem_file(string filename, int compressmode) {
			object[] _c_args = new object[] {filename, compressmode};
			return Core.Convert.ObjectToInteger(Externals.InvokeFunction("php_domxml", "domxml_dump_mem_file", ref _c_args, null));
		}

		/// <summary>
		/// One-argument form: only filename is sent.
		/// </summary>
		[ImplementsFunction("domxml_dump_mem_file")]
		public static int domxml_dump_mem_file(string filename) {
			object[] _c_args = new object[] {filename};
			return Core.Convert.ObjectToInteger(Externals.InvokeFunction("php_domxml", "domxml_dump_mem_file", ref _c_args, null));
		}

		/// <summary>
		/// Sends the name as the only argument and keeps the reply only when it is a PhpObject.
		/// </summary>
		[ImplementsFunction("domxml_node")]
		public static PhpObject domxml_node(string name) {
			object[] _c_args = new object[] {name};
			return Externals.InvokeFunction("php_domxml", "domxml_node", ref _c_args, null) as PhpObject;
		}

		/// <summary>
		/// Returns null whenever the external reply is not a PhpArray, so callers cannot tell an
		/// empty reply from one of another type by the null alone.
		/// </summary>
		[ImplementsFunction("domxml_node_children")]
		public static PhpArray domxml_node_children() {
			object[] _c_args = null;
			return Externals.InvokeFunction("php_domxml", "domxml_node_children", ref _c_args, null) as PhpArray;
		}

		/// <summary>
		/// The filename string is passed through unchanged; any path handling happens in the
		/// external function.
		/// </summary>
		[ImplementsFunction("xmldocfile")]
		public static PhpObject xmldocfile(string filename) {
			object[] _c_args = new object[] {filename};
			return Externals.InvokeFunction("php_domxml", "xmldocfile", ref _c_args, null) as PhpObject;
		}

		/// <summary>
		/// Takes the document as the PhpObject the caller already holds, for instance one returned
		/// by domxml_open_mem or domxml_open_file, so objects from one wrapper pass straight into
		/// another.
		/// </summary>
		[ImplementsFunction("domxml_xslt_stylesheet_doc")]
		public static PhpObject domxml_xslt_stylesheet_doc(PhpObject xmldoc) {
			object[] _c_args = new object[] {xmldoc};
			return Externals.InvokeFunction("php_domxml", "domxml_xslt_stylesheet_doc", ref _c_args, null) as PhpObject;
		}

		/// <summary>
		/// The context handle is typed int here, while xpath_eval takes a PhpObject; the int is
		/// boxed into the argument array as it is. The reply is coerced with ObjectToInteger.
		/// </summary>
		[ImplementsFunction("xptr_eval")]
		public static int xptr_eval(int xpathctx_handle, string str) {
			object[] _c_args = new object[] {xpathctx_handle, str};
			return Core.Convert.ObjectToInteger(Externals.InvokeFunction("php_domxml", "xptr_eval", ref _c_args, null));
		}

		/// <summary>
		/// Void wrapper: the external function is still called for its effect on the node, and
		/// whatever it returns is discarded.
		/// </summary>
		[ImplementsFunction("domxml_node_unlink_node")]
		public static void domxml_node_unlink_node(PhpObject node) {
			object[] _c_args = new object[] {node};
			Externals.InvokeFunction("php_domxml", "domxml_node_unlink_node", ref _c_args, null);
		}

		/// <summary>
		/// Form without a node argument; the array is null and the reply is dropped.
		/// </summary>
		[ImplementsFunction("domxml_node_unlink_node")]
		public static void domxml_node_unlink_node() {
			object[] _c_args = null;
			Externals.InvokeFunction("php_domxml", "domxml_node_unlink_node", ref _c_args, null);
		}

		/// <summary>
		/// Attribute name goes first and value second; swapping them would send them to the wrong
		/// external parameters because position is all that links them.
		/// </summary>
		[ImplementsFunction("domxml_set_attribute")]
		public static bool domxml_set_attribute(string attrname, string value) {
			object[] _c_args = new object[] {attrname, value};
			return Core.Convert.ObjectToBoolean(Externals.InvokeFunction("php_domxml", "domxml_set_attribute", ref _c_args, null));
		}

		/// <summary>
		/// The reply is turned into a string with ObjectToString, so a non-string reply is coerced
		/// instead of becoming null.
		/// </summary>
		[ImplementsFunction("domxml_html_dump_mem")]
		public static string domxml_html_dump_mem(int doc_handle) {
			object[] _c_args = new object[] {doc_handle};
			return Core.Convert.ObjectToString(Externals.InvokeFunction("php_domxml", "domxml_html_dump_mem", ref _c_args, null));
		}

		/// <summary>
		/// Zero-argument form of the HTML dump; a null array is sent.
		/// </summary>
		[ImplementsFunction("domxml_html_dump_mem")]
		public static string domxml_html_dump_mem() {
			object[] _c_args = null;
			return Core.Convert.ObjectToString(Externals.InvokeFunction("php_domxml", "domxml_html_dump_mem", ref _c_args, null));
		}

		/// <summary>
		/// Longest of three overloads: the stylesheet comes first, then the document, the parameter
		/// array and the xpath_parameters flag. The shorter forms drop arguments from the end, so
		/// an xpath_parameters value can only be sent together with an xslt_parameters array.
		/// </summary>
		[ImplementsFunction("domxml_xslt_process")]
		public static PhpObject domxml_xslt_process(PhpObject xslstylesheet, PhpObject xmldoc, PhpArray xslt_parameters, bool xpath_parameters) {
			object[] _c_args = new object[] {xslstylesheet, xmldoc, xslt_parameters, xpath_parameters};
			return Externals.InvokeFunction("php_domxml", "domxml_xslt_process", ref _c_args, null) as PhpObject;
		}

		/// <summary>
		/// Sends three arguments; xpath_parameters is left out.
		/// </summary>
		[ImplementsFunction("domxml_xslt_process")]
		public static PhpObject domxml_xslt_process(PhpObject xslstylesheet, PhpObject xmldoc, PhpArray xslt_parameters) {
			object[] _c_args = new object[] {xslstylesheet, xmldoc, xslt_parameters};
			return Externals.InvokeFunction("php_domxml", "domxml_xslt_process", ref _c_args, null) as PhpObject;
		}

		/// <summary>
		/// Sends only the stylesheet and the document.
		/// </summary>
		[ImplementsFunction("domxml_xslt_process")]
		public static PhpObject domxml_xslt_process(PhpObject xslstylesheet, PhpObject xmldoc) {
			object[] _c_args = new object[] {xslstylesheet, xmldoc};
			return Externals.InvokeFunction("php_domxml", "domxml_xslt_process", ref _c_args, null) as PhpObject;
		}

		/// <summary>
		/// Returns null when the reply is not a PhpArray.
		/// </summary>
		[ImplementsFunction("domxml_node_attributes")]
		public static PhpArray domxml_node_attributes() {
			object[] _c_args = null;
			return Externals.InvokeFunction("php_domxml", "domxml_node_attributes", ref _c_args, null) as PhpArray;
		}

		/// <summary>
		/// The encoding is typed object, so any PHP value, including null, is boxed into the array
		/// unconverted. The overloads that follow drop encoding, then format.
		/// </summary>
		[ImplementsFunction("domxml_dumpmem")]
		public static string domxml_dumpmem(PhpObject doc_handle, int format, object encoding) {
			object[] _c_args = new object[] {doc_handle, format, encoding};
			return Core.Convert.ObjectToString(Externals.InvokeFunction("php_domxml", "domxml_dumpmem", ref _c_args, null));
		}

		/// <summary>
		/// Two-argument form: encoding is not sent.
		/// </summary>
		[ImplementsFunction("domxml_dumpmem")]
		public static string domxml_dumpmem(PhpObject doc_handle, int format) {
			object[] _c_args = new object[] {doc_handle, format};
			return Core.Convert.ObjectToString(Externals.InvokeFunction("php_domxml", "domxml_dumpmem", ref _c_args, null));
		}

		/// <summary>
		/// One-argument form: only the document is sent.
		/// </summary>
		[ImplementsFunction("domxml_dumpmem")]
		public static string domxml_dumpmem(PhpObject doc_handle) {
			object[] _c_args = new object[] {doc_handle};
			return Core.Convert.ObjectToString(Externals.InvokeFunction("php_domxml", "domxml_dumpmem", ref _c_args, null));
		}

		/// <summary>
		/// Returns null when the reply is not a PhpArray.
		/// </summary>
		[ImplementsFunction("domxml_children")]
		public static PhpArray domxml_children() {
			object[] _c_args = null;
			return Externals.InvokeFunction("php_domxml", "domxml_children", ref _c_args, null) as PhpArray;
		}

		/// <summary>
		/// The version string is sent as the only argument; the new document comes back only if the
		/// reply is a PhpObject.
		/// </summary>
		[ImplementsFunction("domxml_new_doc")]
		public static PhpObject domxml_new_doc(string version) {
			object[] _c_args = new object[] {version};
			return Externals.InvokeFunction("php_domxml", "domxml_new_doc", ref _c_args, null) as PhpObject;
		}

		/// <summary>
		/// Declared to return PhpArray, so a reply of any other type, a PhpObject included, reaches
		/// the caller as null.
		/// </summary>
		[ImplementsFunction("domxml_doc_document_element")]
		public static PhpArray domxml_doc_document_element() {
			object[] _c_args = null;
			return Externals.InvokeFunction("php_domxml", "domxml_doc_document_element", ref _c_args, null) as PhpArray;
		}

		/// <summary>
		/// Each chunk is sent on its own call; the boolean result is coerced with ObjectToBoolean.
		/// </summary>
		[ImplementsFunction("domxml_parser_add_chunk")]
		public static bool domxml_parser_add_chunk(string chunk) {
			object[] _c_args = new object[] {chunk};
			return Core.Convert.ObjectToBoolean(Externals.InvokeFunction("php_domxml", "domxml_parser_add_chunk", ref _c_args, null));
		}

		/// <summary>
		/// The context must be the PhpObject form; the expression string follows as the second
		/// argument.
		/// </summary>
		[ImplementsFunction("xpath_eval")]
		public static PhpObject xpath_eval(PhpObject xpathctx_handle, string str) {
			object[] _c_args = new object[] {xpathctx_handle, str};
			return Externals.InvokeFunction("php_domxml", "xpath_eval", ref _c_args, null) as PhpObject;
		}

		/// <summary>
		/// Name first, content second, both sent as strings.
		/// </summary>
		[ImplementsFunction("domxml_node_new_child")]
		public static PhpObject domxml_node_new_child(string name, string content) {
			object[] _c_args = new object[] {name, content};
			return Externals.InvokeFunction("php_domxml", "domxml_node_new_child", ref _c_args, null) as PhpObject;
		}

		/// <summary>
		/// Same shape as domxml_new_doc but forwards to a separate PHP name.
		/// </summary>
		[ImplementsFunction("domxml_new_xmldoc")]
		public static PhpObject domxml_new_xmldoc(string version) {
			object[] _c_args = new object[] {version};
			return Externals.InvokeFunction("php_domxml", "domxml_new_xmldoc", ref _c_args, null) as PhpObject;
		}

		/// <summary>
		/// The whole XML text is sent as one string argument.
		/// </summary>
		[ImplementsFunction("domxml_xmltree")]
		public static PhpObject domxml_xmltree(string xmltree) {
			object[] _c_args = new object[] {xmltree};
			return Externals.InvokeFunction("php_domxml", "domxml_xmltree", ref _c_args, null) as PhpObject;
		}

		/// <summary>
		/// Forwards to the PHP name new_xmldoc with the version as its only argument.
		/// </summary>
		[ImplementsFunction("new_xmldoc")]
		public static PhpObject new_xmldoc(string version) {
			object[] _c_args = new object[] {version};
			return Externals.InvokeFunction("php_domxml", "new_xmldoc", ref _c_args, null) as PhpObject;
		}

		/// <summary>
		/// Returns null when the reply is not a PhpArray.
		/// </summary>
		[ImplementsFunction("domxml_attributes")]
		public static PhpArray domxml_attributes() {
			object[] _c_args = null;
			return Externals.InvokeFunction("php_domxml", "domxml_attributes", ref _c_args, null) as PhpArray;
		}

		/// <summary>
		/// The parameter shares the method's name, which C# allows; the string is the single
		/// argument.
		/// </summary>
		[ImplementsFunction("xmltree")]
		public static PhpObject xmltree(string xmltree) {
			object[] _c_args = new object[] {xmltree};
			return Externals.InvokeFunction("php_domxml", "xmltree", ref _c_args, null) as PhpObject;
		}

		/// <summary>
		/// Sends the root name; the reply is kept only if it is a PhpObject.
		/// </summary>
		[ImplementsFunction("domxml_add_root")]
		public static PhpObject domxml_add_root(string name) {
			object[] _c_args = new object[] {name};
			return Externals.InvokeFunction("php_domxml", "domxml_add_root", ref _c_args, null) as PhpObject;
		}

		/// <summary>
		/// Void wrapper; the node is sent and the reply is discarded.
		/// </summary>
		[ImplementsFunction("domxml_unlink_node")]
		public static void domxml_unlink_node(PhpObject node) {
			object[] _c_args = new object[] {node};
			Externals.InvokeFunction("php_domxml", "domxml_unlink_node", ref _c_args, null);
		}

		/// <summary>
		/// Form without a node argument; the array is null and the reply is discarded.
		/// </summary>
		[ImplementsFunction("domxml_unlink_node")]
		public static void domxml_unlink_node() {
			object[] _c_args = null;
			Externals.InvokeFunction("php_domxml", "domxml_unlink_node", ref _c_args, null);
		}

		/// <summary>
		/// Order matters: context, then prefix, then URI. The boolean reply is coerced.
		/// </summary>
		[ImplementsFunction("xpath_register_ns")]
		public static bool xpath_register_ns(PhpObject xpathctx_handle, string namespace_prefix, string namespace_uri) {
			object[] _c_args = new object[] {xpathctx_handle, namespace_prefix, namespace_uri};
			return Core.Convert.ObjectToBoolean(Externals.InvokeFunction("php_domxml", "xpath_register_ns", ref _c_args, null));
		}

		/// <summary>
		/// Returns null when the reply is not a PhpArray.
		/// </summary>
		[ImplementsFunction("domxml_root")]
		public static PhpArray domxml_root() {
			object[] _c_args = null;
			return Externals.InvokeFunction("php_domxml", "domxml_root", ref _c_args, null) as PhpArray;
		}

		/// <summary>
		/// Forwards to the PHP name set_content, distinct from domxml_node_set_content above.
		/// </summary>
		[ImplementsFunction("set_content")]
		public static bool set_content(string content) {
			object[] _c_args = new object[] {content};
			return Core.Convert.ObjectToBoolean(Externals.InvokeFunction("php_domxml", "set_content", ref _c_args, null));
		}

		/// <summary>
		/// First of three overloads: document, node, format and level are sent, and the shorter
		/// forms drop level, then format.
		/// </summary>
		[ImplementsFunction("domxml_dump_node")]
		public static string domxml_dump_node(PhpObject doc_handle, PhpObject node_handle, int format, int level) {
			object[] _c_args = new object[] {doc_handle, node_handle, format, level};
			return Core.Convert.ObjectToString(Externals.InvokeFunction("php_domxml", "domxml_dump_node", ref _c_args, null));
		}

		/// <summary>
		/// Three arguments are sent; level is left out.
		/// </summary>
		[ImplementsFunction("domxml_dump_node")]
		public static string domxml_dump_node(PhpObject doc_handle, PhpObject node_handle, int format) {
			object[] _c_args = new object[] {doc_handle, node_handle, format};
			return Core.Convert.ObjectToString(Externals.InvokeFunction("php_domxml", "domxml_dump_node", ref _c_args, null));
		}

		/// <summary>
		/// Only the document and the node are sent.
		/// </summary>
		[ImplementsFunction("domxml_dump_node")]
		public static string domxml_dump_node(PhpObject doc_handle, PhpObject node_handle) {
			object[] _c_args = new object[] {doc_handle, node_handle};
			return Core.Convert.ObjectToString(Externals.InvokeFunction("php_domxml", "domxml_dump_node", ref _c_args, null));
		}

		/// <summary>
		/// Same argument shape as xpath_eval but forwards to the PHP name xpath_eval_expression.
		/// </summary>
		[ImplementsFunction("xpath_eval_expression")]
		public static PhpObject xpath_eval_expression(PhpObject xpathctx_handle, string str) {
			object[] _c_args = new object[] {xpathctx_handle, str};
			return Externals.InvokeFunction("php_domxml", "xpath_eval_expression", ref _c_args, null) as PhpObject;
		}

		/// <summary>
		/// The document handle is typed int here, unlike the PhpObject handles the dump wrappers
		/// take.
		/// </summary>
		[ImplementsFunction("xpath_new_context")]
		public static PhpObject xpath_new_context(int doc_handle) {
			object[] _c_args = new object[] {doc_handle};
			return Externals.InvokeFunction("php_domxml", "xpath_new_context", ref _c_args, null) as PhpObject;
		}

		/// <summary>
		/// Zero-argument form; a null array is sent.
		/// </summary>
		[ImplementsFunction("xpath_new_context")]
		public static PhpObject xpath_new_context() {
			object[] _c_args = null;
			return Externals.InvokeFunction("php_domxml", "xpath_new_context", ref _c_args, null) as PhpObject;
		}

		/// <summary>
		/// The reply is coerced to a string with ObjectToString.
		/// </summary>
		[ImplementsFunction("domxml_getattr")]
		public static string domxml_getattr(string attrname) {
			object[] _c_args = new object[] {attrname};
			return Core.Convert.ObjectToString(Externals.InvokeFunction("php_domxml", "domxml_getattr", ref _c_args, null));
		}

		/// <summary>
		/// Same shape as domxml_getattr but forwards to a separate PHP name.
		/// </summary>
		[ImplementsFunction("domxml_get_attribute")]
		public static string domxml_get_attribute(string attrname) {
			object[] _c_args = new object[] {attrname};
			return Core.Convert.ObjectToString(Externals.InvokeFunction("php_domxml", "domxml_get_attribute", ref _c_args, null));
		}

		/// <summary>
		/// The stylesheet is loaded from a filename, unlike domxml_xslt_stylesheet, which takes the
		/// stylesheet text.
		/// </summary>
		[ImplementsFunction("domxml_xslt_stylesheet_file")]
		public static PhpObject domxml_xslt_stylesheet_file(string filename) {
			object[] _c_args = new object[] {filename};
			return Externals.InvokeFunction("php_domxml", "domxml_xslt_stylesheet_file", ref _c_args, null) as PhpObject;
		}

		/// <summary>
		/// Declared to return string, so the reply is coerced with ObjectToString whatever its
		/// type.
		/// </summary>
		[ImplementsFunction("domxml_doc_get_element_by_id")]
		public static string domxml_doc_get_element_by_id(string id) {
			object[] _c_args = new object[] {id};
			return Core.Convert.ObjectToString(Externals.InvokeFunction("php_domxml", "domxml_doc_get_element_by_id", ref _c_args, null));
		}

		/// <summary>
		/// Name first, value second; the boolean reply is coerced.
		/// </summary>
		[ImplementsFunction("domxml_setattr")]
		public static bool domxml_setattr(string attrname, string value) {
			object[] _c_args = new object[] {attrname, value};
			return Core.Convert.ObjectToBoolean(Externals.InvokeFunction("php_domxml", "domxml_setattr", ref _c_args, null));
		}

		/// <summary>
		/// The filename is the only argument sent.
		/// </summary>
		[ImplementsFunction("html_doc_file")]
		public static PhpObject html_doc_file(string filename) {
			object[] _c_args = new object[] {filename};
			return Externals.InvokeFunction("php_domxml", "html_doc_file", ref _c_args, null) as PhpObject;
		}

		/// <summary>
		/// No argument is sent; the reply is coerced to a string.
		/// </summary>
		[ImplementsFunction("domxml_node_get_content")]
		public static string domxml_node_get_content() {
			object[] _c_args = null;
			return Core.Convert.ObjectToString(Externals.InvokeFunction("php_domxml", "domxml_node_get_content", ref _c_args, null));
		}

		/// <summary>
		/// Sends the attribute name only; the reply is coerced to a string.
		/// </summary>
		[ImplementsFunction("domxml_elem_get_attribute")]
		public static string domxml_elem_get_attribute(string attrname) {
			object[] _c_args = new object[] {attrname};
			return Core.Convert.ObjectToString(Externals.InvokeFunction("php_domxml", "domxml_elem_get_attribute", ref _c_args, null));
		}

		/// <summary>
		/// The tag name goes before the context object. The reply is coerced with ObjectToString,
		/// so a non-string reply becomes its string form.
		/// </summary>
		[ImplementsFunction("domxml_doc_get_elements_by_tagname")]
		public static string domxml_doc_get_elements_by_tagname(string tagname, PhpObject xpathctx_handle) {
			object[] _c_args = new object[] {tagname, xpathctx_handle};
			return Core.Convert.ObjectToString(Externals.InvokeFunction("php_domxml", "domxml_doc_get_elements_by_tagname", ref _c_args, null));
		}

		/// <summary>
		/// Form without the context; only the tag name is sent.
		/// </summary>
		[ImplementsFunction("domxml_doc_get_elements_by_tagname")]
		public static string domxml_doc_get_elements_by_tagname(string tagname) {
			object[] _c_args = new object[] {tagname};
			return Core.Convert.ObjectToString(Externals.InvokeFunction("php_domxml", "domxml_doc_get_elements_by_tagname", ref _c_args, null));
		}

		/// <summary>
		/// Same three-step overload pattern as domxml_dumpmem: encoding is typed object and is
		/// passed unconverted.
		/// </summary>
		[ImplementsFunction("domxml_dump_mem")]
		public static string domxml_dump_mem(PhpObject doc_handle, int format, object encoding) {
			object[] _c_args = new object[] {doc_handle, format, encoding};
			return Core.Convert.ObjectToString(Externals.InvokeFunction("php_domxml", "domxml_dump_mem", ref _c_args, null));
		}

		/// <summary>
		/// Two-argument form: encoding is not sent.
		/// </summary>
		[ImplementsFunction("domxml_dump_mem")]
		public static string domxml_dump_mem(PhpObject doc_handle, int format) {
			object[] _c_args = new object[] {doc_handle, format};
			return Core.Convert.ObjectToString(Externals.InvokeFunction("php_domxml", "domxml_dump_mem", ref _c_args, null));
		}

		/// <summary>
		/// One-argument form: only the document is sent.
		/// </summary>
		[ImplementsFunction("domxml_dump_mem")]
		public static string domxml_dump_mem(PhpObject doc_handle) {
			object[] _c_args = new object[] {doc_handle};
			return Core.Convert.ObjectToString(Externals.InvokeFunction("php_domxml", "domxml_dump_mem", ref _c_args, null));
		}

		/// <summary>
		/// Name first, value second; the boolean reply is coerced.
		/// </summary>
		[ImplementsFunction("domxml_elem_set_attribute")]
		public static bool domxml_elem_set_attribute(string attrname, string value) {
			object[] _c_args = new object[] {attrname, value};
			return Core.Convert.ObjectToBoolean(Externals.InvokeFunction("php_domxml", "domxml_elem_set_attribute", ref _c_args, null));
		}

		/// <summary>
		/// Only this pair of loaders reports errors back. The out parameter is filled from the
		/// argument array after the call, so error is always assigned, even when the load fails.
		/// </summary>
		[ImplementsFunction("domxml_open_mem")]
		public static PhpObject domxml_open_mem(string xmldoc, int mode, out PhpArray error) {
			// The third slot holds a null placeholder so the array already has position 2, where
			// the external function can write its error list.
			object[] _c_args = new object[] {xmldoc, mode, null};
			// The int array {2} marks position 2 as by-reference. The array itself is also passed
			// by ref, so the written value must be read from _c_args after the call, not from a
			// copy taken before it.
			object _result = Externals.InvokeFunction("php_domxml", "domxml_open_mem", ref _c_args, new int[] {2});
			// If anything other than a PhpArray is left in that slot, the null placeholder
			// included, error becomes null.
			error = _c_args[2] as PhpArray;
			return _result as PhpObject;
		}

		/// <summary>
		/// Without the error slot the array has only two elements and the reference array is null,
		/// so nothing is written back.
		/// </summary>
		[ImplementsFunction("domxml_open_mem")]
		public static PhpObject domxml_open_mem(string xmldoc, int mode) {
			object[] _c_args = new object[] {xmldoc, mode};
			object _result = Externals.InvokeFunction("php_domxml", "domxml_open_mem", ref _c_args, null);
			return _result as PhpObject;
		}

		/// <summary>
		/// Sends only the XML text; mode is left to the external function.
		/// </summary>
		[ImplementsFunction("domxml_open_mem")]
		public static PhpObject domxml_open_mem(string xmldoc) {
			object[] _c_args = new object[] {xmldoc};
			object _result = Externals.InvokeFunction("php_domxml", "domxml_open_mem", ref _c_args, null);
			return _result as PhpObject;
		}

		/// <summary>
		/// Same two-argument shape as domxml_open_mem but forwards to the PHP name xmldoc.
		/// </summary>
		[ImplementsFunction("xmldoc")]
		public static PhpObject xmldoc(string xmldoc, int mode) {
			object[] _c_args = new object[] {xmldoc, mode};
			object _result = Externals.InvokeFunction("php_domxml", "xmldoc", ref _c_args, null);
			return _result as PhpObject;
		}

		/// <summary>
		/// The buffer comes first and the filename second, both as strings.
		/// </summary>
		[ImplementsFunction("domxml_parser")]
		public static PhpObject domxml_parser(string buf, string filename) {
			object[] _c_args = new object[] {buf, filename};
			return Externals.InvokeFunction("php_domxml", "domxml_parser", ref _c_args, null) as PhpObject;
		}

		/// <summary>
		/// Same shape as domxml_node_new_child but forwards to a separate PHP name.
		/// </summary>
		[ImplementsFunction("domxml_new_child")]
		public static PhpObject domxml_new_child(string name, string content) {
			object[] _c_args = new object[] {name, content};
			return Externals.InvokeFunction("php_domxml", "domxml_new_child", ref _c_args, null) as PhpObject;
		}

		/// <summary>
		/// No arguments; the reply is coerced to a string.
		/// </summary>
		[ImplementsFunction("domxml_version")]
		public static string domxml_version() {
			object[] _c_args = null;
			return Core.Convert.ObjectToString(Externals.InvokeFunction("php_domxml", "domxml_version", ref _c_args, null));
		}

		/// <summary>
		/// Same by-reference pattern as domxml_open_mem: position 2 starts as null, is marked in
		/// the reference array, and is read back into error after the call.
		/// </summary>
		[ImplementsFunction("domxml_open_file")]
		public static PhpObject domxml_open_file(string filename, int mode, out PhpArray error) {
			object[] _c_args = new object[] {filename, mode, null};
			object _result = Externals.InvokeFunction("php_domxml", "domxml_open_file", ref _c_args, new int[] {2});
			error = _c_args[2] as PhpArray;
			return _result as PhpObject;
		}

		/// <summary>
		/// Two-argument form with no error slot and no reference positions.
		/// </summary>
		[ImplementsFunction("domxml_open_file")]
		public static PhpObject domxml_open_file(string filename, int mode) {
			object[] _c_args = new object[] {filename, mode};
			object _result = Externals.InvokeFunction("php_domxml", "domxml_open_file", ref _c_args, null);
			return _result as PhpObject;
		}

		/// <summary>
		/// Sends only the filename.
		/// </summary>
		[ImplementsFunction("domxml_open_file")]
		public static PhpObject domxml_open_file(string filename) {
			object[] _c_args = new object[] {filename};
			object _result = Externals.InvokeFunction("php_domxml", "domxml_open_file", ref _c_args, null);
			return _result as PhpObject;
		}

		/// <summary>
		/// Takes the stylesheet as text, unlike domxml_xslt_stylesheet_file and
		/// domxml_xslt_stylesheet_doc.
		/// </summary>
		[ImplementsFunction("domxml_xslt_stylesheet")]
		public static PhpObject domxml_xslt_stylesheet(string xsltstylesheet) {
			object[] _c_args = new object[] {xsltstylesheet};
			return Externals.InvokeFunction("php_domxml", "domxml_xslt_stylesheet", ref _c_args, null) as PhpObject;
		}

		/// <summary>
		/// No arguments; the reply is coerced to a string.
		/// </summary>
		[ImplementsFunction("domxml_xslt_version")]
		public static string domxml_xslt_version() {
			object[] _c_args = null;
			return Core.Convert.ObjectToString(Externals.InvokeFunction("php_domxml", "domxml_xslt_version", ref _c_args, null));
		}

		/// <summary>
		/// The bool is boxed as sent, and the reply is coerced back to bool.
		/// </summary>
		[ImplementsFunction("domxml_substitute_entities_default")]
		public static bool domxml_substitute_entities_default(bool enable) {
			object[] _c_args = new object[] {enable};
			return Core.Convert.ObjectToBoolean(Externals.InvokeFunction("php_domxml", "domxml_substitute_entities_default", ref _c_args, null));
		}

		/// <summary>
		/// The from_file flag goes second; the one-argument overload below leaves it out so the
		/// external function chooses.
		/// </summary>
		[ImplementsFunction("html_doc")]
		public static PhpObject html_doc(string html_doc, bool from_file) {
			object[] _c_args = new object[] {html_doc, from_file};
			return Externals.InvokeFunction("php_domxml", "html_doc", ref _c_args, null) as PhpObject;
		}

		/// <summary>
		/// Sends the HTML text or name as the only argument.
		/// </summary>
		[ImplementsFunction("html_doc")]
		public static PhpObject html_doc(string html_doc) {
			object[] _c_args = new object[] {html_doc};
			return Externals.InvokeFunction("php_domxml", "html_doc", ref _c_args, null) as PhpObject;
		}

		/// <summary>
		/// The int document handle is the only argument sent.
		/// </summary>
		[ImplementsFunction("xptr_new_context")]
		public static PhpObject xptr_new_context(int doc_handle) {
			object[] _c_args = new object[] {doc_handle};
			return Externals.InvokeFunction("php_domxml", "xptr_new_context", ref _c_args, null) as PhpObject;
		}

		/// <summary>
		/// Zero-argument form; a null array is sent.
		/// </summary>
		[ImplementsFunction("xptr_new_context")]
		public static PhpObject xptr_new_context() {
			object[] _c_args = null;
			return Externals.InvokeFunction("php_domxml", "xptr_new_context", ref _c_args, null) as PhpObject;
		}

	/// <summary>
	/// Constants exposed to PHP under the attribute names. Being const, their values are copied
	/// into any C# code that uses them at compile time. The XML_ATTRIBUTE_ values overlap the node
	/// type values, for example both XML_ATTRIBUTE_NMTOKEN and XML_PI_NODE are 7, so a bare number
	/// does not show which set it came from.
	/// </summary>
	[ImplementsConstant("XML_ATTRIBUTE_NMTOKEN")]
	public const int XML_ATTRIBUTE_NMTOKEN = 7;
	[ImplementsConstant("XML_DOCUMENT_NODE")]
	public const int XML_DOCUMENT_NODE = 9;
	[ImplementsConstant("XML_ATTRIBUTE_ENTITY")]
	public const int XML_ATTRIBUTE_ENTITY = 6;
	[ImplementsConstant("XML_ENTITY_DECL_NODE")]
	public const int XML_ENTITY_DECL_NODE = 17;
	/// <summary>
	/// The XPATH_ values run from 0 to 8 with no gaps, and each value appears once among them.
	/// </summary>
	[ImplementsConstant("XPATH_NODESET")]
	public const int XPATH_NODESET = 1;
	[ImplementsConstant("XML_ATTRIBUTE_NMTOKENS")]
	public const int XML_ATTRIBUTE_NMTOKENS = 8;
	[ImplementsConstant("XPATH_LOCATIONSET")]
	public const int XPATH_LOCATIONSET = 7;
	[ImplementsConstant("XPATH_NUMBER")]
	public const int XPATH_NUMBER = 3;
	[ImplementsConstant("XML_DTD_NODE")]
	public const int XML_DTD_NODE = 14;
	[ImplementsConstant("XML_COMMENT_NODE")]
	public const int XML_COMMENT_NODE = 8;
	/// <summary>
	/// DOMXML_LOAD_ values other than PARSING are distinct powers of two (1, 2, 4, 8, 16), so
	/// combining them keeps each bit apart, for example VALIDATING | SUBSTITUTE_ENTITIES = 1 | 4 =
	/// 5.
	/// </summary>
	[ImplementsConstant("DOMXML_LOAD_COMPLETE_ATTRS")]
	public const int DOMXML_LOAD_COMPLETE_ATTRS = 8;
	[ImplementsConstant("XPATH_BOOLEAN")]
	public const int XPATH_BOOLEAN = 2;
	[ImplementsConstant("DOMXML_LOAD_RECOVERING")]
	public const int DOMXML_LOAD_RECOVERING = 2;
	[ImplementsConstant("XML_ATTRIBUTE_ENUMERATION")]
	public const int XML_ATTRIBUTE_ENUMERATION = 9;
	/// <summary>
	/// Zero sets no bit, so OR-ing it with another load value leaves that value unchanged.
	/// </summary>
	[ImplementsConstant("DOMXML_LOAD_PARSING")]
	public const int DOMXML_LOAD_PARSING = 0;
	[ImplementsConstant("XML_ATTRIBUTE_DECL_NODE")]
	public const int XML_ATTRIBUTE_DECL_NODE = 16;
	[ImplementsConstant("XPATH_RANGE")]
	public const int XPATH_RANGE = 6;
	[ImplementsConstant("XML_NAMESPACE_DECL_NODE")]
	public const int XML_NAMESPACE_DECL_NODE = 18;
	[ImplementsConstant("DOMXML_LOAD_DONT_KEEP_BLANKS")]
	public const int DOMXML_LOAD_DONT_KEEP_BLANKS = 16;
	[ImplementsConstant("XML_CDATA_SECTION_NODE")]
	public const int XML_CDATA_SECTION_NODE = 4;
	[ImplementsConstant("XML_ATTRIBUTE_CDATA")]
	public const int XML_ATTRIBUTE_CDATA = 1;
	[ImplementsConstant("XML_ELEMENT_NODE")]
	public const int XML_ELEMENT_NODE = 1;
	[ImplementsConstant("XML_HTML_DOCUMENT_NODE")]
	public const int XML_HTML_DOCUMENT_NODE = 13;
	[ImplementsConstant("DOMXML_LOAD_SUBSTITUTE_ENTITIES")]
	public const int DOMXML_LOAD_SUBSTITUTE_ENTITIES = 4;
	[ImplementsConstant("XPATH_STRING")]
	public const int XPATH_STRING = 4;
	[ImplementsConstant("XML_ATTRIBUTE_IDREF")]
	public const int XML_ATTRIBUTE_IDREF = 3;
	/// <summary>
	/// Shares the value 18 with XML_NAMESPACE_DECL_NODE, so the two cannot be told apart by number.
	/// </summary>
	[ImplementsConstant("XML_LOCAL_NAMESPACE")]
	public const int XML_LOCAL_NAMESPACE = 18;
	[ImplementsConstant("XML_ATTRIBUTE_ID")]
	public const int XML_ATTRIBUTE_ID = 2;
	[ImplementsConstant("XML_ELEMENT_DECL_NODE")]
	public const int XML_ELEMENT_DECL_NODE = 15;
	[ImplementsConstant("XML_ATTRIBUTE_NOTATION")]
	public const int XML_ATTRIBUTE_NOTATION = 10;
	[ImplementsConstant("XPATH_UNDEFINED")]
	public const int XPATH_UNDEFINED = 0;
	[ImplementsConstant("XPATH_POINT")]
	public const int XPATH_POINT = 5;
	[ImplementsConstant("XML_NOTATION_NODE")]
	public const int XML_NOTATION_NODE = 12;
	[ImplementsConstant("XML_ATTRIBUTE_NODE")]
	public const int XML_ATTRIBUTE_NODE = 2;
	[ImplementsConstant("XML_PI_NODE")]
	public const int XML_PI_NODE = 7;
	[ImplementsConstant("XML_ENTITY_REF_NODE")]
	public const int XML_ENTITY_REF_NODE = 5;
	[ImplementsConstant("XML_ENTITY_NODE")]
	public const int XML_ENTITY_NODE = 6;
	[ImplementsConstant("XPATH_USERS")]
	public const int XPATH_USERS = 8;
	[ImplementsConstant("XML_ATTRIBUTE_IDREFS")]
	public const int XML_ATTRIBUTE_IDREFS = 4;
	[ImplementsConstant("XML_DOCUMENT_FRAG_NODE")]
	public const int XML_DOCUMENT_FRAG_NODE = 11;
	[ImplementsConstant("DOMXML_LOAD_VALIDATING")]
	public const int DOMXML_LOAD_VALIDATING = 1;
	[ImplementsConstant("XML_TEXT_NODE")]
	public const int XML_TEXT_NODE = 3;
	/// <summary>
	/// Last constant in the class; unlike the method wrappers, constants need no external call.
	/// </summary>
	[ImplementsConstant("XML_DOCUMENT_TYPE_NODE")]
	public const int XML_DOCUMENT_TYPE_NODE = 10;
	}
}
