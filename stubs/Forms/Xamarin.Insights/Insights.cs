// Stand-in for Xamarin.Insights (the retired crash and usage reporting service): Track and
// Identify do nothing, as there is no service to report to. Here rather than in stubs/Android
// because the shared code (002, netstandard2.0) calls it too.
using System.Collections.Generic;

namespace Xamarin
{
	public static class Insights
	{
		public static void Track(string trackIdentifier, IDictionary<string, string> table = null)
		{
		}

		public static void Identify(string uid, IDictionary<string, string> table)
		{
		}
	}
}
