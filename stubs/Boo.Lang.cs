// Stand-in for Boo's runtime, of which src/ calls one member: written from its caller, not the
// real library.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		/// <summary>
		/// Sets the public property or field called name on target.
		/// </summary>
		public static void SetProperty(object target, string name, object value)
		{
			System.Reflection.PropertyInfo property = target.GetType().GetProperty(name);
			if (property != null)
				property.SetValue(target, value);
			else
				target.GetType().GetField(name).SetValue(target, value);
		}
	}
}
