/*
 * Adapts PHP calls with a variable number of arguments to the typed XML library methods. Each
 * static method reads arguments from the PhpStack by 1-based position, converts them to the
 * parameter types, removes the call frame, and forwards to the SimpleXml or XmlDom overload
 * matching the argument count. An unsupported count reports an invalid argument count and returns
 * null. The p0 parameter is never read.
 */
namespace PHP.Dynamic
{
#pragma warning disable 219

	#region PhpnetXmlDom

	public sealed class PhpNetXmlDom
	{
		#region simplexml_load_file

		/// <summary>
		/// The argument count picks the LoadFile overload, so one, two or three PHP arguments map
		/// to the overloads with the same number of parameters.
		/// </summary>
		public static object simplexml_load_file(object p0, PHP.Core.PhpStack stack)
		{
			switch (stack.ArgCount)
			{
				case 1:
				{
					string p1 = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
					// Every peek happens before RemoveFrame, so the arguments are read while this
					// call's frame is still on the stack.
					stack.RemoveFrame();
					object ret = PHP.Library.Xml.SimpleXml.LoadFile(p1);
					return ret;
				}
				case 2:
				{
					string p1 = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
					string p2 = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(2));
					stack.RemoveFrame();
					object ret = PHP.Library.Xml.SimpleXml.LoadFile(p1,p2);
					return ret;
				}
				case 3:
				{
					string p1 = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
					string p2 = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(2));
					// The third argument is coerced to an integer, the only non-string parameter
					// these loaders take.
					int p3 = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(3));
					stack.RemoveFrame();
					object ret = PHP.Library.Xml.SimpleXml.LoadFile(p1,p2,p3);
					return ret;
				}
				// Zero arguments or more than three land here.
				default:
					PHP.Core.PhpException.InvalidArgumentCount(null, "simplexml_load_file");
					return null;
			}
		}

		#endregion

		#region simplexml_load_string

		/// <summary>
		/// Same dispatch as simplexml_load_file, but the first argument is XML text passed to
		/// LoadString.
		/// </summary>
		public static object simplexml_load_string(object p0, PHP.Core.PhpStack stack)
		{
			switch (stack.ArgCount)
			{
				case 1:
				{
					string p1 = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
					stack.RemoveFrame();
					object ret = PHP.Library.Xml.SimpleXml.LoadString(p1);
					return ret;
				}
				case 2:
				{
					string p1 = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
					string p2 = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(2));
					stack.RemoveFrame();
					object ret = PHP.Library.Xml.SimpleXml.LoadString(p1,p2);
					return ret;
				}
				case 3:
				{
					string p1 = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(1));
					string p2 = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(2));
					int p3 = PHP.Core.Convert.ObjectToInteger(stack.PeekValueUnchecked(3));
					stack.RemoveFrame();
					object ret = PHP.Library.Xml.SimpleXml.LoadString(p1,p2,p3);
					return ret;
				}
				default:
					PHP.Core.PhpException.InvalidArgumentCount(null, "simplexml_load_string");
					return null;
			}
		}

		#endregion

		#region simplexml_import_dom

		public static object simplexml_import_dom(object p0, PHP.Core.PhpStack stack)
		{
			switch (stack.ArgCount)
			{
				case 1: // simplexml_import_dom($dom)
				{
					object o1 = stack.PeekValueUnchecked(1);
					// The first argument must already be a DObject; no conversion is attempted.
					PHP.Core.Reflection.DObject p1 = o1 as PHP.Core.Reflection.DObject;
					// On a non-object, an invalid implicit cast is reported and control falls to
					// return null without calling ImportDom and without removing the frame.
					if (p1 == null) PHP.Core.PhpException.InvalidImplicitCast(o1,"object","simplexml_import_dom");
					else
					{
						stack.RemoveFrame();
						object ret = PHP.Library.Xml.SimpleXml.ImportDom(p1);
						return ret;
					}
					return null;
				}
				case 2: // simplexml_import_dom($dom,$name)
				{
					object o1 = stack.PeekValueUnchecked(1);
					PHP.Core.Reflection.DObject p1 = o1 as PHP.Core.Reflection.DObject;
					if (p1 == null) PHP.Core.PhpException.InvalidImplicitCast(o1,"object","simplexml_import_dom");
					else
					{
						// The second argument is read and converted only after the object check
						// passes.
						string p2 = PHP.Core.Convert.ObjectToString(stack.PeekValueUnchecked(2));
						stack.RemoveFrame();
						object ret = PHP.Library.Xml.SimpleXml.ImportDom(p1,p2);
						return ret;
					}
					return null;
				}
				default:
					PHP.Core.PhpException.InvalidArgumentCount(null, "simplexml_import_dom");
					return null;
			}
		}

		#endregion

		#region dom_import_simplexml

		/// <summary>
		/// Accepts exactly one argument, checked as a DObject the same way as in
		/// simplexml_import_dom, then handed to XmlDom.ImportSimpleXml.
		/// </summary>
		public static object dom_import_simplexml(object p0, PHP.Core.PhpStack stack)
		{
			switch (stack.ArgCount)
			{
				case 1: // dom_import_simplexml($node)
				{
					object o1 = stack.PeekValueUnchecked(1);
					PHP.Core.Reflection.DObject p1 = o1 as PHP.Core.Reflection.DObject;
					if (p1 == null) PHP.Core.PhpException.InvalidImplicitCast(o1,"object","dom_import_simplexml");
					else
					{
						stack.RemoveFrame();
						object ret = PHP.Library.Xml.XmlDom.ImportSimpleXml(p1);
						return ret;
					}
					return null;
				}
				default:
					PHP.Core.PhpException.InvalidArgumentCount(null, "dom_import_simplexml");
					return null;
			}
		}

		#endregion
	}

	#endregion

#pragma warning restore 219
}
