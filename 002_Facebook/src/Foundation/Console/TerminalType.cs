/*
 * Message styles for the console; Log is 0, so an unset style is a plain log.
 */
namespace Foundation.Console
{
    /// <summary>
    /// Styles that may be applied to each message
    /// </summary>
    public enum TerminalType
    {
        Log,
        Warning,
        Error,
        Exception,
        Success,
        Important,
        Input
    }
}
