// Stand-in for Boo's runtime (Boo.Lang), which no registry serves: only RuntimeServices.ToBool, which the
// pedal buttons call with the press state that the UI sends.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		// A boxed bool gives its value; null gives false, any other object true.
		public static bool ToBool(object value)
		{
			return value is bool state ? state : value != null;
		}
	}
}
