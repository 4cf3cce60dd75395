/*
 * Shows a short message from a cached prefab and, by default, removes it after one second; passing
 * destroy as false keeps it on screen.
 */
using UnityEngine;

public class PopupMessage : PopupBase
{
    static GameObject loadedObject;

    public static PopupMessage Popup(string message, bool destroy = true)
	{
        if (loadedObject == null)
        {
            loadedObject = ResourceLoader.Load<GameObject>("UI", "UI/Lobby", "Popup_Message.prefab", ResourceLoader.eResourceLocation.External);
        }

		// Instantiated without a parent, unlike the canvas-parented popups.
		var gameObject = Instantiate(loadedObject);
		var popup = gameObject.AddComponent<PopupMessage>();
		popup.Init(message, destroy);
		return popup;
	}

    void Init(string message, bool destroy)
    {
        ExObject.SetActive(gameObject, false);
        ExObject.SetActive(gameObject, true);

        var textMessage = TextBinder.FindObjectByName(gameObject, "Text_Message");
        textMessage.text = message;

        if (destroy)
        {
            // Removal is scheduled 1 second later, and the returned popup can still be used until
            // then.
            Destroy(gameObject, 1.0f);
        }
    }
}
