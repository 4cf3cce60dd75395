/// <summary>
/// Two attack kinds, short and long distance, with default values 0 and 1.
/// </summary>
public enum eAttackType
{
    ShortDistance,
    LongDistance,
}
