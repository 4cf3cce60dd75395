/*
 * Start adds PlaySound to this object's Button, or, when includeChild is set, to every child
 * Button (including inactive ones) that has no ButtonSound of its own. That rule also skips the
 * root's Button, because the root carries this component. PlaySound plays clip through
 * SoundManager when the clip is set.
 */
using UnityEngine;
using UnityEngine.UI;

public class ButtonSound : MonoBehaviour
{
	public bool includeChild = false;
	public AudioClip clip;

	void Start ()
	{
		if (includeChild) {
			
			var buttons = gameObject.GetComponentsInChildren<Button> (true);

			for (int i = 0; i < buttons.Length; i++) {
				var specifiedButton = buttons [i].gameObject.GetComponent <ButtonSound>();

				if(specifiedButton == null)
					buttons [i].onClick.AddListener (PlaySound);
			}
		} else {
			Button button = gameObject.GetComponent <Button> ();

			if(button != null)
				button.onClick.AddListener (PlaySound);
		}
	}

	void PlaySound()
	{
		if(clip != null)
		{
			SingletonMonoBehaviour<SoundManager>.Instance.PlaySFXSound(clip);
		}
	}
}
