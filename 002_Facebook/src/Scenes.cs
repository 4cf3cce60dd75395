/*
 * Acts as a persistent singleton that owns the loading overlay, a static parameter table that
 * survives scene changes, and the back-button stack. Create must run before Load, because
 * CoroutineLoad uses imageLoading and textTip, which Create sets. Load stores a parameter, shows
 * the overlay with a random illustration and tip for one frame, loads the scene, and hides the
 * overlay a frame later. Escape goes to OnBackButton, which runs the most recently pushed handler.
 * When the stack is empty it offers to quit in the lobby, or opens the surrender popup in battle.
 * OnApplicationPause measures time spent in the background and resets to the lobby after long
 * absences.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

using System;

using ProtoCommon;

public class Scenes : SingletonMonoBehaviour<Scenes>
{
    private GameObject scriptRoot;

    GameObject uiLoading;

    Image imageLoading;

    TextBinder textTip;

    bool isCreate;

    private DateTime pauseTime;
    private bool realPause = false;

    /// <summary>
    /// The return value tells OnBackButton whether to take the handler off the stack after running
    /// it.
    /// </summary>
    public delegate bool DelgateBackAction();
    /// <summary>
    /// The last element is the top of the stack and is the handler that the back key runs.
    /// </summary>
    private List<DelgateBackAction> actionBackButton = new List<DelgateBackAction>();

    /// <summary>
    /// isCreate makes repeated calls do nothing. Parenting this object under scriptRoot keeps the
    /// singleton alive across scene loads along with the overlay.
    /// </summary>
    public void Create()
    {
        if (isCreate == false)
        {
            scriptRoot = new GameObject("SceneLoader");
            this.gameObject.transform.SetParent(scriptRoot.transform, false);

            GameObject loading = ResourceLoader.Load<GameObject>("UI", "UI", "UI_Loading_Scene.prefab", ResourceLoader.eResourceLocation.External);
            uiLoading = Instantiate(loading);

            imageLoading = ExObject.GetComponentInChild<Image>(uiLoading, "Image_Loading");
            textTip = TextBinder.FindObjectByName(uiLoading, "Text_Tip");

            DontDestroyOnLoad(scriptRoot);
            DontDestroyOnLoad(uiLoading);

            ExObject.SetActive(uiLoading, false);

            isCreate = true;
        }
    }

    /// <summary>
    /// The table is static, so values stored before a scene load can still be read by the next
    /// scene.
    /// </summary>
    private static Hashtable parameters = new Hashtable();

    /// <summary>
    /// If the key already exists its value is overwritten, so loading twice with the same key keeps
    /// only the latest value.
    /// </summary>
    public void Load(string sceneName, string paramKey, object paramValue)
    {
        if (parameters.ContainsKey(paramKey))
        {
            parameters[paramKey] = paramValue;
        }
        else
        {
            parameters.Add(paramKey, paramValue);
        }

        StartCoroutine(CoroutineLoad(sceneName));
    }

    private IEnumerator CoroutineLoad(string sceneName)
    {
        int rnd = ExRandom.Range(1, 13);
        // The number is zero-padded to two digits, so a rnd of 5 requests "loading_0005".
        imageLoading.sprite = ResourceLoader.Load<Sprite>(string.Empty, "Illustration", string.Format("loading_00{0:00}", rnd), ResourceLoader.eResourceLocation.External);

        // Builds a key of the form "tip_N", where N is drawn from 0 up to the number of strings in
        // the Game_Tip group.
        string key = string.Format("tip_{0}", ExRandom.Range(0, LanguageController.Instance.GetSize(eLanguageGroup.Game_Tip)));
        textTip.text = string.Format("<color=#FDC123FF>Tip !</color>\n<color=#FFFFFFFF><size=80%>{0}</color>", LanguageController.Instance.GetString(eLanguageGroup.Game_Tip, key));

        ExObject.SetActive(uiLoading, true);
        
        // Waiting one frame lets the overlay render before LoadScene runs.
        yield return null;

        SceneManager.LoadScene(sceneName);

        // LoadScene finishes on the following frame, so the overlay is hidden only after the new
        // scene is in place.
        yield return null;

        ExObject.SetActive(uiLoading, false);
    }

    /// <summary>
    /// Unlike Load, this method uses Hashtable.Add, which throws ArgumentException if the key is
    /// already present.
    /// </summary>
    public void AddParam(string paramKey, object paramValue)
    {
        parameters.Add(paramKey, paramValue);
    }

    public T GetParam<T>(string paramKey, T defaultValue = default(T))
    {
        if (string.IsNullOrEmpty(paramKey))
            return defaultValue;

        if (parameters.ContainsKey(paramKey))
        {
            // The cast throws InvalidCastException if the stored value is not of type T. An absent
            // key returns defaultValue instead.
            return (T)parameters[paramKey];
        }

        return defaultValue;
    }

    public void RemoveParam(string paramKey)
    {
        if (parameters.ContainsKey(paramKey))
        {
            parameters.Remove(paramKey);
        }
    }

    public void ClearAllParam()
    {
        parameters.Clear();
    }

    public void PushBackAction(DelgateBackAction action)
    {
        // Handlers are compared by delegate equality, so pushing the same method on the same
        // instance again does not move it to the top.
        System.Predicate<DelgateBackAction> predicate = (info) =>
        {
            return info == action;
        };

        if (actionBackButton.Exists(predicate) == false)
        {
            actionBackButton.Add(action);
        }
    }

    public void RemoveTopBackAction()
    {
        if(actionBackButton.Count > 0)
        {
            actionBackButton.RemoveAt(actionBackButton.Count - 1);
        }
    }

    public void ClearBackAction()
    {
        actionBackButton.Clear();
    }

    public void OnBackButton()
    {
        if (actionBackButton.Count == 0)
        {
            if (StaticVariable.isLobby)
            {
                string title = LanguageController.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001");
                string content = LanguageController.Instance.GetString(eLanguageGroup.Lobby_Basic, "quit_10004");
                int type = (int)Popup.ButtonKind.eTwo_Button;
                PopupCommon.Popup(title, content, (Popup.ButtonKind)type, (popup, b) =>
                {
                    if (b)
                        Quit();
                });
            }
            else
            {
                Surrender.Popup(null);
            }
            return;
        }
        else
        {
            // Only the top handler runs.
            DelgateBackAction action = actionBackButton[actionBackButton.Count - 1];
            bool checkRemove = true;

            // A handler that returns false stays on the stack and runs again on the next back
            // press.
            checkRemove = action();

            // Duplicates are never pushed, so List.Remove removes this handler's single
            // occurrence.
            if (checkRemove)
                actionBackButton.Remove(action);
        }

    }

    private void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            OnBackButton();
        }
    }

    private void Start()
    {
    }

    void OnApplicationQuit()
    {
    }

    /// <summary>
    /// realPause records whether the previous call was a pause, so a resume only checks elapsed
    /// time after a real pause. For example, 200 seconds away in the lobby clears friend-match
    /// popups and marks both servers as down, but does not reload the scene. More than 3600 seconds
    /// away resets and reloads the lobby.
    /// </summary>
    void OnApplicationPause(bool pause)
    {
        if (pause)
        {
            pauseTime = DateTime.Now;
        }
        else
        {
            if (realPause == true)
            {
                TimeSpan timeSpan = DateTime.Now - pauseTime;
				if (StaticVariable.isLobby)
				{
                    if (timeSpan.TotalSeconds > 10)
                    {
                        PopupRequestFriendMatch.RemovePopupAll();
                    }
					if (timeSpan.TotalSeconds > 3600)
					{
						Init();
						SceneManager.LoadScene(eScene.Scene_Lobby.ToString());
					}
                    else if(timeSpan.TotalSeconds > 180)
                    {
                        NetworkState.serverStatus[CNetworkManager.eServer.LobbyServer] = false;
                        NetworkState.serverStatus[CNetworkManager.eServer.RoomServer] = false;
                    }
				}
				else
				{
					// In battle, a shadow battle returns to the lobby after more than 60 seconds
					// away, and any other mode after more than 240 seconds.
					if (StaticVariable.playMode == EnumBattleType.eRankedMatch_AI)
					{
                        if (timeSpan.TotalSeconds > 60)
                        {
                            Init();
                            SceneManager.LoadScene(eScene.Scene_Lobby.ToString());
                        }
					}
					else
					{
						if (timeSpan.TotalSeconds > 240)
						{
							Init();
							SceneManager.LoadScene(eScene.Scene_Lobby.ToString());
						}
					}
				}
            }
        }
        // The flag is stored last, so the resume branch above sees the state from the previous
        // call.
        realPause = pause;
    }

    private void KillProcess() {}

    /// <summary>
    /// Puts the static flags back into lobby state and clears the back stack and the parameters. It
    /// also reinitialises networking and sound, and it runs before the lobby scene is loaded.
    /// </summary>
    public void Init()
    {
		StaticVariable.isLobby = true;
		StaticVariable.isObserve = false;
		StaticVariable.isReplay = false;
		StaticVariable.isEndGame = true;

		ClearBackAction();
        ClearAllParam();
		NetworkState.ReInit();
        SoundManager.Instance.Init();

        PopupRequestFriendMatch.RemovePopupAll();
    }
    
    public static void Quit()
    {
        Application.Quit();
    }
}
