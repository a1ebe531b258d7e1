using System.IO;
using PHP.Core;
using Xunit;

namespace PHP.Tests
{
	public class FunctionTableTests
	{
		[Fact]
		public void ExtensionFunctionsAreFoundByNameInAnyCase()
		{
			ScriptContext context = ScriptContext.CurrentContext;
			Assert.NotNull(context.GetFunction("GzCompress"));
			Assert.NotNull(context.GetFunction("gregoriantojd"));
			Assert.Null(context.GetFunction("no_such_function"));

			Assert.Equal(2460677, new PhpCallback("GREGORIANTOJD").Invoke(1, 1, 2025));
		}

		[Fact]
		public void UserFunctionsAreDeclaredIntoTheContext()
		{
			ScriptContext context = ScriptContext.CurrentContext;
			context.DeclareFunction("twice_" + context.GetHashCode(), (instance, stack) =>
			{
				object value = stack.PeekValueUnchecked(1);
				stack.RemoveFrame();
				return Convert.ObjectToInteger(value) * 2;
			});
			Assert.Equal(42, new PhpCallback("TWICE_" + context.GetHashCode()).Invoke(21));
			Assert.Throws<PhpException>(() => context.DeclareFunction("gzcompress", (instance, stack) => null));
		}

		[Fact]
		public void UnknownFunctionWarns()
		{
			StringWriter output = Php.CaptureOutput();
			Assert.Null(new PhpCallback("no_such_function").Invoke(1));
			Assert.Contains("Warning: Call to undefined function no_such_function()", output.ToString());
		}
	}
}
