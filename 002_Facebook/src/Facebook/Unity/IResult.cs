using System.Collections.Generic;

namespace Facebook.Unity
{
    /// <summary>
    /// Abstraction for handling the common fields in a method result.
    /// </summary>
    public interface IResult
    {
        /// <summary>
        /// Gets the error.
        /// </summary>
        /// <value>The error.</value>
        string Error { get; }

        /// <summary>
        /// Gets the raw JSON method result.
        /// </summary>
        /// <value>The json.</value>
        IDictionary<string, object> ResultDictionary { get; }

        /// <summary>
        /// Gets the raw JSON result.
        /// </summary>
        /// <value>The json.</value>
        string RawResult { get; }

        /// <summary>
        /// Gets a value indicating whether this <see cref="Facebook.Unity.IResult"/> is cancelled.
        /// It is the responsibility of the caller to determine if it should treat a canceled result as an error.
        /// </summary>
        /// <value><c>true</c> if cancelled; otherwise, <c>false</c>.</value>
        bool Cancelled { get; }
    }
}
