// Stand-in for Unity Ads (UnityEngine.Advertisements), not the service itself: no ad is fetched.
// It is ready once initialized, and Show plays the placement to its end and reports Finished.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult
	{
		Failed,
		Skipped,
		Finished
	}

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement
	{
		static bool initialized;

		public static void Initialize(string gameId)
		{
			initialized = true;
		}

		public static bool IsReady(string placementId)
		{
			return initialized;
		}

		public static void Show(string placementId, ShowOptions showOptions)
		{
			Debug.Show("ad", "video " + placementId + " played to its end");
			showOptions.resultCallback(ShowResult.Finished);
		}
	}
}
