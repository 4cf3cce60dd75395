/*
 * Sets up the arena for a spectator and handles the end of an observed game. Init disables the
 * turn-end, draw and hero-panel inputs and points TurnManager.GameEnd at this class's GameEnd. It
 * then sends an observe-start request to the lobby server and a game-info request to the room
 * server. GameEnd shows a result panel whose confirm button calls OnButtonComplete, which stops
 * in-game networking and loads the lobby scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class Observe : Singleton<Observe>
{
    public void Init()
    {
        UGUIEventListener buttonEnd = UGUIEventListener.Get(ExObject.FindChild(SingletonMonoBehaviour<ArenaUIMain>.Instance.uiArena, "UI_Arena_TurnEnd"));
        buttonEnd.enabled = false;

        UGUIEventListener buttonDraw = UGUIEventListener.Get(SingletonMonoBehaviour<InputManager>.Instance.cardDrawButton.buttonArea);
        // Setting onClick to null removes every handler on the draw button, not just one.
        buttonDraw.onClick = null;

        UGUIEventListener heroPanelEventListener = SingletonMonoBehaviour<InputManager>.Instance.heroPanelEventListener;
        heroPanelEventListener.enabled = false;

        // This replaces any earlier GameEnd callback, so the end of the game shows the spectator
        // result panel instead.
        Singleton<TurnManager>.Instance.GameEnd = GameEnd;
        RequestGameInfo();
    }

    void RequestGameInfo()
    {
        //관전정보요청...
        ProtoBufLobby_Observe.ProtoLobby_Observe protoLobby = new ProtoBufLobby_Observe.ProtoLobby_Observe();
        protoLobby.packet_index = (int)ProtoBufLobby_Observe.ProtoLobby_Observe.EnumPacketIndex.eObserve_Start;
        protoLobby.proto_observe_start_req = new ProtoBufLobby_Observe.ProtoLobby_Observe.ProtoObserveStart_Req();
        protoLobby.proto_observe_start_req.req = 0;

        var packetLobby = ProtocolUtility.MakePacket(ProtoHeaderPackage.EnumPacketGroup.ePacket_Group_Lobby_Observe, protoLobby);
        SingletonMonoBehaviour<CNetworkManager>.Instance.send(CNetworkManager.eServer.LobbyServer, packetLobby);

        //파라미터 인포요청...
        ProtoBufInGame_Info.ProtoInGame_Info proto = new ProtoBufInGame_Info.ProtoInGame_Info();
        proto.packet_index = (int)ProtoBufInGame_Info.ProtoInGame_Info.EnumPacketIndex.eObserver_Game_Info;
        proto.proto_observer_game_info_req = new ProtoBufInGame_Info.ProtoInGame_Info.ProtoObserverGameInfo_Req();
        proto.proto_observer_game_info_req.req = 0;


        var packet = ProtocolUtility.MakePacket(ProtoHeaderPackage.EnumPacketGroup.ePacket_Group_InGame_Info, proto);
        SingletonMonoBehaviour<CNetworkManager>.Instance.send(CNetworkManager.eServer.RoomServer, packet);


    }

    void GameEnd()
    {
        var panel = ResourceLoader.Load<GameObject>("UI", "UI/InGame", "UI_Observe_Result.prefab", ResourceLoader.eResourceLocation.External);
        var clone = GameObject.Instantiate(panel);

        // Passing false keeps the panel's local position, rotation and scale relative to the
        // canvas instead of preserving its world position.
        clone.transform.SetParent(SingletonMonoBehaviour<ArenaUIMain>.Instance.uiCanvas.transform, false);

        var image = ExObject.GetComponentInChild<Image>(clone, "Image_Result");
        // Deactivating and then reactivating the clone makes its components run OnDisable and
        // OnEnable again.
        ExObject.SetActive(clone, false);
        ExObject.SetActive(clone, true);

        // Camp1 at zero or less HP selects the first sprite even if Camp2 is also down. If neither
        // hero is down, the prefab's own image stays.
        if(SingletonMonoBehaviour<HeroManager>.Instance.GetHero(eCamp.Camp1).CurHP <= 0)
        {
            image.sprite = ResourceLoader.Load<Sprite>("Sprite", "Sprite", "sprite_0604_1002.png", ResourceLoader.eResourceLocation.External);
        }
        else if (SingletonMonoBehaviour<HeroManager>.Instance.GetHero(eCamp.Camp2).CurHP <= 0)
        {
            image.sprite = ResourceLoader.Load<Sprite>("Sprite", "Sprite", "sprite_0604_1001.png", ResourceLoader.eResourceLocation.External);
        }

        GameObject button = ExObject.FindChild(clone, "Button_Confirm");
        Button buttonConfirm = button.GetComponent<Button>();

        buttonConfirm.onClick.AddListener(() =>
        {
            OnButtonComplete();
        });
    }

    void OnButtonComplete()
    {
        // isEndGame is set first, which stops NetworkInGame from requesting lost packets while the
        // room connection is torn down.
        StaticVariable.isEndGame = true;
        SingletonMonoBehaviour<CNetworkManager>.Instance.Disconnect(CNetworkManager.eServer.RoomServer);
        // Unsubscribes the room-message callback and the card and other handlers before the lobby
        // scene loads.
        Singleton<NetworkInGame>.Instance.DeInitialize();
        SingletonMonoBehaviour<Scenes>.Instance.Load("Scene_Lobby", "GameEnd", true);
    }
}
