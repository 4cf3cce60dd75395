/*
 * Implements a lobby panel's show and hide cycle. Initialize binds Button_Back and hides the
 * panel. Activation shows it and subscribes on_message to lobby-server messages; DeActivation
 * unsubscribes and hides it. Each Activation needs a matching DeActivation, or the handler is
 * added twice.
 */
using UnityEngine;
using UnityEngine.UI;

public class Template : MonoBehaviour
{
    void Start()
    {
    }

    void Update()
    {
    }

    public void BindComponent()
    {
    }

    public void ReleaseComponent()
    {

    }

    public void Initialize()
    {
        Button button = ExObject.GetComponentInChild<Button>(gameObject, "Button_Back", false);
        button.onClick.AddListener(OnButtonBack);
        ExObject.SetActive(gameObject, false);
    }

    public void DeInitialize()
    {
    }

    public void Activation()
    {        
        ExObject.SetActive(gameObject, true);
        CNetworkManager.servers[CNetworkManager.eServer.LobbyServer].server.appcallback_on_message_scene_only += on_message;        
    }

    public void DeActivation()
    {
        CNetworkManager.servers[CNetworkManager.eServer.LobbyServer].server.appcallback_on_message_scene_only -= on_message;        
        ExObject.SetActive(gameObject, false);
    }

    private void on_protobuf_message(ProtoHeaderPackage.ProtoHeader protoHeader)
    {
    }

    private void on_message(CNetworkManager.eServer serverIndex, FreeNet.CPacket msg)
    {
        ProtocolUtility.HeaderProcess(msg, on_protobuf_message);
    }

    private void OnButtonBack()
    {
        // Unsubscribes and hides this panel before reactivating the lobby main menu with arguments
        // true and false.
        DeActivation();
        SingletonMonoBehaviour<LobbyManager>.Instance.lobbyMainMenu.Activation(true, false);        
    }
}
