/*
 * Pay UI result that adds a numeric ErrorCode beside IResult's string Error.
 */
namespace Facebook.Unity
{
    /// <summary>
    /// Abstraction for handling pay UI results.
    /// </summary>
    public interface IPayResult : IResult
    {
        long ErrorCode { get; }
    }
}
