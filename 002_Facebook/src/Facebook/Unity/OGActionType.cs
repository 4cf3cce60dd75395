namespace Facebook.Unity
{
    /// <summary>
    /// Enumeration of the different types of actions that can be used in a 
    /// ShareDialog.ShareFacebookContent Call.
    /// </summary>
    public enum OGActionType
    {
        /// <summary>
        /// Send and open action.
        /// </summary>
        SEND,

        /// <summary>
        /// Ask for the user to return to the game.
        /// </summary>
        ASKFOR,

        /// <summary>
        /// Turn and open the game/app.
        /// </summary>
        TURN
    }
}
