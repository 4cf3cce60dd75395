/// <summary>
/// Card grades numbered from Free = 1 upward, so the value 0 has no name.
/// </summary>
public enum eGrade
{
    Free = 1,
    Normal,
    Rare,
    Epic,
    Legend_1,
}
