using System.Linq;
using ProtoHeaderPackage;
using Xunit;

/// <summary>Issue 12's jobs: shop, purchases, rewards, missions and coupons, each run from the start, logged in.</summary>
public class ShopJobTests
{
    [Fact]
    public void J28_ShopShowsTheInventoryAnswersBoughtItemsAsSoldOut()
    {
        GameRun run = GameRun.File("shop.xml", "shop.txt");

        Assert.Contains(run.Requests, r => r.Group == EnumPacketGroup.ePacket_Group_Lobby_Shop && r.PacketIndex == 513);
        Assert.True(run.Screens.Count == 2, run.Output);
        Assert.Contains("/UI_Shop(Clone)/Tab_Special/Object_Special_Pack_1/Text_Price: <color=#D03D3DFF>Sold out</color>", run.Screens[0]);
        Assert.Contains("/UI_Shop(Clone)/Tab_Special/Object_Special_Pack_2/Text_Price: -", run.Screens[0]);
        Assert.Contains("/Tab_JobPack/Content/Image_Tab1/Text_Price: <color=#D03D3DFF>Sold out</color>", run.Screens[1]);
        Assert.Contains("/Tab_JobPack/Content/Image_Tab2/Text_Price: -", run.Screens[1]);
    }
}
