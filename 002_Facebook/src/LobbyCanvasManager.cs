/*
 * Holds the lobby UI root and the camera under it, both found by name in BindComponent.
 * BindComponent must run before LobbyCamera is read, because CardDraggable uses that camera to map
 * pointer positions into the canvas.
 */
using UnityEngine;

public class LobbyCanvasManager : Singleton<LobbyCanvasManager>
{
    GameObject _canvas = null;
    Camera _lobbyCamera = null;

    public GameObject Canvas
    {
        get { return _canvas; }
        set { _canvas = value; }
    }

    public Camera LobbyCamera
    {
        get { return _lobbyCamera; }
        set { _lobbyCamera = value; }
    }

    public void BindComponent()
    {
        _canvas = GameObject.Find("UI_Root_Lobby");
        _lobbyCamera = ExObject.GetComponentInChild<Camera>(_canvas, "Camera");
    }

    public void ReleaseComponent()
    {
    }

    public void Initialize()
    {
    }

    public void DeInitialize()
    {
    }
}
