namespace Facebook.Unity
{
    /// <summary>
    /// Enumeration of the http methods allowed when making graph requests.
    /// </summary>
    public enum HttpMethod 
    {
        /// <summary>
        /// Http GET
        /// </summary>
        GET,

        /// <summary>
        /// Http POST
        /// </summary>
        POST,

        /// <summary>
        /// Http DELETE
        /// </summary>
        DELETE
    }
}
