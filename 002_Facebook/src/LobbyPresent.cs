/*
 * Drives a lobby screen with two tabs: a present inbox and a notice list, both filled from lobby
 * server replies. Initialize wires the tabs, buttons, alarm badges and row templates once and
 * leaves the screen hidden. Activation shows the screen, subscribes on_message and OnTimer, and
 * opens the present tab, which sends a list request; DeActivation removes both subscriptions. Each
 * reply flows through on_message into on_protobuf_message, which rebuilds a scroll list, shows a
 * reward popup or card-pack effect, or opens a notice as text, an embedded web view or an external
 * browser. presentExpireTime is shared by list building and OnTimer, which refreshes the
 * remaining-time labels on each tick.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using System.Linq;

/// <summary>
/// Initialize must run before Activation, because Activation and every handler use the tab, scroll,
/// template and popup references that Initialize fills.
/// </summary>
public class LobbyPresent : MonoBehaviour
{
    /// <summary>
    /// Scroll views of the two tabs; each list reply destroys the rows under their content
    /// transforms and adds new ones there.
    /// </summary>
    private ScrollRect scrollPresent;
    private ScrollRect scrollNotice;

    /// <summary>
    /// Template rows, kept inactive. Each present or notice gets an activated clone, so the
    /// template itself never shows in the list.
    /// </summary>
    private GameObject elementPresent;
    private GameObject elementNotice;

    /// <summary>
    /// Shared detail popup that every notice row reuses; OnButtonCloseDetailPopup hides it.
    /// </summary>
    private GameObject popupNotice;

    /// <summary>
    /// Tab state; OnButtonTab compares a clicked tab's seq with curTabIndex to decide whether to
    /// send a new list request.
    /// </summary>
    private TabControl tabs = new TabControl();

    /// <summary>
    /// Web view created when an inline web notice opens; OnButtonCloseDetailPopup destroys its
    /// GameObject if it is set.
    /// </summary>
    private WebViewObject webViewObject;

    /// <summary>
    /// Receive-all button; its interactable state is set from the most recent present list.
    /// </summary>
    private Button buttonPresentGetAll;

    /// <summary>
    /// Maps each alarm id to the badge pivot on its tab; Initialize fills it and AlarmCheck toggles
    /// the pivots.
    /// </summary>
    private Dictionary<AlarmManager.AlarmPivot, GameObject> alarmpPivots = new Dictionary<AlarmManager.AlarmPivot, GameObject>();

    /// <summary>
    /// One entry per present row in the current list, read by OnTimer. It is cleared whenever the
    /// rows are rebuilt, so it never points at destroyed labels from an earlier list.
    /// </summary>
    private List<PresentExpireTime> presentExpireTime = new List<PresentExpireTime>();

    /// <summary>
    /// Pairs a row's remaining-time label with the countdown that feeds it.
    /// </summary>
    private class PresentExpireTime
    {
        public TextBinder textExpireTime;

        public DateTimeControl expireTime = new DateTimeControl();
    }

    public void BindComponent()
    {

    }

    public void ReleaseComponent()
    {

    }

    /// <summary>
    /// One-time setup: finds child objects by name, attaches listeners, creates one TabInfo per
    /// child of Object_Tab, and ends with the screen hidden.
    /// </summary>
    public void Initialize()
    {
        Button buttonBack = gameObject.GetComponentInChild<Button>("Button_Back", false);
        buttonBack.onClick.AddListener(SingletonMonoBehaviour<Scenes>.Instance.OnBackButton);

        GameObject tabRoot = gameObject.FindChild("Object_Tab");
        for (int i = 0; i < tabRoot.transform.childCount; ++i)
        {
            // tab is declared inside the loop, so each button's lambda captures its own TabInfo
            // and not the last one made.
            TabInfo tab = new TabInfo();
            tab.seq = i;
            tab.tabObject = tabRoot.transform.GetChild(i).gameObject;
            tab.changer = new TabInfo.Changer(tabRoot.transform.GetChild(i).gameObject);

            Button button = tabRoot.transform.GetChild(i).gameObject.GetComponent<Button>();
            button.onClick.AddListener(delegate { OnButtonTab(tab); });

            tabs.Add(tab);
        }

        // Index 0 is the present tab and index 1 the notice tab, so Object_Tab must have at least
        // two children or these lines go out of range.
        tabs[0].contentsRoot = gameObject.FindChild("Tab_Present");
        tabs[1].contentsRoot = gameObject.FindChild("Tab_Notice");

        alarmpPivots.Add(AlarmManager.AlarmPivot.e1021, tabs[0].tabObject.FindChild("Pivot_Alarm"));
        alarmpPivots.Add(AlarmManager.AlarmPivot.e1022, tabs[1].tabObject.FindChild("Pivot_Alarm"));

        // Each tab gets one pooled alarm object under its pivot. SetParent with false keeps the
        // object's local layout, and later code toggles the pivot rather than the alarm object.
        LobbyObjectManager.Instance.objectPool.Pop(LobbyObjectManager.eObjectType.Alarm.ToString()).transform.SetParent(alarmpPivots[AlarmManager.AlarmPivot.e1021].transform, false);
        LobbyObjectManager.Instance.objectPool.Pop(LobbyObjectManager.eObjectType.Alarm.ToString()).transform.SetParent(alarmpPivots[AlarmManager.AlarmPivot.e1022].transform, false);

        // Badges start hidden until AlarmCheck finds an alarm for them.
        alarmpPivots[AlarmManager.AlarmPivot.e1021].SetActive(false);
        alarmpPivots[AlarmManager.AlarmPivot.e1022].SetActive(false);

        // AlarmCheck runs whenever the alarm manager raises this delegate. No shown code removes
        // it, so it also runs while the screen is hidden.
        LobbyManager.Instance.alarmManager.delegateAlarm += AlarmCheck;
        
        scrollPresent = tabs[0].contentsRoot.GetComponentInChild<ScrollRect>("Scroll View", false);
        elementPresent = scrollPresent.gameObject.FindChild("Element_Present");
        // The template stays inactive; only the clones made in on_protobuf_message are shown.
        elementPresent.SetActive(false);

        buttonPresentGetAll = tabs[0].contentsRoot.GetComponentInChild<Button>("Button_All_Receive", false);
        buttonPresentGetAll.onClick.AddListener(OnButtonGetAllPresent);

        // The notice tab uses the same layout names as the present tab under its own contents
        // root.
        scrollNotice = tabs[1].contentsRoot.GetComponentInChild<ScrollRect>("Scroll View", false);
        elementNotice = scrollNotice.gameObject.FindChild("Element_Notice");
        elementNotice.SetActive(false);

        popupNotice = gameObject.FindChild("Object_NoticePopup");
        Button buttonConfirm = popupNotice.GetComponentInChild<Button>("Button_Confirm", false);
        // The popup's confirm button goes through the shared Scenes back handler, not straight to
        // OnButtonCloseDetailPopup.
        buttonConfirm.onClick.AddListener(delegate { SingletonMonoBehaviour<Scenes>.Instance.OnBackButton(); });
        popupNotice.SetActive(false);

        // The screen starts hidden; Activation shows it.
        gameObject.SetActive(false);
    }

    public void DeInitialize()
    {

    }

    /// <summary>
    /// Shows the screen and starts its subscriptions; DeActivation is the matching teardown.
    /// </summary>
    public void Activation()
    {
        GoogleAnalyticsHelper.LogScreen("Present");
        gameObject.SetActive(true);

        // Server messages reach on_message only between this subscription and the removal in
        // DeActivation.
        CNetworkManager.servers[CNetworkManager.eServer.LobbyServer].server.appcallback_on_message_scene_only += on_message;

        // Drops stale countdown entries before the first present list reply rebuilds them.
        presentExpireTime.Clear();

        // The screen always opens on the present tab. DeActivation set curTabIndex to -1, so this
        // call is not treated as a repeat click and sends a fresh present list request each time.
        OnButtonTab(tabs[0]);

        LobbyManager.Instance.delegateTimer += OnTimer;

        // Puts OnButtonBack on the Scenes back stack so that back leaves this screen.
        SingletonMonoBehaviour<Scenes>.Instance.PushBackAction(OnButtonBack);
    }

    /// <summary>
    /// Reverses Activation's subscriptions and hides the screen; the back-stack entry is not
    /// touched here.
    /// </summary>
    public void DeActivation()
    {
        CNetworkManager.servers[CNetworkManager.eServer.LobbyServer].server.appcallback_on_message_scene_only -= on_message;

        gameObject.SetActive(false);

        LobbyManager.Instance.delegateTimer -= OnTimer;

        // -1 matches no tab seq, so the next OnButtonTab(tabs[0]) sends its request again.
        tabs.curTabIndex = -1;
    }

    /// <summary>
    /// Rewrites every countdown label from the remaining time of its DateTimeControl, formatted by
    /// GetRemainTime2. LobbyManager's timer calls it while the screen is active, and it is also
    /// called once right after a present list is built.
    /// </summary>
    private void OnTimer()
    {
        for (int i = 0; i < presentExpireTime.Count; ++i)
        {
            presentExpireTime[i].textExpireTime.text = string.Format("{0}", DateTimeControl.GetRemainTime2(presentExpireTime[i].expireTime.RemainTime()));
        }
    }

    /// <summary>
    /// Hides both badges, then shows the badge of each alarm entry with a known index whose value
    /// differs from its check. Entries with other indices are ignored, and an empty list leaves
    /// both badges hidden. For example, an entry with index e1021, value 3 and check 2 shows the
    /// present tab badge.
    /// </summary>
    private void AlarmCheck(ProtoBufLobby_MainMenu.ProtoLobby_MainMenu.ProtoAlarm_Res alarm)
    {
        foreach (var data in alarmpPivots)
        {
            data.Value.SetActive(false);
        }

        for (int i = 0; i < alarm.alarm.Count; ++i)
        {
            if (alarm.alarm[i].index == (int)AlarmManager.AlarmPivot.e1021)
            {
                if (alarm.alarm[i].value != alarm.alarm[i].check)
                {
                    alarmpPivots[AlarmManager.AlarmPivot.e1021].SetActive(true);
                }
            }
            else if (alarm.alarm[i].index == (int)AlarmManager.AlarmPivot.e1022)
            {
                if (alarm.alarm[i].value != alarm.alarm[i].check)
                {
                    alarmpPivots[AlarmManager.AlarmPivot.e1022].SetActive(true);
                }
            }
        }
    }

    /// <summary>
    /// Decodes a lobby-present packet and branches on packet_index. If the header does not decode
    /// as this group, processSuccess is false and nothing happens.
    /// </summary>
    void on_protobuf_message(ProtoHeaderPackage.ProtoHeader protoHeader)
    {
        bool processSuccess = false;
        var recvPacket = ProtocolUtility.ProtoBufHeaderProcess<ProtoBufLobby_Present.ProtoLobby_Present>(
            protoHeader, ProtoHeaderPackage.EnumPacketGroup.ePacket_Group_Lobby_Present, out processSuccess);
        if (processSuccess == false)
            return;

        switch (recvPacket.packet_index)
        {
            case (int)ProtoBufLobby_Present.ProtoLobby_Present.EnumPacketIndex.ePresent_List:
                {
                    // A failed list reply returns before any row is removed, so the current rows
                    // stay.
                    int result = recvPacket.proto_present_list_res.result.result;
                    if (result != (int)ProtoResult.EnumResult.eSuccess)
                        return;

                    // Set to true only when at least one row is a jewel or powder present. It
                    // later enables receive-all, so an empty list or a list of only packages
                    // leaves that button disabled.
                    bool getEnable = false;

                    // Destroy takes effect at the end of the frame, so the loop still visits every
                    // child while it destroys them.
                    foreach (Transform child in scrollPresent.content)
                    {
                        Destroy(child.gameObject);
                    }

                    // The countdowns of the old rows go with them; each new row adds its own entry
                    // below.
                    presentExpireTime.Clear();

                    for (int i = 0; i < recvPacket.proto_present_list_res.present_list.Count; ++i)
                    {
                        GameObject go = Instantiate(elementPresent);
                        go.SetActive(true);

                        string title = recvPacket.proto_present_list_res.present_list[i].title;
                        string content = recvPacket.proto_present_list_res.present_list[i].content;
                        int count = recvPacket.proto_present_list_res.present_list[i].present_count;
                        int type = recvPacket.proto_present_list_res.present_list[i].present_type;

                        // A title that starts with [!json!] holds a JSON object instead of text.
                        // The code strips the marker, uses type to look up the localized template
                        // present_title_<type>, and fills its placeholders with one to three param
                        // values. For example, type 5 with param ["100"] looks up present_title_5
                        // and puts 100 into its {0}. Any other param count, or a null param,
                        // leaves the template as it is.
                        if (title.StartsWith("[!json!]"))
                        {
                            // Replace removes every occurrence of the marker, not only the leading
                            // one.
                            title = title.Replace("[!json!]", string.Empty);

                            PresentJson presentJson = JsonUtility.FromJson<PresentJson>(title);
                            title = Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Etc, "present_title_" + presentJson.type);

                            if (presentJson.param != null)
                            {
                                if (presentJson.param.Length == 1)
                                {
                                    title = string.Format(title, presentJson.param[0]);
                                }
                                else if (presentJson.param.Length == 2)
                                {
                                    title = string.Format(title, presentJson.param[0], presentJson.param[1]);
                                }
                                else if (presentJson.param.Length == 3)
                                {
                                    title = string.Format(title, presentJson.param[0], presentJson.param[1], presentJson.param[2]);
                                }
                            }
                        }

                        // Content is decoded the same way as the title, with
                        // present_content_<type> templates.
                        if (content.StartsWith("[!json!]"))
                        {
                            content = content.Replace("[!json!]", string.Empty);

                            PresentJson presentJson = JsonUtility.FromJson<PresentJson>(content);
                            content = Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Etc, "present_content_" + presentJson.type);

                            if (presentJson.param != null)
                            {
                                if (presentJson.param.Length == 1)
                                {
                                    content = string.Format(content, presentJson.param[0]);
                                }
                                else if (presentJson.param.Length == 2)
                                {
                                    content = string.Format(content, presentJson.param[0], presentJson.param[1]);
                                }
                                else if (presentJson.param.Length == 3)
                                {
                                    content = string.Format(content, presentJson.param[0], presentJson.param[1], presentJson.param[2]);
                                }
                            }
                        }

                        // These labels and the image are found by name inside the cloned row, so
                        // the template must contain them.
                        TextBinder textTitle = TextBinder.FindObjectByName(go, "Text_Title");
                        TextBinder textRemainTime = TextBinder.FindObjectByName(go, "Text_Time");
                        TextBinder textContent = TextBinder.FindObjectByName(go, "Text_Content");

                        Image image = go.GetComponentInChild<Image>("Image_Present");
                        TextBinder textName = TextBinder.FindObjectByName(go, "Text_Value");

                        textTitle.text = title;
                        textContent.text = content;

                        // expire_time seeds this row's DateTimeControl, and its label is
                        // registered so that OnTimer keeps it current.
                        int restTime = recvPacket.proto_present_list_res.present_list[i].expire_time;

                        PresentExpireTime expireTime = new PresentExpireTime();
                        expireTime.expireTime.SetTime(restTime);
                        expireTime.textExpireTime = textRemainTime;
                        presentExpireTime.Add(expireTime);

                        // Each present type sets the icon, its scale and the value label. Jewel
                        // and powder show an X count and enable receive-all; packages show a
                        // localized pack name at 0.3 scale. Any type not listed keeps the
                        // template's image and label.
                        switch (type)
                        {
                            case (int)PRESENT_TYPE.JEWEL:
                                image.sprite = ResourceLoader.Load<Sprite>("Sprite", "Sprite", "sprite_0609_1002.png");
                                image.transform.localScale = Vector3.one;
                                textName.text = string.Format("<color=#18D5FFFF>X {0}</color>", count);
                                getEnable = true;
                                break;
                            case (int)PRESENT_TYPE.POWDER:
                                image.sprite = ResourceLoader.Load<Sprite>("Sprite", "Sprite", "sprite_0609_1001.png");
                                image.transform.localScale = Vector3.one;
                                textName.text = string.Format("<color=#00FF6BFF>X {0}</color>", count);
                                getEnable = true;
                                break;
                            case (int)PRESENT_TYPE.GENERAL_PACKAGE:
                                image.sprite = ResourceLoader.Load<Sprite>("Sprite", "Sprite", "sprite_0607_1001.png");
                                image.transform.localScale = new Vector3(0.3f, 0.3f, 0.3f);
                                textName.text = string.Format("<color=#FFFFFFFF>{0}</color>", Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Occupation, "card_pack_1"));
                                break;
                            case (int)PRESENT_TYPE.NOBILITY_PACKAGE:
                                image.sprite = ResourceLoader.Load<Sprite>("Sprite", "Sprite", "sprite_0607_1002.png");
                                image.transform.localScale = new Vector3(0.3f, 0.3f, 0.3f);
                                textName.text = string.Format("<color=#ECCF5CFF>{0}</color>", Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Occupation, "card_pack_2"));
                                break;
                            // Growth packages also overwrite the title and content set above with
                            // the same package name.
                            case (int)PRESENT_TYPE.GROWTH_PACKAGE_JOB_1:
                                image.sprite = ResourceLoader.Load<Sprite>("Sprite", "Sprite", "sprite_0607_1101.png");
                                image.transform.localScale = new Vector3(0.3f, 0.3f, 0.3f);
                                textName.text = string.Format("<color=#ECCF5CFF>{0}</color>", Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Top, "shop_102"));
                                textTitle.text = textName.text;
                                textContent.text = textName.text;
                                break;
                            case (int)PRESENT_TYPE.GROWTH_PACKAGE_JOB_2:
                                image.sprite = ResourceLoader.Load<Sprite>("Sprite", "Sprite", "sprite_0607_1102.png");
                                image.transform.localScale = new Vector3(0.3f, 0.3f, 0.3f);
                                textName.text = string.Format("<color=#ECCF5CFF>{0}</color>", Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Top, "shop_106"));
                                textTitle.text = textName.text;
                                textContent.text = textName.text;
                                break;
                            case (int)PRESENT_TYPE.GROWTH_PACKAGE_JOB_3:
                                image.sprite = ResourceLoader.Load<Sprite>("Sprite", "Sprite", "sprite_0607_1103.png");
                                image.transform.localScale = new Vector3(0.3f, 0.3f, 0.3f);
                                textName.text = string.Format("<color=#ECCF5CFF>{0}</color>", Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Top, "shop_104"));
                                textTitle.text = textName.text;
                                textContent.text = textName.text;
                                break;
                            case (int)PRESENT_TYPE.GROWTH_PACKAGE_JOB_4:
                                image.sprite = ResourceLoader.Load<Sprite>("Sprite", "Sprite", "sprite_0607_1104.png");
                                image.transform.localScale = new Vector3(0.3f, 0.3f, 0.3f);
                                textName.text = string.Format("<color=#ECCF5CFF>{0}</color>", Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Top, "shop_108"));
                                textTitle.text = textName.text;
                                textContent.text = textName.text;
                                break;
                        }

                        // Sizes the image to its sprite's pixel size. The localScale set above is
                        // separate, so package icons still show at 0.3.
                        image.SetNativeSize();

                        Button buttonGetPresent = go.GetComponentInChild<Button>("Button_1");

                        // presentSeq and type are locals of this iteration, so each row's button
                        // sends its own seq and type.
                        long presentSeq = recvPacket.proto_present_list_res.present_list[i].present_seq;
                        buttonGetPresent.onClick.AddListener(delegate { OnButtonGetPresent(presentSeq, type); });

                        // Parenting with false keeps the clone's local layout inside the scroll
                        // content.
                        go.transform.SetParent(scrollPresent.content, false);
                    }

                    // Fills all countdown labels now instead of waiting for the next timer tick.
                    OnTimer();

                    // Receive-all is enabled only when the new list holds at least one jewel or
                    // powder present.
                    buttonPresentGetAll.interactable = getEnable;
                }
                break;
            case (int)ProtoBufLobby_Present.ProtoLobby_Present.EnumPacketIndex.ePresent_Get:
                {
                    // On failure a generic error popup is shown and nothing else changes.
                    int result = recvPacket.proto_present_get_res.result.result;
                    if (result != (int)ProtoResult.EnumResult.eSuccess)
                    {
                        PopupCommon.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001"), Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Top, "present_10002"));
                        return;
                    }

                    int presentType = recvPacket.proto_present_get_res.present_type;

                    switch (presentType)
                    {
                        case (int)PRESENT_TYPE.JEWEL:
                            // The jewel total is copied from the server reply rather than added to
                            // locally; the popup shows only the amount received.
                            StaticVariable.jewelCount = recvPacket.proto_present_get_res.user_jewel_count;
                            PopupCommon.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001"), string.Format("{0}\n\n<sprite=5> : {1}", Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Top, "present_10001"), recvPacket.proto_present_get_res.present_count));
                            break;
                        // Powder only shows a popup; this handler keeps no local powder total.
                        case (int)PRESENT_TYPE.POWDER:
                            PopupCommon.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001"), string.Format("{0}\n\n<sprite=6> : {1}", Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Top, "present_10001"), recvPacket.proto_present_get_res.present_count));
                            break;
                        // Two effect prefabs are chained under this screen's transform. The
                        // pack-opening effect gets every received card index and both pack images,
                        // its nextEvent is set to the card-appear effect, and PlayEvent starts the
                        // chain.
                        case (int)PRESENT_TYPE.GENERAL_PACKAGE:
                        case (int)PRESENT_TYPE.NOBILITY_PACKAGE:
                            GameObject objectEffect = ResourceLoader.Load<GameObject>("UI", "UI/Event", "UI_Open_Card_Pack.prefab");
                            GameObject goEffect = Instantiate(objectEffect, transform, false);

                            EventManager eventManager = goEffect.GetComponent<EventManager>();

                            // The pack sprite name is built from the present type minus one. For
                            // example, a present_type of 2 gives getType 1 and loads
                            // sprite_0607_1001.png.
                            int getType = (recvPacket.proto_present_get_res.present_type - 1);

                            for (int i = 0; i < recvPacket.proto_present_get_res.card_indices.Count; ++i)
                            {
                                eventManager.paramList.Add(recvPacket.proto_present_get_res.card_indices[i]);
                            }

                            Image imagePack = goEffect.GetComponentInChild<Image>("Image_Pack");
                            imagePack.sprite = ResourceLoader.Load<Sprite>("Sprite", "Sprite", string.Format("sprite_0607_100{0}.png", getType));
                            Image imagePack2 = goEffect.GetComponentInChild<Image>("Image_Pack2");
                            imagePack2.sprite = ResourceLoader.Load<Sprite>("Sprite", "Sprite", string.Format("sprite_0607_100{0}.png", getType));

                            objectEffect = ResourceLoader.Load<GameObject>("UI", "UI/Event", "UI_Appear_Card_2.prefab");
                            goEffect = Instantiate(objectEffect, transform, false);

                            EventManager eventManagerNext = goEffect.GetComponent<EventManager>();
                            eventManager.nextEvent = eventManagerNext.gameObject;

                            eventManager.PlayEvent();
                            break;
                        // Same chain as the card packs, but present_type is used directly after
                        // sprite_0607_1. A present_type of 101 would load sprite_0607_1101.png.
                        case (int)PRESENT_TYPE.GROWTH_PACKAGE_JOB_1:
                        case (int)PRESENT_TYPE.GROWTH_PACKAGE_JOB_2:
                        case (int)PRESENT_TYPE.GROWTH_PACKAGE_JOB_3:
                        case (int)PRESENT_TYPE.GROWTH_PACKAGE_JOB_4:
                            GameObject objectEffect2 = ResourceLoader.Load<GameObject>("UI", "UI/Event", "UI_Open_Card_Pack.prefab");
                            GameObject goEffect2 = Instantiate(objectEffect2, transform, false);

                            EventManager eventManager2 = goEffect2.GetComponent<EventManager>();

                            int getType2 = recvPacket.proto_present_get_res.present_type;

                            for (int i = 0; i < recvPacket.proto_present_get_res.card_indices.Count; ++i)
                            {
                                eventManager2.paramList.Add(recvPacket.proto_present_get_res.card_indices[i]);
                            }

                            Image imagePack3 = goEffect2.GetComponentInChild<Image>("Image_Pack");
                            imagePack3.sprite = ResourceLoader.Load<Sprite>("Sprite", "Sprite", string.Format("sprite_0607_1{0}.png", getType2));
                            Image imagePack4 = goEffect2.GetComponentInChild<Image>("Image_Pack2");
                            imagePack4.sprite = ResourceLoader.Load<Sprite>("Sprite", "Sprite", string.Format("sprite_0607_1{0}.png", getType2));

                            objectEffect2 = ResourceLoader.Load<GameObject>("UI", "UI/Event", "UI_Appear_Card_2.prefab");
                            goEffect2 = Instantiate(objectEffect2, transform, false);

                            EventManager eventManagerNext2 = goEffect2.GetComponent<EventManager>();
                            eventManager2.nextEvent = eventManagerNext2.gameObject;

                            eventManager2.PlayEvent();
                            break;
                    }
                }
                break;
            case (int)ProtoBufLobby_Present.ProtoLobby_Present.EnumPacketIndex.ePresent_Get_All:
                {
                    // A failed receive-all reply returns without a popup.
                    int result = recvPacket.proto_present_get_all_res.result.result;
                    if (result != (int)ProtoResult.EnumResult.eSuccess)
                        return;

                    // Starts with the localized header. A jewel line and a powder line are added
                    // only for positive counts, so with both at zero the popup shows the header
                    // alone.
                    string presentResult = string.Format("{0}\n", Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Top, "present_10001"));

                    if (recvPacket.proto_present_get_all_res.jewel_count > 0)
                    {
                        presentResult += string.Format("\n<sprite=5> : {0}", recvPacket.proto_present_get_all_res.jewel_count);
                    }

                    if (recvPacket.proto_present_get_all_res.powder_count > 0)
                    {
                        presentResult += string.Format("\n<sprite=6> : {0}", recvPacket.proto_present_get_all_res.powder_count);
                    }

                    PopupCommon.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001"), presentResult);
                }
                break;
            case (int)ProtoBufLobby_Present.ProtoLobby_Present.EnumPacketIndex.eNotice_List:
                {
                    // The old rows are cleared before the result check, so a failed notice reply
                    // leaves the list empty.
                    foreach (Transform child in scrollNotice.content)
                    {
                        Destroy(child.gameObject);
                    }

                    int result = recvPacket.proto_notice_list_res.result.result;
                    if (result != (int)ProtoResult.EnumResult.eSuccess)
                        return;

                    for (int i = 0; i < recvPacket.proto_notice_list_res.notice_list.Count; ++i)
                    {
                        GameObject go = Instantiate(elementNotice);
                        go.SetActive(true);

                        TextBinder textDate = TextBinder.FindObjectByName(go, "Text_Date");
                        TextBinder textTitle = TextBinder.FindObjectByName(go, "Text_Title");

                        // date, type and content are locals of this iteration, captured by this
                        // row's detail button.
                        string date = recvPacket.proto_notice_list_res.notice_list[i].write_date;

                        textDate.text = date;
                        textTitle.text = recvPacket.proto_notice_list_res.notice_list[i].title;

                        Button buttonDetail = go.GetComponentInChild<Button>("Button_Detail", false);
                        int type = recvPacket.proto_notice_list_res.notice_list[i].type;
                        string content = recvPacket.proto_notice_list_res.notice_list[i].content;

                        // Opening a detail shows the shared popup, pushes OnButtonCloseDetailPopup
                        // onto the back stack, and fills the popup according to the notice type.
                        buttonDetail.onClick.AddListener(delegate
                        {
                            popupNotice.SetActive(true);

                            SingletonMonoBehaviour<Scenes>.Instance.PushBackAction(OnButtonCloseDetailPopup);

                            Image imageArea = popupNotice.GetComponentInChild<Image>("Image_Area");
                            RectTransform imageRt = imageArea.rectTransform;

                            GameObject imageBox = popupNotice.FindChild("Object_Image_Box");

                            TextBinder textContent = TextBinder.FindObjectByName(popupNotice, "Text_Content");
                            TextBinder textDateHeader = TextBinder.FindObjectByName(popupNotice, "Text_Date");
                            textDateHeader.text = date;

                            // Converts the image area's layout, built for a 1280x720 reference,
                            // into screen pixels for the web view margins. For example, on a
                            // 1920x1080 screen both scales are 1.5, so an offsetMin.x of 20 with
                            // the box at x 0 gives a left margin of 30.
                            float orgWidth = 1280.0f;
                            float orgHeight = 720.0f;

                            float scaleWidth = Screen.width / orgWidth;
                            float scaleHeight = Screen.height / orgHeight;

                            float posLeft = (imageRt.offsetMin.x + imageBox.transform.localPosition.x) * scaleWidth;
                            // offsetMax is measured from the top-right anchor, where an inset is
                            // negative; negating it turns the inset into a positive right or top
                            // margin.
                            float posRight = -((imageRt.offsetMax.x + imageBox.transform.localPosition.x) * scaleWidth);
                            float posTop = -((imageRt.offsetMax.y + imageBox.transform.localPosition.y) * scaleHeight);
                            float posBottom = (imageRt.offsetMin.y + imageBox.transform.localPosition.y) * scaleHeight;

                            // Cleared first so that a web notice does not show text left from an
                            // earlier text notice.
                            textContent.text = string.Empty;

                            switch (type)
                            {
                                case (int)NOTICE_TYPE.TEXT:
                                    // Turns the literal backslash-n sequences in the server text
                                    // into real line breaks.
                                    textContent.text = content.Replace("\\n", "\n");
                                    break;
                                case (int)NOTICE_TYPE.WEB_INLINE:
                                    string url = content.StartsWith("http") ? content : "http://" + content;

                                    // Each open creates a new GameObject holding the web view,
                                    // placed over the image area with the margins computed above.
                                    webViewObject = (new GameObject("WebViewObject")).AddComponent<WebViewObject>();
                                    webViewObject.Init((msg) => { }, false, string.Empty, null, null, false);
                                    webViewObject.LoadURL(url);
                                    webViewObject.SetVisibility(true);
                                    webViewObject.SetMargins((int)posLeft, (int)posTop, (int)posRight, (int)posBottom);
                                    break;

                                case (int)NOTICE_TYPE.WEB_OUTLINE:
                                    // Closes the popup first, then hands the address to the system
                                    // browser.
                                    OnButtonCloseDetailPopup();
                                    string url2 = content.StartsWith("http") ? content : "http://" + content;
                                    Application.OpenURL(url2);
                                    break;
                            }
                        });

                        go.transform.SetParent(scrollNotice.content, false);
                    }
                }
                break;

        }
    }

    /// <summary>
    /// Entry point for lobby server messages while the screen is active; it unwraps the packet
    /// header and passes it to on_protobuf_message.
    /// </summary>
    private void on_message(CNetworkManager.eServer serverIndex, FreeNet.CPacket msg)
    {
        ProtocolUtility.HeaderProcess(msg, on_protobuf_message);
    }

    /// <summary>
    /// The back action registered in Activation: it tears this screen down, activates the lobby
    /// main menu, and returns true.
    /// </summary>
    private bool OnButtonBack()
    {
        DeActivation();

        LobbyManager.Instance.lobbyMainMenu.Activation(true, false);
        return true;
    }

    /// <summary>
    /// A click on the tab that is already selected does nothing. Otherwise seq 0 requests the
    /// present list and seq 1 the notice list, and then the tab is selected; on_protobuf_message
    /// builds the rows from the reply.
    /// </summary>
    private void OnButtonTab(TabInfo tab)
    {
        if (tab.seq != tabs.curTabIndex)
        {
            switch (tab.seq)
            {
                case 0:
                    ProtoBufLobby_Present.ProtoLobby_Present protoPresent = new ProtoBufLobby_Present.ProtoLobby_Present();
                    protoPresent.packet_index = (int)ProtoBufLobby_Present.ProtoLobby_Present.EnumPacketIndex.ePresent_List;
                    protoPresent.proto_present_list_req = new ProtoBufLobby_Present.ProtoLobby_Present.ProtoPresentList_Req();
                    protoPresent.proto_present_list_req.req = 1;

                    FreeNet.CPacket sendPacket = ProtocolUtility.MakePacket(ProtoHeaderPackage.EnumPacketGroup.ePacket_Group_Lobby_Present, protoPresent);
                    CNetworkManager.Instance.send(CNetworkManager.eServer.LobbyServer, sendPacket);
                    break;
                case 1:
                    ProtoBufLobby_Present.ProtoLobby_Present protoNotice = new ProtoBufLobby_Present.ProtoLobby_Present();
                    protoNotice.packet_index = (int)ProtoBufLobby_Present.ProtoLobby_Present.EnumPacketIndex.eNotice_List;
                    protoNotice.proto_notice_list_req = new ProtoBufLobby_Present.ProtoLobby_Present.ProtoNoticeList_Req();
                    protoNotice.proto_notice_list_req.req = 1;

                    FreeNet.CPacket sendPacket2 = ProtocolUtility.MakePacket(ProtoHeaderPackage.EnumPacketGroup.ePacket_Group_Lobby_Present, protoNotice);
                    CNetworkManager.Instance.send(CNetworkManager.eServer.LobbyServer, sendPacket2);
                    break;
            }

            tabs.Select(tab.seq);
        }
    }

    /// <summary>
    /// Requests one present by its seq and type; the reply is handled in the ePresent_Get case.
    /// </summary>
    private void OnButtonGetPresent(long seq, int type)
    {
        ProtoBufLobby_Present.ProtoLobby_Present proto = new ProtoBufLobby_Present.ProtoLobby_Present();
        proto.packet_index = (int)ProtoBufLobby_Present.ProtoLobby_Present.EnumPacketIndex.ePresent_Get;
        proto.proto_present_get_req = new ProtoBufLobby_Present.ProtoLobby_Present.ProtoPresentGet_Req();
        proto.proto_present_get_req.present_seq = seq;
        proto.proto_present_get_req.present_type = type;

        FreeNet.CPacket sendPacket = ProtocolUtility.MakePacket(ProtoHeaderPackage.EnumPacketGroup.ePacket_Group_Lobby_Present, proto);
        CNetworkManager.Instance.send(CNetworkManager.eServer.LobbyServer, sendPacket);
    }

    /// <summary>
    /// Requests every present at once; the reply is handled in the ePresent_Get_All case, which
    /// shows the totals received.
    /// </summary>
    private void OnButtonGetAllPresent()
    {
        ProtoBufLobby_Present.ProtoLobby_Present proto = new ProtoBufLobby_Present.ProtoLobby_Present();
        proto.packet_index = (int)ProtoBufLobby_Present.ProtoLobby_Present.EnumPacketIndex.ePresent_Get_All;
        proto.proto_present_get_all_req = new ProtoBufLobby_Present.ProtoLobby_Present.ProtoPresentGetAll_Req();
        proto.proto_present_get_all_req.req = 1;

        FreeNet.CPacket sendPacket = ProtocolUtility.MakePacket(ProtoHeaderPackage.EnumPacketGroup.ePacket_Group_Lobby_Present, proto);
        CNetworkManager.Instance.send(CNetworkManager.eServer.LobbyServer, sendPacket);
    }

    /// <summary>
    /// Hides the notice popup and destroys the web view's GameObject if one was created, then
    /// returns true. It is the detail popup's back action, and the outline-web case also calls it
    /// directly.
    /// </summary>
    private bool OnButtonCloseDetailPopup()
    {
        popupNotice.SetActive(false);

        if (webViewObject != null)
        {
            Destroy(webViewObject.gameObject);
        }

        return true;
    }
}
