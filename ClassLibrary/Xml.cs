using System;
using System.IO;
using System.Reflection;
using System.Text;
using System.Xml;
using PHP.Core;
using PHP.Core.Reflection;
using PHP.Core.Text;

namespace PHP.Library.Xml
{
	/// <summary>
	/// PHP's SimpleXMLElement: an element of a loaded document, whose string value is the element's own text.
	/// </summary>
	[ImplementsType]
	public class SimpleXMLElement : DObject
	{
		public SimpleXMLElement(ScriptContext context, bool newInstance)
			: base(context, newInstance)
		{
		}

		/// <summary>The element.</summary>
		internal XmlElement XmlElement;

		/// <summary>
		/// The text and CDATA children of the element, joined, as PHP converts the object to a string.
		/// </summary>
		public override string ToString()
		{
			StringBuilder text = new StringBuilder();
			foreach (XmlNode child in XmlElement.ChildNodes)
				if (child is XmlCharacterData && !(child is XmlComment)) text.Append(child.Value);
			return text.ToString();
		}
	}

	/// <summary>
	/// PHP's DOMElement, as dom_import_simplexml gives it: the same element of the same document.
	/// </summary>
	[ImplementsType]
	public class DOMElement : DObject
	{
		public DOMElement(ScriptContext context, bool newInstance)
			: base(context, newInstance)
		{
		}

		/// <summary>The element.</summary>
		internal XmlElement XmlElement;
	}

	/// <summary>
	/// Loads documents as SimpleXMLElement objects (simplexml_load_string, simplexml_load_file, simplexml_import_dom).
	/// </summary>
	public static class SimpleXml
	{
		/// <summary>LIBXML_NOBLANKS: white space between elements is dropped.</summary>
		private const int NoBlanks = 256;

		#region LoadFile, LoadString, ImportDom

		public static object LoadFile(string fileName) { return LoadFile(fileName, null, 0); }
		public static object LoadFile(string fileName, string className) { return LoadFile(fileName, className, 0); }

		/// <summary>
		/// The root element of the document in the file (or at the URL), as an object of the class; false and a warning
		/// if it can't be read or parsed.
		/// </summary>
		public static object LoadFile(string fileName, string className, int options)
		{
			PhpStream stream = PhpStream.Open(fileName, "rb", FileOpenOptions.Empty, "simplexml_load_file");
			if (stream == null) return false;
			try { return Load(stream.RawStream, className, options, "simplexml_load_file"); }
			finally { stream.Close(); }
		}

		public static object LoadString(string data) { return LoadString(data, null, 0); }
		public static object LoadString(string data, string className) { return LoadString(data, className, 0); }

		/// <summary>
		/// The root element of the document as an object of the class; false and a warning if it can't be parsed.
		/// </summary>
		public static object LoadString(string data, string className, int options)
		{
			return Load(new MemoryStream(BinaryEncoding.GetBytes(data)), className, options, "simplexml_load_string");
		}

		public static object ImportDom(DObject node) { return ImportDom(node, null); }

		/// <summary>
		/// A SimpleXMLElement (or an object of the class) over the element of a DOMElement; null and a warning for another object.
		/// </summary>
		public static object ImportDom(DObject node, string className)
		{
			DOMElement element = node as DOMElement;
			if (element == null)
			{
				PhpException.Throw(PhpError.Warning, "simplexml_import_dom(): Invalid Nodetype to import");
				return null;
			}
			return Wrap(element.XmlElement, className, "simplexml_import_dom");
		}

		#endregion

		private static object Load(Stream data, string className, int options, string function)
		{
			XmlDocument document = new XmlDocument { PreserveWhitespace = (options & NoBlanks) == 0 };
			try
			{
				document.Load(data);
			}
			catch (XmlException e)
			{
				PhpException.Throw(PhpError.Warning, function + "(): " + e.Message);
				return false;
			}
			return Wrap(document.DocumentElement, className, function);
		}

		/// <summary>
		/// An object of SimpleXMLElement, or of the class of the name derived from it, over the element.
		/// </summary>
		private static object Wrap(XmlElement element, string className, string function)
		{
			Type type = String.IsNullOrEmpty(className) ? typeof(SimpleXMLElement) : null;
			foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
			{
				if (type != null) break;
				Type[] types;
				try { types = assembly.GetTypes(); }
				catch (ReflectionTypeLoadException e) { types = e.Types; }
				type = Array.Find(types, t => t != null && typeof(SimpleXMLElement).IsAssignableFrom(t) && String.Equals(t.Name, className, StringComparison.OrdinalIgnoreCase));
			}
			if (type == null)
			{
				PhpException.Throw(PhpError.Warning, function + "() expects parameter 2 to be a class name derived from SimpleXMLElement, '" + className + "' given");
				return null;
			}
			SimpleXMLElement result = (SimpleXMLElement)Activator.CreateInstance(type, ScriptContext.CurrentContext, true);
			result.XmlElement = element;
			return result;
		}
	}

	/// <summary>
	/// dom_import_simplexml.
	/// </summary>
	public static class XmlDom
	{
		/// <summary>
		/// A DOMElement over the element of a SimpleXMLElement; null and a warning for another object.
		/// </summary>
		public static object ImportSimpleXml(DObject node)
		{
			SimpleXMLElement element = node as SimpleXMLElement;
			if (element == null)
			{
				PhpException.Throw(PhpError.Warning, "dom_import_simplexml(): Invalid Nodetype to import");
				return null;
			}
			return new DOMElement(ScriptContext.CurrentContext, true) { XmlElement = element.XmlElement };
		}
	}
}
