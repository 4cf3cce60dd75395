/// <summary>
/// Single-player stages by 0-based stage index (stage_param[1]); each difficulty has eight,
/// STAGE_1 = 0 to STAGE_8 = 7, so an index above STAGE_7 is the last stage.
/// </summary>
public enum eStageType
{
    STAGE_7 = 6,
}
