/*
 * Exercises PHP 4 extension functions through two routes, the library methods called directly and
 * the dynamic stubs that compiled scripts reach through Php.Call. The tests cover DOM XML
 * wrappers, arbitrary-precision integers, dbm files, dbx queries against a PostgreSQL server, and
 * XSLT processing. Each failure path is checked by starting Php.CaptureOutput before the failing
 * call and then reading the warning text it collected. The dbx test needs the PHALANGER_PGSQL
 * setting.
 */
using System;
using System.Collections.Generic;
using System.IO;
using PHP.Core;
using PHP.Core.Reflection;
using PHP.Library;
using Xunit;
using Convert = PHP.Core.Convert;
using BigIntStubs = PHP.Dynamic.Big_int;
using Db = PHP.Library.Db;
using DbStubs = PHP.Dynamic.Db;
using Dbx = PHP.Library.Dbx;
using DbxStubs = PHP.Dynamic.Dbx;
using XsltStubs = PHP.Dynamic.Xslt;

namespace PHP.Tests
{
	/// <summary>PHP 4 modules that PHP 8.2 dropped, rebuilt in the extension manager on the modules that do their work.</summary>
	public class ReplacedModulesTests
	{
		/// <summary>Calls a method of a wrapper object through its argless stub, as compiled code calls it.</summary>
		private static object Method(PhpObject instance, string name, params object[] args)
		{
			// The stub receives only the instance and the stack, so the arguments are pushed as a
			// frame first; the stub reads them from that frame, the same way the stubs declared
			// elsewhere in these tests read their arguments before calling RemoveFrame.
			ScriptContext.CurrentContext.Stack.AddFrame(args);
			return PhpTypeDesc.Get(instance.GetType()).GetMethod(name)(instance, ScriptContext.CurrentContext.Stack);
		}

		[Fact]
		public void DomxmlDocuments()
		{
			DomXmlDocument document = (DomXmlDocument)Domxml.domxml_open_mem("<list kind=\"plain\"><item>one</item><item>two</item></list>");
			DomElement root = (DomElement)document.document_element();
			Assert.Equal("list plain", root.tagname() + " " + root.get_attribute("kind"));
			// This reads the same attribute as the direct call above, but through the stub, so the
			// direct method and the compiled-code route must agree.
			Assert.Equal("plain", Method(root, "get_attribute", "kind"));
			PhpArray children = (PhpArray)Method(root, "children");
			Assert.Equal(2, children.Count);
			PhpObject first = (PhpObject)children[0];
			// Node types follow the DOM numbering: an element reports 1 and, below, its text child
			// reports 3.
			Assert.Equal(1, Method(first, "node_type"));
			PhpObject text = (PhpObject)((PhpArray)Method(first, "children"))[0];
			Assert.IsType<DomText>(text);
			Assert.Equal("3 one", Method(text, "node_type") + " " + Method(text, "node_value"));
			// An element has no node value of its own; only its text child carries the text.
			Assert.Null(Method(first, "node_value"));

			DomElement added = (DomElement)Method(document, "create_element", "item");
			Method(added, "set_attribute", "new", "yes");
			// Appending makes the new element the root's last child, so the serialized document
			// ends with the self-closing item just before the closing list tag.
			Method(root, "append_child", added);
			Assert.Contains("<item new=\"yes\"/></list>", (string)document.dump_mem());

			PhpObject context = (PhpObject)document.xpath_new_context();
			Assert.IsType<XPathContext>(context);
			stdClass found = (stdClass)Domxml.xpath_eval(context, "//item[@new]");
			Assert.Equal(1, found.RuntimeFields["type"]);
			// Assert.Same shows that the node set returns the same wrapper object created above,
			// not a new wrapper for the same node.
			Assert.Same(added, ((PhpArray)found.RuntimeFields["nodeset"])[0]);

			// Capture starts before the malformed parse so its warning can be read; the unclosed
			// item tag makes domxml_open_mem return null instead of a document.
			StringWriter output = Php.CaptureOutput();
			Assert.Null(Domxml.domxml_open_mem("<list><item></list>"));
			Assert.Contains("Warning: ", output.ToString());
		}

		[Fact]
		public void BigIntegers()
		{
			// Both operands are 40-digit decimals, far past the range of a 64-bit integer, so
			// every result below depends on the big_int arithmetic.
			object a = Php.Call(BigIntStubs.bi_from_str, "1234567890123456789012345678901234567890");
			object b = Php.Call(BigIntStubs.bi_from_str, "9876543210987654321098765432109876543210");
			Assert.Equal("big_int", ((PhpResource)a).TypeName);
			Func<object, string> text = n => (string)Php.Call(BigIntStubs.bi_to_str, n);
			Assert.Equal("11111111101111111110111111111011111111100", text(Php.Call(BigIntStubs.bi_add, a, b)));
			Assert.Equal("12193263113702179522618503273386678859448712086533622923332237463801111263526900", text(Php.Call(BigIntStubs.bi_mul, a, b)));
			// Division truncates. b is a little over 8 times a, so the quotient is 8, and divmod's
			// remainder is b − 8a = 9876543210987654321098765432109876543210 −
			// 9876543120987654312098765431209876543120 = 90000000009000000000900000000090.
			Assert.Equal("8", text(Php.Call(BigIntStubs.bi_div, b, a)));
			PhpArray divmod = (PhpArray)Php.Call(BigIntStubs.bi_divmod, b, a);
			Assert.Equal("8 90000000009000000000900000000090", text(divmod[0]) + " " + text(divmod[1]));
			// Plain integers are accepted as operands; 2 to the 80th prints as its full 25-digit
			// decimal.
			Assert.Equal("1208925819614629174706176", text(Php.Call(BigIntStubs.bi_pow, 2, 80)));
			// A second argument to bi_to_str selects the output base, so 255 prints as ff.
			// bi_base_convert works on strings without a resource and turns ff from base 16 into
			// eight ones in base 2.
			Assert.Equal("ff", Php.Call(BigIntStubs.bi_to_str, Php.Call(BigIntStubs.bi_from_str, "255"), 16));
			Assert.Equal("11111111", Php.Call(BigIntStubs.bi_base_convert, "ff", 16, 2));
			// bi_cmp gives -1, 1 or 0. The third pair compares a resource with a decimal string of
			// the same value, so a string is accepted where a number is expected.
			Assert.Equal(new object[] { -1, 1, 0 }, new[] { Php.Call(BigIntStubs.bi_cmp, a, b), Php.Call(BigIntStubs.bi_cmp, b, a), Php.Call(BigIntStubs.bi_cmp, a, "1234567890123456789012345678901234567890") });
			// An invalid numeric string makes bi_from_str return false. When the same string
			// reaches an arithmetic function, that function also returns false and names the
			// string in a warning.
			Assert.Equal(false, Php.Call(BigIntStubs.bi_from_str, "12x"));
			StringWriter output = Php.CaptureOutput();
			Assert.Equal(false, Php.Call(BigIntStubs.bi_add, "12x", 5));
			Assert.Equal("Warning: bi_add(): '12x' is not a number", output.ToString().Trim());
		}

		[Fact]
		public void DbmDatabase()
		{
			// Mode "c" creates the file. The handle is a plain positive integer, not a resource.
			string file = Path.Combine(Php.TempDirectory(), "words.db");
			int db = Db.dbmopen(file, "c");
			Assert.True(db > 0);
			// dbminsert returns 0 when it stores a new key and 1 when the key already exists,
			// leaving the stored value as it was. dbmreplace overwrites, as the "II" fetched after
			// reopening shows.
			Assert.Equal(0, Db.dbminsert(db, "one", "1"));
			Assert.Equal(1, Db.dbminsert(db, "one", "again"));
			Assert.Equal(0, Php.Call(DbStubs.dbminsert, db, "two", "2"));
			Assert.Equal(1, Db.dbmreplace(db, "two", "II"));
			Assert.True(Db.dbmclose(db));

			// Reopening with "w" after closing proves the writes reached the file; a missing key
			// is fetched as false.
			db = (int)Php.Call(DbStubs.dbmopen, file, "w");
			Assert.Equal("II", Php.Call(DbStubs.dbmfetch, db, "two"));
			Assert.Equal(false, Php.Call(DbStubs.dbmfetch, db, "three"));
			Assert.Equal(1, Db.dbmexists(db, "one"));
			List<string> keys = new List<string>();
			// Keys are walked with dbmfirstkey and dbmnextkey until a non-string comes back. They
			// are sorted before the comparison, so the test does not depend on the order the file
			// keeps them in.
			for (object key = Php.Call(DbStubs.dbmfirstkey, db); key is string; key = Php.Call(DbStubs.dbmnextkey, db, key)) keys.Add((string)key);
			keys.Sort();
			Assert.Equal(new[] { "one", "two" }, keys);
			Assert.Equal(1, Db.dbmdelete(db, "one"));
			Assert.Equal(0, Db.dbmexists(db, "one"));
			Assert.Contains("db4", Db.dblist());

			// Two more handles are opened around the closing of the first. The third must get an
			// identifier different from other's, and other must still fetch its value, so closing
			// one handle leaves the others usable.
			int other = Db.dbmopen(Path.Combine(Php.TempDirectory(), "other.db"), "n");
			Db.dbminsert(other, "who", "other");
			Assert.Equal(true, Php.Call(DbStubs.dbmclose, db));
			int third = Db.dbmopen(Path.Combine(Php.TempDirectory(), "third.db"), "n");
			Assert.NotEqual(other, third);
			Assert.Equal("other", Php.Call(DbStubs.dbmfetch, other, "who"));
			StringWriter output = Php.CaptureOutput();
			// 99 names no open handle, so the fetch fails with a warning that names that
			// identifier.
			Assert.Equal(false, Php.Call(DbStubs.dbmfetch, 99, "x"));
			Assert.Equal("Warning: dbmfetch(): Unable to find dbm identifier 99", output.ToString().Trim());
		}

		[Fact]
		public void DbxQueriesAndSorting()
		{
			// The setting holds space-separated name=value pairs. setting finds the pair that
			// starts with the name and an equals sign and returns the rest, so "host=db port=5432"
			// gives "db" for host.
			string[] settings = Environment.GetEnvironmentVariable("PHALANGER_PGSQL").Split(' ');
			Func<string, string> setting = name => Array.Find(settings, s => s.StartsWith(name + "=")).Substring(name.Length + 1);
			stdClass link = (stdClass)Dbx.dbx_connect(Dbx.DBX_PGSQL, setting("host") + ":" + setting("port"), setting("dbname"), setting("user"), "");
			// A GUID-based table name keeps repeated or concurrent runs from colliding on the same
			// server.
			string table = "dbx_" + Guid.NewGuid().ToString("N");
			Assert.Equal(1, Php.Call(DbxStubs.dbx_query, link, "CREATE TABLE " + table + " (id integer, name text)"));
			Assert.Equal(1, Dbx.dbx_query(link, "INSERT INTO " + table + " VALUES (1, 'Bea'), (2, 'Al'), (3, 'Cy')"));
			stdClass result = (stdClass)Php.Call(DbxStubs.dbx_query, link, "SELECT id, name FROM " + table + " ORDER BY id");
			Assert.Equal("3 2", result.RuntimeFields["rows"] + " " + result.RuntimeFields["cols"]);
			Assert.Equal("0=id 1=name", Php.Dump(((PhpArray)result.RuntimeFields["info"])["name"]));
			// Each data row holds every column twice, once under its position and once under its
			// column name.
			Assert.Equal("0=1 1=Bea id=1 name=Bea", Php.Dump(((PhpArray)result.RuntimeFields["data"])[0]));
			// The name in row 1 sorts before the name in row 0, so an ascending text comparison of
			// row 1 against row 0 gives -1.
			Assert.Equal(-1, Dbx.dbx_compare((PhpArray)((PhpArray)result.RuntimeFields["data"])[1], (PhpArray)((PhpArray)result.RuntimeFields["data"])[0], "name", Dbx.DBX_CMP_TEXT | Dbx.DBX_CMP_ASC));

			string compare = "by_name_" + Guid.NewGuid().ToString("N");
			// The comparison callback is declared as a script function under a unique name. It
			// reads both rows from its argument frame before removing the frame, then delegates to
			// dbx_compare in descending text order.
			ScriptContext.CurrentContext.DeclareFunction(compare, (instance, stack) =>
			{
				PhpArray x = (PhpArray)stack.PeekValueUnchecked(1), y = (PhpArray)stack.PeekValueUnchecked(2);
				stack.RemoveFrame();
				return Dbx.dbx_compare(x, y, "name", Dbx.DBX_CMP_TEXT | Dbx.DBX_CMP_DESC);
			});
			// After dbx_sort, rereading the result's "data" field shows the rows in the callback's
			// descending order.
			Assert.Equal(true, Php.Call(DbxStubs.dbx_sort, result, compare));
			PhpArray data = (PhpArray)result.RuntimeFields["data"];
			Assert.Equal("Cy Bea Al", ((PhpArray)data[0])["name"] + " " + ((PhpArray)data[1])["name"] + " " + ((PhpArray)data[2])["name"]);

			// A failing query returns 0 instead of a result object, and the server's message stays
			// on the link for dbx_error.
			Assert.Equal(0, Php.Call(DbxStubs.dbx_query, link, "SELECT nothing FROM nowhere"));
			Assert.Contains("relation \"nowhere\" does not exist", Dbx.dbx_error(link));
			Assert.True(Dbx.dbx_close(link));
		}

		[Fact]
		public void XsltProcessing()
		{
			const string xml = "<people><person>Ann</person><person>Bob</person></people>";
			const string xsl = "<xsl:stylesheet version=\"1.0\" xmlns:xsl=\"http://www.w3.org/1999/XSL/Transform\"><xsl:output method=\"text\"/>"
				+ "<xsl:param name=\"greeting\"/><xsl:template match=\"person\"><xsl:value-of select=\"$greeting\"/><xsl:text> </xsl:text><xsl:value-of select=\".\"/>;</xsl:template></xsl:stylesheet>";
			// Document text can come from an arguments array: arg:/_xml and arg:/_xsl select the
			// /_xml and /_xsl entries, and the last map sets the stylesheet's greeting parameter.
			// Each person element therefore yields the greeting, a space, its text and a
			// semicolon.
			PhpResource processor = Xslt.xslt_create();
			PhpArray arguments = Php.Map("/_xml", xml, "/_xsl", xsl);
			Assert.Equal("Hi Ann;Hi Bob;", Xslt.xslt_process(processor, "arg:/_xml", "arg:/_xsl", null, arguments, Php.Map("greeting", "Hi")));

			string directory = Php.TempDirectory();
			File.WriteAllText(Path.Combine(directory, "people.xml"), xml);
			File.WriteAllText(Path.Combine(directory, "greet.xsl"), xsl);
			Php.Call(XsltStubs.xslt_set_base, processor, "file://" + directory + "/");
			Assert.Equal("Yo Ann;Yo Bob;", Php.Call(XsltStubs.xslt_process, processor, "people.xml", "greet.xsl", null, null, Php.Map("greeting", "Yo")));
			// After the encoding is set to ISO-8859-1, the output comes back as PhpBytes in
			// Latin-1 with an XML declaration naming that encoding, so é is a single byte.
			Php.Call(XsltStubs.xslt_set_encoding, processor, "ISO-8859-1");
			object latin = Php.Call(XsltStubs.xslt_process, processor, "arg:/_xml", "arg:/_xsl", null, Php.Map("/_xml", "<p>caf\u00e9</p>", "/_xsl", "<xsl:stylesheet version=\"1.0\" xmlns:xsl=\"http://www.w3.org/1999/XSL/Transform\"><xsl:template match=\"/\"><xsl:copy-of select=\".\"/></xsl:template></xsl:stylesheet>"), null);
			Assert.Equal(System.Text.Encoding.Latin1.GetBytes("<?xml version=\"1.0\" encoding=\"ISO-8859-1\"?>\n<p>caf\u00e9</p>\n"), ((PhpBytes)latin).Data);
			// The log file set here is read back after the failing run to find an error entry.
			Php.Call(XsltStubs.xslt_set_log, processor, Path.Combine(directory, "xslt.log"));

			List<string> heard = new List<string>();
			string handler = "xslt_errors_" + Guid.NewGuid().ToString("N");
			// The handler takes the message from the array it reads at stack index 4 and records
			// it, so heard lists, in order, every error the processor passes to it.
			ScriptContext.CurrentContext.DeclareFunction(handler, (instance, stack) =>
			{
				heard.Add(Convert.ObjectToString(((PhpArray)stack.PeekValueUnchecked(4))["msg"]));
				stack.RemoveFrame();
				return null;
			});
			// The handler has to be in place before the failing runs. After xslt_process has
			// returned false, xslt_error and xslt_errno still hold the last error.
			Xslt.xslt_set_error_handler(processor, handler);
			// The stylesheet is cut off after its opening tag, so parsing fails. Exactly one
			// message reaches the handler, and it equals xslt_error.
			Assert.Equal(false, Php.Call(XsltStubs.xslt_process, processor, "arg:/_xml", "arg:/_xsl", null, Php.Map("/_xml", xml, "/_xsl", "<xsl:stylesheet"), null));
			Assert.StartsWith("XSL stylesheet: ", Php.Call(XsltStubs.xslt_error, processor) as string);
			Assert.True(Xslt.xslt_errno(processor) > 0);
			Assert.Equal(new[] { Xslt.xslt_error(processor) }, heard);
			Assert.Contains("msgtype:error", File.ReadAllText(Path.Combine(directory, "xslt.log")));
			// This stylesheet is well formed but uses an unknown XSL instruction, so it fails when
			// compiled instead. Its message is the second one the handler hears.
			Assert.Equal(false, Php.Call(XsltStubs.xslt_process, processor, "arg:/_xml", "arg:/_xsl", null, Php.Map("/_xml", xml, "/_xsl",
				"<xsl:stylesheet version=\"1.0\" xmlns:xsl=\"http://www.w3.org/1999/XSL/Transform\"><xsl:template match=\"/\"><xsl:frobnicate/></xsl:template></xsl:stylesheet>"), null));
			Assert.Contains("frobnicate was not compiled", heard[1]);
			Xslt.xslt_free(processor);
		}
	}
}
