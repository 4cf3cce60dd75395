/*
 * Lets the player pick a flag from a scrolling list and sends the change to the lobby server. The
 * current choice is held only by where the cursor image is parented: item clicks move it,
 * SerCursor places it by index, and OnButtonConfirm reads the index back from the parent's name.
 * Confirm stores that index in flagIndex and sends a change request. The reply arrives through
 * on_message, which is subscribed only between Activation and DeActivation, and on success
 * flagIndex is committed to StaticVariable.flag.
 */
using UnityEngine;
using UnityEngine.UI;

public class LobbyFlag : MonoBehaviour
{
    // Components
    private ScrollRect scrollList = null;
    /// <summary>
    /// Always parented to the selected list item, so its parent's name is the selection.
    /// </summary>
    private GameObject cursorObject = null;

    // Members
    private int flagIndex = 0;


    public void BindComponent()
	{
		
	}
	
	public void ReleaseComponent()
	{
		
	}
	
	public void Initialize()
	{
        Button btnBack = ExObject.GetComponentInChild<Button>(gameObject, "Button_Back", false);
        btnBack.onClick.AddListener(Scenes.Instance.OnBackButton);

        scrollList = ExObject.GetComponentInChild<ScrollRect>(gameObject, "Scroll View", false);

        cursorObject = ExObject.FindChild(scrollList.gameObject, "Image_Cursor");
        // Initial placement on the first item; Activation later moves it to the stored flag.
        SerCursor(0);

        for (int i = 0; i < scrollList.content.childCount; ++i)
        {
            GameObject go = scrollList.content.GetChild(i).gameObject;
            Button btnItem = go.GetComponent<Button>();
            // Each lambda captures its own go, so clicking an item moves the cursor onto that item
            // and centers it there.
            btnItem.onClick.AddListener(() =>  { cursorObject.transform.SetParent(go.transform, false); cursorObject.transform.localPosition = Vector3.zero; });
        }

        Button btnConfirm = ExObject.GetComponentInChild<Button>(gameObject, "Button_Confirm", false);
        btnConfirm.onClick.AddListener(OnButtonConfirm);

        ExObject.SetActive(gameObject, false);
	}
	
	public void DeInitialize()
	{
				
	}
	
	public void Activation()
	{
        ExObject.SetActive(gameObject, true);

        // Subscribing here and removing in DeActivation keeps replies handled only while the panel
        // is open; calling Activation twice without DeActivation would add the handler twice.
        CNetworkManager.servers[CNetworkManager.eServer.LobbyServer].server.appcallback_on_message_scene_only += on_message;

        Scenes.Instance.PushBackAction(OnButtonBack);

        // StaticVariable.flag is used as a child index here, so it must lie between 0 and the
        // content's child count minus one.
        SerCursor(StaticVariable.flag);
	}
	
	public void DeActivation()
	{
        CNetworkManager.servers[CNetworkManager.eServer.LobbyServer].server.appcallback_on_message_scene_only -= on_message;
		ExObject.SetActive(gameObject, false);
	}

    #region @ Receive Process
    private void on_protobuf_message(ProtoHeaderPackage.ProtoHeader protoHeader)
    {
        bool bSuccess;
        ProtoBufLobby_Profile.ProtoLobby_Profile classproto_stage_update = ProtocolUtility.ProtoBufHeaderProcess<ProtoBufLobby_Profile.ProtoLobby_Profile>(protoHeader, ProtoHeaderPackage.EnumPacketGroup.ePacket_Group_Lobby_Profile, out bSuccess);
        // Only a successfully parsed lobby profile message is acted on; anything else falls
        // through to the empty branches.
        if (bSuccess)
        {
            switch (classproto_stage_update.packet_index)
            {
                case (int)ProtoBufLobby_Profile.ProtoLobby_Profile.EnumPacketIndex.eChange_Flag_v14:
                    {
                        // 결과

                        var protoChageFlagRes = classproto_stage_update.proto_change_flag_res_v14;
                        int iResult = protoChageFlagRes.result.result;

                        switch (iResult)
                        {
                            case (int)ProtoResult.EnumResult.eSuccess:
                                {
                                    // The local flag is committed only after the server confirms,
                                    // using the flagIndex saved at confirm time; any other result
                                    // leaves the flag and the screen as they are.
                                    StaticVariable.flag = flagIndex;
                                    LobbyManager.Instance.updateUserFlag(flagIndex);
                                    Scenes.Instance.OnBackButton();
                                }
                                break;

                            default:
                                {
                                }
                                break;
                        }


                    }
                    break;

                default:
                    {
                        // 잘못된 프로토콜
                    }
                    break;

            }
        }
        else
        {
            // 잘못된 헤더
        }

    }

    private void on_message(CNetworkManager.eServer serverIndex, FreeNet.CPacket msg)
    {
        ProtocolUtility.HeaderProcess(msg, on_protobuf_message); // ok 프로토콜 처리
    }
    #endregion


    // ClickEvents
    private bool OnButtonBack()
    {
        DeActivation();
        // Back from this panel returns to the profile screen rather than the main menu.
        LobbyManager.Instance.lobbyProfile.Show();

        return true;
    }

    private void SerCursor(int index)
    {
        // The cursor is reparented without keeping its world position, then zeroed so it sits on
        // the item's pivot.
        cursorObject.transform.SetParent(scrollList.content.GetChild(index), false);
        cursorObject.transform.localPosition = Vector3.zero;
    }

    private void OnButtonConfirm()
    {
        // Item names must carry the flag number from their seventh character on: a parent named
        // Image_12 yields "12" and flagIndex 12.
        string indexStr = cursorObject.transform.parent.name.Substring(6);
        flagIndex = int.Parse(indexStr);

        // Picking the flag already in use closes the panel without sending any request.
        if (flagIndex == StaticVariable.flag)
        {
            Scenes.Instance.OnBackButton();
        }
        else
        {
            ProtoBufLobby_Profile.ProtoLobby_Profile ProtoChangFlag_Req = new ProtoBufLobby_Profile.ProtoLobby_Profile();

            ProtoChangFlag_Req.packet_index = (int)ProtoBufLobby_Profile.ProtoLobby_Profile.EnumPacketIndex.eChange_Flag_v14;
            ProtoChangFlag_Req.proto_change_flag_req_v14 = new ProtoBufLobby_Profile.ProtoLobby_Profile.ProtoChangeFlag_Req_v14();
            ProtoChangFlag_Req.proto_change_flag_req_v14.flag_index = flagIndex;

            FreeNet.CPacket msg = ProtocolUtility.MakePacket(ProtoHeaderPackage.EnumPacketGroup.ePacket_Group_Lobby_Profile, ProtoChangFlag_Req);
            // No local state changes here; the panel stays open until the eChange_Flag_v14 reply
            // reaches on_protobuf_message.
            CNetworkManager.Instance.send(CNetworkManager.eServer.LobbyServer, msg);
        }
    }
}
