/// <summary>
/// The player's rank grade (StaticVariable.userGrade, the main menu's grade), which names the grade
/// sprite sprite_9011_130N and the Occupation key grade_NN. Grade 0 means no grade yet and shows no
/// image, so the first grade, Bronze 1, is 1.
/// </summary>
public enum eOccupationGrade
{
    BRONZE_1 = 1,
}
