// Stand-in for the admob ad plug-in: no network; it prints an `ad ...` line for each ad or banner
// that it shows or removes.
using System;
using System.Collections.Generic;

namespace admob
{
	public delegate void AdmobEventHandler(string eventName, string msg);

	public class AdmobEvent
	{
		public const string onRewarded = "onRewarded";
		public const string onAdClosed = "onAdClosed";
	}

	public class AdPosition
	{
		public const int TOP_LEFT = 1;
		public const int BOTTOM_CENTER = 5;
	}

	public class AdSize
	{
		public static readonly AdSize MediumRectangle = new AdSize(300, 250);
		public AdSize(int width, int height) { }
	}

	public class Admob
	{
		static Admob instance;
		public static Admob Instance() => instance ?? (instance = new Admob());

		bool interstitialLoaded, rewardedLoaded;
		readonly HashSet<string> banners = new HashSet<string>();
		public event AdmobEventHandler rewardedVideoEventHandler;

		/// <summary>
		/// Both ids are ignored and nothing is requested. Each load method only sets a flag, so its
		/// ad is ready at once, unlike the plug-in, which loads ads over the network.
		/// </summary>
		public void initAdmob(string bannerId, string interstitialId) { }
		public void loadInterstitial() => interstitialLoaded = true;
		public bool isInterstitialReady() => interstitialLoaded;
		public void showInterstitial()
		{
			if (!interstitialLoaded)
				return;
			interstitialLoaded = false;
			Console.WriteLine("ad admob interstitial shown");
		}
		public void loadRewardedVideo(string id) => rewardedLoaded = true;
		public bool isRewardedVideoReady() => rewardedLoaded;
		/// <summary>The video is watched to its end, so its reward follows.</summary>
		public void showRewardedVideo()
		{
			if (!rewardedLoaded)
				return;
			rewardedLoaded = false;
			Console.WriteLine("ad admob rewarded video shown");
			rewardedVideoEventHandler?.Invoke(AdmobEvent.onRewarded, "");
			rewardedVideoEventHandler?.Invoke(AdmobEvent.onAdClosed, "");
		}
		public void showBannerRelative(AdSize size, int position, int marginY, string name)
		{
			banners.Add(name);
			Console.WriteLine("ad admob banner " + name + " shown");
		}
		public void removeBanner(string name)
		{
			if (banners.Remove(name))
				Console.WriteLine("ad admob banner " + name + " removed");
		}
	}
}
