// Stand-in for the Unity Ads service: a show fails before Initialize and is watched to its end after it, unless a
// test's own call sets the next result.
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
		public static bool isInitialized;
		public static ShowResult? nextResult;

		public static void Initialize(string gameId, bool testMode) => isInitialized = true;

		public static void Show(string placementId, ShowOptions showOptions)
		{
			var result = nextResult ?? (isInitialized ? ShowResult.Finished : ShowResult.Failed);
			nextResult = null;
			showOptions.resultCallback(result);
		}
	}
}
