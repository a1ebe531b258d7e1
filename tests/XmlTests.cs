using PHP.Core;
using Xunit;
using Xml = PHP.Library.Xml;

namespace PHP.Tests
{
	public class XmlTests
	{
		[Fact]
		public void ParseIntoStructFillsByReferenceArrays()
		{
			PhpResource parser = Xml.xml_parser_create();
			PhpArray values, index;
			Assert.Equal(1, Xml.xml_parse_into_struct(parser, "<a><b>x</b><b>y</b></a>", out values, out index));

			Assert.Equal(4, values.Count);
			Assert.Equal("B", ((PhpArray)values[1])["tag"]);
			Assert.Equal("y", ((PhpArray)values[2])["value"]);
			Assert.Equal(2, ((PhpArray)index["B"])[1]);
		}
	}
}
