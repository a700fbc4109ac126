// Stand-in for the Unity Ads service (UnityEngine.Advertisements): no network; it prints an
// `ad ...` line for each ad that it shows.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement
	{
		static bool initialized;
		public static void Initialize(string gameId) => initialized = true;
		public static bool IsReady() => initialized;
		public static bool IsReady(string placementId) => initialized;
		public static void Show() => Console.WriteLine("ad unity ads shown");
		/// <summary>The ad is watched to its end.</summary>
		public static void Show(string placementId, ShowOptions options)
		{
			Console.WriteLine("ad unity ads " + placementId + " shown");
			options.resultCallback?.Invoke(ShowResult.Finished);
		}
	}
}
