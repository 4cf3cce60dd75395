/*
 * Android-only helpers that act on the current Unity activity through JNI. One schedules a
 * relaunch of the app's launch intent and exits the process; the other sends the task to the
 * background.
 */
using UnityEngine;

/// <summary>
/// GameUtil : 기본적인 유틸 함수를 넣어 두는 클래스
/// </summary>
public class GameUtil 
{
	/// <summary>
	/// 앱을 재시작 해 준다.
	/// </summary>
	public static void RestartAppForAOS()
	{
		AndroidJavaObject currentActivity = new AndroidJavaClass ("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject> ("currentActivity");
		
		AndroidJavaClass pendingIntentClass = new AndroidJavaClass("android.app.PendingIntent");
		AndroidJavaObject context = currentActivity.Call<AndroidJavaObject>("getBaseContext");
		AndroidJavaObject intent = context.Call<AndroidJavaObject>("getPackageManager").Call<AndroidJavaObject>("getLaunchIntentForPackage", context.Call<string>("getPackageName"));
		AndroidJavaObject applicationContext = currentActivity.Call<AndroidJavaObject>("getApplicationContext");
		// Wraps the launch intent so the alarm can start it; FLAG_CANCEL_CURRENT replaces any
		// earlier pending intent with the same request code.
		AndroidJavaObject pIntent = pendingIntentClass.CallStatic<AndroidJavaObject>("getActivity", applicationContext, 123456, intent, pendingIntentClass.GetStatic<int>("FLAG_CANCEL_CURRENT"));
		
		AndroidJavaClass alarmManagerClass = new AndroidJavaClass("android.app.AlarmManager");
		AndroidJavaClass systemClass = new AndroidJavaClass("java.lang.System");
		AndroidJavaObject am = currentActivity.Call<AndroidJavaObject>("getSystemService", "alarm");
		long time = systemClass.CallStatic<long>("currentTimeMillis");
		// An RTC alarm at the current time fires right away and relaunches the app after the
		// process is gone.
		am.Call("set", alarmManagerClass.GetStatic<int>("RTC"), time, pIntent);
			
		// Must follow the alarm registration, since nothing runs after the process exits.
		systemClass.CallStatic("exit", 2);
	}
	
	public static void MoveToBackGroundForAOS()
	{
		AndroidJavaObject currentActivity = new AndroidJavaClass ("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject> ("currentActivity");
		// Moves the whole task behind others without finishing the activity; the returned bool is
		// ignored.
		currentActivity.Call<bool>("moveTaskToBack", true);
	}
}
