using System.Collections.Generic;

namespace Facebook.Unity
{
    /// <summary>
    /// Abstraction for app request results.
    /// </summary>
    public interface IAppRequestResult : IResult
    {
        /// <summary>
        /// Gets the request ID of the app request created.
        /// </summary>
        /// <value>The request I.</value>
        string RequestID { get; }

        /// <summary>
        /// Gets the list of user's to whom the app request was sent.
        /// </summary>
        /// <value>The person list.</value>
        IEnumerable<string> To { get; }
    }
}
