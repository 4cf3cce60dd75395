/// <summary>
/// Where a spell effect plays; None = 0 is the default.
/// </summary>
public enum eSpellEffectTarget
{
	None, //없
	Position,//주변
	Target,//대상
	EnemyArea, //적 진영
	AllyArea, //진영
}
