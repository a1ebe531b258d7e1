/*
 * Checks xmlrpc request and value encoding by round trips, calling the PHP.Library functions
 * directly and through their PHP.Dynamic entry points. It also runs a server whose method is a
 * .NET delegate declared as a script function.
 */
using PHP.Core;
using Xunit;
using Xmlrpc = PHP.Library.Xmlrpc;
using XmlrpcStubs = PHP.Dynamic.Xmlrpc;

namespace PHP.Tests
{
	public class XmlRpcTests
	{
		[Fact]
		public void EncodeRequestThenDecodeRequest()
		{
			string request = Xmlrpc.xmlrpc_encode_request("sum", new PhpArray(2, "three"));
			Assert.Contains("<methodName>sum</methodName>", request);

			// The direct call returns the method name as an out parameter; the dynamic call below
			// fills a PhpReference instead.
			PhpArray args = Xmlrpc.xmlrpc_decode_request(request, out string name);
			Assert.Equal("three", args[1]);
			Assert.Equal("sum", name);

			PhpReference method = new PhpReference();
			args = (PhpArray)Php.Call(XmlrpcStubs.xmlrpc_decode_request, Php.Call(XmlrpcStubs.xmlrpc_encode_request, "sum", new PhpArray(2.5)), method);
			Assert.Equal("sum", method.value);
			Assert.Equal(2.5, args[0]);
		}

		[Fact]
		public void EncodeThenDecodeAnArray()
		{
			PhpArray array = new PhpArray();
			array["name"] = "Phalanger";
			array["versions"] = new PhpArray(1, 2);
			PhpArray decoded = Xmlrpc.xmlrpc_decode(Xmlrpc.xmlrpc_encode(array));
			Assert.Equal("Phalanger", decoded["name"]);
			Assert.Equal(2, ((PhpArray)decoded["versions"])[1]);

			decoded = (PhpArray)Php.Call(XmlrpcStubs.xmlrpc_decode, Php.Call(XmlrpcStubs.xmlrpc_encode, new PhpArray(true, "x")));
			Assert.Equal(true, decoded[0]);
		}

		[Fact]
		public void ServerAnswersThroughADotNetFunction()
		{
			ScriptContext context = ScriptContext.CurrentContext;
			// The context's hash code keeps the declared name distinct per script context.
			string function = "rpc_sum_" + context.GetHashCode();
			context.DeclareFunction(function, (instance, stack) =>
			{
				// The delegate reads its array argument at stack position 2 and removes the frame
				// itself before summing.
				PhpArray numbers = (PhpArray)stack.PeekValueUnchecked(2);
				stack.RemoveFrame();
				int sum = 0;
				foreach (var item in numbers) sum += Convert.ObjectToInteger(item.Value);
				return sum;
			});

			PhpResource server = Xmlrpc.xmlrpc_server_create();
			Assert.True(Xmlrpc.xmlrpc_server_register_method(server, "sum", function));
			string response = Convert.ObjectToString(Xmlrpc.xmlrpc_server_call_method(server, Xmlrpc.xmlrpc_encode_request("sum", new PhpArray(2, 3, 4)), null));
			Assert.Equal(9, Php.Call(XmlrpcStubs.xmlrpc_decode, response));

			// The same function, registered under a second name, also answers through the dynamic
			// calls: 10 + 5 = 15.
			Assert.Equal(true, Php.Call(XmlrpcStubs.xmlrpc_server_register_method, server, "sum2", function));
			response = Convert.ObjectToString(Php.Call(XmlrpcStubs.xmlrpc_server_call_method, server, Xmlrpc.xmlrpc_encode_request("sum2", new PhpArray(10, 5)), null));
			Assert.Equal(15, Php.Call(XmlrpcStubs.xmlrpc_decode, response));
		}
	}
}
