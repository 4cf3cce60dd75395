// Stand-in for the Google Play Games plug-in: the GooglePlayGames.Native.PInvoke types that the
// client's IClientImpl names (wrappers of the native SDK, which is absent; none is ever made).
namespace GooglePlayGames.Native.PInvoke
{
	public class PlatformConfiguration
	{
	}

	public class TokenClient
	{
	}
}
