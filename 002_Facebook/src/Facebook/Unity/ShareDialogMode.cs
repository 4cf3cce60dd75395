namespace Facebook.Unity
{
    /// <summary>
    /// Enumeration of the modes supported for ShareDialog.ShareFacebookContent
    /// </summary>
    public enum ShareDialogMode
    {
        /// <summary>
        /// Uses the platform defaults for UI Mode.
        /// </summary>
        AUTOMATIC,

        /// <summary>
        /// Gives the user native dialogs.
        /// </summary>
        NATIVE,

        /// <summary>
        /// Gives the user web based dialogs.
        /// </summary>
        WEB,

        /// <summary>
        /// Optional mode, see documentation.
        /// </summary>
        FEED
    }
}
