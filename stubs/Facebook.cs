// Stand-in for the Facebook SDK for Unity (Facebook.Unity). Not the sign-in and sharing service,
// which is not rebuilt: Init marks it initialized and ShareLink only prints the link.
using System;

namespace Facebook.Unity
{
	public static class FB
	{
		public static bool IsInitialized { get; private set; }

		public static void Init(Action onInitComplete, Action<bool> onHideUnity)
		{
			IsInitialized = true;
			onInitComplete();
		}

		public static void ActivateApp()
		{
		}

		public static void ShareLink(Uri contentURL, string contentTitle, string contentDescription, Uri photoURL, object callback) =>
			UnityEngine.Debug.Log("[share link " + contentURL + "]");
	}
}
