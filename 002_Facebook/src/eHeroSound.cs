/// <summary>
/// Hero sound slots eSound_01 to eSound_11, with values 1 to 11.
/// </summary>
public enum eHeroSound
{
    eSound_01 = 1,
    eSound_02,
    eSound_03,
    eSound_04,
    eSound_05,
    eSound_06,
    eSound_07,
    eSound_08,
    eSound_09,
    eSound_10,
    eSound_11
}
