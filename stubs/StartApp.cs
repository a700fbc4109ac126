// Stand-in for the StartApp ad service: no network; it prints an `ad ...` line for each ad that it
// shows.
using System;

namespace StartApp
{
	public static class StartAppWrapper
	{
		static bool loaded;
		public static void init() { }
		public static void loadAd() => loaded = true;
		public static void showAd()
		{
			if (!loaded)
				return;
			loaded = false;
			Console.WriteLine("ad startapp ad shown");
		}
	}
}
