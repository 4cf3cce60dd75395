/*
 * Runs the lobby shop screen: tab switching, card packs paid in jewels through the lobby server,
 * and store products (jewels, special packs, job packs) bought through Purchaser. Initialize runs
 * once to wire the back button, the tabs and every product box into cardpackInfo and
 * gameProductInfo, then hides the screen. Activation shows it, subscribes to lobby-server
 * messages, fills prices from the store and asks the server for the shop inventory. Server replies
 * come in through on_message and on_protobuf_message, which set up the special and job-pack boxes
 * or play the card-pack opening events. Store purchases report back through IAPResult. Each
 * Activation must be paired with a DeActivation so the message handler is attached only once.
 */
using FreeNet;
using ProtoBufLobby_Shop;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.Purchasing;
using UnityEngine;

/// <summary>
/// The screen's lifecycle is driven from outside: Initialize once, then matched Activation and
/// DeActivation calls. The back action pushed in Activation is one path to DeActivation.
/// </summary>
public class LobbyShop : MonoBehaviour
{
    /// <summary>
    /// Label for the user's jewel balance. Initialize sets it to "0"; Activation, UpdateJewelCount
    /// and a successful card-pack purchase refresh it.
    /// </summary>
    private TextBinder textUserJewelCount;
    /// <summary>
    /// Tabs are added in the child order of Object_Tab, so a tab's seq is both its position in this
    /// control and the index used with the eShopTab casts in Initialize.
    /// </summary>
    private TabControl tabs = new TabControl();

    /// <summary>
    /// One card-pack box. index is its child position under Tab_CardPack and serves both as the
    /// price-table index in OnButtonCardPack and as the pack index handed to the buy popup.
    /// </summary>
    private class CardPackInfo
    {
        public int index { get; set; }
        public GameObject go { get; set; }
        public Button button { get; set; }
    }
    /// <summary>
    /// Filled once in Initialize. Activation and CardPackButtonActivation make every button in it
    /// clickable again.
    /// </summary>
    List<CardPackInfo> cardpackInfo = new List<CardPackInfo>();

    /// <summary>
    /// A product box sold through the store (jewel, special pack or job pack), keyed by its
    /// Purchaser product ID.
    /// </summary>
    private class GameProductInfo
    {
        public string productID { get; set; }
        public GameObject go { get; set; }
        public Button button { get; set; }
        public TextBinder textPrice { get; set; }
    }
    /// <summary>
    /// Keyed by product ID, with one entry added by each Make*Button call. Dictionary.Add throws on
    /// a repeated ID, so Initialize must not run twice on the same instance.
    /// </summary>
    Dictionary<string, GameProductInfo> gameProductInfo = new Dictionary<string, GameProductInfo>();
    /// <summary>
    /// Localized store price strings per product ID. They are cached on the first Activation that
    /// gets any products back from Purchaser and are not cleared afterward.
    /// </summary>
    Dictionary<string, string> productPrice = new Dictionary<string, string>();

	public void BindComponent()
	{
	}

	public void ReleaseComponent()
	{
	}

	/// <summary>
	/// 초기화 1회 함수.
	/// 한번만 초기화 해주면 되는 부분.
	/// </summary>
	public void Initialize()
	{
        // Must run before Activation, because it fills textUserJewelCount, the tabs' content roots
        // and gameProductInfo, all of which Activation reads.
        Button button;

        button = gameObject.GetComponentInChild<Button>("Button_Back", false);
        button.onClick.AddListener(SingletonMonoBehaviour<Scenes>.Instance.OnBackButton);

        GameObject objectTabs = gameObject.FindChild("Object_Tab", false);

        // Each child of Object_Tab becomes one tab whose seq is its child index. tab is declared
        // inside the loop so every click lambda captures its own TabInfo, not the last one
        // created.
        for (int i = 0; i < objectTabs.transform.childCount; ++i)
        {
            TabInfo tab = new TabInfo();
            tab.seq = i;
            tab.changer = new TabInfo.Changer(objectTabs.transform.GetChild(i).gameObject);

            button = objectTabs.transform.GetChild(i).gameObject.GetComponent<Button>();
            button.onClick.AddListener(() => OnButtonTab(tab));

            tabs.Add(tab);
        }

        // The eShopTab values are used as positions into tabs, so the child order of Object_Tab
        // must match that enum.
        tabs[(int)eShopTab.Special].contentsRoot = gameObject.FindChild("Tab_Special", false);
        tabs[(int)eShopTab.JobPack].contentsRoot = gameObject.FindChild("Tab_JobPack", false);
        tabs[(int)eShopTab.CardPack].contentsRoot = gameObject.FindChild("Tab_CardPack", false);
        tabs[(int)eShopTab.Jewel].contentsRoot = gameObject.FindChild("Tab_Jewel", false);

        // 카드팩 초기화

        GameObject canvasCardPack = tabs[(int)eShopTab.CardPack].contentsRoot;

        // Every child of Tab_CardPack is treated as a pack box with a Button_Product child.
        // cardpack is a fresh local on each pass, so each listener receives its own info.
        for (int i = 0; i < canvasCardPack.transform.childCount; ++i)
        {
            CardPackInfo cardpack = new CardPackInfo();
            cardpack.index = i;
            cardpack.go = canvasCardPack.transform.GetChild(i).gameObject;

            cardpack.button = cardpack.go.GetComponentInChild<Button>("Button_Product", false);
            cardpack.button.onClick.AddListener(()=>OnButtonCardPack(cardpack));

            // list
            cardpackInfo.Add(cardpack);
        }

        // 다이아 초기화

        GameObject diamondContents = tabs[(int)eShopTab.Jewel].contentsRoot.FindChild("Content", false);

        // Jewel boxes get their click listener right away. Special and job packs get theirs only
        // after the inventory reply.
        MakeJewelProductButton(diamondContents.FindChild("Object_Jewel_Box1", false), Purchaser.kProductIDJewel80);
        MakeJewelProductButton(diamondContents.FindChild("Object_Jewel_Box2", false), Purchaser.kProductIDJewel500);
        MakeJewelProductButton(diamondContents.FindChild("Object_Jewel_Box3", false), Purchaser.kProductIDJewel1200);
        MakeJewelProductButton(diamondContents.FindChild("Object_Jewel_Box4", false), Purchaser.kProductIDJewel2500);
        MakeJewelProductButton(diamondContents.FindChild("Object_Jewel_Box5", false), Purchaser.kProductIDJewel6500);
        MakeJewelProductButton(diamondContents.FindChild("Object_Jewel_Box6", false), Purchaser.kProductIDJewel14000);

        // Shows 0 until Activation copies in the stored balance.
        textUserJewelCount = TextBinder.FindObjectByName(gameObject, "Text_Jewel", false);
        textUserJewelCount.text = "0";

        // 스페셜팩 버튼 초기화

        MakeSpecialPackButton(tabs[(int)eShopTab.Special].contentsRoot.FindChild("Object_Special_Pack_1", false), Purchaser.kProductIDBeginnerPack);
        // Both special packs are registered without listeners and with blank prices;
        // on_protobuf_message decides for each pack whether to attach one.
        MakeSpecialPackButton(tabs[(int)eShopTab.Special].contentsRoot.FindChild("Object_Special_Pack_2", false), Purchaser.kProductIDFixedCharge);

        // 전직팩 구매 

        GameObject jobPacks = tabs[(int)eShopTab.JobPack].contentsRoot.FindChild("Content", false);
        
        // Job-pack boxes also start with no listener and an empty price. The inventory reply fills
        // in both.
        MakeJobPackButton(jobPacks.FindChild("Image_Tab1", false), Purchaser.kProductIDJobPack0103);
        MakeJobPackButton(jobPacks.FindChild("Image_Tab2", false), Purchaser.kProductIDJobPack0204);
        MakeJobPackButton(jobPacks.FindChild("Image_Tab3", false), Purchaser.kProductIDJobPack0607);
        MakeJobPackButton(jobPacks.FindChild("Image_Tab4", false), Purchaser.kProductIDJobPack0508);
        
        // Subscribed once here and not removed in DeActivation, so the label keeps updating while
        // the screen is hidden.
        SingletonMonoBehaviour<LobbyManager>.Instance.updateJewelCount += UpdateJewelCount;

        // 시작상태는 비 활성화
        ExObject.SetActive(gameObject, false);
	}

	/// <summary>
	/// 프로그램 종료전 1회 호출 함수.
	/// 사용중 객체를 해지해 준다.
	/// </summary>
	public void DeInitialize()
	{

	}

    /// <summary>
    /// Registers a job-pack box with a blank price. Its Button_Product listener is added later by
    /// the inventory reply, which removes and re-adds listeners on every reply.
    /// </summary>
    void MakeJobPackButton(GameObject productBox, string productID)
    {
        GameProductInfo buyInfo = new GameProductInfo();
        buyInfo.productID = productID;
        buyInfo.go = productBox;
        buyInfo.button = productBox.GetComponentInChild<Button>("Button_Product", false);
        buyInfo.textPrice = TextBinder.FindObjectByName(productBox, "Text_Price", false);
        buyInfo.textPrice.text = string.Empty;
        gameProductInfo.Add(productID, buyInfo);
    }

    // 버튼은 1번만 만들고 거기에 계속 정보 갱신으로 갈 예정
    void MakeJewelProductButton(GameObject productBox, string productID)
    {
        // The clickable part of a jewel box is its Image_Jewel child. A click starts a store
        // purchase directly, with no confirmation popup.
        GameProductInfo productJewel = new GameProductInfo();
        productJewel.productID = productID;
        productJewel.go = productBox;
        productJewel.button = productBox.GetComponentInChild<Button>("Image_Jewel", false);

        // Text_Price이 경로가 버튼에 있음.
        productJewel.textPrice = TextBinder.FindObjectByName(productBox, "Text_Price", false);
        productJewel.textPrice.text = string.Empty;

        productJewel.button.onClick.AddListener(() => OnButtonJewel(productJewel));
        
        gameProductInfo.Add(productID, productJewel);
    }

    /// <summary>
    /// Special packs use the Image_Tab child as their button. The price label starts blank and
    /// stays blank until the inventory reply.
    /// </summary>
    void MakeSpecialPackButton(GameObject productBox, string productID)
    {
        GameProductInfo buyInfo = new GameProductInfo();
        buyInfo.productID = productID;
        buyInfo.go = productBox;
        buyInfo.button = productBox.GetComponentInChild<Button>("Image_Tab", false);

        // Text_Price이 경로가 버튼에 있음.
        buyInfo.textPrice = TextBinder.FindObjectByName(productBox, "Text_Price", false);
        buyInfo.textPrice.text = string.Empty;

        gameProductInfo.Add(productID, buyInfo);
    }

    /// <summary>
    /// 해당 MainMenu가 사용하기 직전 호출 함수.
    /// 바인딩이나 리소스 로딩 같은 무거운 처리를 여기서 한다.
    /// </summary>
    public void Activation()
    {
        GoogleAnalyticsHelper.LogScreen("Shop");

        // 켜줌
        ExObject.SetActive(gameObject, true);

        // Order matters: on_message is subscribed before RequestCheckInventory below, so the
        // server's reply to that request is handled.
        CNetworkManager.servers[CNetworkManager.eServer.LobbyServer].server.appcallback_on_message_scene_only += on_message;

        // Reads the balance shared through StaticVariable, which UpdateJewelCount and card-pack
        // purchases keep current.
        textUserJewelCount.text = StaticVariable.jewelCount.ToString();

        // Resets every card-pack button to clickable each time the screen opens.
        for (int i = 0; i < cardpackInfo.Count; ++i)
        {
            cardpackInfo[i].button.interactable = true;
        }

        // Always opens on the first tab, child 0 of Object_Tab.
        tabs.Select(0);

        RequestCheckInventory();

        // Registers OnButtonBack with the scene's back-action handling, so going back runs
        // DeActivation.
        SingletonMonoBehaviour<Scenes>.Instance.PushBackAction(OnButtonBack);


        // Prices are fetched only while the cache is empty. If GetProducts returns no products,
        // the cache stays empty and the next Activation tries again.
        if (productPrice.Count == 0)
        {
            Product[] products = Purchaser.purchaser.GetProducts();

            for(int i=0; i< products.Length; ++i)
            {
                   // 이건 한국일 경우 "₩700" 처럼 가격+기호형태로 나옵니다.
                   string priceString = products[i].metadata.localizedPriceString;
                // The key is the store product ID, which must match the Purchaser.kProductID*
                // constants used as indexes below.
                productPrice.Add(products[i].definition.id, priceString);
            }
        }

        // Only the jewel and job-pack labels are filled here. The two special-pack labels get
        // their text from the inventory reply, which also rewrites the job-pack labels.
        if (productPrice.Count > 0)
        {
            gameProductInfo[Purchaser.kProductIDJewel80].textPrice.text = productPrice[Purchaser.kProductIDJewel80];
            gameProductInfo[Purchaser.kProductIDJewel500].textPrice.text = productPrice[Purchaser.kProductIDJewel500];
            gameProductInfo[Purchaser.kProductIDJewel1200].textPrice.text = productPrice[Purchaser.kProductIDJewel1200];
            gameProductInfo[Purchaser.kProductIDJewel2500].textPrice.text = productPrice[Purchaser.kProductIDJewel2500];
            gameProductInfo[Purchaser.kProductIDJewel6500].textPrice.text = productPrice[Purchaser.kProductIDJewel6500];
            gameProductInfo[Purchaser.kProductIDJewel14000].textPrice.text = productPrice[Purchaser.kProductIDJewel14000];

            gameProductInfo[Purchaser.kProductIDJobPack0103].textPrice.text = productPrice[Purchaser.kProductIDJobPack0103];
            gameProductInfo[Purchaser.kProductIDJobPack0204].textPrice.text = productPrice[Purchaser.kProductIDJobPack0204];
            gameProductInfo[Purchaser.kProductIDJobPack0607].textPrice.text = productPrice[Purchaser.kProductIDJobPack0607];
            gameProductInfo[Purchaser.kProductIDJobPack0508].textPrice.text = productPrice[Purchaser.kProductIDJobPack0508];
        }
    }

    /// <summary>
    /// 해당 MainMenu가 불필요해질 경우 호출 함수.
    /// 사용하지 않는 경우가 발생할 경우 리소스를 해지하거나 하는 내용
    /// </summary>
    public void DeActivation()
    {
        // Removes the handler Activation added. Without this, on_message would stay attached, the
        // next Activation would add a second copy, and every reply would be handled twice.
        CNetworkManager.servers[CNetworkManager.eServer.LobbyServer].server.appcallback_on_message_scene_only -= on_message;

        // 끔으로 처리를 한다던지.
        ExObject.SetActive(gameObject, false);
    }

    /// <summary>
    /// Handler for LobbyManager.updateJewelCount. It stores the new balance in the shared
    /// StaticVariable and refreshes the label.
    /// </summary>
    void UpdateJewelCount(int jewelCount)
    {
        StaticVariable.jewelCount = jewelCount;
        textUserJewelCount.text = StaticVariable.jewelCount.ToString();
    }

    void ActivationTab(int index)
    {
        
    }

    /// <summary>
    /// ProtoBufHeaderProcess decodes the header into a ProtoLobby_Shop and sets isMyGroup. Packets
    /// from other groups are ignored.
    /// </summary>
    void on_protobuf_message(ProtoHeaderPackage.ProtoHeader protoHeader)
    {
        bool isMyGroup;
        ProtoLobby_Shop proto = ProtocolUtility.ProtoBufHeaderProcess<ProtoLobby_Shop>(protoHeader
            , ProtoHeaderPackage.EnumPacketGroup.ePacket_Group_Lobby_Shop
            , out isMyGroup);

        if (isMyGroup == false)
            return;

        switch ((ProtoLobby_Shop.EnumPacketIndex)proto.packet_index)
        {
            case ProtoLobby_Shop.EnumPacketIndex.eCheck_Inventory:
                {
                    // On a failed inventory check, the product boxes keep whatever visibility,
                    // text and listeners they had before.
                    int result = proto.proto_check_inventory_res.result.result;

                    if(result != (int)ProtoResult.EnumResult.eSuccess)
                    {
                        return;
                    }
                    
                    // All six special and job-pack boxes are shown only after a successful
                    // inventory reply.
                    ExObject.SetActive(gameProductInfo[Purchaser.kProductIDBeginnerPack].go, true);
                    ExObject.SetActive(gameProductInfo[Purchaser.kProductIDFixedCharge].go, true);
                    ExObject.SetActive(gameProductInfo[Purchaser.kProductIDJobPack0103].go, true);
                    ExObject.SetActive(gameProductInfo[Purchaser.kProductIDJobPack0204].go, true);
                    ExObject.SetActive(gameProductInfo[Purchaser.kProductIDJobPack0607].go, true);
                    ExObject.SetActive(gameProductInfo[Purchaser.kProductIDJobPack0508].go, true);

                    // Listeners are cleared before each decision so that repeated replies, one per
                    // Activation, never stack duplicate purchase handlers.
                    gameProductInfo[Purchaser.kProductIDBeginnerPack].button.onClick.RemoveAllListeners();

                    // Inventory index 0 is the beginner pack, 1 the fixed-charge pack, and 2 to 5
                    // the four job packs in the order below. A present index shows the colored
                    // shop_10001 label with no listener; an absent one shows the cached store
                    // price and attaches the purchase listener.
                    if(proto.proto_check_inventory_res.inventory.Exists(inventory=>inventory.index == 0))
                    {
                        gameProductInfo[Purchaser.kProductIDBeginnerPack].textPrice.text
                            = string.Format("<color=#D03D3DFF>{0}</color>", Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Top, "shop_10001"));
                    }
                    else
                    {
                        gameProductInfo[Purchaser.kProductIDBeginnerPack].textPrice.text = productPrice[Purchaser.kProductIDBeginnerPack];
                        // The lambda looks up the dictionary entry at click time, which gives the
                        // same object that was registered in Initialize.
                        gameProductInfo[Purchaser.kProductIDBeginnerPack].button.onClick.AddListener(()=>OnButtonSpecialPack(gameProductInfo[Purchaser.kProductIDBeginnerPack]));
                    }

                    gameProductInfo[Purchaser.kProductIDFixedCharge].button.onClick.RemoveAllListeners();
                    
                    if (proto.proto_check_inventory_res.inventory.Exists(inventory=>inventory.index == 1))
                    {
                        // item.expire_time plus a fixed offset, minus one, is passed to
                        // GetRemainTime2. The result is shown on a second line under the label.
                        ProtoLobby_Shop.ProtoCheckInventory_Res.InnerInventoryInfo item = proto.proto_check_inventory_res.inventory.Find(inventory=>inventory.index == 1);

                        gameProductInfo[Purchaser.kProductIDFixedCharge].textPrice.text
                            = string.Format("<color=#D03D3DFF>{0}\n{1}</color>", Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Top, "shop_10001"), DateTimeControl.GetRemainTime2(item.expire_time + 0x15180 - 1));
                        // The two-line text uses a smaller font (15) than the single price line
                        // (21). Both branches set the size because a box can switch between states
                        // across replies.
                        gameProductInfo[Purchaser.kProductIDFixedCharge].textPrice.textUGUI.fontSize = 15;
                    }
                    else
                    {
                        gameProductInfo[Purchaser.kProductIDFixedCharge].textPrice.text = productPrice[Purchaser.kProductIDFixedCharge];
                        gameProductInfo[Purchaser.kProductIDFixedCharge].textPrice.textUGUI.fontSize = 21;
                        gameProductInfo[Purchaser.kProductIDFixedCharge].button.onClick.AddListener(()=>OnButtonSpecialPack(gameProductInfo[Purchaser.kProductIDFixedCharge]));
                    }

                    gameProductInfo[Purchaser.kProductIDJobPack0103].button.onClick.RemoveAllListeners();
                    
                    // Job packs follow the same pattern, with font 18 for the label and 25 for the
                    // price. They open a confirmation popup instead of buying directly.
                    if (proto.proto_check_inventory_res.inventory.Exists(inventory=>inventory.index == 2))
                    {
                        gameProductInfo[Purchaser.kProductIDJobPack0103].textPrice.text
                            = string.Format("<color=#D03D3DFF>{0}</color>", Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Top, "shop_10001"));
                        gameProductInfo[Purchaser.kProductIDJobPack0103].textPrice.textUGUI.fontSize = 18;
                    }
                    else
                    {
                        gameProductInfo[Purchaser.kProductIDJobPack0103].textPrice.text = productPrice[Purchaser.kProductIDJobPack0103];
                        gameProductInfo[Purchaser.kProductIDJobPack0103].textPrice.textUGUI.fontSize = 25;
                        gameProductInfo[Purchaser.kProductIDJobPack0103].button.onClick.AddListener(()=>OnButtonJobPack(gameProductInfo[Purchaser.kProductIDJobPack0103]));
                    }

                    gameProductInfo[Purchaser.kProductIDJobPack0204].button.onClick.RemoveAllListeners();
                    
                    if (proto.proto_check_inventory_res.inventory.Exists(inventory=>inventory.index == 3))
                    {
                        gameProductInfo[Purchaser.kProductIDJobPack0204].textPrice.text
                            = string.Format("<color=#D03D3DFF>{0}</color>", Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Top, "shop_10001"));
                        gameProductInfo[Purchaser.kProductIDJobPack0204].textPrice.textUGUI.fontSize = 18;
                    }
                    else
                    {
                        gameProductInfo[Purchaser.kProductIDJobPack0204].textPrice.text = productPrice[Purchaser.kProductIDJobPack0204];
                        gameProductInfo[Purchaser.kProductIDJobPack0204].textPrice.textUGUI.fontSize = 25;
                        gameProductInfo[Purchaser.kProductIDJobPack0204].button.onClick.AddListener(()=>OnButtonJobPack(gameProductInfo[Purchaser.kProductIDJobPack0204]));
                    }

                    gameProductInfo[Purchaser.kProductIDJobPack0607].button.onClick.RemoveAllListeners();

                    if (proto.proto_check_inventory_res.inventory.Exists(inventory=>inventory.index == 4))
                    {
                        gameProductInfo[Purchaser.kProductIDJobPack0607].textPrice.text
                            = string.Format("<color=#D03D3DFF>{0}</color>", Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Top, "shop_10001"));
                        gameProductInfo[Purchaser.kProductIDJobPack0607].textPrice.textUGUI.fontSize = 18;
                    }
                    else
                    {
                        gameProductInfo[Purchaser.kProductIDJobPack0607].textPrice.text = productPrice[Purchaser.kProductIDJobPack0607];
                        gameProductInfo[Purchaser.kProductIDJobPack0607].textPrice.textUGUI.fontSize = 25;
                        gameProductInfo[Purchaser.kProductIDJobPack0607].button.onClick.AddListener(()=>OnButtonJobPack(gameProductInfo[Purchaser.kProductIDJobPack0607]));
                    }

                    gameProductInfo[Purchaser.kProductIDJobPack0508].button.onClick.RemoveAllListeners();
                    
                    if (proto.proto_check_inventory_res.inventory.Exists(inventory=>inventory.index == 5))
                    {
                        gameProductInfo[Purchaser.kProductIDJobPack0508].textPrice.text
                            = string.Format("<color=#D03D3DFF>{0}</color>", Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Top, "shop_10001"));
                        gameProductInfo[Purchaser.kProductIDJobPack0508].textPrice.textUGUI.fontSize = 18;
                    }
                    else
                    {
                        gameProductInfo[Purchaser.kProductIDJobPack0508].textPrice.text = productPrice[Purchaser.kProductIDJobPack0508];
                        gameProductInfo[Purchaser.kProductIDJobPack0508].textPrice.textUGUI.fontSize = 25;
                        gameProductInfo[Purchaser.kProductIDJobPack0508].button.onClick.AddListener(()=>OnButtonJobPack(gameProductInfo[Purchaser.kProductIDJobPack0508]));
                    }
                }
                break;
            case ProtoLobby_Shop.EnumPacketIndex.eBuy_Card_Pack:
                {
                    switch ((ProtoResult.EnumResult)proto.proto_buy_card_pack_res.result.result)
                    {
                        case ProtoResult.EnumResult.eSuccess:
                            // On success, the reply carries the new jewel balance, the drawn card
                            // indices and the product_index of the pack.
                            GoogleAnalyticsHelper.LogEvent("PlayEvent", "BuyPack", "PackIndex", proto.proto_buy_card_pack_res.product_index);

                            // Two event prefabs are instantiated under this shop. The pack-opening
                            // event receives the card indices in paramList and chains to the
                            // card-appearance event through nextEvent.
                            GameObject uiEventResource = ResourceLoader.Load<GameObject>("UI", "UI/Event", "UI_Open_Card_Pack.prefab", ResourceLoader.eResourceLocation.External);
                            GameObject productTemp = GameObject.Instantiate(uiEventResource, transform, false);
                            EventManager openCardPackEventManager = productTemp.GetComponent<EventManager>();

                            StaticVariable.jewelCount = proto.proto_buy_card_pack_res.jewel_count;
                            textUserJewelCount.text = proto.proto_buy_card_pack_res.jewel_count.ToString();

                            for (int i = 0; i < proto.proto_buy_card_pack_res.card_indices.Count; ++i)
                            {
                                openCardPackEventManager.paramList.Add(proto.proto_buy_card_pack_res.card_indices[i]);
                            }

                            Image imageCardPack = productTemp.GetComponentInChild<Image>("Image_Pack", false);
                            // Both pack images use the same sprite, named from product_index + 1.
                            // For example, product_index 0 gives sprite_0607_1001.png and 1 gives
                            // sprite_0607_1002.png.
                            imageCardPack.sprite = ResourceLoader.Load<Sprite>("Sprite", "Sprite", string.Format("sprite_0607_100{0}.png", proto.proto_buy_card_pack_res.product_index + 1), ResourceLoader.eResourceLocation.External);

                            Image img = productTemp.GetComponentInChild<Image>("Image_Pack2", false);
                            img.sprite = ResourceLoader.Load<Sprite>("Sprite", "Sprite", string.Format("sprite_0607_100{0}.png", proto.proto_buy_card_pack_res.product_index + 1), ResourceLoader.eResourceLocation.External);
                            
                            uiEventResource = ResourceLoader.Load<GameObject>("UI", "UI/Event", "UI_Appear_Card_2.prefab", ResourceLoader.eResourceLocation.External);
                            productTemp = GameObject.Instantiate(uiEventResource, transform, false);
                            EventManager appearCardEventManager = productTemp.GetComponent<EventManager>();

                            openCardPackEventManager.nextEvent = appearCardEventManager.gameObject;
                            // The card-pack buttons become clickable again only when the event
                            // chain ends.
                            openCardPackEventManager.endAction = CardPackButtonActivation;
                            openCardPackEventManager.PlayEvent();

                            break;

                        // The server reported too few jewels. The buttons are re-enabled at once,
                        // and the same popup as the local balance check is shown.
                        case ProtoResult.EnumResult.eNot_Enough_Jewel:
                            CardPackButtonActivation();
                            PopupCommon.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001"),
                                Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_content_10004"), Popup.ButtonKind.eOne_Button, null);
                            break;

                        // A database error shows the result's code after the localized error text.
                        // Any other result shows the numeric result value instead.
                        case ProtoResult.EnumResult.eDBError:
                            PopupCommon.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001"),
                                string.Format("{0}(DB:{1})", Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "error_10001"), proto.proto_buy_card_pack_res.result.code), Popup.ButtonKind.eOne_Button, null);
                            break;

                        default:
                            PopupCommon.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001"),
                                string.Format("{0}({1})", Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "error_10001"), proto.proto_buy_card_pack_res.result.result), Popup.ButtonKind.eOne_Button, null);
                            break;
                    }

                }
                break;
        }
    }

    /// <summary>
    /// Makes every card-pack button clickable. It serves as the event chain's endAction and also
    /// runs after a not-enough-jewel reply.
    /// </summary>
    void CardPackButtonActivation()
    {
        for (int i = 0; i < cardpackInfo.Count; ++i)
        {
            cardpackInfo[i].button.interactable = true;
        }
    }

    /// <summary>
    /// Attached only between Activation and DeActivation. It passes each packet to HeaderProcess,
    /// which calls on_protobuf_message with the packet's header.
    /// </summary>
    void on_message(CNetworkManager.eServer serverIndex, FreeNet.CPacket msg)
    {
        ProtocolUtility.HeaderProcess(msg, this.on_protobuf_message);
    }

    /// <summary>
    /// Back action pushed in Activation. It hides this screen, unhooks its message handler and
    /// turns the lobby main menu back on, then returns true.
    /// </summary>
    bool OnButtonBack()
    {
        DeActivation();
        SingletonMonoBehaviour<LobbyManager>.Instance.lobbyMainMenu.Activation(false, false);
        return true;
    }

    /// <summary>
    /// Public entry by tab position. tabIndex must be within the range of tabs built in Initialize.
    /// </summary>
    public void OnButtonTab(int tabIndex)
    {
        OnButtonTab(tabs[tabIndex]);
    }

    private void OnButtonTab(TabInfo tab)
    {
        tabs.Select(tab.seq);
    }

    /// <summary>
    /// Checks the balance locally before asking the server. The server can still answer
    /// eNot_Enough_Jewel, which is handled in on_protobuf_message.
    /// </summary>
    void OnButtonCardPack(CardPackInfo info)
    {
        if (info.button.interactable == true)
        {
            // card_pack_prices의 값에 따라서 0, 1밖에 없음
            int[] cardPackPrice = {200, 2000};

            int jewelCount = StaticVariable.jewelCount;

            // info.index picks the price, so pack 0 costs 200 and pack 1 costs 2000. With a
            // balance of 500, pack 0 opens the buy popup and pack 1 shows the shortage popup.
            if (jewelCount < cardPackPrice[info.index])
            {
                PopupCommon.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001"),
                    Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_content_10004"), Popup.ButtonKind.eOne_Button, null);
            }
            else
            {
                // The price is passed as text. The purchase request itself is sent from
                // BuyCardPackAction, and only when the popup's result flag is true.
                PopupBuyPack.Popup(info.index, cardPackPrice[info.index].ToString(),
                    BuyCardPackAction, null);
            }
        }
    }

    // 카드팩 구매화면 = 유저의 다이아 수량이 팩 사는 다이아보다 클 경우. 
    void BuyCardPackAction(Popup popup, bool b, int packIndex, object param)
    {
        // Sends eBuy_Card_Pack with packIndex as product_index. The reply is handled in the
        // eBuy_Card_Pack case of on_protobuf_message.
        if (b == true)
        {
            ProtoLobby_Shop proto = new ProtoLobby_Shop();
            proto.packet_index = (int)ProtoLobby_Shop.EnumPacketIndex.eBuy_Card_Pack;
            proto.proto_buy_card_pack_req = new ProtoLobby_Shop.ProtoBuyCardPack_Req();
            proto.proto_buy_card_pack_req.product_index = packIndex;

            CPacket msg = ProtocolUtility.MakePacket(ProtoHeaderPackage.EnumPacketGroup.ePacket_Group_Lobby_Shop, proto);
            SingletonMonoBehaviour<CNetworkManager>.Instance.send(CNetworkManager.eServer.LobbyServer, msg);
        }
    }

    void BuyJobPackAction(Popup popup, bool b, int packIndex, object param)
    {
        // param carries the GameProductInfo that OnButtonJobPack handed to PopupBuyPack, so the
        // cast holds only for popups opened from there.
        if (b == true)
        {
            Purchaser.BuyProduct(((GameProductInfo)param).productID, IAPResult);
        }
    }

    /// <summary>
    /// Store purchase callback. Each listed item-type code matches one special or job-pack box,
    /// which gets the colored shop_10001 label and loses its listeners, so it cannot be bought
    /// again from this screen. Codes not listed leave the UI untouched.
    /// </summary>
    void IAPResult(int itemType)
    {
        switch (itemType)
        {
            case 201:
                gameProductInfo[Purchaser.kProductIDBeginnerPack].button.onClick.RemoveAllListeners();
                gameProductInfo[Purchaser.kProductIDBeginnerPack].textPrice.text
                    = string.Format("<color=#D03D3DFF>{0}</color>", Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Top, "shop_10001"));
                break;

            case 301:
                gameProductInfo[Purchaser.kProductIDFixedCharge].button.onClick.RemoveAllListeners();
                gameProductInfo[Purchaser.kProductIDFixedCharge].textPrice.text
                    = string.Format("<color=#D03D3DFF>{0}</color>", Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Top, "shop_10001"));
                break;

            case 1101:
                gameProductInfo[Purchaser.kProductIDJobPack0103].button.onClick.RemoveAllListeners();
                gameProductInfo[Purchaser.kProductIDJobPack0103].textPrice.text
                    = string.Format("<color=#D03D3DFF>{0}</color>", Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Top, "shop_10001"));
                break;

            case 1102:
                gameProductInfo[Purchaser.kProductIDJobPack0204].button.onClick.RemoveAllListeners();
                gameProductInfo[Purchaser.kProductIDJobPack0204].textPrice.text
                    = string.Format("<color=#D03D3DFF>{0}</color>", Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Top, "shop_10001"));
                break;

            case 1103:
                gameProductInfo[Purchaser.kProductIDJobPack0607].button.onClick.RemoveAllListeners();
                gameProductInfo[Purchaser.kProductIDJobPack0607].textPrice.text
                    = string.Format("<color=#D03D3DFF>{0}</color>", Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Top, "shop_10001"));
                break;

            case 1104:
                gameProductInfo[Purchaser.kProductIDJobPack0508].button.onClick.RemoveAllListeners();
                gameProductInfo[Purchaser.kProductIDJobPack0508].textPrice.text
                    = string.Format("<color=#D03D3DFF>{0}</color>", Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Top, "shop_10001"));
                break;
        }
    }

    void OnButtonJobPack(GameProductInfo info)
    {
        // Passes 100 as the pack index and the box's current label as the price. The label holds
        // the store price, because this listener is attached only when the pack was absent from
        // the inventory.
        PopupBuyPack.Popup(100, gameProductInfo[info.productID].textPrice.text,
                    BuyJobPackAction, info);
    }

    void OnButtonJewel(GameProductInfo info)
    {
        // Starts the store purchase at once, with no confirmation. IAPResult handles the outcome.
        Purchaser.BuyProduct(info.productID, IAPResult);
    }

    void OnButtonSpecialPack(GameProductInfo info)
    {
        Purchaser.BuyProduct(info.productID, IAPResult);
    }

    /// <summary>
    /// Asks the lobby server for the user's shop inventory. req is fixed at 1, and the reply
    /// decides which special and job packs can be bought.
    /// </summary>
    void RequestCheckInventory()
    {
        ProtoLobby_Shop proto = new ProtoLobby_Shop();
        proto.packet_index = (int)ProtoLobby_Shop.EnumPacketIndex.eCheck_Inventory;
        proto.proto_check_inventory_req = new ProtoLobby_Shop.ProtoCheckInventory_Req();
        proto.proto_check_inventory_req.req = 1;

        CPacket msg = ProtocolUtility.MakePacket(ProtoHeaderPackage.EnumPacketGroup.ePacket_Group_Lobby_Shop, proto);
        SingletonMonoBehaviour<CNetworkManager>.Instance.send(CNetworkManager.eServer.LobbyServer, msg);
    }
}
