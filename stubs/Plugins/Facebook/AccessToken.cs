// Stand-in for the Facebook SDK for Unity: AccessToken, a signed-in user's token. Nobody signs in
// here, so none is ever made; the type is named by the client's result interfaces.
namespace Facebook.Unity
{
	public class AccessToken
	{
	}
}
