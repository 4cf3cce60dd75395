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
}
