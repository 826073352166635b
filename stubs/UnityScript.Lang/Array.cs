// Stand-in for UnityScript's runtime library (UnityScript.Lang.dll): the dynamic Array and parseFloat,
// only the members the game's scripts call.
using System.Collections.Generic;
using System.Globalization;

namespace UnityScript.Lang
{
	public class Array
	{
		readonly List<object> items = new List<object>();

		public int length { get { return items.Count; } }
		public object this[int index] { get { return items[index]; } set { items[index] = value; } }

		public void Push(object value) { items.Add(value); }

		public object Pop()
		{
			if (items.Count == 0) return null;
			object last = items[items.Count - 1];
			items.RemoveAt(items.Count - 1);
			return last;
		}
	}

	public static class UnityBuiltins
	{
		public static float parseFloat(string value)
		{
			float f;
			return float.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out f) ? f : float.NaN;
		}
	}
}
