// Stand-in for Boo's runtime library (Boo.Lang.dll): RuntimeServices.ToBool, the one member the scripts call.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		// Boo truth: null, false, zero and the empty string are false
		public static bool ToBool(object value)
		{
			if (value == null) return false;
			if (value is bool) return (bool)value;
			if (value is string) return ((string)value).Length > 0;
			if (value is System.IConvertible) return System.Convert.ToDouble(value) != 0;
			return true;
		}
	}
}
