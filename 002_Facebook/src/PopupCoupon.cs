/*
 * Lets the player enter a coupon code, sends it to the lobby server and shows the outcome. Popup
 * always attaches a new PopupCoupon to a fresh copy of the cached prefab. Init wires both buttons,
 * finds the input and error label, registers ClosePopup as the back action and subscribes
 * on_message to the lobby server's scene-only message callback. ClosePopup removes that
 * subscription before destroying the object. A reply travels through on_message,
 * on_protobuf_message and OnCouponConfirm, which either closes the popup and reports the reward or
 * shows an error for a limited time.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using ProtoBufLobby_ExtensionMenu;

public class PopupCoupon : MonoBehaviour
{
    static GameObject loadedObject;
    int packIndex;
    System.Action<Popup, bool, int> action;

    TextInputFieldBinder inputCouponNumber;
    TextBinder textError;
    /// <summary>
    /// Running timer that hides the error label; it is null when no timer is active.
    /// </summary>
    Coroutine errorCoroutine;
    /// <summary>
    /// Last coupon text sent to the server. It is never cleared while the popup exists, not even
    /// after an error reply.
    /// </summary>
    string tmpNumber;

    public static PopupCoupon Popup()
    {
        if (loadedObject == null)
        {
            loadedObject = ResourceLoader.Load<GameObject>("UI", "UI/Lobby", "UI_Coupon_Popup.prefab", ResourceLoader.eResourceLocation.External);
        }

        var gameObject = Instantiate(loadedObject, CanvasManager.GetCanvasTranform(), false);
        ExObject.SetActive(gameObject, true);

        var popup = gameObject.AddComponent<PopupCoupon>();
        popup.Init();
        return popup;
    }

    void  Init()
    {
        var confirmButton = ExObject.GetComponentInChild<Button>(gameObject, "Button_Confirm");
        confirmButton.onClick.AddListener(() => { OnButtonConfirm(); });

        var cancelButton = ExObject.GetComponentInChild<Button>(gameObject, "Button_Cancel");
        cancelButton.onClick.AddListener(() => { OnButtonCancel(); });

        inputCouponNumber = TextInputFieldBinder.FindObjectByName(gameObject, "InputField_Coupon");
        textError = TextBinder.FindObjectByName(gameObject, "Text_Error");

        Scenes.Instance.PushBackAction(ClosePopup);
        // Paired with the removal in ClosePopup, which runs before Destroy, so the handler is
        // detached while the object still exists.
        CNetworkManager.servers[CNetworkManager.eServer.LobbyServer].server.appcallback_on_message_scene_only += on_message;
    }

    private bool ClosePopup()
    {
        CNetworkManager.servers[CNetworkManager.eServer.LobbyServer].server.appcallback_on_message_scene_only -= on_message;
        Destroy(gameObject);
        return true;
    }

    void OnButtonConfirm()
    {
        // 유효성 확인
        if (inputCouponNumber.text.Length < 3 || Singleton<LanguageController>.Instance.CheckSpecialChar(inputCouponNumber.text))
        {
            ShowErrorMessage(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Top, "coupon_10001"));
            return;
        }

        // 중복 요청 확인
        if (tmpNumber == inputCouponNumber.text)
        {
            return;
        }
        tmpNumber = inputCouponNumber.text;

        var protoData = new ProtoBufLobby_ExtensionMenu.ProtoLobby_ExtensionMenu();
        // packet_index marks which sub-message of the envelope is filled, and replies are
        // dispatched on the same index.
        protoData.packet_index = (int)ProtoLobby_ExtensionMenu.EnumPacketIndex.eCoupon_Confirm;
        protoData.proto_coupon_confirm_req = new ProtoBufLobby_ExtensionMenu.ProtoLobby_ExtensionMenu.ProtoCouponConfirm_Req();
        protoData.proto_coupon_confirm_req.coupon_number = inputCouponNumber.text;
        var packet = ProtocolUtility.MakePacket(ProtoHeaderPackage.EnumPacketGroup.ePacket_Group_Lobby_Extension_Menu, protoData);
        SingletonMonoBehaviour<CNetworkManager>.Instance.send(CNetworkManager.eServer.LobbyServer, packet);
    }

    void OnButtonCancel()
    {
        Scenes.Instance.OnBackButton();
    }

    void ShowErrorMessage(string msg)
    {
        // Stopping the previous timer keeps an older coroutine from hiding the new message early.
        if (errorCoroutine != null)
        {
            StopCoroutine(errorCoroutine);
        }
        errorCoroutine = StartCoroutine(CoroutineErrorMessage(msg));
    }

    IEnumerator CoroutineErrorMessage(string msg)
    {
        ExObject.SetActive(textError.gameObject, true);
        textError.text = msg;
        // The message stays for 10 seconds unless a newer call to ShowErrorMessage replaces it.
        yield return new WaitForSeconds(10.0f);
        ExObject.SetActive(textError.gameObject, false);
        errorCoroutine = null;
    }

    void on_message(CNetworkManager.eServer serverIndex, FreeNet.CPacket msg)
    {
        ProtocolUtility.HeaderProcess(msg, on_protobuf_message);
    }

    void on_protobuf_message(ProtoHeaderPackage.ProtoHeader protoHeader)
    {
        bool res;
        // Only packets for which res comes back true are dispatched, and of those only
        // coupon-confirm replies are handled.
        var protoData = ProtocolUtility.ProtoBufHeaderProcess<ProtoBufLobby_ExtensionMenu.ProtoLobby_ExtensionMenu>(protoHeader, ProtoHeaderPackage.EnumPacketGroup.ePacket_Group_Lobby_Extension_Menu, out res);

        if (res)
        {
            switch (protoData.packet_index)
            {
                case (int)ProtoLobby_ExtensionMenu.EnumPacketIndex.eCoupon_Confirm:
                    OnCouponConfirm(protoData.proto_coupon_confirm_res);
                    break;
            }
        }
    }

    void OnCouponConfirm(ProtoBufLobby_ExtensionMenu.ProtoLobby_ExtensionMenu.ProtoCouponConfirm_Res response)
    {
        // A result of 1 means success. A result of -2 carries a detail code that maps to a
        // localized error. Any other result or code shows nothing.
        switch (response.result.result)
        {
            case 1:
                // The back handling closes this popup before the reward popup opens, and the jewel
                // count is then set to the server's total rather than increased by reward_jewel.
                Scenes.Instance.OnBackButton();
                PopupCommon.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001"),
                    string.Format("{0}\n<sprite=5> : {1}",
                        Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Top, "coupon_10003"), response.reward_jewel));
                StaticVariable.jewelCount = response.user_jewel;
                break;
            case -2:
                switch (response.result.code)
                {
                    case -120009001:
                        ShowErrorMessage(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Top, "coupon_10004"));
                        break;
                    case -120009002:
                        ShowErrorMessage(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Top, "coupon_10005"));
                        break;
                    case -120009004:
                        ShowErrorMessage(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Top, "coupon_10006"));
                        break;
                    case -120009003:
                        ShowErrorMessage(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Top, "coupon_10007"));
                        break;
                }
                break;
        }
    }
}
