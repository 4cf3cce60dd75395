using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using ProtoBufInGame_Card;
using ProtoBufInGame_Gesture;
using ProtoBufInGame_Hero;
using ProtoBufInGame_Info;
using ProtoBufInGame_Manager;
using ProtoBufInGame_Mulligan;
using ProtoBufInGame_Turn;
using ProtoBufInGame_Unit;
using ProtoBufLobby_ConnectRoom;
using ProtoBufLobby_MainMenu;
using ProtoCommon;
using ProtoGameRoom;
using ProtoHeaderPackage;
using Xunit;

/// <summary>The battle jobs: a ranked battle from matchmaking to the result, each run from the start (the room server's
/// side of one short game is stubs/GameServer/scenarios/battle.xml), and the rules the jobs rest on.</summary>
public class BattleJobTests
{
    const string Arena = "UI_Root_Arena(Clone)/UI_Canvas_Arena/UI_Arena/";
    const string Hand = Arena + "UI_Hand_0/CardPivot/";
    const string Top = "UI_Root_Arena(Clone)/UI_Canvas_Top/";
    const string Result = Top + "UI_Battle_Result(Clone)/";
    const string MainMenu = "UI_Root_Lobby/UI_Canvas_Lobby/UI_Lobby_Main_Menu(Clone)/";

    /// <summary>The names of the cards in the own hand, in order.</summary>
    static string[] HandOf(GameRun run, int screen)
    {
        return Regex.Matches(run.Screens[screen], Regex.Escape(Hand) + @"UI_Card_\w+\(Clone\)/UI_Card_Front/Image_Description/Text_Name: (.*)").Select(m => m.Groups[1].Value.Trim()).ToArray();
    }

    /// <summary>The units' attack/hit points their stat HUDs show, in the pool's order.</summary>
    static string[] UnitsOf(GameRun run, int screen)
    {
        return Regex.Matches(run.Screens[screen], @"UI_HUD_Unit_Stat\(Clone\)/Text_AT: (\d+)\s*\n.*UI_HUD_Unit_Stat\(Clone\)/Text_HP: (\d+)").Select(m => m.Groups[1].Value + "/" + m.Groups[2].Value).ToArray();
    }

    /// <summary>A job's run, which throws nothing in the client.</summary>
    static GameRun Played(string scenario, string input)
    {
        GameRun run = GameRun.File(scenario, input);
        Assert.False(run.Output.Contains("Exception"), run.Output);
        return run;
    }

    static GameRun Battle(string input)
    {
        return Played("battle.xml", input);
    }

    [Fact]
    public void J17_RankedMatchingWaitsAndItsCancelLeavesTheRoom()
    {
        GameRun run = Played("J17.xml", "J17.txt");

        Assert.Equal(EnumBattleType.eRankedMatch, Assert.Single(run.Sent<ProtoLobby_MainMenu>(EnumPacketGroup.ePacket_Group_Lobby_MainMenu, 1025)).proto_battle_join_req.battle_type);
        run.Shows(0, "UI_Matching(Clone)/Object_User_Info/User_Info_1/Text_User_Name: Guest");
        run.Shows(0, "UI_Matching(Clone)/Object_State_Info/Text_Expected_Time_Value: 30<size=30>s</size>");
        Assert.Equal(1, Assert.Single(run.Sent<ProtoLobby_GameRoom>(EnumPacketGroup.ePacket_Group_Lobby_Game_Room, 1537)).proto_exit_room_req.req);
        run.Shows(1, MainMenu + "Object_Hero_Info/Text_Name: Knight");
        run.Lacks(1, "UI_Matching");
    }

    [Fact]
    public void J71_TheRoomPushConnectsTheRoomWhoseStartLoadsTheArena()
    {
        GameRun run = Battle("J71.txt");

        // the lobby's push named the room: the client asks the room server for it with the room's key
        ProtoLobby_ConnectRoom connect = Assert.Single(run.Sent<ProtoLobby_ConnectRoom>(EnumPacketGroup.ePacket_Group_Lobby_Connect_Room, 1025));
        Assert.Equal(("room-1", "game-me"), (connect.proto_room_connect_req.room_uuid, connect.proto_room_connect_req.room_key));
        Assert.Contains(run.Requests, r => r.Server == GameServerStandIn.ServerRole.Room && r.Group == EnumPacketGroup.ePacket_Group_Lobby_Connect_Room);
        // the arena with the start-game data: the players, their heroes' hit points and points, the turn limit
        run.Shows(0, "-- screen: Scene_Arena");
        run.Shows(0, Arena + "UI_Arena_Face_0/Text_UserName: Guest");
        run.Shows(0, Arena + "UI_Arena_Face_1/Text_UserName: Rival");
        run.Shows(0, Arena + "UI_Arena_Face_0/HP: 30");
        run.Shows(0, Arena + "UI_Arena_Face_1/HP: 12");
        run.Shows(0, Arena + "UI_Arena_Mana_0/Text_Elixir: 1/<size=60%>1</size>");
        Assert.Contains(run.Requests, r => r.Group == EnumPacketGroup.ePacket_Group_Manager_Notice && r.PacketIndex == 1025
            && ((ProtoBufManager_Notice.ProtoManager_Notice)r.Message).proto_change_connection_state_req.connect_state == EnumUserConnectionState.eBattle);
    }

    [Fact]
    public void B0_TheArenaChangesSceneAndAfterTheIntroSaysItIsInWhichStartsTheSequence()
    {
        GameRun run = Battle("B0.txt");

        // during the intro the directing canvas is up and the battle UI hidden; afterwards the reverse
        Assert.Contains("found UI_Root_Arena(Clone)/UI_Canvas_Directing/Image_Touch", run.Output);
        string afterIntro = run.Output.Substring(run.Output.IndexOf("> wait Object_Single"));
        Assert.Contains("Player: no active object Image_Touch", afterIntro);
        Assert.Contains("found " + Arena.TrimEnd('/'), afterIntro);
        // change scene first, then into the arena; its answer set the sequence, so the numbered mulligan push opened
        var room = run.Requests.Where(r => r.Group == EnumPacketGroup.ePacket_Group_InGame_Manager).Select(r => r.PacketIndex).ToArray();
        Assert.Equal(new[] { 2049, 513 }, room);
        Assert.Equal(1, run.Sent<ProtoInGame_Manager>(EnumPacketGroup.ePacket_Group_InGame_Manager, 2049)[0].proto_change_scene_req.req);
        run.Shows(0, Top + "UI_Mulligan(Clone)/Object_Single/Text_Priority: You go first.");
    }

    [Fact]
    public void B1_TheMulliganChangesTheMarkedCardAndTheReadyPushStartsTheGame()
    {
        GameRun run = Battle("B1.txt");

        run.Shows(0, Top + "UI_Mulligan(Clone)/Object_Single/Content/UI_Card_Unit(Clone)/UI_Card_Front/Image_Description/Text_Name: Knight Captain");
        run.Shows(0, Top + "UI_Mulligan(Clone)/Object_Single/Object_RemainTime/Text_RemainTime_Value: ");
        Assert.Contains("found " + Top + "UI_Mulligan(Clone)/Object_Single/Content/UI_Card_Unit(Clone)/UI_Ban(Clone)", run.Output);
        Assert.Equal(new[] { "c4" }, Assert.Single(run.Sent<ProtoInGame_Mulligan>(EnumPacketGroup.ePacket_Group_InGame_Mulligan, 1025)).proto_change_card_in_deck_req.hand_card_uuid);
        // Knight Captain changed for Shield Guard; the mulligan gone, turn 0 mine
        Assert.Equal(new[] { "Footman", "Slinger", "Fire Bolt", "Shield Guard" }, HandOf(run, 1));
        run.Lacks(1, "UI_Mulligan");
        run.Shows(1, Arena + "UI_Arena_TurnEnd/Text_Current_Turn: End Turn");
        run.Shows(1, Arena + "Object_Current_Turn/Text_Turn: <color=\"white\"><size=70%>TURN</size>  1/1</color>");
    }

    [Fact]
    public void B21_TheSpectatorsAreCounted()
    {
        GameRun run = Battle("B21.txt");

        run.Shows(0, Arena + "Observer_Info/User_Count: 2");
    }

    [Fact]
    public void B2_AUnitCardGoesOntoTheBackLineButNotTheDearerFrontLine()
    {
        GameRun run = Battle("B2.txt");

        // 2 elixir: the front line would cost 2 + 1; refused, the card back in the hand
        run.Shows(0, Top + "UI_Message_Box(Clone)/Text_Message: Not enough elixir to place the unit there.");
        Assert.Contains("Shield Guard", HandOf(run, 0));
        // the back line: played, summoned, the points synced
        ProtoInGame_Card.ProtoPutCard_Req put = Assert.Single(run.Sent<ProtoInGame_Card>(EnumPacketGroup.ePacket_Group_InGame_Card, 513)).proto_put_card_req;
        Assert.Equal(("c5", 0, EnumSummonState.eNeedSummon, ""), (put.card_uuid, put.line, put.summon_state, put.target_card_uuid));
        Assert.DoesNotContain("Shield Guard", HandOf(run, 1));
        Assert.Equal(new[] { "1/3" }, UnitsOf(run, 1));
        run.Shows(1, Arena + "UI_Arena_Mana_0/Text_Elixir: 0/<size=60%>2</size>");
        // the card held was shown to the opponent, and let go
        Assert.Equal(ProtoInGame_Gesture.EnumSomethingType.eCard, run.Sent<ProtoInGame_Gesture>(EnumPacketGroup.ePacket_Group_InGame_Gesture, 513)[0].proto_pick_something_req.something_type);
        Assert.Equal(2, run.Sent<ProtoInGame_Gesture>(EnumPacketGroup.ePacket_Group_InGame_Gesture, 10001).Length);
    }

    [Fact]
    public void B3_ASummonEffectsTargetIsChosenOrCancelled()
    {
        GameRun run = Battle("B3.txt");

        // Slinger stands on the front line and asks for a target
        run.Shows(0, Top + "UI_Message_Box2(Clone)/Text_Message: Choose a target");
        Assert.Contains("2/2", UnitsOf(run, 0));
        // a touch on nothing: cancelled, the unit gone, the card in the hand, nothing sent
        run.Lacks(1, "UI_Message_Box2");
        Assert.DoesNotContain("2/2", UnitsOf(run, 1));
        Assert.Contains("Slinger", HandOf(run, 1));
        // again, the enemy hero chosen: played with that target; the effect's damage shown
        ProtoInGame_Card.ProtoPutCard_Req put = Assert.Single(run.Sent<ProtoInGame_Card>(EnumPacketGroup.ePacket_Group_InGame_Card, 513).Where(m => m.proto_put_card_req.card_uuid == "c2")).proto_put_card_req;
        Assert.Equal((1, "hero-op", EnumSummonState.eAlreadySummon), (put.line, put.target_card_uuid, put.summon_state));
        run.Shows(2, Arena + "UI_Arena_Face_1/HP: 10");
        run.Shows(2, Arena + "UI_Arena_Mana_0/Text_Elixir: 0/<size=60%>8</size>");
        Assert.Contains("2/2", UnitsOf(run, 2));
    }

    [Fact]
    public void B4_ASpellGoesOnlyOnATargetItsRulesAllow()
    {
        GameRun run = Battle("B4.txt");

        // Fire Bolt (an enemy unit or hero) onto the own Shield Guard: no target, back in the hand
        Assert.Contains("Fire Bolt", HandOf(run, 0));
        // onto the enemy Archer: cast at it; Archer takes 3 and dies, the spell points synced
        ProtoInGame_Card.ProtoPutCard_Req put = Assert.Single(run.Sent<ProtoInGame_Card>(EnumPacketGroup.ePacket_Group_InGame_Card, 513).Where(m => m.proto_put_card_req.card_uuid == "c3")).proto_put_card_req;
        Assert.Equal("o1", put.target_card_uuid);
        run.Shows(1, "DamageHudPool/UI_HUD_Damage(Clone)/Text_Damage: -3");
        Assert.DoesNotContain("Fire Bolt", HandOf(run, 2));
        Assert.DoesNotContain("3/2", UnitsOf(run, 2));
        run.Shows(2, Arena + "UI_Arena_Mana_0/Text_Mana: 2/<size=60%>3</size>");
        // the aim was shown to the opponent from the own hero
        Assert.Contains(run.Sent<ProtoInGame_Gesture>(EnumPacketGroup.ePacket_Group_InGame_Gesture, 2561), m => m.proto_touch_start_req.start_uuid == "hero-me" && m.proto_touch_start_req.end_uuid == "o1");
    }

    [Fact]
    public void B5_AnExtraCardCostsFourElixirOnceATurn()
    {
        GameRun run = Battle("B5.txt");

        Assert.Equal(1, Assert.Single(run.Sent<ProtoInGame_Card>(EnumPacketGroup.ePacket_Group_InGame_Card, 1025)).proto_get_card_req.type);
        Assert.Equal(new[] { "Footman", "Slinger", "Fire Bolt", "Skeleton", "Footman" }, HandOf(run, 0));
        run.Shows(0, Arena + "UI_Arena_Mana_0/Text_Elixir: 4/<size=60%>8</size>");
    }

    [Fact]
    public void B6_AUnitAttacksUnlessSummonedThisTurnAndTheHitPointsChange()
    {
        GameRun run = Battle("B6.txt");

        run.Shows(0, Top + "UI_Message_Box(Clone)/Text_Message: A unit cannot attack on the turn it is summoned.");
        ProtoInGame_Unit.ProtoGeneralAttack_Req attack = Assert.Single(run.Sent<ProtoInGame_Unit>(EnumPacketGroup.ePacket_Group_InGame_Unit, 1025)).proto_general_attack_req;
        Assert.Equal(("c5", "o2"), (attack.attack_unit_uuid, attack.target_unit_uuid));
        // War Hound (4/3 with Rally) is left with 2, Shield Guard (1/3) falls to its counter-attack
        Assert.Equal(new[] { "4/2", "2/2" }, UnitsOf(run, 2));
        // the damage shown goes back to its pool once its tweens have played
        run.Shows(1, "UI_HUD_Damage(Clone)/Text_Damage: -1");
        run.Lacks(2, "UI_HUD_Damage(Clone)/Text_Damage");
    }

    [Fact]
    public void B6_AUnitMadeTwiceDealsItsAttackOnce()
    {
        GameRun run = Played("B6-hero.xml", "B6-hero.txt");

        // Slinger's cancelled placement made its unit once more; its attack of 2 takes the enemy hero from 10 to 8
        ProtoInGame_Unit.ProtoGeneralAttack_Req attack = Assert.Single(run.Sent<ProtoInGame_Unit>(EnumPacketGroup.ePacket_Group_InGame_Unit, 1025)).proto_general_attack_req;
        Assert.Equal(("c2", "hero-op"), (attack.attack_unit_uuid, attack.target_unit_uuid));
        run.Shows(0, Arena + "UI_Arena_Face_1/HP: 8");
    }

    [Fact]
    public void B7_TheHeroSkillIsUsedOnceATurn()
    {
        GameRun run = Battle("B7.txt");

        Assert.Equal("", Assert.Single(run.Sent<ProtoInGame_Hero>(EnumPacketGroup.ePacket_Group_InGame_Hero, 513)).proto_hero_ability_req.target_uuid);
        Assert.Contains("Study", HandOf(run, 0));
    }

    [Fact]
    public void B8_TheTurnEndsAndPastTheLimitTheTurnStartsWithDamage()
    {
        GameRun run = Battle("B8.txt");

        run.Shows(0, Arena + "Object_Current_Turn/Text_Turn: <color=\"white\"><size=70%>TURN</size>  1/1</color>");
        ProtoInGame_Turn.ProtoTurnEnd_Req end = Assert.Single(run.Sent<ProtoInGame_Turn>(EnumPacketGroup.ePacket_Group_InGame_Turn, 513)).proto_turn_end_req;
        Assert.Equal((1, 0), (end.trun, end.is_turn_expired));
        // turn 2 is past the limit: its damage shown, the hero hit, the turn count red, the time left shown
        run.Shows(1, Arena + "UI_Turn_Limit(Clone)/Text_Damage: -2");
        run.Shows(2, Arena + "UI_Arena_Face_0/HP: 28");
        run.Shows(2, Arena + "Object_Current_Turn/Text_Turn: <color=\"red\"><size=70%>TURN</size>  2/1</color>");
        run.Shows(2, Arena + "UI_Arena_TurnEnd/Turn_Limit_Time/Text_Time: ");
        run.Shows(2, Arena + "UI_Arena_TurnEnd/Text_Current_Turn: End Turn");
    }

    [Fact]
    public void B9_TheRoomsPushesChangeWhatIsShown()
    {
        GameRun run = Battle("B9.txt");

        // the opponent's turn: its two units with Rally's values, its points; turn 2: the card drawn, the own points
        Assert.Equal(new[] { "1/3", "3/2", "4/3" }, UnitsOf(run, 0));
        run.Shows(0, Arena + "UI_Arena_Mana_1/Text_Mana: 1/<size=60%>3</size>");
        Assert.Contains("Skeleton", HandOf(run, 0));
        run.Shows(0, Arena + "UI_Arena_Mana_0/Text_Elixir: 8/<size=60%>8</size>");
        // Rally's buff on War Hound, on its big card
        run.Shows(1, Top + "UI_Bigcard_Front(Clone)/Buff_Info/Text_Buff: +1 attack, +1 health");
        // the spell results (the enemy hero hit by Slinger, Archer by Fire Bolt) and Archer's death
        run.Shows(2, Arena + "UI_Arena_Face_1/HP: 10");
        Assert.Equal(new[] { "1/3", "4/3", "2/2" }, UnitsOf(run, 2));
    }

    [Fact]
    public void B10_GesturesGoToTheOpponentAndTheOpponentsArrive()
    {
        GameRun run = Battle("B10.txt");

        // the opponent's pointing at the own hero drew the arrow; the own touch took it away
        Assert.True(run.Output.Contains("found UI_Arrow_Indicate(Clone)"), run.Output);
        Assert.Contains("Player: no active object UI_Arrow_Indicate", run.Output);
        // the card held was shown to the opponent, and let go
        ProtoInGame_Gesture.ProtoPickSomething_Req pick = Assert.Single(run.Sent<ProtoInGame_Gesture>(EnumPacketGroup.ePacket_Group_InGame_Gesture, 513)).proto_pick_something_req;
        Assert.Equal((ProtoInGame_Gesture.EnumSomethingType.eCard, "c1"), (pick.something_type, pick.something_uuid));
        Assert.Single(run.Sent<ProtoInGame_Gesture>(EnumPacketGroup.ePacket_Group_InGame_Gesture, 10001));
    }

    [Fact]
    public void B11_EmotesAreSentAndShownTheBlockedChatIsNotAndAnIdleTurnSendsOne()
    {
        GameRun run = Battle("B11.txt");

        int[] sent = run.Sent<ProtoInGame_Hero>(EnumPacketGroup.ePacket_Group_InGame_Hero, 1025).Select(m => m.proto_hero_message_req.message_index).ToArray();
        Assert.Equal(new[] { 1, 50 }, sent);
        run.Shows(0, Arena + "UI_Arena_Face_0/Text_Message: Well played.");
        run.Shows(0, Arena + "UI_Arena_Face_1/Text_Message: Hello.");
        run.Shows(1, Arena + "UI_Arena_Face_1/CharacterView/Button_Block/Text_Block: Block Chat");
        // the idle emote shown; the opponent's answer to it hidden by the block
        run.Shows(2, Arena + "UI_Arena_Face_0/Text_Message: My turn.");
        run.Shows(2, Arena + "UI_Arena_Face_1/Text_Message: Hello.");
    }

    [Fact]
    public void B12_CardsAndUnitsAreInspected()
    {
        GameRun run = Battle("B12.txt");

        const string Held = Top + "Object_Pivots/UI_Hand_CardView_Pivot_0/UI_Card_Unit(Clone)/";
        run.Shows(0, Held + "UI_Card_Attack_Type(Clone)/Text_Attack_Type: Ranged");
        run.Shows(0, Held + "UI_Card_ToolTip(Clone)/Text_Description: Summon: takes effect when the unit is placed.");
        run.Shows(0, Held + "UI_Card_ToolTip(Clone)/Text_Description: Deals damage.");
        run.Shows(1, Top + "UI_Bigcard_Front(Clone)/Text_Name: Shield Guard");
        run.Shows(1, Top + "UI_Bigcard_Front(Clone)/UI_Card_Attack_Type(Clone)/Text_Attack_Type: Melee");
        Assert.Contains("Player: no active object UI_Bigcard_Front", run.Output);
    }

    [Fact]
    public void B13_SurrenderEndsTheGameLost()
    {
        GameRun run = Battle("B13.txt");

        run.Shows(0, "UI_Root_Arena(Clone)/UI_Canvas_Arena/UI_Surrender(Clone)/Text_Message: Surrender this game?");
        Assert.Equal(ProtoInGame_Manager.ProtoExitGame_Req.EnumExitType.eNormalExit, Assert.Single(run.Sent<ProtoInGame_Manager>(EnumPacketGroup.ePacket_Group_InGame_Manager, 1537)).proto_exit_game_req._exit_type);
        Assert.Contains("GoogleAnalyticsV4: LogEvent PlayEvent RankedMatch Lose 1", run.Output);
        run.Shows(1, Result + "Object_Exp/Text_Lv: Lv.1");
        run.Shows(1, Result + "Object_Reward/Object_Reward_1/Object_Contents/Text_Value: <color=#ffffff>0");
        Assert.Single(run.Sent<ProtoInGame_Manager>(EnumPacketGroup.ePacket_Group_InGame_Manager, 2561));
        run.Shows(2, MainMenu + "Object_Hero_Info/Text_Name: Knight");
    }

    [Fact]
    public void B14_TheWonGameShowsItsResultAndGoesBackToTheMainMenu()
    {
        GameRun run = Battle("B14.txt");

        Assert.Contains("GoogleAnalyticsV4: LogEvent PlayEvent RankedMatch Win 1", run.Output);
        run.Shows(0, Result + "Object_Reward/Object_Reward_1/Object_Contents/Text_Value: <color=#00ff00>+30");
        run.Shows(0, Result + "Object_Reward/Object_Reward_2/Object_Contents/Text_Value: <color=#00BFFF>+5");
        run.Shows(0, Result + "Object_Reward/Object_Reward_3/Object_Contents/Text_Value: Small Box");
        run.Shows(0, Result + "Object_Exp/Text_Lv: Lv.2");
        Assert.Single(run.Sent<ProtoBufLobby_Mission.ProtoLobby_Mission>(EnumPacketGroup.ePacket_Group_Lobby_Mission, 2561));
        Assert.Equal(1, Assert.Single(run.Sent<ProtoInGame_Manager>(EnumPacketGroup.ePacket_Group_InGame_Manager, 2561)).proto_finish_game_req.req);
        run.Shows(1, "-- screen: Scene_Lobby");
        run.Shows(1, MainMenu + "Object_Hero_Info/Text_Name: Knight");
    }

    [Fact]
    public void B19_J08_AGameIsResumedAtLoginAndASequenceGapIsAskedFor()
    {
        GameRun run = Played("B19.xml", "B19.txt");

        ProtoLobby_ConnectRoom again = Assert.Single(run.Sent<ProtoLobby_ConnectRoom>(EnumPacketGroup.ePacket_Group_Lobby_Connect_Room, 2049));
        Assert.Equal(("room-1", "game-me"), (again.proto_room_new_connect_req.room_uuid, again.proto_room_new_connect_req.room_key));
        Assert.Single(run.Sent<ProtoInGame_Info>(EnumPacketGroup.ePacket_Group_InGame_Info, 513));
        Assert.Empty(run.Sent<ProtoInGame_Manager>(EnumPacketGroup.ePacket_Group_InGame_Manager, 513));
        // the packets after the game's 30 asked for; 33 came after 31, so again from 31
        Assert.Equal(new[] { 30, 31 }, run.Sent<ProtoInGame_Info>(EnumPacketGroup.ePacket_Group_InGame_Info, 1537).Select(m => m.proto_lost_packet_req.message_seq));
        // the game as it stands: hands, units, turn, and what the packets sent again set
        Assert.Equal(new[] { "Footman", "Fire Bolt" }, HandOf(run, 0));
        Assert.Equal(new[] { "1/3", "3/2" }, UnitsOf(run, 0));
        run.Shows(0, Arena + "Object_Current_Turn/Text_Turn: <color=\"white\"><size=70%>TURN</size>  3/10</color>");
        run.Shows(0, Arena + "UI_Arena_TurnEnd/Text_Current_Turn: End Turn");
        run.Shows(0, Arena + "UI_Arena_Face_0/HP: 26");
        run.Shows(0, Arena + "UI_Arena_Face_1/HP: 7");
        run.Shows(0, Arena + "UI_Arena_Mana_0/Text_Elixir: 5/<size=60%>5</size>");
    }

    [Fact]
    public void Rules_FullLinesAnUntargetableUnitTooLittleElixirAndAnEarlyNumberedPushAreRefused()
    {
        GameRun run = Played("battle-rules.xml", "battle-rules.txt");

        // the numbered push that came before the game's sequence (30) was known was dropped: its 9 elixir never showed
        Assert.DoesNotContain("Text_Elixir: 9/", run.Output);
        Assert.Equal(new[] { 30 }, run.Sent<ProtoInGame_Info>(EnumPacketGroup.ePacket_Group_InGame_Info, 1537).Select(m => m.proto_lost_packet_req.message_seq));
        // a unit card onto a full line (4 at the back, 3 at the front) is not played; a spell finds no target in a unit
        // under c0303 but goes at the enemy hero
        ProtoInGame_Card.ProtoPutCard_Req put = Assert.Single(run.Sent<ProtoInGame_Card>(EnumPacketGroup.ePacket_Group_InGame_Card, 513)).proto_put_card_req;
        Assert.Equal(("c3", "hero-op"), (put.card_uuid, put.target_card_uuid));
        Assert.Equal(new[] { "Footman", "Fire Bolt" }, HandOf(run, 1));
        // nor can that unit be attacked; the hero can
        run.Shows(2, Top + "UI_Message_Box(Clone)/Text_Message: This unit cannot be attacked.");
        ProtoInGame_Unit.ProtoGeneralAttack_Req attack = Assert.Single(run.Sent<ProtoInGame_Unit>(EnumPacketGroup.ePacket_Group_InGame_Unit, 1025)).proto_general_attack_req;
        Assert.Equal(("r1", "hero-op"), (attack.attack_unit_uuid, attack.target_unit_uuid));
        // 3 elixir: no extra card asked for
        Assert.Empty(run.Sent<ProtoInGame_Card>(EnumPacketGroup.ePacket_Group_InGame_Card, 1025));
    }
}
