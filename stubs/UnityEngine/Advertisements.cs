// Stand-in for the Unity Ads SDK (UnityEngine.Advertisements): no ad is ever ready; Show answers Failed.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed = 0, Skipped = 1, Finished = 2 }

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback { get; set; }
		public string gamerSid { get; set; }
	}

	public static class Advertisement
	{
		public static bool isInitialized => false;
		public static bool isSupported => false;
		public static void Initialize(string gameId) { }
		public static void Initialize(string gameId, bool testMode) { }
		public static bool IsReady() => false;
		public static bool IsReady(string placementId) => false;
		public static void Show() { }
		public static void Show(string placementId) { }
		public static void Show(string placementId, ShowOptions options) => options?.resultCallback?.Invoke(ShowResult.Failed);
	}
}
