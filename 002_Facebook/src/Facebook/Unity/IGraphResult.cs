using System.Collections.Generic;
using UnityEngine;

namespace Facebook.Unity
{
    /// <summary>
    /// Abstraction for handling results of Graph calls.
    /// </summary>
    public interface IGraphResult : IResult
    {
        /// <summary>
        /// Gets all the results from the graph call as a list of objects.
        /// </summary>
        /// <value>The result list.</value>
        IList<object> ResultList { get; }

        /// <summary>
        /// Gets the texture resulting from an image graph call.
        /// </summary>
        /// <value>The decoded image from a graph call.</value>
        Texture2D Texture { get; }
    }
}
