/*
 * A target cursor whose portrait, found under Image_Unit, gets a gray-scale component.
 * SetActive(false) grays the portrait and shows Image_Ban, and SetActive(true) undoes both. Init
 * must run before SetActive.
 */
using UnityEngine;
using UnityEngine.UI;

public class TargetPotraitCursor : UFollowTargetForCursor {
	SpriteGrayScale grayObject;
	GameObject imageBanObject;
	public Image imagePortrait;

	public void Init()
	{
		imagePortrait = ExObject.GetComponentInChild<Image> (gameObject, "Image_Unit");
		grayObject = imagePortrait.gameObject.AddComponent<SpriteGrayScale> ();
		// These are set before any Apply, because the gray material reads them when it is built.
		grayObject.effectAmount = 1f;
		grayObject.intencity = 0.8f;

		imageBanObject = ExObject.FindChild (gameObject, "Image_Ban");
		ExObject.SetActive (imageBanObject, false);
	}

	public void SetActive( bool active ){

		if (active) {
			grayObject.Cancel();
			if( imageBanObject.activeInHierarchy )
			{
				ExObject.SetActive( imageBanObject, false);
			}
		} else {
			grayObject.Apply();
			if( !imageBanObject.activeInHierarchy ){
				ExObject.SetActive( imageBanObject, true);
			}
		}
	}
}
