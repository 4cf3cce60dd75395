/*
 * Counterpart of the callback handler that receives the same three completions as ResultContainer
 * objects instead of raw strings.
 */
namespace Facebook.Unity.Mobile
{
    internal interface IMobileFacebookResultHandler : IFacebookResultHandler
    {
        void OnAppInviteComplete(ResultContainer resultContainer);

        void OnFetchDeferredAppLinkComplete(ResultContainer resultContainer);

        void OnRefreshCurrentAccessTokenComplete(ResultContainer resultContainer);
    }
}
