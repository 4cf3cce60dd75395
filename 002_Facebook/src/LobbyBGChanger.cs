/*
 * Switches the lobby background by showing one child of the background canvas and hiding the one
 * shown before. Initialize collects the children in order, so each eBGType value is an index into
 * that list.
 */
using UnityEngine;
using System.Collections.Generic;

public class LobbyBGChanger : SingletonMonoBehaviour<LobbyBGChanger>
{
    public enum eBGType
    {
        BG_Type_1,
        BG_Type_2,
        BG_Type_3,
    }

    GameObject rootBGChanger;
    List<GameObject> imageBGs = new List<GameObject>();

    /// <summary>
    /// Starts as BG_Type_1, so the first Change hides child 0.
    /// </summary>
    eBGType curType;

    public void Initialize()
    {
        rootBGChanger = GameObject.Find("UI_Root_Lobby_BackGround");
        GameObject bgs = ExObject.FindChild(rootBGChanger, "UI_Canvas_BackGround");

        for (int i = 0; i < bgs.transform.childCount; ++i)
        {
            imageBGs.Add(bgs.transform.GetChild(i).gameObject);
        }
    }

    public void DeInitialize()
    {
        imageBGs.Clear();
    }

    /// <summary>
    /// Needs Initialize to have run first, and at least (int)type + 1 children.
    /// </summary>
    public void Change(eBGType type)
    {
        ExObject.SetActive(imageBGs[(int)curType], false);
        ExObject.SetActive(imageBGs[(int)type], true);
        curType = type;
    }
}
