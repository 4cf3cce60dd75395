/*
 * Builds a dialog popup that wires up to three buttons (yes, no, ok) found by child name, gives
 * them localized captions, and hides the ones the chosen layout does not use. Each click disables
 * the clicked button and reports to one caller-supplied callback with the popup and a bool: true
 * for yes or ok, false for no. SetButtonInteractable must be called before the popup can be
 * clicked again. Init works once per instance, so later calls keep the first callback.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Popup : PopupBase
{
    /// <summary>
    /// Makes Init return early on repeat calls; without it listeners would stack and the dictionary
    /// Add calls would throw on duplicate keys.
    /// </summary>
    private bool isInit;

    protected Dictionary<ButtonType, ButtonAppearance> buttons = new Dictionary<ButtonType, ButtonAppearance>();

    public void Init(ButtonKind buttonType, Action<Popup, bool> action)
    {
        if (isInit)
            return;

        isInit = true;

        Init();

        // All three entries are added whatever the layout, so the lookups below and the click
        // handlers never miss a key; an entry whose child was not found keeps a null button and
        // text.
        buttons.Add(ButtonType.eYes, new ButtonAppearance());
        buttons.Add(ButtonType.eNo, new ButtonAppearance());
        buttons.Add(ButtonType.eOk, new ButtonAppearance());

        buttons[ButtonType.eYes].button = gameObject.GetComponentInChild<Button>("Button_Yes", false);
        if (buttons[ButtonType.eYes].button != null)
        {
            buttons[ButtonType.eYes].button.onClick.AddListener(() => OnButtonYes(action));

            buttons[ButtonType.eYes].text = TextBinder.FindObjectByName(buttons[ButtonType.eYes].button.gameObject, "Text_Yes", false);

            if (buttons[ButtonType.eYes].text != null)
                buttons[ButtonType.eYes].text.text = Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "common_7");
        }

        buttons[ButtonType.eNo].button = gameObject.GetComponentInChild<Button>("Button_No", false);
        if (buttons[ButtonType.eNo].button != null)
        {
            buttons[ButtonType.eNo].button.onClick.AddListener(() => OnButtonNo(action));

            buttons[ButtonType.eNo].text = TextBinder.FindObjectByName(buttons[ButtonType.eNo].button.gameObject, "Text_No", false);

            if (buttons[ButtonType.eNo].text != null)
                buttons[ButtonType.eNo].text.text = Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "common_8");
        }

        buttons[ButtonType.eOk].button = gameObject.GetComponentInChild<Button>("Button_Ok", false);
        if (buttons[ButtonType.eOk].button != null)
        {
            buttons[ButtonType.eOk].button.onClick.AddListener(() => OnButtonOk(action));

            buttons[ButtonType.eOk].text = TextBinder.FindObjectByName(buttons[ButtonType.eOk].button.gameObject, "Text_Ok", false);

            if (buttons[ButtonType.eOk].text != null)
                buttons[ButtonType.eOk].text.text = Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "common_2");
        }

        // One-button layout leaves only Ok visible; two-button layout leaves Yes and No.
        if (buttonType == ButtonKind.eOne_Button)
        {
            if (buttons[ButtonType.eYes].button != null)
            {
                ExObject.SetActive(buttons[ButtonType.eYes].button.gameObject, false);
                ExObject.SetActive(buttons[ButtonType.eNo].button.gameObject, false);
            }
        }
        else if (buttonType == ButtonKind.eTwo_Button)
        {
            if (buttons[ButtonType.eOk].button != null)
                ExObject.SetActive(buttons[ButtonType.eOk].button.gameObject, false);
        }
    }

    /// <summary>
    /// Forces the two-button layout, then replaces the localized captions; Text_Yes and Text_No
    /// must have been found. On an already initialized popup only the captions change, not the
    /// callback.
    /// </summary>
    public void Init(string button1_Name, string button2_Name, Action<Popup, bool> action)
    {
        Init(ButtonKind.eTwo_Button, action);

        buttons[ButtonType.eYes].text.text = button1_Name;
        buttons[ButtonType.eNo].text.text = button2_Name;
    }

    /// <summary>
    /// Same as above for the single Ok button, whose Text_Ok must exist.
    /// </summary>
    public void Init(string button_Name, Action<Popup, bool> action)
    {
        Init(ButtonKind.eOne_Button, action);

        buttons[ButtonType.eOk].text.text = button_Name;
    }

    /// <summary>
    /// The button is disabled before the callback runs, so a quick second click cannot report
    /// twice; a null callback is ignored.
    /// </summary>
    public void OnButtonYes(Action<Popup, bool> action)
    {
        buttons[ButtonType.eYes].button.interactable = false;

        if (action != null)
            action(this, true);
    }

    public void OnButtonNo(Action<Popup, bool> action)
    {
        buttons[ButtonType.eNo].button.interactable = false;

        if (action != null)
            action(this, false);
    }

    public void OnButtonOk(Action<Popup, bool> action)
    {
        buttons[ButtonType.eOk].button.interactable = false;

        if (action != null)
            action(this, true);
    }

    /// <summary>
    /// Undoes the disabling done by the click handlers, skipping entries whose button was not
    /// found.
    /// </summary>
    public void SetButtonInteractable()
    {
        foreach (var item in buttons)
        {
            if (item.Value.button != null)
                item.Value.button.interactable = true;
        }
    }

    public enum ButtonType { eYes, eNo, eOk }

    public enum ButtonKind { eOne_Button, eTwo_Button }

    /// <summary>
    /// Pairs a button with its caption binder; either can be null.
    /// </summary>
    public class ButtonAppearance
    {
        public Button button;
        public TextBinder text;
    }
}
