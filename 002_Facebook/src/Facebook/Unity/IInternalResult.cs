namespace Facebook.Unity
{
    /// <summary>
    /// Interface implemented by all the internal results.
    /// </summary>
    internal interface IInternalResult : IResult
    {
        /// <summary>
        /// Gets the callback id corresponding to the JS AJAX callback.
        /// </summary>
        /// <value>The callback id.</value>
        string CallbackId { get; }
    }
}
