// Part of the headless stand-in for the Unity engine: plain enums (values as Unity's).
namespace UnityEngine
{
	public enum RuntimePlatform
	{
		OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11,
	}

	public enum SystemLanguage
	{
		English = 10, French = 14, German = 15, Indonesian = 20, Italian = 21, Japanese = 22, Korean = 23, Portuguese = 28,
		Russian = 30, Spanish = 34, Thai = 36, Vietnamese = 39, ChineseSimplified = 40, ChineseTraditional = 41,
	}

	public enum KeyCode
	{
		Escape = 27, BackQuote = 96,
	}
}
