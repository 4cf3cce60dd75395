/// <summary>
/// How a notice in the present box's notice tab is shown, from InnerNotice.type (a plain int in the
/// contract): its text, a web page inside the popup, or a web page in the browser. Text is 0, the
/// value an absent type reads as.
/// </summary>
public enum NOTICE_TYPE
{
    TEXT = 0,
    WEB_INLINE = 1,
    WEB_OUTLINE = 2,
}
