/// <summary>
/// The patch notice of _DataInfo.xml (AppDataInfo.notice), compared as an int in ResourceCheck:
/// 0 = no notice (an absent &lt;notice&gt; reads as 0), 1 = show the notice and go on after OK,
/// 2 = show the notice and quit.
/// </summary>
public enum e_NoticeType
{
    NotSee = 0,
    NoticeAndContinue = 1,
    NoticeAndExit = 2,
}
