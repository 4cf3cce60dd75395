/// <summary>
/// Whether a spell targets a unit, a card or nothing; None = 0.
/// </summary>
public enum eSpellTargetType
{
	None, //없
	Unit, //유닛
	Card, //카드
}
