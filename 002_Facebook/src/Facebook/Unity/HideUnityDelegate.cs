using System;

namespace Facebook.Unity
{
    /// <summary>
    /// Delegate representing a callback for when the SDK is calling to show or hide Unity, 
    /// this can happen when focus is being switched to another application. 
    /// On many implementations Unity should be paused at this time.
    /// </summary>
    /// <param name="isUnityShown">
    /// true if we are to show Unity, false if we are to hide Unity
    /// </param>
    public delegate void HideUnityDelegate(bool isUnityShown);
}
