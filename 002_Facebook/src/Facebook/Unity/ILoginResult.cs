namespace Facebook.Unity
{
    /// <summary>
    /// Abstraction for handling login results and properties.
    /// </summary>
    public interface ILoginResult : IResult
    {
        /// <summary>
        /// Gets the access token.
        /// </summary>
        /// <value>The access token.</value>
        AccessToken AccessToken { get; }
    }
}
