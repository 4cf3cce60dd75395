/// <summary>
/// Two camps, numbered Camp1 = 0 and Camp2 = 1 by default.
/// </summary>
public enum eCamp
{
    Camp1,
    Camp2,
}
