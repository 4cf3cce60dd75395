/*
 * Shows a one-off explanatory overlay for the deck-skin, card-book or card-making screen. Show
 * instantiates the mask prefab under the main canvas and attaches this component. Its Init keeps
 * visible only the Panel and Canvas areas that match the chosen type, and registers a back action
 * with Scenes. Pressing OK stores a PlayerPrefs flag for that type, then calls
 * Scenes.Instance.OnBackButton rather than destroying itself; destruction happens in the
 * _OnButtonOk handler registered with Scenes.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class LobbyMaskArea : MonoBehaviour
{
    public enum MaskType
    {
        eDeckSkin = 0,
        eCardBook,
        eCardMaking
    }

    /// <summary>
    /// Remembered by Init so OnButtonCheck knows which PlayerPrefs key to write.
    /// </summary>
    MaskType maskType;

    public static void Show(MaskType maskType)
    {
        GameObject obj = ResourceLoader.Load<GameObject>("UI", "UI/Lobby", "UI_Mask_Area.prefab", ResourceLoader.eResourceLocation.External);
        GameObject temp = Instantiate(obj, CanvasManager.GetCanvasTranform(), false) as GameObject;
        // The component is added at runtime rather than coming with the prefab, so Init has to be
        // called here to wire up the buttons and visibility.
        LobbyMaskArea area = temp.AddComponent<LobbyMaskArea>();
        area.Init(maskType);
    }

    private void Init(MaskType maskType)
    {
        this.maskType = maskType;
        GameObject objectPanel = ExObject.FindChild(gameObject, "Panel");
        GameObject objectCanvas = ExObject.FindChild(gameObject, "Canvas");
        GameObject targetPanel = null;
        GameObject targetCanvas = null;
        // Example: eCardBook picks the child Area_Card_Book under both Panel and Canvas.
        switch (maskType)
        {
            case MaskType.eDeckSkin:
                targetPanel = ExObject.FindChild(objectPanel, "Area_Deck_Skin");
                targetCanvas = ExObject.FindChild(objectCanvas, "Area_Deck_Skin");
                break;
            case MaskType.eCardBook:
                targetPanel = ExObject.FindChild(objectPanel, "Area_Card_Book");
                targetCanvas = ExObject.FindChild(objectCanvas, "Area_Card_Book");
                break;
            case MaskType.eCardMaking:
                targetPanel = ExObject.FindChild(objectPanel, "Area_Card_Making");
                targetCanvas = ExObject.FindChild(objectCanvas, "Area_Card_Making");
                break;
        }
        Button imageCheck = ExObject.GetComponentInChild<Button>(objectCanvas, "Image_Check");
        Button buttonOk = ExObject.GetComponentInChild<Button>(objectCanvas, "Button_Ok");

        buttonOk.onClick.AddListener(() =>
        {
            OnButtonCheck();
        });

        // Hide every direct child of both roots first; the target areas and OK button are switched
        // back on only afterwards, so this order must be kept.
        for (int i = 0; i < objectPanel.transform.childCount; i++)
        {
            ExObject.SetActive(objectPanel.transform.GetChild(i).gameObject, false);
        }
        for (int i = 0; i < objectCanvas.transform.childCount; i++)
        {
            ExObject.SetActive(objectCanvas.transform.GetChild(i).gameObject, false);
        }
        ExObject.SetActive(targetPanel, true);
        ExObject.SetActive(targetCanvas, true);
        // Re-enabled explicitly because it may be one of the children the loops just hid.
        ExObject.SetActive(buttonOk.gameObject, true);
        if (imageCheck != null)
        {
            ExObject.SetActive(imageCheck.gameObject, false);
        }

        // The registered handler is what destroys the overlay, so closing by OK and by back press
        // ends in the same place.
        Scenes.Instance.PushBackAction(new Scenes.DelgateBackAction(_OnButtonOk));
    }

    /// <summary>
    /// Example: for eCardBook the key CardBookInfo is set to 1 before the overlay closes.
    /// </summary>
    void OnButtonCheck()
    {
        switch (maskType)
        {
            case MaskType.eDeckSkin:
                ExPlayerPrefs.SetInt("DeckSkinInfo", 1);
                break;
            case MaskType.eCardBook:
                ExPlayerPrefs.SetInt("CardBookInfo", 1);
                break;
            case MaskType.eCardMaking:
                ExPlayerPrefs.SetInt("CardMakingInfo", 1);
                break;
        }
        OnButtonOk();
    }

    void OnButtonOk()
    {
        Scenes.Instance.OnBackButton();
    }

    /// <summary>
    /// Back-action handler: destroys the whole instantiated overlay and returns true.
    /// </summary>
    bool _OnButtonOk()
    {
        Destroy(gameObject);
        return true;
    }
}
