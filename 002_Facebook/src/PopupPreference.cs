/*
 * Builds a preferences popup from a prefab and wires its controls: sound-effect, music and
 * graphics-quality option groups, policy and terms links, copying the support code, logout, and
 * switching the linked account to Google Play or Game Center. Init finds the option groups by
 * walking child objects and stores them in configButtons, keyed by group name. Start then selects
 * the options that match the saved Setting values. Switching account takes two exchanges with the
 * lobby server: a check request, then a change request sent after a local Social sign-in.
 * tmpAccountType, accountType and tmpName carry state between those sends and on_protobuf_message.
 */
using System;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using FreeNet;
using FreeNetUnity;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Logger = FreeNet.Logger;
using ProtoHeaderPackage;
using ProtoBufLobby_ExtensionMenu;
using GooglePlayGames;
using UnityEngine.SocialPlatforms;

/// <summary>
/// Attached at runtime by Popup to a fresh prefab instance, so every reference it uses comes from
/// the child lookups in Init.
/// </summary>
public class PopupPreference : MonoBehaviour
{
    /// <summary>
    /// Prefab cache shared by all instances; it is loaded from resources on the first Popup call
    /// and reused afterwards.
    /// </summary>
    static GameObject loadedObject;

    int packIndex;
    Action<Popup, bool, int> action;

    private TextBinder textCSCode;
    private TextBinder textCurrentAccout;
    /// <summary>
    /// Holds the type shown in the account row and, during a switch, the type being switched to. It
    /// is reloaded from ExPlayerPrefs "accountType" (default 0) in Init, in SetAccountInfo and
    /// after a DB error.
    /// </summary>
    private int accountType;
    /// <summary>
    /// Type requested by the last AccountChangeCheck; read back when the check reply arrives to
    /// choose which sign-in path to follow.
    /// </summary>
    private int tmpAccountType;

    private Image imageAccountType;

    private Button buttonFaceBook;
    private Button buttonGooglePlay;
    private Button buttonGameCenter;

    /// <summary>
    /// Social user name captured before the change request is sent; it becomes
    /// StaticVariable.accountID only when the server reports success.
    /// </summary>
    private string tmpName;

    /// <summary>
    /// Visual state holders for one option, gathered from all of that option's children; either
    /// array may be empty, and SelectConfigButton handles that.
    /// </summary>
    class InnerConfigButton
    {
        public ImageChanger[] imageChanger;
        public ButtonColorChanger[] buttonColorChanger;
    }

    /// <summary>
    /// Keys are the names of the children under Configure (for example Object_Menu_1), and each
    /// list index is the option's sibling index, which is the seq used by SelectConfigButton and
    /// OnButtonConfig. Two children with the same name would make Dictionary.Add throw in Init.
    /// </summary>
    Dictionary<string, List<InnerConfigButton>> configButtons = new Dictionary<string, List<InnerConfigButton>>();

    /// <summary>
    /// Instantiates the prefab under the canvas, activates it, attaches this component and runs
    /// Init before returning, so the caller gets a popup whose controls are already wired; Start
    /// runs later, before the first Update.
    /// </summary>
    public static PopupPreference Popup()
    {
        if (loadedObject == null)
            loadedObject = ResourceLoader.Load<GameObject>("UI",
                                                           "UI/Lobby",
                                                           "UI_Preference_Popup.prefab");

        // Passing false keeps the prefab's local position and scale under the canvas instead of
        // preserving its world transform.
        GameObject obj = (GameObject)MonoBehaviour.Instantiate(loadedObject, CanvasManager.GetCanvasTranform(), false);
        ExObject.SetActive(obj, true);
        PopupPreference popup = obj.AddComponent<PopupPreference>();
        popup.Init();
        return popup;
    }

    /// <summary>
    /// Finds every control by child object name, so renaming objects in the prefab breaks these
    /// lookups. Must finish before Start, which reads configButtons.
    /// </summary>
    void Init()
    {
        // The confirm button closes through the scene back stack rather than destroying the popup
        // directly, so ClosePopup's unsubscribe still runs.
        Button buttonConfirm = ExObject.GetComponentInChild<Button>(gameObject, "Button_Confirm");
        buttonConfirm.onClick.AddListener(() =>
        {
            OnButtonConfirm();
        });

        // Object_Config
        GameObject objectConfig = ExObject.FindChild(gameObject, "Object_Config");
        GameObject configure = ExObject.FindChild(objectConfig, "Configure");
        // Each child of Configure is one option group, and each child of that group's Buttons
        // object is one option.
        for (int i = 0; i < configure.transform.childCount; i++)
        {
            GameObject objectConfigure = configure.transform.GetChild(i).gameObject;
            GameObject configureButtons = ExObject.FindChild(configure.transform.GetChild(i).gameObject, "Buttons");

            configButtons.Add(objectConfigure.name, new List<InnerConfigButton>());

            // Copied into locals so that each listener closure captures its own group name and
            // index. A C# for-loop variable is shared across iterations, so capturing j directly
            // would give every button the final count.
            string buttonName = objectConfigure.name;

            for (int j = 0; j < configureButtons.transform.childCount; j++)
            {
                GameObject optionsParent = configureButtons.transform.GetChild(j).gameObject;
                Button button = optionsParent.GetComponent<Button>();

                int buttonSeq = j;
                button.onClick.AddListener(() =>
                {
                    OnButtonConfig(buttonName, buttonSeq);
                });

                InnerConfigButton configButton = new InnerConfigButton();
                configButton.buttonColorChanger = optionsParent.GetComponentsInChildren<ButtonColorChanger>();
                configButton.imageChanger = optionsParent.GetComponentsInChildren<ImageChanger>();
                configButton.buttonColorChanger.Initialize();
                // Added in sibling order, which keeps the list index equal to buttonSeq.
                configButtons[buttonName].Add(configButton);
            }
        }

        Button buttonPolicy = ExObject.GetComponentInChild<Button>(objectConfig, "Button_Policy");
        // The policy and terms buttons open external pages; see OnButtonPolicy and OnButtonTerms.
        buttonPolicy.onClick.AddListener(OnButtonPolicy);

        Button buttonTerms = ExObject.GetComponentInChild<Button>(objectConfig, "Button_Terms");
        buttonTerms.onClick.AddListener(OnButtonTerms);

        // Object_Account
        GameObject objectAccount = ExObject.FindChild(gameObject, "Object_Account");

        GameObject objectMenu1 = ExObject.FindChild(objectAccount, "Object_Menu_1");
        textCSCode = TextBinder.FindObjectByName(objectMenu1, "Text_CS_Code");
        // The support code is read from StaticVariable.cs_code only once here; the copy button
        // later copies this label's text.
        textCSCode.text = StaticVariable.cs_code.ToString();
        Button buttonCopyCode = ExObject.GetComponentInChild<Button>(objectMenu1, "Button_Copy");
        buttonCopyCode.onClick.AddListener(OnButtonCopyCSCode);

        GameObject objectMenu2 = ExObject.FindChild(objectAccount, "Object_Menu_2");
        textCurrentAccout = TextBinder.FindObjectByName(objectMenu2, "Text_Account_ID");
        Button buttonLogout = ExObject.GetComponentInChild<Button>(objectMenu2, "Button_Logout");
        buttonLogout.onClick.AddListener(OnButtonLogout);
        // The account type icon is shown or hidden by SetAccountInfo, depending on the saved type.
        imageAccountType = ExObject.GetComponentInChild<Image>(objectMenu2, "Image_Account_Type");
        accountType = ExPlayerPrefs.GetInt("accountType", 0);

        // Object_Menu_3
        GameObject objectMenu4 = ExObject.FindChild(objectAccount, "Object_Menu_3");
        buttonFaceBook = ExObject.GetComponentInChild<Button>(objectMenu4, "Button_Account_1");
        buttonGooglePlay = ExObject.GetComponentInChild<Button>(objectMenu4, "Button_Account_2");
        buttonGooglePlay.onClick.AddListener(() =>
        {
            OnButtonGooglePlay();
        });
        buttonGameCenter = ExObject.GetComponentInChild<Button>(objectMenu4, "Button_Account_3");
        // Only the Game Center listener is guarded against a missing button; the Google Play
        // button is used without a check.
        if (buttonGameCenter != null)
        {
            buttonGameCenter.onClick.AddListener(() =>
            {
                OnButtonGameCenter();
            });
        }

        // The first account button is hidden and gets no listener. The Game Center button is
        // hidden too, although its listener and interactable state are still set.
        ExObject.SetActive(buttonFaceBook.gameObject, false);
        ExObject.SetActive(buttonGameCenter.gameObject, false);


        // Needs imageAccountType, the two platform buttons and textCurrentAccout to be assigned
        // first, which is why it runs after the lookups above.
        SetAccountInfo();

        // Registers ClosePopup with the scene's back-action stack; OnButtonConfirm reaches it
        // through Scenes.OnBackButton.
        SingletonMonoBehaviour<Scenes>.Instance.PushBackAction(ClosePopup);

        // Subscribes to lobby server messages so the account-switch replies reach on_message. Only
        // ClosePopup removes this subscription, so closing the popup should go through it.
        CNetworkManager.servers[CNetworkManager.eServer.LobbyServer].server.appcallback_on_message_scene_only += this.on_message;
    }

    /// <summary>
    /// Unsubscribes before destroying so the server callback stops targeting this object; returns
    /// true every time.
    /// </summary>
    bool ClosePopup()
    {
        CNetworkManager.servers[CNetworkManager.eServer.LobbyServer].server.appcallback_on_message_scene_only -= this.on_message;
        Destroy(gameObject);
        return true;
    }

    /// <summary>
    /// Refreshes the account row from saved prefs. Type 2 or 3 formats the icon name, for example 2
    /// gives sprite_6000_0002.png, and any other type hides the icon. The button for the current
    /// platform is disabled and the other one enabled; for other types the interactable states are
    /// left unchanged.
    /// </summary>
    void SetAccountInfo()
    {
        accountType = ExPlayerPrefs.GetInt("accountType", 0);
        // 2: google play, 3: game center 
        if (accountType == 2 || accountType == 3)
        {
            imageAccountType.sprite = ResourceLoader.Load<Sprite>("Sprite",
                                                              "Sprite",
                                                              string.Format("sprite_6000_000{0}.png", accountType));
            ExObject.SetActive(imageAccountType.gameObject, true);
        }
        else
        {
            ExObject.SetActive(imageAccountType.gameObject, false);
        }

        if (accountType == 2)
        {
            buttonGooglePlay.interactable = false;
            buttonGameCenter.interactable = true;
        }
        else if (accountType == 3)
        {
            buttonGooglePlay.interactable = true;
            buttonGameCenter.interactable = false;
        }

        // After a successful switch this already holds tmpName, because the reply handler sets
        // accountID before calling here.
        textCurrentAccout.text = StaticVariable.accountID.ToString();
    }

    /// <summary>
    /// Maps saved settings to option indices. In both sound groups index 1 means on and 0 means
    /// off. Graphics quality is used directly as the index, so it must be smaller than the option
    /// count under Object_Menu_3.
    /// </summary>
    void Start()
    {
        if (Setting.gamePreference.playSFX)
            SelectConfigButton("Object_Menu_1", 1);
        else
            SelectConfigButton("Object_Menu_1", 0);

        if (Setting.gamePreference.playBGM)
            SelectConfigButton("Object_Menu_2", 1);
        else
            SelectConfigButton("Object_Menu_2", 0);

        SelectConfigButton("Object_Menu_3", Setting.gamePreference.graphicQuality);
    }

    void OnButtonConfirm()
    {
        SingletonMonoBehaviour<Scenes>.Instance.OnBackButton();
    }

    /// <summary>
    /// Unselects every option in the group, then selects the one at seq. An unknown name throws
    /// KeyNotFoundException and an out-of-range seq throws ArgumentOutOfRangeException. For
    /// example, seq 1 in a two-option group first unselects both options, then selects the second.
    /// </summary>
    void SelectConfigButton(string name, int seq)
    {
        for (int i = 0; i < configButtons[name].Count; i++)
        {
            if (configButtons[name][i].buttonColorChanger != null)
            {
                for (int j = 0; j < configButtons[name][i].buttonColorChanger.Length; j++)
                {
                    configButtons[name][i].buttonColorChanger[j].Unselect();
                }
            }

            if (configButtons[name][i].imageChanger != null)
            {
                for (int j = 0; j < configButtons[name][i].imageChanger.Length; j++)
                {
                    configButtons[name][i].imageChanger[j].UnSelect();
                }
            }
        }

        // The null checks cover arrays that were never assigned; an empty array simply skips its
        // loop.
        if (configButtons[name][seq].buttonColorChanger != null)
        {
            for (int j = 0; j < configButtons[name][seq].buttonColorChanger.Length; j++)
            {
                configButtons[name][seq].buttonColorChanger[j].Select();
            }
        }

        if (configButtons[name][seq].imageChanger != null)
        {
            for (int j = 0; j < configButtons[name][seq].imageChanger.Length; j++)
            {
                configButtons[name][seq].imageChanger[j].Select();
            }
        }
    }

    /// <summary>
    /// Updates the visuals first, then applies the setting. Sound prefs are saved only when the
    /// value actually changes.
    /// </summary>
    void OnButtonConfig(string menuName, int seq)
    {
        SelectConfigButton(menuName, seq);

        if (menuName == "Object_Menu_1")
        {
            // SFX
            int temp = (seq == 0) ? 0 : 1;
            // Any index other than 0 means on, so seq 1 and seq 2 both enable sound.
            bool isPlay = (temp != 0) ? true : false;

            if (Setting.gamePreference.playSFX != isPlay)
            {
                Setting.gamePreference.playSFX = isPlay;
                Setting.SavePreference();
            }
        }
        else if (menuName == "Object_Menu_2")
        {
            // BGM
            int temp = (seq == 0) ? 0 : 1;
            bool isPlay = (temp != 0) ? true : false;

            if (Setting.gamePreference.playBGM != isPlay)
            {
                Setting.gamePreference.playBGM = isPlay;
                Setting.SavePreference();
            }

            // Music is restarted or stopped on every tap, even when the saved value was already
            // the same.
            if (isPlay == true)
                SingletonMonoBehaviour<SoundManager>.Instance.ReplayBGM();
            else
                SingletonMonoBehaviour<SoundManager>.Instance.StopBGM();
        }
        else if (menuName == "Object_Menu_3")
        {
            // Quality
            if (Setting.gamePreference.graphicQuality == seq)
                return;

            // Tapping the current quality returned above. Otherwise the change runs as a coroutine
            // so the waiting message can appear first.
            StartCoroutine(CoroutineChangeQuality(seq));
        }
    }

    /// <summary>
    /// Shows a message popup and yields one frame so it can be drawn. It then applies the quality
    /// level with expensive changes enabled (the true argument), saves it and destroys the message.
    /// </summary>
    IEnumerator CoroutineChangeQuality(int quality)
    {
        PopupMessage popup = PopupMessage.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Top, "preference_10001"), false);
        yield return null;

        QualitySettings.SetQualityLevel(quality, true);
        Setting.gamePreference.graphicQuality = quality;
        Setting.SavePreference();

        Destroy(popup.gameObject);
    }

    /// <summary>
    /// Formats the policy URL with kr when the system language is Korean and with en for any other
    /// language.
    /// </summary>
    void OnButtonPolicy()
    {
        if (Application.systemLanguage.ToString() == "Korean")
            Application.OpenURL(string.Format(GameDefine.PrivacyPolicyURL, "kr"));
        else
            Application.OpenURL(string.Format(GameDefine.PrivacyPolicyURL, "en"));
    }

    /// <summary>
    /// Uses the same language rule as OnButtonPolicy, applied to the terms URL.
    /// </summary>
    void OnButtonTerms()
    {
        if (Application.systemLanguage.ToString() == "Korean")
            Application.OpenURL(string.Format(GameDefine.TermsOfServiceURL, "kr"));
        else
            Application.OpenURL(string.Format(GameDefine.TermsOfServiceURL, "en"));
    }

    void OnButtonCopyCSCode()
    {
        // Copies the displayed code, not StaticVariable.cs_code, to the clipboard, then shows a
        // message that closes on its own flag.
        UniClipboard.SetText(textCSCode.text);
        PopupMessage.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Top, "preference_10002"), true);
    }

    /// <summary>
    /// Asks for confirmation first; choosing No does nothing. On Yes, it signs out of Play Games
    /// when the saved type is 2, 3 or 100 and a Social user is authenticated. It then saves type
    /// -1, disconnects from the lobby server, resets the scene stack and reloads Scene_Lobby.
    /// </summary>
    void OnButtonLogout()
    {
        PopupCommon.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001"), 
                            Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Top, "preference_10003"), 
                            global::Popup.ButtonKind.eTwo_Button, 
                            (popup, b) =>
                            {
                                if(b == true)
                                {
                                    int a = ExPlayerPrefs.GetInt("accountType", 0);
                                    if (a == 2 || a == 3 || a == 100)
                                    {
                                        if (Social.localUser.authenticated)
                                        {
                                            PlayGamesPlatform.Instance.SignOut();
                                        }
                                    }

                                    ExPlayerPrefs.SetInt("accountType", -1);
                                    SingletonMonoBehaviour<CNetworkManager>.Instance.Disconnect(CNetworkManager.eServer.LobbyServer);
                                    SingletonMonoBehaviour<Scenes>.Instance.Init();
                                    SceneManager.LoadScene("Scene_Lobby");
                                }
                            });
    }

    /// <summary>
    /// First exchange of a switch: stores the requested type and sends eAccount_Change_Check to the
    /// lobby server. on_protobuf_message handles the reply and reads tmpAccountType to pick the
    /// sign-in path.
    /// </summary>
    void AccountChangeCheck(int type)
    {
        tmpAccountType = type;

        ProtoBufLobby_ExtensionMenu.ProtoLobby_ExtensionMenu req = new ProtoBufLobby_ExtensionMenu.ProtoLobby_ExtensionMenu();

        req.packet_index = (int)ProtoLobby_ExtensionMenu.EnumPacketIndex.eAccount_Change_Check;
        req.proto_account_change_check_req = new ProtoLobby_ExtensionMenu.ProtoAccountChangeCheck_Req();
        req.proto_account_change_check_req.account_type = tmpAccountType;

        // Packets are wrapped with the Lobby_Extension_Menu group, which is the group
        // on_protobuf_message filters on for the replies.
        CPacket packResult = ProtocolUtility.MakePacket(EnumPacketGroup.ePacket_Group_Lobby_Extension_Menu, req);
        SingletonMonoBehaviour<CNetworkManager>.Instance.send(CNetworkManager.eServer.LobbyServer, packResult);
    }


    /// <summary>
    /// Does nothing when Google Play is already the current type. Otherwise it asks for
    /// confirmation, then shows the loading indicator and starts the check. A later reply or a
    /// failed sign-in hides the indicator.
    /// </summary>
    void OnButtonGooglePlay()
    {
        if (accountType == (int)eACCOUNT_TYPE.eGooglePaly)
            return;
        else
            PopupCommon.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001"),
                        Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Top, "preference_10004"),
                        global::Popup.ButtonKind.eTwo_Button,
                        (popup, b) =>
                        {
                            if (b == true)
                            {
                                LoadingProgress.Show(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Top, "preference_10005"));
                                AccountChangeCheck((int)eACCOUNT_TYPE.eGooglePaly);
                            }
                        });
    }

    /// <summary>
    /// Same flow as OnButtonGooglePlay, using the Game Center type.
    /// </summary>
    void OnButtonGameCenter()
    {
        if (accountType == (int)eACCOUNT_TYPE.eGameCenter)
            return;
        else
            PopupCommon.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001"),
                        Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Top, "preference_10004"),
                        global::Popup.ButtonKind.eTwo_Button,
                        (popup, b) =>
                        {
                            if (b == true)
                            {
                                LoadingProgress.Show(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Top, "preference_10005"));
                                AccountChangeCheck((int)eACCOUNT_TYPE.eGameCenter);
                            }
                        });
    }

    /// <summary>
    /// Receives every lobby message while subscribed; HeaderProcess decodes the header and passes
    /// it to on_protobuf_message.
    /// </summary>
    void on_message(CNetworkManager.eServer serverIndex, CPacket msg)
    {
        ProtocolUtility.HeaderProcess(msg, on_protobuf_message);
    }

    /// <summary>
    /// Ignores packets from other groups (isMyProtocol false). It handles the two replies of an
    /// account switch: eAccount_Change_Check leads to sign-in and the change request, and
    /// eAccount_Change commits or rejects the switch.
    /// </summary>
    void on_protobuf_message(ProtoHeaderPackage.ProtoHeader protoHeader)
    {
        bool isMyProtocol;
        ProtoBufLobby_ExtensionMenu.ProtoLobby_ExtensionMenu result = ProtocolUtility.ProtoBufHeaderProcess<ProtoBufLobby_ExtensionMenu.ProtoLobby_ExtensionMenu>(protoHeader, EnumPacketGroup.ePacket_Group_Lobby_Extension_Menu, out isMyProtocol);

        if (isMyProtocol)
        {
            ProtoLobby_ExtensionMenu.EnumPacketIndex eSwitchPackIndex = (ProtoLobby_ExtensionMenu.EnumPacketIndex)result.packet_index;
            switch (eSwitchPackIndex)
            {
                // ProtoLobby_ExtensionMenu.ProtoAccountChange_Res
                case ProtoLobby_ExtensionMenu.EnumPacketIndex.eAccount_Change:
                    {
                        LoadingProgress.Hide();
                        // Result values other than eSuccess and eDBError only hide the loading
                        // indicator.
                        switch (result.proto_account_change_res.result.result)
                        {
                            case (int)ProtoResult.EnumResult.eSuccess:
                                {
                                    // accountType already holds the new type, because it was set
                                    // before the change request was sent, so saving it here
                                    // commits the switch.
                                    ExPlayerPrefs.SetInt("accountType", accountType);
                                    StaticVariable.accountID = tmpName;
                                    SetAccountInfo();
                                    PopupCommon.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001"),
                                                      Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Top, "preference_10006"));
                                    break;
                                }
                            case (int)ProtoResult.EnumResult.eDBError:
                                {
                                    switch (result.proto_account_change_res.result.code)
                                    {
                                        case (int)ProtoResult.EnumDBResult.eDB_Account_Used_ID:
                                            {
                                                PopupCommon.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001"),
                                                                  Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Top, "preference_10007"));
                                                break;
                                            }
                                        case (int)ProtoResult.EnumDBResult.eDB_Account_Change_Over_Count:
                                            {
                                                PopupCommon.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001"),
                                                                  Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Top, "preference_10008"));
                                                break;
                                            }
                                    }
                                    // Restores accountType from prefs, undoing the value set
                                    // before the request. DB codes other than the two handled show
                                    // no message.
                                    accountType = ExPlayerPrefs.GetInt("accountType", 0);
                                    break;
                                }
                        }
                        break;
                    }
                case ProtoLobby_ExtensionMenu.EnumPacketIndex.eAccount_Change_Check:
                    {
                        // The loading indicator stays up on success because a sign-in and a second
                        // request follow.
                        switch (result.proto_account_change_check_res.result.result)
                        {
                            case (int)ProtoResult.EnumResult.eSuccess:
                                {
                                    // Chooses the platform requested in AccountChangeCheck.
                                    switch (tmpAccountType)
                                    {
                                        case (int)eACCOUNT_TYPE.eGooglePaly:
                                            {
                                                // Signs in first when needed. The change request,
                                                // carrying the Social user id, is sent only after
                                                // sign-in succeeds; a failed sign-in just hides the
                                                // loading indicator.
                                                if (Social.localUser.authenticated == false)
                                                {
                                                    Social.localUser.Authenticate(success =>
                                                    {
                                                        if (success == true)
                                                        {
                                                            tmpName = Social.localUser.userName;
                                                            // Set before the server confirms; it is committed to
                                                            // prefs on eSuccess and reloaded from prefs on
                                                            // eDBError.
                                                            accountType = (int)eACCOUNT_TYPE.eGooglePaly;

                                                            ProtoBufLobby_ExtensionMenu.ProtoLobby_ExtensionMenu req = new ProtoBufLobby_ExtensionMenu.ProtoLobby_ExtensionMenu();
                                                            req.packet_index = (int)ProtoLobby_ExtensionMenu.EnumPacketIndex.eAccount_Change;
                                                            req.proto_account_change_req = new ProtoLobby_ExtensionMenu.ProtoAccountChange_Req();
                                                            req.proto_account_change_req.account_type = (int)eACCOUNT_TYPE.eGooglePaly;
                                                            req.proto_account_change_req.account_id = Social.localUser.id;

                                                            CPacket packResult = ProtocolUtility.MakePacket(EnumPacketGroup.ePacket_Group_Lobby_Extension_Menu, req);
                                                            SingletonMonoBehaviour<CNetworkManager>.Instance.send(CNetworkManager.eServer.LobbyServer, packResult);
                                                        }
                                                        else
                                                        {
                                                            LoadingProgress.Hide();
                                                        }
                                                    });
                                                }
                                                else
                                                {
                                                    // Already signed in, so this sends the same change
                                                    // request as the callback above without waiting.
                                                    tmpName = Social.localUser.userName;
                                                    accountType = (int)eACCOUNT_TYPE.eGooglePaly;

                                                    ProtoBufLobby_ExtensionMenu.ProtoLobby_ExtensionMenu req = new ProtoBufLobby_ExtensionMenu.ProtoLobby_ExtensionMenu();
                                                    req.packet_index = (int)ProtoLobby_ExtensionMenu.EnumPacketIndex.eAccount_Change;
                                                    req.proto_account_change_req = new ProtoLobby_ExtensionMenu.ProtoAccountChange_Req();
                                                    req.proto_account_change_req.account_type = (int)eACCOUNT_TYPE.eGooglePaly;
                                                    req.proto_account_change_req.account_id = Social.localUser.id;

                                                    CPacket packResult = ProtocolUtility.MakePacket(EnumPacketGroup.ePacket_Group_Lobby_Extension_Menu, req);
                                                    SingletonMonoBehaviour<CNetworkManager>.Instance.send(CNetworkManager.eServer.LobbyServer, packResult);
                                                }
                                                break;
                                            }
                                        // Same sequence for Game Center, with the Game Center type
                                        // in the request.
                                        case (int)eACCOUNT_TYPE.eGameCenter:
                                            {
                                                if (Social.localUser.authenticated == false)
                                                {
                                                    Social.localUser.Authenticate(success =>
                                                    {
                                                        if (success == true)
                                                        {
                                                            tmpName = Social.localUser.userName;
                                                            accountType = (int)eACCOUNT_TYPE.eGameCenter;

                                                            ProtoBufLobby_ExtensionMenu.ProtoLobby_ExtensionMenu req = new ProtoBufLobby_ExtensionMenu.ProtoLobby_ExtensionMenu();
                                                            req.packet_index = (int)ProtoLobby_ExtensionMenu.EnumPacketIndex.eAccount_Change;
                                                            req.proto_account_change_req = new ProtoLobby_ExtensionMenu.ProtoAccountChange_Req();
                                                            req.proto_account_change_req.account_type = (int)eACCOUNT_TYPE.eGameCenter;
                                                            req.proto_account_change_req.account_id = Social.localUser.id;

                                                            CPacket packResult = ProtocolUtility.MakePacket(EnumPacketGroup.ePacket_Group_Lobby_Extension_Menu, req);
                                                            SingletonMonoBehaviour<CNetworkManager>.Instance.send(CNetworkManager.eServer.LobbyServer, packResult);
                                                        }
                                                        else
                                                        {
                                                            LoadingProgress.Hide();
                                                        }
                                                    });
                                                }
                                                else
                                                {
                                                    tmpName = Social.localUser.userName;
                                                    accountType = (int)eACCOUNT_TYPE.eGameCenter;

                                                    ProtoBufLobby_ExtensionMenu.ProtoLobby_ExtensionMenu req = new ProtoBufLobby_ExtensionMenu.ProtoLobby_ExtensionMenu();
                                                    req.packet_index = (int)ProtoLobby_ExtensionMenu.EnumPacketIndex.eAccount_Change;
                                                    req.proto_account_change_req = new ProtoLobby_ExtensionMenu.ProtoAccountChange_Req();
                                                    req.proto_account_change_req.account_type = (int)eACCOUNT_TYPE.eGameCenter;
                                                    req.proto_account_change_req.account_id = Social.localUser.id;

                                                    CPacket packResult = ProtocolUtility.MakePacket(EnumPacketGroup.ePacket_Group_Lobby_Extension_Menu, req);
                                                    SingletonMonoBehaviour<CNetworkManager>.Instance.send(CNetworkManager.eServer.LobbyServer, packResult);
                                                }
                                                break;
                                            }
                                    }
                                    break;
                                }
                            case (int)ProtoResult.EnumResult.eDBError:
                                {
                                    // A DB error ends the switch here, and only the over-count
                                    // code shows a message.
                                    LoadingProgress.Hide();
                                    switch (result.proto_account_change_check_res.result.code)
                                    {
                                        case (int)ProtoResult.EnumDBResult.eDB_Account_Change_Over_Count:
                                            {
                                                PopupCommon.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001"),
                                                                  Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Top, "preference_10008"));
                                                break;
                                            }
                                    }
                                    break;
                                }
                        }
                        break;
                    }
            }
        }
    }
}
