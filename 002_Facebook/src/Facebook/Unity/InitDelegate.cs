using System;

namespace Facebook.Unity
{
    /// <summary>
    /// Delegate representing a callback for Facebook:Init. 
    /// 
    /// When this method is invoked, the Facebook SDK is safe to call. Changes to 
    /// Unity behavior related to the Facebook implementation should be done in 
    /// this delegate.
    /// </summary>
    public delegate void InitDelegate();
}
