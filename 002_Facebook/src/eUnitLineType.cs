/// <summary>
/// Unit line of a camp by role: Attack is line 1, the front line that short-distance attackers
/// must clear before reaching the back line or the hero.
/// </summary>
public enum eUnitLineType
{
	Attack = 1,
}
