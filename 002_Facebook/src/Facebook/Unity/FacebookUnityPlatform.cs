/*
 * Platforms the SDK may run on; Unknown is 0, the default.
 */
namespace Facebook.Unity
{
    internal enum FacebookUnityPlatform
    {
        Unknown = 0,
        Android,
        IOS,
        WebGL,
        WebPlayer
    }
}
