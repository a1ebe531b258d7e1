/*
 * Declares the typed PHP zip_* functions, each a thin wrapper over the external php_zip module.
 * Every method packs its parameters into an object array in PHP parameter order and calls
 * Externals.InvokeFunction with the module and function name. It then converts the result to its
 * declared return type with the matching Convert helper, while void functions discard the result.
 * zip_open and zip_read return resources and rely on CastToFalse instead of conversion.
 * zip_entry_read has two overloads under one PHP name, one with a length and one without.
 */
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
            // The array is passed by ref to InvokeFunction, and its element order must match the
            // external function's parameters.
            object[] args = new object[] {zip_entry};
            return Convert.ObjectToString(Externals.InvokeFunction("php_zip", "zip_entry_compressionmethod", ref args, null));
		}

        
		[ImplementsFunction("zip_entry_name")]
		public static string zip_entry_name(PhpResource zip_entry)
		{
            object[] args = new object[] {zip_entry};
            return Convert.ObjectToString(Externals.InvokeFunction("php_zip", "zip_entry_name", ref args, null));
		}

        
		[ImplementsFunction("zip_close")]
		public static void zip_close(PhpResource zip)
		{
            object[] args = new object[] {zip};
            Externals.InvokeFunction("php_zip", "zip_close", ref args, null);
		}

        
		[ImplementsFunction("zip_entry_filesize")]
		public static int zip_entry_filesize(PhpResource zip_entry)
		{
            object[] args = new object[] {zip_entry};
            return Convert.ObjectToInteger(Externals.InvokeFunction("php_zip", "zip_entry_filesize", ref args, null));
		}

        
		[ImplementsFunction("zip_entry_close")]
		public static void zip_entry_close(PhpResource zip_entry)
		{
            object[] args = new object[] {zip_entry};
            Externals.InvokeFunction("php_zip", "zip_entry_close", ref args, null);
		}

        
		[ImplementsFunction("zip_entry_read")]
		public static string zip_entry_read(PhpResource zip_entry, int length)
		{
            object[] args = new object[] {zip_entry,length};
            return Convert.ObjectToString(Externals.InvokeFunction("php_zip", "zip_entry_read", ref args, null));
		}

		/// <summary>
		/// This overload handles calls without a length by sending a one-element array, so any
		/// default length is left to the external module.
		/// </summary>
		[ImplementsFunction("zip_entry_read")]
		public static string zip_entry_read(PhpResource zip_entry)
		{
            object[] args = new object[] {zip_entry};
            return Convert.ObjectToString(Externals.InvokeFunction("php_zip", "zip_entry_read", ref args, null));
		}

        
		[ImplementsFunction("zip_open")]
		[return: CastToFalse]
		public static PhpResource zip_open(string filename)
		{
            object[] args = new object[] {filename};
            // The as cast turns any non-resource result, such as false or null, into null, which
            // CastToFalse then reports to PHP as false.
            return Externals.InvokeFunction("php_zip", "zip_open", ref args, null) as PhpResource;
		}

        
		[ImplementsFunction("zip_entry_open")]
		public static bool zip_entry_open(PhpResource zip_dp, PhpResource zip_entry, string mode)
		{
            // zip_dp goes first, then the entry and the mode string, matching the order of the PHP
            // parameters.
            object[] args = new object[] {zip_dp,zip_entry,mode};
            return Convert.ObjectToBoolean(Externals.InvokeFunction("php_zip", "zip_entry_open", ref args, null));
		}

        
		[ImplementsFunction("zip_entry_compressedsize")]
		public static int zip_entry_compressedsize(PhpResource zip_entry)
		{
            object[] args = new object[] {zip_entry};
            return Convert.ObjectToInteger(Externals.InvokeFunction("php_zip", "zip_entry_compressedsize", ref args, null));
		}

        
		[ImplementsFunction("zip_read")]
		[return: CastToFalse]
		public static PhpResource zip_read(PhpResource zip)
		{
            object[] args = new object[] {zip};
            return Externals.InvokeFunction("php_zip", "zip_read", ref args, null) as PhpResource;
		}

        #endregion Externals
	}
}
