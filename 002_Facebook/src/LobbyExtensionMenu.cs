/*
 * Drives the lobby's extension menu panel: Initialize wires its buttons once and hides it,
 * Activation shows it and registers OnButtonBack through Scenes.PushBackAction, and DeActivation
 * hides it. Profile and Ranking hide this panel and open their own screen with a callback that
 * closes that screen and calls Activation again. Coupon and Preference open popups over the panel,
 * and Cafe opens a link chosen by system language.
 */
using UnityEngine;
using UnityEngine.UI;

public class LobbyExtensionMenu : MonoBehaviour
{
	public void BindComponent()
	{

	}

	public void ReleaseComponent()
	{

	}

	public void Initialize()
	{
        // Back Button
        Button btnBack = ExObject.GetComponentInChild<Button>(gameObject, "Button_Back", false);
        btnBack.onClick.AddListener(Scenes.Instance.OnBackButton);

        // Starts hidden; the panel only appears once Activation is called.
        ExObject.SetActive(gameObject, false);

        // Menu Buttons
        GameObject objMenu = ExObject.FindChild(gameObject, "Object_Menu", false);

        // Buttons are matched by child name; GetComponent runs for every child, but its result is
        // used only for the five named ones, and other children get no listener.
        for (int i = 0; i < objMenu.transform.childCount; ++i)
        {
            Button btn = objMenu.transform.GetChild(i).GetComponent<Button>();
            if (objMenu.transform.GetChild(i).name.Equals("Button_Profile"))
            {
                btn.onClick.AddListener(() => { OnButtonProfile(); });
            }
            else if (objMenu.transform.GetChild(i).name.Equals("Button_Ranking"))
            {
                btn.onClick.AddListener(() => { OnButtonRanking(); });
            }
            else if (objMenu.transform.GetChild(i).name.Equals("Button_Coupon"))
            {
                btn.onClick.AddListener(() => { OnButtonCoupon(); });
            }
            else if (objMenu.transform.GetChild(i).name.Equals("Button_Preference"))
            {
                btn.onClick.AddListener(() => { OnButtonPreference(); });
            }
            else if (objMenu.transform.GetChild(i).name.Equals("Button_Cafe"))
            {
                btn.onClick.AddListener(() => { OnButtonCafe(); });
            }
        }

        // The language button sits under Object_Menu but is not among the names wired above, and
        // it is hidden here.
        GameObject objLanguage = ExObject.FindChild(objMenu, "Button_Language");
        ExObject.SetActive(objLanguage, false);
	}

	public void DeInitialize()
	{

	}

	public void Activation()
	{
        GoogleAnalyticsHelper.LogScreen("ExtensionMenu");
        ExObject.SetActive(gameObject, true);

        // Each Activation pushes a fresh back action, including the re-entries from OnBackProfile
        // and OnBackRanking.
        Scenes.Instance.PushBackAction(OnButtonBack);
	}

	public void DeActivation()
	{
        ExObject.SetActive(gameObject, false);
	}


    // Click Events
    private bool OnButtonBack()
    {
        DeActivation();
        // Back from this panel returns to the main lobby menu.
        LobbyManager.Instance.lobbyMainMenu.Activation(true);
        return true;
    }

    private void OnButtonProfile()
    {
        DeActivation();
        // The callback passed here is what brings this menu back when the profile screen closes.
        LobbyManager.Instance.lobbyProfile.Activation(null, OnBackProfile);
    }

    private bool OnBackProfile()
    {
        LobbyManager.Instance.lobbyProfile.DeActivation();
        Activation();
        return true;
    }

    private void OnButtonRanking()
    {
        DeActivation();
        LobbyManager.Instance.lobbyRanking.Activation(OnBackRanking);
    }

    private bool OnBackRanking()
    {
        LobbyManager.Instance.lobbyRanking.DeActivation();
        Activation();
        return true;
    }

    private void OnButtonCoupon()
    {
        PopupCoupon.Popup();
    }

    private void OnButtonPreference()
    {
        PopupPreference.Popup();
    }

    private void OnButtonCafe()
    {
        // The choice depends only on the device's system language: Korean opens one link constant,
        // and every other language opens the other.
        if (Application.systemLanguage.ToString() == "Korean")
        {
            Application.OpenURL(GameDefine.SummonLegendsCafeURL);
        }
        else
        {
            Application.OpenURL(GameDefine.SynoRioFaceBook);
        }
    }
}
