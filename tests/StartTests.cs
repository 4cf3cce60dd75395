using ProtoHeaderPackage;
using Xunit;

public class StartTests
{
    [Fact]
    public void LoginExampleReachesTheTitleWithTablesAndLanguageLoaded()
    {
        GameRun run = GameRun.File("login.xml", "login.txt");

        // Passing the run's output as the message prints the whole log when the screen count
        // differs.
        Assert.True(run.Screens.Count == 2, run.Output);
        string title = run.Screens[0];
        Assert.Contains("-- screen: Scene_Lobby", title);
        Assert.Contains("/UI_Title(Clone)/Text_Ver: v 1.0", title);
        Assert.Contains("/UI_Title(Clone)/InputField_IP [input]: 127.0.0.1", title);
        Assert.Contains(run.Requests, r => r.Group == EnumPacketGroup.ePacket_Group_Lobby_Connect && r.PacketIndex == 20001);

        // the main menu shows the hero of the hero tables by its name in the Occupation language file
        string menu = run.Screens[1];
        Assert.Contains("/UI_Lobby_Main_Menu(Clone)/Object_Hero_Info/Text_Name: Knight", menu);
        Assert.Contains("/Object_User_Grade/Text_Grade: Bronze 1", menu);
        Assert.Contains(run.Requests, r => r.Group == EnumPacketGroup.ePacket_Group_Lobby_MainMenu && r.PacketIndex == 514);
    }

    [Fact]
    public void BackKeyOnTheTitleAsksToQuitInTheLanguageFilesWords()
    {
        // Escape is pressed after agreeing but before clicking the title image, so the quit
        // question appears over the title.
        GameRun run = GameRun.Lines("login.xml", null, "wait Object_Title_Image", "click Button_Agree", "key escape", "screen");

        string title = Assert.Single(run.Screens);
        Assert.Contains("/UI_Title(Clone)/Text_Ver: v 1.0", title);
        Assert.Contains("/Text_Contents: Quit the game?", title);
    }
}
