/*
 * Shows a yes/no review prompt on the current canvas. Popup loads the prefab once into a static
 * cache, instantiates it under CanvasManager's canvas, then adds and initializes this component.
 * Init binds both buttons and pushes ClosePopup onto the Scenes back-action stack. Both buttons
 * leave through Scenes.OnBackButton. Only ClosePopup destroys the object here.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class PopupReview : MonoBehaviour
{
    private static GameObject loadedObject;

    public static PopupReview Popup()
    {
        if (loadedObject == null)
            loadedObject = ResourceLoader.Load<GameObject>("UI", "UI/Lobby", "Popup_Review.prefab");

        GameObject o       = Instantiate<GameObject>(loadedObject, CanvasManager.GetCanvasTranform(), false);
        ExObject.SetActive(o, true);
        PopupReview review = o.AddComponent<PopupReview>();
        review.Init();
        return review;
    }

    private void Init()
    {
        Button button = ExObject.GetComponentInChild<Button>(gameObject, "Button_Yes", false);
        button.onClick.AddListener(() => { OnButtonYes();  });
        button = ExObject.GetComponentInChild<Button>(gameObject, "Button_No",  false);
        button.onClick.AddListener(() => { OnButtonNo();   });

        SingletonMonoBehaviour<Scenes>.Instance.PushBackAction(new Scenes.DelgateBackAction(ClosePopup));
    }

    private bool ClosePopup()
    {
        Destroy(gameObject);
        return true;
    }

    private void OnButtonNo()
    {
        SingletonMonoBehaviour<Scenes>.Instance.OnBackButton();
    }

    private void OnButtonYes()
    {
        SingletonMonoBehaviour<Scenes>.Instance.OnBackButton();
        // Stores ReviewPopup = 1 before leaving the app for the market page.
        PlayerPrefs.SetInt("ReviewPopup", 1);
        Application.OpenURL(GameDefine.marketURL);
    }
}
