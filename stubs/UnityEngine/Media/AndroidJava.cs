// Part of the headless stand-in for the Unity engine: AndroidJavaClass and AndroidJavaObject. There
// is no Android device or Java runtime here: calls do nothing, and a call that returns something
// gives a blank value (an empty string for a string, a new blank AndroidJavaObject for an object,
// the default otherwise).
namespace UnityEngine
{
	public class AndroidJavaObject
	{
		public AndroidJavaObject(string className, params object[] args) { }

		public void Call(string methodName, params object[] args) { }
		public ReturnType Call<ReturnType>(string methodName, params object[] args) { return Blank<ReturnType>(); }
		public void CallStatic(string methodName, params object[] args) { }
		public ReturnType CallStatic<ReturnType>(string methodName, params object[] args) { return Blank<ReturnType>(); }
		public FieldType GetStatic<FieldType>(string fieldName) { return Blank<FieldType>(); }

		static T Blank<T>()
		{
			if (typeof(T) == typeof(string))
				return (T)(object)"";
			if (typeof(T) == typeof(AndroidJavaObject))
				return (T)(object)new AndroidJavaObject("");
			return default(T);
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }
	}
}
