using System.Linq;
using ProtoHeaderPackage;
using Xunit;

/// <summary>Issue 12's jobs: shop, purchases, rewards, missions and coupons, each run from the start, logged in.</summary>
public class ShopJobTests
{
    /// <summary>Asserts that screen number <paramref name="screen"/> shows the text; on failure prints the whole run.</summary>
    static void Shows(GameRun run, int screen, string text)
    {
        Assert.True(run.Screens.Count > screen && run.Screens[screen].Contains(text), "screen " + screen + " lacks " + text + "\n" + run.Output);
    }

    [Fact]
    public void J28_ShopShowsTheInventoryAnswersBoughtItemsAsSoldOut()
    {
        GameRun run = GameRun.File("shop.xml", "shop.txt");

        Assert.Contains(run.Requests, r => r.Group == EnumPacketGroup.ePacket_Group_Lobby_Shop && r.PacketIndex == 513);
        Shows(run, 0, "/UI_Shop(Clone)/Tab_Special/Object_Special_Pack_1/Text_Price: <color=#D03D3DFF>Sold out</color>");
        Shows(run, 0, "/UI_Shop(Clone)/Tab_Special/Object_Special_Pack_2/Text_Price: -");
        Shows(run, 1, "/Tab_JobPack/Content/Image_Tab1/Text_Price: <color=#D03D3DFF>Sold out</color>");
        Shows(run, 1, "/Tab_JobPack/Content/Image_Tab2/Text_Price: -");
    }

    [Fact]
    public void J29_CardPackTooDearIsRefusedByTheClientAndTheBoughtPacksCardsAreRevealed()
    {
        GameRun run = GameRun.File("shop-card-pack.xml", "shop-card-pack.txt");

        // 500 jewels: the 2000-jewel pack is refused before anything is sent; only pack 0 is bought
        Shows(run, 0, "/Text_Contents: Not enough jewels.");
        var buy = Assert.Single(run.Requests, r => r.Group == EnumPacketGroup.ePacket_Group_Lobby_Shop && r.PacketIndex == 11001);
        Assert.Equal(0, ((ProtoBufLobby_Shop.ProtoLobby_Shop)buy.Message).proto_buy_card_pack_req.product_index);
        Shows(run, 1, "/Popup_Buy_Pack(Clone)/Text_Content: Buy a Card Pack?\\n<sprite=5> 200");
        // the opened pack shows its first card, then all three with their grades, and the jewels left
        Shows(run, 2, "/Pivot_Card/UI_Card_Unit(Clone)/UI_Card_Front/Image_Description/Text_Name: Footman");
        Shows(run, 3, "/Object_Result/Content/UI_Card_Unit(Clone)/UI_Card_Front/Image_Description/Text_Name: Slinger");
        Shows(run, 3, "/Object_Result/Content/UI_Card_Spell(Clone)/UI_Card_Front/Image_Description/Text_Name: Fire Bolt");
        Shows(run, 3, "/Object_Result/Text_Result:  <color=#d9d9d9>Normal x1</color> <color=#5dd9ff>Rare x1</color>");
        Shows(run, 3, "/UI_Shop(Clone)/Text_Jewel: 300");
    }
}
