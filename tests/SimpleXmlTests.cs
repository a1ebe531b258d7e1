/*
 * Checks the SimpleXML loading functions, their warnings and false or null returns on bad input,
 * and conversion between SimpleXML and DOM elements. A caller-named class derived from
 * SimpleXMLElement is built in place of the base class. The extern alias selects the class
 * library's Xml namespace, where SimpleXMLElement and DOMElement live.
 */
extern alias classlib;
using System.IO;
using PHP.Core;
using classlib::PHP.Library.Xml;
using Xunit;

namespace PHP.Tests
{
	public class SimpleXmlTests
	{
		/// <summary>A class derived from SimpleXMLElement, as a script declares one to pass its name.</summary>
		public class Item : SimpleXMLElement
		{
			public Item(ScriptContext context, bool newInstance)
				: base(context, newInstance)
			{
			}
		}

		[Fact]
		public void DocumentsLoadFromStringsAndFiles()
		{
			object root = Php.Call("simplexml_load_string", "<?xml version=\"1.0\"?><a>one<b>two</b><![CDATA[ <three>]]><!-- no --></a>");
			Assert.IsType<SimpleXMLElement>(root);
			// Converting an element to a string joins only its own text and CDATA and skips the
			// child element's text and the comment, so "one" and " <three>" give "one <three>".
			Assert.Equal("one <three>", Convert.ObjectToString(root));

			string path = Path.Combine(Php.TempDirectory(), "items.xml");
			File.WriteAllText(path, "<items>\n <item>x</item>\n</items>");
			// The root's own text is the whitespace between its lines: a newline and a space, then
			// a newline.
			Assert.Equal("\n \n", Convert.ObjectToString(Php.Call("simplexml_load_file", path)));
			// Naming Item makes the loader build that derived class.
			object item = Php.Call("simplexml_load_file", path, "item", 256);
			Assert.IsType<Item>(item);
			Assert.Equal("", Convert.ObjectToString(item));
		}

		[Fact]
		public void MalformedDocumentsAndMissingFilesWarnAndGiveFalse()
		{
			StringWriter output = Php.CaptureOutput();
			Assert.Equal(false, Php.Call("simplexml_load_string", "<a><b></a>"));
			Assert.Contains("Warning: simplexml_load_string(): ", output.ToString());

			Assert.Equal(false, Php.Call("simplexml_load_file", Path.Combine(Php.TempDirectory(), "none.xml")));
			Assert.Contains("none.xml): failed to open stream: No such file or directory", output.ToString());

			// An unknown class name gives null, not false. Output keeps accumulating, so each
			// Contains check sees the text of every warning so far.
			Assert.Null(Php.Call("simplexml_load_string", "<a/>", "NoSuchClass"));
			Assert.Contains("expects parameter 2 to be a class name derived from SimpleXMLElement, 'NoSuchClass' given", output.ToString());
		}

		[Fact]
		public void ElementsPassBetweenSimpleXmlAndDom()
		{
			object root = Php.Call("simplexml_load_string", "<a>text<b/></a>");
			object dom = Php.Call("dom_import_simplexml", root);
			Assert.IsType<DOMElement>(dom);

			object back = Php.Call("simplexml_import_dom", dom);
			Assert.IsType<SimpleXMLElement>(back);
			Assert.Equal("text", Convert.ObjectToString(back));
			Assert.IsType<Item>(Php.Call("simplexml_import_dom", dom, "Item"));

			StringWriter output = Php.CaptureOutput();
			Assert.Null(Php.Call("dom_import_simplexml", "not an object"));
			Assert.Contains("Warning: dom_import_simplexml() expects parameter to be object, string given", output.ToString());
			// Passing a SimpleXMLElement where a DOM node is expected gives null and an Invalid
			// Nodetype warning.
			Assert.Null(Php.Call("simplexml_import_dom", root));
			Assert.Contains("Warning: simplexml_import_dom(): Invalid Nodetype to import", output.ToString());
		}
	}
}
