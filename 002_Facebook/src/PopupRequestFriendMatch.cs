/*
 * Shows an incoming friendly-match request with the sender's name and a countdown, and answers the
 * lobby server with Accept or Refuse. Open popups are tracked in a static dictionary keyed by
 * sender name, so they can be counted and removed one at a time or all at once. Reject is static,
 * so a refusal can be sent without a popup instance. When the wait time runs out, the timer
 * refuses automatically.
 */
using System.Collections;
using System.Collections.Generic;
using FreeNet;
using UnityEngine;
using UnityEngine.UI;
using ProtoHeaderPackage;
using ProtoBufManager_Relation;

public class PopupRequestFriendMatch : PopupBase
{
    static GameObject loadedObject;
    /// <summary>
    /// Keyed by sender user name. A second request from the same sender creates another popup but
    /// keeps the first entry, so RemovePopup reaches only the first one.
    /// </summary>
    static Dictionary<string, GameObject> popups = new Dictionary<string, GameObject>();

    PacketEncryption<ProtoBufManager_Relation.ProtoManager_Relation.ProtoFriendlyMatch_Noti> packFriendlyMatch;

    Slider sliderTime;
    TextBinder textTime;
    string userName;

    /// <summary>
    /// 요청 팝펍
    /// </summary>
    public static PopupRequestFriendMatch Popup(ProtoBufManager_Relation.ProtoManager_Relation.ProtoFriendlyMatch_Noti pack)
    {
        // Returns null while StaticVariable.isTitle is set; in that case no popup appears and no
        // answer is sent.
        if (StaticVariable.isTitle == true)
            return null;

        if (loadedObject == null)
            loadedObject = ResourceLoader.Load<GameObject>("UI",
                                                           "UI/Lobby",
                                                           "Popup_Request_Friendly_Match.prefab");

        GameObject obj = MonoBehaviour.Instantiate(loadedObject, SingletonMonoBehaviour<LobbyManager>.Instance.lobbyCanvas.transform, false) as GameObject;
        PopupRequestFriendMatch popup = obj.AddComponent<PopupRequestFriendMatch>();
        popup.Init(pack);
        if (popups.ContainsKey(pack.user_name) == false)
            popups.Add(pack.user_name, obj);
        return popup;
    }

    public static int PopupCount()
    {
        return popups.Count;
    }

    public static void RemovePopup(string name)
    {
        if (popups.ContainsKey(name) == true)
        {
            if (popups[name] != null)
                Destroy(popups[name]);
            popups.Remove(name);
        }
    }

    public static void RemovePopupAll()
    {
        foreach (KeyValuePair<string, GameObject> pair in popups)
        {
            Destroy(pair.Value);
        }
        popups.Clear();
    }

    /// <summary>
    /// Calls the base Init first, then binds the sender name, the timer widgets and the buttons,
    /// and starts the countdown from pack.wait_time seconds.
    /// </summary>
    void Init(ProtoBufManager_Relation.ProtoManager_Relation.ProtoFriendlyMatch_Noti pack)
    {
        Init();

        packFriendlyMatch = pack;
        TextBinder textSender = TextBinder.FindObjectByName(gameObject, "Text_Sender");
        sliderTime = ExObject.GetComponentInChild<Slider>(gameObject, "Object_Slider");
        textTime = TextBinder.FindObjectByName(gameObject, "Text_Time");
        userName = pack.user_name;

        // Shows the sender's name in a coloured tag inside parentheses.
        textSender.text = string.Format("( <color=#FBCA4EFF>{0}</color> )", pack.user_name);

        Button buttonAccept = ExObject.GetComponentInChild<Button>(gameObject, "Button_Accept");
        Button buttonReject = ExObject.GetComponentInChild<Button>(gameObject, "Button_Reject");
        buttonAccept.onClick.AddListener(() =>
        {
            OnButtonAccept(buttonAccept);
        });
        buttonReject.onClick.AddListener(() =>
        {
            OnButtonReject();
        });

        StartCoroutine(CoroutineTimer(pack.wait_time));
    }

    /// <summary>
    /// Counts down by frame time, updating the label (no decimals) and the slider from wait_time
    /// toward 0. The loop runs until the value drops below zero, so 10 gives about ten seconds,
    /// after which the request is refused.
    /// </summary>
    IEnumerator CoroutineTimer(int waitTime)
    {
        float totalTime = (float)waitTime;
        sliderTime.maxValue = (float)waitTime;
        sliderTime.minValue = 0;
        sliderTime.value = (float)waitTime;

        while (totalTime >= 0)
        {
            textTime.text = string.Format("<color=#FBCA4EFF><size=38>{0:f0}</color></size>s", totalTime);
            sliderTime.value = totalTime;

            totalTime -= Time.deltaTime;

            yield return new WaitForEndOfFrame();
        }

        OnButtonReject();
    }

    /// <summary>
    /// Disables the tapped button so repeated taps cannot send more Accept packets; the popup is
    /// not removed here.
    /// </summary>
    void OnButtonAccept(Button button)
    {
        button.interactable = false;

        ProtoBufManager_Relation.ProtoManager_Relation.ProtoFriendlyMatch_Noti pack = packFriendlyMatch;

        ProtoBufManager_Relation.ProtoManager_Relation req = new ProtoBufManager_Relation.ProtoManager_Relation();

        req.packet_index = (int)ProtoManager_Relation.EnumPacketIndex.eFriendly_Match_Response;
        req.proto_friendly_match_response_req = new ProtoManager_Relation.ProtoFriendlyMatchResponse_Req();
        req.proto_friendly_match_response_req.response = ProtoManager_Relation.ProtoFriendlyMatchResponse_Req.ResponseType.Accept;
        req.proto_friendly_match_response_req.server_session_id = pack.server_session_id;
        req.proto_friendly_match_response_req.user_session_id = pack.user_session_id;
        req.proto_friendly_match_response_req.user_session_seq = pack.user_session_seq;

        CPacket packResult = ProtocolUtility.MakePacket(EnumPacketGroup.ePacket_Group_Manager_Relation, req);
        SingletonMonoBehaviour<CNetworkManager>.Instance.send(CNetworkManager.eServer.LobbyServer, packResult);
    }

    /// <summary>
    /// Sends Refuse using the stored session ids, then removes this sender's dictionary entry and
    /// destroys its object.
    /// </summary>
    void OnButtonReject()
    {
        ProtoBufManager_Relation.ProtoManager_Relation.ProtoFriendlyMatch_Noti pack = packFriendlyMatch;
        Reject(pack.server_session_id, pack.user_session_id, pack.user_session_seq, ProtoManager_Relation.ProtoFriendlyMatchResponse_Req.ResponseType.Refuse);
        RemovePopup(userName);
    }

    /// <summary>
    /// Builds the same response packet as OnButtonAccept with the given response type and sends it
    /// to the lobby server.
    /// </summary>
    public static void Reject(int serverSessionID, int userSessionID, int userSessionSeq, ProtoManager_Relation.ProtoFriendlyMatchResponse_Req.ResponseType refuse)
    {
        ProtoBufManager_Relation.ProtoManager_Relation req = new ProtoBufManager_Relation.ProtoManager_Relation();

        req.packet_index = (int)ProtoManager_Relation.EnumPacketIndex.eFriendly_Match_Response;
        req.proto_friendly_match_response_req = new ProtoManager_Relation.ProtoFriendlyMatchResponse_Req();
        req.proto_friendly_match_response_req.response = refuse;
        req.proto_friendly_match_response_req.server_session_id = serverSessionID;
        req.proto_friendly_match_response_req.user_session_id = userSessionID;
        req.proto_friendly_match_response_req.user_session_seq = userSessionSeq;

        CPacket packResult = ProtocolUtility.MakePacket(EnumPacketGroup.ePacket_Group_Manager_Relation, req);
        SingletonMonoBehaviour<CNetworkManager>.Instance.send(CNetworkManager.eServer.LobbyServer, packResult);
    }
}
