namespace Facebook.Unity
{
    /// <summary>
    /// Abstraction for sharing results.
    /// </summary>
    public interface IShareResult : IResult
    {
        /// <summary>
        /// Gets the post ID of what was shared. Can be null.
        /// </summary>
        /// <value>The post ID of what was shared.</value>
        string PostId { get; }
    }
}
