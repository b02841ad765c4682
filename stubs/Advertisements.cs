// Stand-in for Unity Ads (UnityEngine.Advertisements). Not the ad service, which is not rebuilt:
// it is ready once initialized and only prints that an ad was shown.
namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		static bool initialized;

		public static void Initialize(string gameId, bool testMode) => initialized = true;

		public static bool IsReady() => initialized;

		public static void Show() => Debug.Log("[ad shown]");
	}
}
