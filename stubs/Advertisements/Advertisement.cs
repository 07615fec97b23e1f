// Stand-in for Unity Ads (UnityEngine.Advertisements): there is no ad network here; an ad is ready
// once initialized, and an ad shown is printed and counted.
using System;

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		internal static bool initialized;
		/// <summary>How many ads were shown.</summary>
		public static int shown;

		public static void Initialize(string gameId, bool testMode) { initialized = true; }

		public static bool isReady() { return initialized; }

		public static void Show()
		{
			shown++;
			Console.WriteLine("Unity Ads: an ad was shown");
		}
	}
}
