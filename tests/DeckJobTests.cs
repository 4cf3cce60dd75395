using System.Linq;
using GameServerStandIn;
using ProtoBufLobby_CardBook;
using ProtoBufLobby_DeckSkin;
using ProtoHeaderPackage;
using Xunit;

/// <summary>The hero, deck and card jobs (issue 11), each from the start through the login scenario.</summary>
public class DeckJobTests
{
    const string Deck = "UI_Root_Lobby/UI_Canvas_Lobby/UI_Deck_Skin(Clone)/UI_Deck/";
    const string CardBook = "UI_Root_Lobby/UI_Canvas_Lobby/UI_Card_Book(Clone)/";
    const string Popup = "UI_Popup(Clone)/UI_Common_Popup/Text_Contents: ";

    static T[] Sent<T>(GameRun run, EnumPacketGroup group, int index)
    {
        return run.Requests.Where(r => r.Group == group && r.PacketIndex == index).Select(r => (T)r.Message).ToArray();
    }

    [Fact]
    public void J18PicksAHeroJobAndADeck()
    {
        GameRun run = GameRun.File("J18.xml", "J18.txt");

        Assert.True(run.Screens.Count == 3, run.Output);
        Assert.Contains(Deck + "Object_Job/Text_Job: Knight", run.Screens[0]);
        Assert.Contains(Deck + "Object_Deck_List/Button_Deck_1/Text_Deck_Name: Knight 1", run.Screens[0]);
        Assert.Contains(Deck + "Object_Deck_List/Button_Deck_2/Text_Deck_Name: Rush", run.Screens[0]);
        Assert.Contains(Deck + "Text_Lv: LV 3", run.Screens[0]);
        Assert.Contains(Deck + "Object_Hero_Ability/Text_Ability_Name: Field Supply", run.Screens[0]);
        Assert.Contains(Deck + "Object_Deck_List/Button_Deck_2/Text_Deck_Name: Archers", run.Screens[1]);
        Assert.Contains(Deck + "Object_Hero_Ability/Text_Ability_Name: Fire Shot", run.Screens[1]);

        ProtoLobby_DeckSkin.ProtoChangeHeroAndDeck_Req choice = Assert.Single(Sent<ProtoLobby_DeckSkin>(run, EnumPacketGroup.ePacket_Group_Lobby_Deck_Skin, 1025)).proto_change_hero_and_deck_req;
        Assert.Equal((2, 1, 1), (choice.hero_job, choice.hero_skin, choice.deck_seq));
        Assert.Contains("/UI_Lobby_Main_Menu(Clone)/Object_Hero_Info/Text_Name:", run.Screens[2]);
    }

    [Fact]
    public void J19BuysASkinAfterRefusingOneTooDearAndAppliesIt()
    {
        GameRun run = GameRun.File("J19.xml", "J19.txt");

        Assert.True(run.Screens.Count == 4, run.Output);
        // 600 jewels: skin 3 (2000) is refused by the client, skin 2 (500) is bought
        Assert.Contains(Popup + "Not enough jewels.", run.Screens[0]);
        Assert.Contains(Popup + "The skin was bought.", run.Screens[1]);
        Assert.Contains("/UI_Skin/Text_Jewel: 100", run.Screens[1]);
        ProtoLobby_DeckSkin.ProtoBuySkin_Req buy = Assert.Single(Sent<ProtoLobby_DeckSkin>(run, EnumPacketGroup.ePacket_Group_Lobby_Deck_Skin, 3073)).proto_buy_skin_req;
        Assert.Equal((1, 2), (buy.job, buy.skin));

        // the skin info now owns skin 2: it applies
        Assert.Contains("/UI_Skin/Button_Confirm/Text_Confirm: Apply", run.Screens[2]);
        ProtoLobby_DeckSkin.ProtoChangeHeroSkin_Req change = Assert.Single(Sent<ProtoLobby_DeckSkin>(run, EnumPacketGroup.ePacket_Group_Lobby_Deck_Skin, 1537)).proto_change_hero_skin_req;
        Assert.Equal((1, 2), (change.hero_job, change.hero_skin));
        Assert.Contains(Deck + "Object_Job/Text_Job: Knight", run.Screens[3]);
    }

    [Fact]
    public void J20EditsADeckWithinItsLimitsAndSavesIt()
    {
        GameRun run = GameRun.File("J20.xml", "J20.txt");

        Assert.True(run.Screens.Count == 4, run.Output);
        // a Footman is added (39); a fourth Footman (three owned) and a fourth Shield Guard (three at most) are not
        Assert.Contains(CardBook + "Text_Selected_Card_Count: 39/40", run.Screens[0]);
        Assert.Contains("Content/UI_Card_Unit(Clone)/UI_Card_Name(Clone)/Text_Name: Shield Guard\n" + CardBook + "UI_Deck/Scroll View/Viewport/Content/UI_Card_Unit(Clone)/UI_Card_Name(Clone)/Text_Count: X3", run.Screens[0]);
        // an Archer makes 40; a Slinger is refused
        Assert.Contains(CardBook + "Text_Selected_Card_Count: 40/40", run.Screens[1]);
        Assert.Contains("Popup_Message(Clone)/Text_Message: A deck holds at most 40 cards.", run.Screens[1]);
        Assert.Contains(Popup + "Save the deck?", run.Screens[2]);

        ProtoLobby_CardBook.ProtoModUserDeck_Req saved = Assert.Single(Sent<ProtoLobby_CardBook>(run, EnumPacketGroup.ePacket_Group_Lobby_Card_Book, 1537)).proto_mod_user_deck_req;
        Assert.Equal((1, 0), (saved.hero_job, saved.deck_seq));
        Assert.Equal(GameDefine.MAX_CARD_COUNT_IN_DECK, saved.card_list.Sum(c => c.card_count));
        var counts = saved.card_list.ToDictionary(c => c.card_index, c => c.card_count);
        Assert.Equal((3, 3, 3, 2, 2), (counts["1001"], counts["1002"], counts["1003"], counts["1005"], counts["2003"]));
        Assert.Contains(Deck + "Object_Deck_List/Button_Deck_1/Text_Deck_Name: Knight 1", run.Screens[3]);
    }
}
