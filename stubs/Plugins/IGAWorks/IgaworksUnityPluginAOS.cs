// Stand-in for the IGAWorks Android plug-in (IgaworksUnityAOS): nothing is sent; each call is
// logged (Debug.Log) and does nothing else.
using UnityEngine;

namespace IgaworksUnityAOS
{
	public class IgaworksUnityPluginAOS
	{
		public static void InitPlugin()
		{
			Debug.Log("IGAWorks: InitPlugin");
		}

		public class Common
		{
			public static void startSession()
			{
				Debug.Log("IGAWorks: startSession");
			}

			public static void endSession()
			{
				Debug.Log("IGAWorks: endSession");
			}

			public static void setUserId(string userId)
			{
				Debug.Log("IGAWorks: setUserId " + userId);
			}
		}

		public class LiveOps
		{
			public static void initialize()
			{
				Debug.Log("IGAWorks: LiveOps.initialize");
			}

			public static void resume()
			{
				Debug.Log("IGAWorks: LiveOps.resume");
			}

			public static void requestPopupResource()
			{
				Debug.Log("IGAWorks: LiveOps.requestPopupResource");
			}

			public static void setNotificationIconStyle(string smallIconName, string largeIconName, string color)
			{
				Debug.Log(string.Format("IGAWorks: LiveOps.setNotificationIconStyle {0} {1} {2}", smallIconName, largeIconName, color));
			}

			public static void showPopUp(string spaceKey)
			{
				Debug.Log("IGAWorks: LiveOps.showPopUp " + spaceKey);
			}
		}
	}
}
