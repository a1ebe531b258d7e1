namespace PHP.Core.Resources
{
	/// <summary>
	/// The texts of the runtime's warnings; {0}, {1}, … are the values that each names.
	/// </summary>
	public static class ManagedResources
	{
		/// <summary>A function called with a wrong count of arguments: {0} the function.</summary>
		public const string InvalidArgumentCount = "Wrong parameter count for {0}()";

		/// <summary>An argument of a wrong type: {0} the function, {1} the type due, {2} the type given.</summary>
		public const string InvalidImplicitCast = "{0}() expects parameter to be {1}, {2} given";

		/// <summary>A callback that is not callable: {0} the function.</summary>
		public const string InvalidCallback = "{0}(): Invalid callback";
	}
}
