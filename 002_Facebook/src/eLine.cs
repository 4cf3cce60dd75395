/// <summary>
/// The two unit lines of a camp, as indexes into the camp's pivot and line arrays: Ground = 0
/// (pivots AllyLine/EnemyLine, where the hero stands), Air = 1 (AllyLine2/EnemyLine2).
/// </summary>
public enum eLine
{
	Ground = 0,
	Air = 1,
}
