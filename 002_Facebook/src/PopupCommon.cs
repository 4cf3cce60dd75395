/*
 * Builds modal message popups from one shared prefab, which is loaded on first use and cached in
 * loadedObject. Each static Popup overload clones the prefab, adds this component and calls Init,
 * then may relabel the buttons or resize the panel. Init pushes ClosePopup onto the Scenes
 * back-button stack, so the back key answers the caller's callback with false. It also wraps the
 * callback so that any button press pops the top back action and destroys the popup. Popups
 * created with a PopupType are kept in a static dictionary, so only one of each type exists and
 * RemovePopup can close it from anywhere.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

using System.Collections.Generic;

public class PopupCommon : Popup
{
	public static PopupCommon Popup(string title, string contents)
	{
		if (loadedObject == null)
			loadedObject = ResourceLoader.Load<GameObject>("UI", "UI/Common", "UI_Popup.prefab", ResourceLoader.eResourceLocation.External);
		
		GameObject go = Instantiate(loadedObject) as GameObject;
		PopupCommon popup = go.AddComponent<PopupCommon>();
		// This is a single-button popup with no callback, so pressing the button only closes it.
		popup.Init(title, contents, global::Popup.ButtonKind.eOne_Button, null);
		
		return popup;
	}

	public static PopupCommon Popup(string title, string contents, Popup.ButtonKind buttonType, Action<Popup, bool> action = null)
	{
		if (loadedObject == null)
			loadedObject = ResourceLoader.Load<GameObject>("UI", "UI/Common", "UI_Popup.prefab", ResourceLoader.eResourceLocation.External);
		
		GameObject go = Instantiate(loadedObject) as GameObject;
		PopupCommon popup = go.AddComponent<PopupCommon>();
		popup.Init(title, contents, buttonType, action);

		return popup;
	}

	public static PopupCommon Popup(string title, string contents, string buttonName1, string buttonName2, Action<Popup, bool> action = null)
	{
		if (loadedObject == null)
            loadedObject = ResourceLoader.Load<GameObject>("UI", "UI/Common", "UI_Popup.prefab", ResourceLoader.eResourceLocation.External);

        GameObject go = Instantiate(loadedObject) as GameObject;
		PopupCommon popup = go.AddComponent<PopupCommon>();
        popup.Init(title, contents, global::Popup.ButtonKind.eTwo_Button, action);
        // The buttons are relabelled after Init has set the popup up: buttonName1 goes on the eYes
        // button and buttonName2 on the eNo button.
        popup.buttons[global::Popup.ButtonType.eYes].text.text = buttonName1;
        popup.buttons[global::Popup.ButtonType.eNo].text.text = buttonName2;

		return popup;
	}

	public static PopupCommon Popup(string title, string contents, int width, int height, string buttonName1, string buttonName2, Action<Popup, bool> action = null)
	{
		if (loadedObject == null)
			loadedObject = ResourceLoader.Load<GameObject>("UI", "UI/Common", "UI_Popup.prefab", ResourceLoader.eResourceLocation.External);
		
		GameObject go = Instantiate(loadedObject) as GameObject;
		PopupCommon popup = go.AddComponent<PopupCommon>();
		popup.Init(title, contents, global::Popup.ButtonKind.eTwo_Button, action);
		popup.buttons[global::Popup.ButtonType.eYes].text.text = buttonName1;
		popup.buttons[global::Popup.ButtonType.eNo].text.text = buttonName2;
		// popupObject is only found inside Init, so the resize has to come after the Init call.
		RectTransform rectTransform = popup.popupObject.transform as RectTransform;
        rectTransform.sizeDelta = new Vector2(width, height);

		return popup;
	}

	public static PopupCommon Popup(string title, string contents, int width, int height)
    {
        if (loadedObject == null)
            loadedObject = ResourceLoader.Load<GameObject>("UI", "UI/Common", "UI_Popup.prefab", ResourceLoader.eResourceLocation.External);

        GameObject go = Instantiate(loadedObject) as GameObject;
		PopupCommon popup = go.AddComponent<PopupCommon>();
		popup.Init(title, contents, global::Popup.ButtonKind.eOne_Button, null);
        RectTransform rectTransform = popup.popupObject.transform as RectTransform;
        rectTransform.sizeDelta = new Vector2(width, height);

        return popup;
	}

	public static PopupCommon Popup(string title, string contents, string buttonName, Action<Popup, bool> action = null)
	{
		if (loadedObject == null)
			loadedObject = ResourceLoader.Load<GameObject>("UI", "UI/Common", "UI_Popup.prefab", ResourceLoader.eResourceLocation.External);
		
		GameObject go = Instantiate(loadedObject) as GameObject;
		PopupCommon popup = go.AddComponent<PopupCommon>();
		popup.Init(title, contents, global::Popup.ButtonKind.eOne_Button, action);
		popup.buttons[global::Popup.ButtonType.eOk].text.text = buttonName;
		
		return popup;
	}

    /// <summary>
    /// This is the only overload that registers the popup in the popups dictionary, under popupID.
    /// </summary>
    public static PopupCommon Popup(PopupType popupID, string title, string contents, string buttonName, Action<Popup, bool> action=null)
    {
        if (loadedObject == null)
            loadedObject = ResourceLoader.Load<GameObject>("UI", "UI/Common", "UI_Popup.prefab", ResourceLoader.eResourceLocation.External);

        GameObject go = Instantiate(loadedObject) as GameObject;
        PopupCommon popup = go.AddComponent<PopupCommon>();
        popup.Init(title, contents, global::Popup.ButtonKind.eOne_Button, action);
        popup.popupID = popupID;
        popup.buttons[global::Popup.ButtonType.eOk].text.text = buttonName;

        // Any earlier popup of the same type is removed first, because Dictionary.Add throws on a
        // duplicate key. The newest popup of a type always replaces the older one.
        if (popups.ContainsKey(popupID))
        {
            if (popups[popupID] != null)
                Destroy(popups[popupID].gameObject);
            popups.Remove(popupID);
        }
        popups.Add(popupID, popup);

        return popup;
    }

    /// <summary>
    /// Closes a tracked popup from outside without running its callback. The null checks cover an
    /// entry whose object was already destroyed, and the entry is removed in every case.
    /// </summary>
    public static void RemovePopup(PopupType popupID)
    {
        if(popups.ContainsKey(popupID))
        {
            if(popups[popupID] != null && popups[popupID].gameObject != null)
            {
                Destroy(popups[popupID].gameObject);
            }
            popups.Remove(popupID);
        }
    }

	/// <summary>
	/// This prefab is shared by every overload and stays cached for the rest of the session after
	/// the first load.
	/// </summary>
	private static GameObject loadedObject;
	private GameObject popupObject;
    /// <summary>
    /// Holds eNone for untracked popups, and DestroyPopup uses it to choose how to destroy this
    /// popup.
    /// </summary>
    private PopupType popupID = PopupType.eNone;
    public enum PopupType
    {
        eNone,
        eFriendMatch_Request,
    }
	private Action<Popup, bool> action;
    /// <summary>
    /// Holds at most one live popup per PopupType, because the keyed overload replaces any existing
    /// entry.
    /// </summary>
    private static Dictionary<PopupType, PopupCommon> popups = new Dictionary<PopupType, PopupCommon>();

	/// <summary>
	/// This is the back-button handler. It reports false to the callback, and it returns true so
	/// that Scenes.OnBackButton drops it from the back stack after calling it.
	/// </summary>
	private bool ClosePopup()
	{
		if(action != null)
			action(this, false);
		
		DestroyPopup();
		return true;
	}

    /// <summary>
    /// A tracked popup is destroyed through its dictionary entry and unregistered. Any other popup
    /// destroys its own GameObject.
    /// </summary>
    private void DestroyPopup()
    {
        if(popups.ContainsKey(popupID))
        {
            if(popups[popupID] != null && popups[popupID].gameObject != null)
            {
                Destroy(popups[popupID].gameObject);
            }
            popups.Remove(popupID);
        }
        else
        {
            Destroy(gameObject);
        }
    }

    public void Init(string title, string contents, Popup.ButtonKind buttonType, Action<Popup, bool> action)
    {
        popupObject = ExObject.FindChild(gameObject, "UI_Common_Popup");

        TextBinder textTitle = TextBinder.FindObjectByName(popupObject, "Text_Title");
        TextBinder textContent = TextBinder.FindObjectByName(popupObject, "Text_Contents");

        textTitle.text = title;
        textContent.text = contents;

        this.action = action;

        // PushBackAction ignores a handler that is already on the stack, so each popup registers
        // its ClosePopup only once.
        Scenes.Instance.PushBackAction(ClosePopup);
        // The wrapper runs on a button press. It pops the top back action, which is this popup's
        // ClosePopup as long as no later popup has pushed its own handler, and then destroys the
        // popup.
        base.Init(buttonType, (popup, b) =>
        {
            if (action != null)
                action(popup, b);

            Scenes.Instance.RemoveTopBackAction();
            DestroyPopup();
        });
    }
}
