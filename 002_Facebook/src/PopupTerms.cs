/*
 * Shows the terms prompt on its own canvas prefab, which is loaded fresh on each call. The terms
 * and privacy buttons open GameDefine's format strings with a language code. Agree stores both
 * consent flags in ExPlayerPrefs, removes the top back action and destroys the popup.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class PopupTerms : MonoBehaviour
{
    public static void Popup()
    {
        GameObject loadedObject = ResourceLoader.Load<GameObject>("UI", "UI/Lobby", "Popup_Canvas_Terms.prefab");
        GameObject o = Instantiate(loadedObject);
        ExObject.SetActive(o, true);
        PopupTerms term = o.AddComponent<PopupTerms>(); 
        term.Init();
    }

    /// <summary>
    /// Back action pushed in Init. It does nothing itself; only the Agree handler destroys this
    /// popup.
    /// </summary>
    private bool BackButton()
    {
        return false;
    }

    private void Init()
    {
        Button termsButton = ExObject.GetComponentInChild<Button>(gameObject, "Button_Terms_Of_Service", false);
        Button privacyButton = ExObject.GetComponentInChild<Button>(gameObject, "Button_Privacy_Policy", false);
        Button agreeButton = ExObject.GetComponentInChild<Button>(gameObject, "Button_Agree", false);
        termsButton.onClick.AddListener(() => {
            // Uses "kr" only when the system language is Korean and "en" for every other language.
            // The code fills the {0} slot of the URL format.
            if (Application.systemLanguage.ToString() == "Korean")
            {
                Application.OpenURL(string.Format(GameDefine.TermsOfServiceURL, "kr"));
            }
            else
            {
                Application.OpenURL(string.Format(GameDefine.TermsOfServiceURL, "en"));
            }
        });
        privacyButton.onClick.AddListener(() => {
            if (Application.systemLanguage.ToString() == "Korean")
            {
                Application.OpenURL(string.Format(GameDefine.PrivacyPolicyURL, "kr"));
            }
            else
            {
                Application.OpenURL(string.Format(GameDefine.PrivacyPolicyURL, "en"));
            }
        });
        agreeButton.onClick.AddListener(() => {
            ExPlayerPrefs.SetInt("TermsOfService", 1);
            ExPlayerPrefs.SetInt("PrivacyPolicy", 1);
            // Removes the back action that Init pushed, so the Scenes stack is left without a
            // handler for the destroyed popup.
            SingletonMonoBehaviour<Scenes>.Instance.RemoveTopBackAction();
            Destroy(gameObject);
        });
        SingletonMonoBehaviour<Scenes>.Instance.PushBackAction(new Scenes.DelgateBackAction(BackButton));
    }    
}
