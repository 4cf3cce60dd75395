/*
 * Each time this object is enabled, the lobby background switches to bgType.
 */
using UnityEngine;

public class ChangeLobbyBG : MonoBehaviour
{
    public LobbyBGChanger.eBGType bgType;

    private void OnEnable()
    {
        SingletonMonoBehaviour<LobbyBGChanger>.Instance.Change(bgType);
    }
}
