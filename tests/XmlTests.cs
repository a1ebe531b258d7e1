/*
 * Tests the XML parser functions through both the direct library methods and the dynamic stubs
 * called via Php.Call. Handlers are either global functions declared on the script context or
 * methods of a PhpObject bound with xml_set_object. Each handler is built by Logger and appends
 * one line to a list, and each test compares that list against the expected order of events. The
 * remaining tests cover xml_parse_into_struct's by-reference arrays and the error code and line
 * number reported for malformed input.
 */
extern alias extensions;
using System.Collections.Generic;
using PHP.Core;
using PHP.Core.Reflection;
using Xunit;
using Xml = extensions::PHP.Library.Xml;
using XmlStubs = PHP.Dynamic.Xml;

namespace PHP.Tests
{
	public class XmlTests
	{
		/// <summary>
		/// An element with one attribute, text, a processing instruction and an empty child, so
		/// every handler kind fires once or more.
		/// </summary>
		private const string Document = "<a x=\"1\">text<?target data?><b/></a>";

		/// <summary>
		/// A routine that logs its name and arguments (after the parser), as a compiled handler would get them.
		/// </summary>
		private static RoutineDelegate Logger(List<string> log, string name)
		{
			return (instance, stack) =>
			{
				string entry = name;
				for (int i = 2; i <= stack.ArgCount; i++)
				{
					object arg = stack.PeekValueUnchecked(i);
					entry += " " + (arg is PhpArray ? "[" + Convert.ObjectToString(((PhpArray)arg)["X"]) + "]" : Convert.ObjectToString(arg));
				}
				stack.RemoveFrame();
				log.Add(entry);
				return null;
			};
		}

		/// <summary>
		/// A .NET object whose methods are the handlers, as a compiled PHP class declares them.
		/// </summary>
		private sealed class Handler : PhpObject
		{
			public readonly List<string> Log = new List<string>();

			public Handler()
				: base(ScriptContext.CurrentContext, true)
			{
			}

			/// <summary>
			/// Each method resolves the handler's own Log at call time, so the delegate is shared
			/// while the log stays per instance.
			/// </summary>
			private static void __PopulateTypeDesc(PhpTypeDesc desc)
			{
				desc.AddMethod("open", PhpMemberAttributes.Public, (instance, stack) => Logger(((Handler)instance).Log, "open")(instance, stack));
				desc.AddMethod("close", PhpMemberAttributes.Public, (instance, stack) => Logger(((Handler)instance).Log, "close")(instance, stack));
				desc.AddMethod("text", PhpMemberAttributes.Public, (instance, stack) => Logger(((Handler)instance).Log, "text")(instance, stack));
			}
		}

		[Fact]
		public void HandlersDeclaredOnTheDotNetSideRun()
		{
			ScriptContext context = ScriptContext.CurrentContext;
			// Mixing in the context's hash code makes the declared function names depend on the
			// context instance.
			string prefix = "h" + context.GetHashCode() + "_";
			List<string> log = new List<string>();
			foreach (string name in new[] { "open", "close", "text", "pi" })
				context.DeclareFunction(prefix + name, Logger(log, name));

			PhpResource parser = Xml.xml_parser_create();
			Assert.True(Xml.xml_set_element_handler(parser, prefix + "open", prefix + "close"));
			Assert.True(Xml.xml_set_character_data_handler(parser, prefix + "text"));
			Assert.Equal(true, Php.Call(XmlStubs.xml_set_processing_instruction_handler, parser, prefix + "pi"));
			Assert.True(Xml.xml_parse(parser, Document, true));

			// Element names arrive upper-cased and attributes as an array. The b element has no
			// attributes, so it logs "[]".
			Assert.Equal(new[] { "open A [1]", "text text", "pi target data", "open B []", "close B", "close A" }, log);
		}

		[Fact]
		public void HandlersAreMethodsOfTheObjectSet()
		{
			Handler handler = new Handler();
			PhpResource parser = (PhpResource)Php.Call(XmlStubs.xml_parser_create);
			PhpReference bound = new PhpReference(handler);
			// The object is passed by reference, so the library may write to it.
			Php.Call(XmlStubs.xml_set_object, parser, bound);
			bound.value = null;
			// Clearing the reference and then marshaling shows that the bound object is written
			// back into the variable.
			Externals.MarshalBoundVariables("php_xml", true);
			Assert.Same(handler, bound.value);
			// With an object set, the handler names are looked up as its methods rather than as
			// global functions.
			Assert.Equal(true, Php.Call(XmlStubs.xml_set_element_handler, parser, "open", "close"));
			Assert.True(Xml.xml_set_character_data_handler(parser, "text"));
			Assert.Equal(1, Php.Call(XmlStubs.xml_parse, parser, Document, true));

			// There is no "pi" entry because no processing-instruction handler is set.
			Assert.Equal(new[] { "open A [1]", "text text", "open B []", "close B", "close A" }, handler.Log);
		}

		[Fact]
		public void ParseIntoStructFillsByReferenceArrays()
		{
			PhpResource parser = Xml.xml_parser_create();
			PhpArray values, index;
			// values holds open A, complete B "x", complete B "y", close A. So values[1] is the
			// first B, values[2] holds "y", and index["B"] is [1, 2].
			Assert.Equal(1, Xml.xml_parse_into_struct(parser, "<a><b>x</b><b>y</b></a>", out values, out index));

			Assert.Equal(4, values.Count);
			Assert.Equal("B", ((PhpArray)values[1])["tag"]);
			Assert.Equal("y", ((PhpArray)values[2])["value"]);
			Assert.Equal(2, ((PhpArray)index["B"])[1]);

			// Through the stub, the by-reference parameter is a PhpReference whose value receives
			// the array.
			PhpReference structure = new PhpReference();
			Assert.Equal(1, Php.Call(XmlStubs.xml_parse_into_struct, Xml.xml_parser_create(), "<c/>", structure));
			Assert.Equal("complete", ((PhpArray)((PhpArray)structure.value)[0])["type"]);
		}

		[Fact]
		public void MalformedXmlTellsWhere()
		{
			PhpResource parser = Xml.xml_parser_create();
			Assert.False(Xml.xml_parse(parser, "<a>\n<b></a>", true));

			Assert.Equal("Mismatched tag", Xml.xml_error_string(Xml.xml_get_error_code(parser)));
			Assert.Equal(2, Php.Call(XmlStubs.xml_get_current_line_number, parser));
		}
	}
}
