// Stand-in for the Facebook SDK for Unity's missing part: the FB entry point (the SDK's
// interfaces, delegates and enums are in the client's Facebook/Unity folder). Init succeeds at
// once (IsInitialized turns true and the callback is called); Init and ActivateApp are logged and
// send nothing; there is no Facebook here, so login and share answer at once with a cancelled
// result.
using System;
using System.Collections.Generic;

namespace Facebook.Unity
{
	public static class FB
	{
		public static bool IsInitialized { get; private set; }

		public static void Init(InitDelegate onInitComplete = null, HideUnityDelegate onHideUnity = null, string authResponse = null)
		{
			UnityEngine.Debug.Log("FB: Init");
			IsInitialized = true;
			if (onInitComplete != null)
				onInitComplete();
		}

		public static void ActivateApp()
		{
			UnityEngine.Debug.Log("FB: ActivateApp");
		}

		public static void LogInWithReadPermissions(IEnumerable<string> permissions = null, FacebookDelegate<ILoginResult> callback = null)
		{
			if (callback != null)
				callback(new CancelledResult());
		}

		public static void ShareLink(Uri contentURL = null, string contentTitle = "", string contentDescription = "", Uri photoURL = null, FacebookDelegate<IShareResult> callback = null)
		{
			if (callback != null)
				callback(new CancelledResult());
		}
	}
}
