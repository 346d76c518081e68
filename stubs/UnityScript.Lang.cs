// Stand-in for UnityScript's runtime, of which src/ uses the list Array: written from its
// caller, not the real library.
namespace UnityScript.Lang
{
	public class Array : System.Collections.Generic.List<object>
	{
		public Array(params object[] items) : base(items)
		{
		}
	}
}
