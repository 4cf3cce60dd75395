/*
 * Returns the transform new UI is parented to: the lobby canvas while StaticVariable.isLobby is
 * set, otherwise the arena UI canvas.
 */
using UnityEngine;
using FreeNet;

public class CanvasManager
{
    public static Transform GetCanvasTranform()
    {
        if (StaticVariable.isLobby)
            return SingletonMonoBehaviour<LobbyManager>.Instance.lobbyCanvas.transform;
        else
            return SingletonMonoBehaviour<ArenaUIMain>.Instance.uiCanvas.transform;
    }
}
