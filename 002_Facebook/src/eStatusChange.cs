/// <summary>
/// Timing points around attacks and counterattacks, numbered 10 to 80 in steps of ten, with
/// Attack_Complete at 1000; alongside them, the action Add, Remove or Show taken at that point.
/// </summary>
public enum eStatusChangeWhen
{
    Pre_Attack = 10,
    Post_Attack = 20,
    Pre_Damaged = 30,
    Post_Damaged = 40,
    Pre_Counter_Attack = 50,
    Post_Counter_Attack = 60,
    Pre_Counter_Attack_Damaged = 70,
    Post_Counter_Attack_Damaged = 80,
    Attack_Complete = 1000,
}

public enum eStatusChangeHow
{
    Add = 1,
    Remove, 
    Show, // Hook 위치를 잡을 수 없으므로 보여지기만 하고 기능적으로 동작하지 않게 추가함.
}
