// Stand-in for the analytics plugin: no analytics service can be reached here. Each design event
// is printed, one line each.
using System.Globalization;
using UnityEngine;

namespace GA.API
{
	public static class Design
	{
		public static void NewEvent(string eventName) { Engine.Print("[analytics] " + eventName); }
		public static void NewEvent(string eventName, float eventValue) { Engine.Print("[analytics] " + eventName + " = " + eventValue.ToString(CultureInfo.InvariantCulture)); }
	}
}
