// Stand-in for the UnityScript runtime (Boo.Lang.Runtime, UnityScript.Lang) that the converted scripts call.

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		/// <summary>
		/// UnityScript's + with a string on the left: joins the two as text.
		/// </summary>
		public static string op_Addition(string lhs, int rhs) { return lhs + rhs; }
		public static string op_Addition(string lhs, string rhs) { return lhs + rhs; }
	}
}

namespace UnityScript.Lang
{
	/// <summary>
	/// The namespace that converted scripts import; they call nothing in it.
	/// </summary>
	public static class UnityBuiltins { }
}
