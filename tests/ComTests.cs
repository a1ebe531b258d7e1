/*
 * Tests ComObject as a holder of a value and its type. VARIANT stores the value and an optional
 * type number, __get reads them back as "value" and "type", __set replaces the value, and __call
 * runs a PHP function on the value. Each of these is tried both directly and through PhpCallback.
 */
using PHP.Core;
using PHP.Core.Reflection;
using PHP.Library;
using Xunit;

namespace PHP.Tests
{
	public class ComTests
	{
		[Fact]
		public void VariantKeepsValueAndType()
		{
			ComObject variant = new ComObject(ScriptContext.CurrentContext, true);
			variant.VARIANT("hello", 8);
			Assert.Equal("hello", variant.__get("value"));
			Assert.Equal(8, variant.__get("type"));

			ComObject outer = new ComObject(ScriptContext.CurrentContext, true);
			outer.VARIANT(variant);
			// A variant passed as the value is stored as that same object.
			Assert.Same(variant, outer.__get("value"));

			// The DTypeDesc constructor takes its arguments from the pushed stack frame, here 42,
			// whose type then reads as 3.
			ScriptContext.CurrentContext.Stack.AddFrame(42);
			ComObject made = new ComObject(ScriptContext.CurrentContext, (DTypeDesc)null);
			Assert.Equal(42, new PhpCallback(made, "__get").Invoke("value"));
			Assert.Equal(3, new PhpCallback(made, "__get").Invoke("type"));
		}

		[Fact]
		public void SetThenGetGivesTheValueBack()
		{
			ComObject variant = new ComObject(ScriptContext.CurrentContext, true);
			variant.VARIANT("hello");
			variant.__set("value", "world");
			Assert.Equal("world", variant.__get("value"));

			new PhpCallback(variant, "__set").Invoke("value", 2.5);
			Assert.Equal(2.5, new PhpCallback(variant, "__get").Invoke("value"));
		}

		[Fact]
		public void CallRunsOnTheValue()
		{
			ComObject variant = new ComObject(ScriptContext.CurrentContext, true);
			variant.VARIANT("php");
			Assert.Equal("PHP", variant.__call("strtoupper", new PhpArray()));
			// The values in the argument array follow the held value, so this runs
			// str_repeat("php", 2).
			Assert.Equal("phpphp", new PhpCallback(variant, "__call").Invoke("str_repeat", new PhpArray(2)));
		}
	}
}
