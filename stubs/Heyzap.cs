// Stand-in for the Heyzap ad service: no network; it prints an `ad ...` line for each ad that it
// shows.
using System;

namespace Heyzap
{
	public static class HeyzapAds
	{
		public static void start(string publisherId, int options) { }
	}

	public static class HZInterstitialAd
	{
		static bool fetched;
		public static void fetch() => fetched = true;
		public static bool isAvailable() => fetched;
		public static void show()
		{
			if (!fetched)
				return;
			fetched = false;
			Console.WriteLine("ad heyzap interstitial shown");
		}
	}
}
