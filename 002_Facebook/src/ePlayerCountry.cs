/// <summary>
/// The country flag a player shows (the flag field of profiles, rankings and chats), which names the
/// flag sprite NNNN.png. 0 is no flag chosen, and the flag image is hidden.
/// </summary>
public enum ePlayerCountry
{
    NONE = 0,
}
