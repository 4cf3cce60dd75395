using System;

namespace Facebook.Unity
{
    /// <summary>
    /// Delegate representing a callback for Facebook SDK method calls.
    /// 
    /// All implementation specific Facebook SDK callbacks correspond to this method signature.
    /// The FacebookResult parameter of the callback can be cast to one of its subclasses
    /// depending on the Facebook method called. When casting, always check for null to ensure that type of the subclass is correct.
    /// 
    /// For example when calling Facebook.API, the callback receives a parameter of type
    /// IGraphResult. This can then be cast to the object expected by the caller.
    /// 
    /// </summary>
    /// <param name="result">The FacebookResult object corresponding to the InitDelegate caller.</param>
    public delegate void FacebookDelegate<T>(T result) where T : IResult;
    
}
