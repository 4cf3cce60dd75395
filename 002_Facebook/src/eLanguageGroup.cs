/// <summary>
/// Maps each text category to the first number of its id block and to a composite format string
/// with one {0} slot that must be filled in before use. The existing comments give each block's
/// range, so an id such as 2345 falls in CardName's block, from 2000 to 2999.
/// </summary>
public enum eLanguageGroup
{
    [StringValue("{0}_Language_Inner_Default")]
    Inner_Default = 1000, //1000~1999 대사 이외
    
    [StringValue("{0}_Language_CardName")]
    CardName = 2000, //2000~2999 카드 이름
    
    [StringValue("{0}_Language_CardDescription")]
    CardDescription = 3000, //3000~3999 카드 설명
    
    [StringValue("{0}_Language_SpellToolTip")]
    SpellToolTip = 4000, //4000~4999 스펠 툴팁
    
    [StringValue("{0}_Language_HeroChat")]
    HeroChat = 6000, //6000~6999 영웅 대사
    
    [StringValue("{0}_Language_Occupation")]
    Occupation = 7000, //7000~7999 영웅 설명
    
    [StringValue("{0}_Language_Mission_Achievement")]
    Mission_Achievement = 8000, //8000~8999 업적&미션
    
    [StringValue("{0}_Language_Game_Tip")]
    Game_Tip = 9000, //9000~9999 접속 하기전 게임팁

    [StringValue("{0}_Language_Etc")]
    Etc = 10000, //10000~10999 그외

	[StringValue("{0}_Language_InGame")]
	InGame = 11000, //11000~11999 인게임 팝업 사용

    /// <summary>
    /// The lobby groups narrow to blocks of ten: Lobby_Basic covers 12000 to 12009, so Lobby_Top
    /// starts at 12010 and Lobby_Menu1 at 12020.
    /// </summary>
    [StringValue("{0}_Language_Lobby_Basic")]
    Lobby_Basic = 12000, //12000~ 12009

    [StringValue("{0}_Language_Lobby_Top")]
    Lobby_Top = 12010, //12010~ 12019

    [StringValue("{0}_Language_Lobby_Menu1")]
    Lobby_Menu1 = 12020 //12020~ 12029
}
