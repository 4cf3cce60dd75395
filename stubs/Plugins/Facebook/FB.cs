// Stand-in for the Facebook SDK for Unity's missing part: the FB entry point (the SDK's
// interfaces, delegates and enums are in the client's Facebook/Unity folder). Init succeeds at
// once (IsInitialized turns true and the callback is called); Init and ActivateApp are logged and
// send nothing.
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
	}
}
