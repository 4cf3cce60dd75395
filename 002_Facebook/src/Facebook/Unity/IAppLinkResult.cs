using System.Collections.Generic;

namespace Facebook.Unity
{
    /// <summary>
    /// Abstraction for handling app link results and properties.
    /// </summary>
    public interface IAppLinkResult : IResult
    {
        /// <summary>
        /// Gets the URL.
        /// </summary>
        /// <value>The URL.</value>
        string Url { get; }

        /// <summary>
        /// Gets the app link URL used to navigate to content in your application. 
        /// This is converted to an NSURL and passed to [FBSDKApplicationDelegate application:openURL:sourceApplication:annotation:] in 
        /// application:didFinishLaunchingWithOptions. 
        /// </summary>
        /// <value>The target URL.</value>
        string TargetUrl { get; }

        /// <summary>
        /// Gets the referrer data. This corresponds to al_referrer_applink_data key in the app link al_applink data.
        /// </summary>
        /// <value>The reference.</value>
        string Ref { get; }

        /// <summary>
        /// Gets the extras which include the custom data posted by the publisher when they set up the redirection.
        /// </summary>
        /// <value>The extras.</value>
        IDictionary<string, object> Extras { get; }
    }
}
