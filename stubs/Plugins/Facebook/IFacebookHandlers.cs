// Stand-in for the Facebook SDK for Unity: IFacebookCallbackHandler and IFacebookResultHandler,
// the base interfaces of the client's mobile handler interfaces (nothing implements them here).
namespace Facebook.Unity
{
	internal interface IFacebookCallbackHandler
	{
	}

	internal interface IFacebookResultHandler
	{
	}
}
