/*
 * Shows a two-button confirmation for buying a pack and passes the player's choice back to the
 * caller. Popup loads the prefab once, places a copy on the canvas, and stores the pack index,
 * callback and caller object. It then runs Init, which fills the message and four percentage
 * labels for that pack and registers ClosePopup as a back action. Either button goes through
 * OnButton, which runs the scene's back handling and then calls the stored callback.
 */
using UnityEngine;
using UnityEngine.UI;

public class PopupBuyPack : Popup
{
    /// <summary>
    /// Prefab shared by every instance; it is loaded on the first call and reused afterwards.
    /// </summary>
    static GameObject loadedObject;
    int packIndex;
    System.Action<Popup, bool, int, object> action;
    object param;

	public static PopupBuyPack Popup(int packIndex, string price, System.Action<Popup, bool, int, object> action, object param)
	{
        if (loadedObject == null)
        {
            loadedObject = ResourceLoader.Load<GameObject>("UI", "UI/Lobby", "Popup_Buy_Pack.prefab", ResourceLoader.eResourceLocation.External);
        }

		var gameObject = Instantiate(loadedObject, CanvasManager.GetCanvasTranform(), false);
		ExObject.SetActive(gameObject, true);

        // Reuses a PopupBuyPack already on the prefab or attaches one, so the fields below land on
        // a single component.
        var popup = gameObject.GetComponent<PopupBuyPack>();
        if (popup == null)
        {
            popup = gameObject.AddComponent<PopupBuyPack>();
        }

        popup.packIndex = packIndex;
        popup.param = param;
        popup.action = action;
        popup.Init(price);
		return popup;
	}

    void Init(string price)
    {
        // One row of four percentages per pack; row 2 serves every index other than 0 and 1,
        // including 100.
        float[,] probability = new float[,]
        {
            { 69.6f, 25.6f, 4.0f, 0.8f },
            { 47.5f, 31.9f, 18.8f, 1.7f },
            { 44.1f, 31.6f, 18.6f, 5.6f }
        };

		Init(global::Popup.ButtonKind.eTwo_Button, OnButton);

		var textContent = TextBinder.FindObjectByName(gameObject, "Text_Content");
        // Indexes 0 and 1 show a localized line with the price after sprite 5; index 100 shows
        // only its text, with no price; any other index leaves the prefab's text unchanged.
        if (packIndex == 0)
        {
            textContent.text = string.Format("{0}\n<sprite=5> {1}", 
                Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Top, "shop_10003"), price);
        }
        else if (packIndex == 1)
        {
            textContent.text = string.Format("{0}\n<sprite=5> {1}", 
                Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Top, "shop_10004"), price);
        }
        else if (packIndex == 100)
        {
            textContent.text = string.Format("{0}",
                Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Top, "shop_111"));
        }

        var probabilityObject = ExObject.FindChild(gameObject, "Object_Probability");
        var text11 = TextBinder.FindObjectByName(probabilityObject, "Text_1_1");
        var text21 = TextBinder.FindObjectByName(probabilityObject, "Text_2_1");
        var text31 = TextBinder.FindObjectByName(probabilityObject, "Text_3_1");
        var text41 = TextBinder.FindObjectByName(probabilityObject, "Text_4_1");
        if (packIndex == 0 || packIndex == 1)
        {
            // Example: packIndex 1 gives 47.5%, 31.9%, 18.8% and 1.7%, and F1 keeps one decimal
            // place.
            text11.text = string.Format("{0:F1}%", probability[packIndex, 0]);
            text21.text = string.Format("{0:F1}%", probability[packIndex, 1]);
            text31.text = string.Format("{0:F1}%", probability[packIndex, 2]);
            text41.text = string.Format("{0:F1}%", probability[packIndex, 3]);
        }
        else
        {
            text11.text = string.Format("{0:F1}%", probability[2, 0]);
            text21.text = string.Format("{0:F1}%", probability[2, 1]);
            text31.text = string.Format("{0:F1}%", probability[2, 2]);
            text41.text = string.Format("{0:F1}%", probability[2, 3]);
        }
        Scenes.Instance.PushBackAction(ClosePopup);
    }

    private bool ClosePopup()
    {
        Destroy(gameObject);
        return true;
    }

    void OnButton(Popup popup, bool b)
    {
        Scenes.Instance.OnBackButton();
        // The callback gets the button result together with the pack index and param set in Popup,
        // so one handler can serve several packs.
        action(popup, b, packIndex, param);
    }
}
