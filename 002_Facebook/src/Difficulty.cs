/// <summary>
/// Single-player difficulties, as tab indexes of LobbySingle's Object_Difficulty children and as the
/// stage_difficulty index of the stage-clear list; QUANTITY is the number of difficulties.
/// </summary>
public enum Difficulty
{
    EASY = 0,
    HARD = 1,
    QUANTITY = 2,
}
