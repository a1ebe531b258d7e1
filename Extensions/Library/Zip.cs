using System;

using PHP.Core;
using Convert = PHP.Core.Convert;
using PHP.Core.Reflection;

namespace PHP.Library
{
	// no default constructor, only static functions, no indexing, not iterator

	public sealed class Zip
	{
		private Zip() { }
		#region Externals 

		[ImplementsFunction("zip_entry_compressionmethod")]
		public static string zip_entry_compressionmethod(PhpResource zip_entry)
		{
            string tmp0 = "php_zip";
            string tmp1 = "zip_entry_compressionmethod";
            object[] args = new object[] {zip_entry};
            return Convert.ObjectToString(Externals.InvokeFunction(tmp0, tmp1, ref args, null));
		}

        
		[ImplementsFunction("zip_entry_name")]
		public static string zip_entry_name(PhpResource zip_entry)
		{
            string tmp0 = "php_zip";
            string tmp1 = "zip_entry_name";
            object[] args = new object[] {zip_entry};
            return Convert.ObjectToString(Externals.InvokeFunction(tmp0, tmp1, ref args, null));
		}

        
		[ImplementsFunction("zip_close")]
		public static void zip_close(PhpResource zip)
		{
            string tmp0 = "php_zip";
            string tmp1 = "zip_close";
            object[] args = new object[] {zip};
            Externals.InvokeFunction(tmp0, tmp1, ref args, null);
		}

        
		[ImplementsFunction("zip_entry_filesize")]
		public static int zip_entry_filesize(PhpResource zip_entry)
		{
            string tmp0 = "php_zip";
            string tmp1 = "zip_entry_filesize";
            object[] args = new object[] {zip_entry};
            return Convert.ObjectToInteger(Externals.InvokeFunction(tmp0, tmp1, ref args, null));
		}

        
		[ImplementsFunction("zip_entry_close")]
		public static void zip_entry_close(PhpResource zip_ent)
		{
            string tmp0 = "php_zip";
            string tmp1 = "zip_entry_close";
            object[] args = new object[] {zip_ent};
            Externals.InvokeFunction(tmp0, tmp1, ref args, null);
		}

        
		[ImplementsFunction("zip_entry_read")]
		public static string zip_entry_read(PhpResource zip_ent, int length)
		{
            string tmp0 = "php_zip";
            string tmp1 = "zip_entry_read";
            object[] args = new object[] {zip_ent,length};
            return Convert.ObjectToString(Externals.InvokeFunction(tmp0, tmp1, ref args, null));
		}

		[ImplementsFunction("zip_entry_read")]
		public static string zip_entry_read(PhpResource zip_ent)
		{
            string tmp0 = "php_zip";
            string tmp1 = "zip_entry_read";
            object[] args = new object[] {zip_ent};
            return Convert.ObjectToString(Externals.InvokeFunction(tmp0, tmp1, ref args, null));
		}

        
		[ImplementsFunction("zip_open")]
		[return: CastToFalse]
		public static PhpResource zip_open(string filename)
		{
            string tmp0 = "php_zip";
            string tmp1 = "zip_open";
            object[] args = new object[] {filename};
            return Externals.InvokeFunction(tmp0, tmp1, ref args, null) as PhpResource;
		}

        
		[ImplementsFunction("zip_entry_open")]
		public static bool zip_entry_open(PhpResource zip_dp, PhpResource zip_entry, string mode)
		{
            string tmp0 = "php_zip";
            string tmp1 = "zip_entry_open";
            object[] args = new object[] {zip_dp,zip_entry,mode};
            return Convert.ObjectToBoolean(Externals.InvokeFunction(tmp0, tmp1, ref args, null));
		}

        
		[ImplementsFunction("zip_entry_compressedsize")]
		public static int zip_entry_compressedsize(PhpResource zip_entry)
		{
            string tmp0 = "php_zip";
            string tmp1 = "zip_entry_compressedsize";
            object[] args = new object[] {zip_entry};
            return Convert.ObjectToInteger(Externals.InvokeFunction(tmp0, tmp1, ref args, null));
		}

        
		[ImplementsFunction("zip_read")]
		[return: CastToFalse]
		public static PhpResource zip_read(PhpResource zip)
		{
            string tmp0 = "php_zip";
            string tmp1 = "zip_read";
            object[] args = new object[] {zip};
            return Externals.InvokeFunction(tmp0, tmp1, ref args, null) as PhpResource;
		}

        #endregion Externals
	}
}
