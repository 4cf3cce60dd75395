/*
 * Calls static methods by name, either with arguments or returning a value of type T.
 */
namespace Facebook.Unity.Mobile.Android
{
    internal interface IAndroidJavaClass
    {
        void CallStatic(string methodName, params object[] args);

        T CallStatic<T>(string methodName);
    }
}
