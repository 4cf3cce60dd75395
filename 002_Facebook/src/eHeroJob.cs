/// <summary>
/// Hero classes numbered 1 to 8 in declaration order, so the value 0 has no name.
/// </summary>
public enum eHeroJob
{
    Paladin = 1,
    Sorceress,
    Priest,
    Warlock,
    Hunter,
    Deathknight,
    Warrior,
    Thief
}
