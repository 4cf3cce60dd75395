using System.Linq;
using ProtoBufInGame_Card;
using ProtoBufInGame_Manager;
using ProtoBufInGame_Unit;
using ProtoBufLobby_ConnectRoom;
using ProtoGameRoom;
using ProtoHeaderPackage;
using Xunit;

/// <summary>The solo jobs: the tutorial, the single-player stages and the offline battle, each from the start.</summary>
public class SoloJobTests
{
    const string Stages = "UI_Root_Lobby/UI_Canvas_Lobby/UI_Single(Clone)/Scroll View_Stage/Viewport/Content/";
    const string Guide = "UI_Root_Arena(Clone)/UI_Canvas_Arena/UI_Tutorial_Guide(Clone)/";
    const string Result = "UI_Root_Arena(Clone)/UI_Canvas_Top/UI_Battle_Result(Clone)/";

    [Fact]
    public void L32_B16_StagesFromTheListThroughTheGuideAndResultToTheNextStageAndBack()
    {
        GameRun run = GameRun.File("single.xml", "single.txt");

        // the list as the server gave it: two EASY stages cleared; HARD refused before eight are
        run.Shows(0, Stages + "Object_Stage_2/Text_Jewel_Reward: 0");
        run.Shows(0, Stages + "Object_Stage_3/Text_Jewel_Reward: 100");
        run.Shows(0, "UI_Popup(Clone)/UI_Common_Popup/Text_Contents: Clear the easy stages first.");
        // stage 4 is locked and asks nothing; stage 3, then the next one from the won result
        Assert.Equal(new[] { 2, 3 }, run.Sent<ProtoLobby_GameRoom>(EnumPacketGroup.ePacket_Group_Lobby_Game_Room, 2049).Select(m => m.proto_start_game_req.stage));
        Assert.Equal(new[] { (2, 0), (3, 0) }, run.Sent<ProtoLobby_ConnectRoom>(EnumPacketGroup.ePacket_Group_Lobby_Connect_Room, 1025).Select(m => (m.proto_room_connect_req.stage, m.proto_room_connect_req.param)));
        // the first-stages guide starts each stage instead of the arena request
        run.Shows(1, "/UI_Single_Guide(Clone)/Object_Popup/Popup_Guide/Text_Subject: Stage 3");
        Assert.Equal(2, run.Requests.Count(r => r.Group == EnumPacketGroup.ePacket_Group_InGame_Single && r.PacketIndex == 513));
        Assert.DoesNotContain(run.Requests, r => r.Group == EnumPacketGroup.ePacket_Group_InGame_Manager && r.PacketIndex == 513);
        run.Shows(2, Result + "Button_2/Text_Button_2: Next Stage");
        run.Shows(2, Result + "Object_Reward/Object_Reward_2/Object_Contents/Text_Value: <color=#00BFFF>+100");
        run.Shows(3, Result + "Button_2/Text_Button_2: Retry");
        // leaving the lost stage finishes the game and opens the single-player screen, its list asked again
        Assert.Single(run.Requests, r => r.Group == EnumPacketGroup.ePacket_Group_InGame_Manager && r.PacketIndex == 2561);
        Assert.Equal(2, run.Requests.Count(r => r.Group == EnumPacketGroup.ePacket_Group_Lobby_Single && r.PacketIndex == 513));
        run.Shows(4, "-- screen: Scene_Lobby");
        run.Shows(4, Stages + "Object_Stage_3/Text_Jewel_Reward: 0");
    }

    [Fact]
    public void B16_StagesPastTheFourthGoStraightIntoTheArenaWithoutTheGuide()
    {
        GameRun run = GameRun.Lines("single-stage5.xml", null, "wait Object_Title_Image", "click Button_Agree", "click Object_Title_Image",
            "wait UI_Lobby_Main_Menu", "click Main_Menu/Button_Single", "wait Object_Stage_4{0}", "click Object_Stage_5/Button_Challenge",
            "wait UI_Arena_Mana_0/Text_Elixir", "wait 1s", "screen");

        Assert.Equal(4, Assert.Single(run.Sent<ProtoLobby_GameRoom>(EnumPacketGroup.ePacket_Group_Lobby_Game_Room, 2049)).proto_start_game_req.stage);
        run.Shows(0, "-- screen: Scene_Arena");
        Assert.DoesNotContain("UI_Single_Guide", run.Screens[0]);
        Assert.Single(run.Requests, r => r.Group == EnumPacketGroup.ePacket_Group_InGame_Manager && r.PacketIndex == 513);
        Assert.DoesNotContain(run.Requests, r => r.Group == EnumPacketGroup.ePacket_Group_InGame_Single);
    }

    [Fact]
    public void B15_TutorialFromTheMainMenusProgressThroughItsGuideStepsBackToTheLobby()
    {
        GameRun run = GameRun.File("tutorial.xml", "tutorial.txt");

        // progress 1 asks for the tutorial game instead of the room check and the menu
        ProtoLobby_GameRoom.ProtoStartGame_Req start = Assert.Single(run.Sent<ProtoLobby_GameRoom>(EnumPacketGroup.ePacket_Group_Lobby_Game_Room, 2049)).proto_start_game_req;
        Assert.Equal(ProtoCommon.EnumBattleType.eTutorial, start.play_type);
        Assert.DoesNotContain(run.Requests, r => r.Group == EnumPacketGroup.ePacket_Group_Lobby_Connect && r.PacketIndex == 10001);
        Assert.Single(run.Requests, r => r.Group == EnumPacketGroup.ePacket_Group_InGame_Tutorial && r.PacketIndex == 513);
        run.Shows(0, Guide + "Object_Introduce/Text_Dialogue: Your opponent is ready.");
        run.Shows(0, Guide + "Object_Introduce/Text_Name: Opponent");
        // the guide's hiding of the HUD switches off its camera alone: the damage numbers still start
        Assert.DoesNotContain("Coroutine couldn't be started", run.Output);
        // the guide's steps: a card onto the field (the tutorial places it, line 0 position 1), an attack, the card it asks for
        run.Shows(1, Guide + "Object_Description/Text_Description: Drag a unit card from your hand onto the field.");
        Assert.DoesNotContain("UI_Hand_1", run.Screens[1]);
        Assert.All(run.Sent<ProtoInGame_Card>(EnumPacketGroup.ePacket_Group_InGame_Card, 513), m => Assert.Equal((0, 1), (m.proto_put_card_req.line, m.proto_put_card_req.position_idx)));
        Assert.Equal(new[] { "c1", "c2" }, run.Sent<ProtoInGame_Card>(EnumPacketGroup.ePacket_Group_InGame_Card, 513).Select(m => m.proto_put_card_req.card_uuid));
        run.Shows(2, Guide + "Object_Description/Text_Description: Drag your unit onto an enemy to attack.");
        ProtoInGame_Unit.ProtoGeneralAttack_Req attack = Assert.Single(run.Sent<ProtoInGame_Unit>(EnumPacketGroup.ePacket_Group_InGame_Unit, 1025)).proto_general_attack_req;
        Assert.Equal(("u-me-1", "u-op-1"), (attack.attack_unit_uuid, attack.target_unit_uuid));
        run.Shows(3, Guide + "Object_Introduce/Text_Dialogue: My unit has fallen...");
        Assert.Single(run.Requests, r => r.Group == EnumPacketGroup.ePacket_Group_InGame_Card && r.PacketIndex == 1025);
        // the won game: the completion shows, is reported, and the room is left for the single-player screen
        Assert.Contains("found " + Guide + "Object_Complete", run.Output);
        Assert.Single(run.Requests, r => r.Group == EnumPacketGroup.ePacket_Group_InGame_Tutorial && r.PacketIndex == 1537);
        Assert.Equal(ProtoInGame_Manager.ProtoExitGame_Req.EnumExitType.eNormalExit, Assert.Single(run.Sent<ProtoInGame_Manager>(EnumPacketGroup.ePacket_Group_InGame_Manager, 1537)).proto_exit_game_req._exit_type);
        Assert.Single(run.Requests, r => r.Group == EnumPacketGroup.ePacket_Group_InGame_Manager && r.PacketIndex == 2561);
        run.Shows(4, "-- screen: Scene_Lobby");
        run.Shows(4, "/UI_Single(Clone)/Popup_Single_Start(Clone)/Text_Article: <b>·  </b>Single play is a battle against the computer.");
    }

    [Fact]
    public void L09_B22_OfflineBattleFromTheTitlePlaysATurnWithNoServer()
    {
        GameRun run = GameRun.File("login.xml", "offline.txt");
        const string Arena = "UI_Root_Arena(Clone)/UI_Canvas_Arena/UI_Arena/";
        const string Footman = "Characters(Clone)/AllyLine/Unit_1001_Model/eff_03_0031(Clone)";

        // DevConfigure's heroes, 30 HP and 10 elixir each, both hands dealt from the scene's deck; no room asked
        run.Shows(0, "-- screen: Scene_Arena");
        run.Shows(0, Arena + "UI_Arena_Face_0/Text_UserName: User 1");
        run.Shows(0, Arena + "UI_Arena_Face_1/HP: 30");
        run.Shows(0, Arena + "UI_Arena_Mana_0/Text_Elixir: 10/<size=60%>10</size>");
        run.Shows(0, Arena + "UI_Hand_1/CardPivot/UI_Card_Spell(Clone)/UI_Card_Front/Image_Description/Text_Name: Study");
        Assert.DoesNotContain(run.Requests, r => r.Server == GameServerStandIn.ServerRole.Room);
        Assert.DoesNotContain(run.Requests, r => r.Group == EnumPacketGroup.ePacket_Group_Lobby_MainMenu);
        // the Footman on the field, asleep; its attack takes 1 from the enemy hero; two turns on it is awake
        run.Shows(1, "Characters(Clone)/AllyLine/Unit_1001_Model/Unit_1001_Model(Clone) [animation]: Idle");
        run.Shows(1, Arena + "UI_Arena_Face_1/HP: 29");
        string[] lines = run.Output.Split('\n');
        Assert.Equal(new[] { false, false, true }, Enumerable.Range(0, lines.Length - 1).Where(i => lines[i].StartsWith("> find")).Select(i => lines[i + 1].StartsWith("found " + Footman)));
    }
}
