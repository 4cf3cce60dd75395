/*
 * Whenever it is enabled, even in the editor, sizes the sibling Image to native size and sets the
 * RectTransform pivot to the sprite's pivot divided by that size. It does nothing unless both
 * components are present and the Image has a sprite.
 */
using UnityEngine;
using UnityEngine.UI;

[ExecuteInEditMode]
public class PivotSetter : MonoBehaviour {
	void OnEnable () {
		RectTransform _rectTransform = this.GetComponent<RectTransform>();
		if (_rectTransform == null)
			return;

		Image _image = this.GetComponent<Image>();
		if (_image == null || _image.sprite == null)
			return;

		_image.SetNativeSize();
		Vector2 _spriteSize = _rectTransform.sizeDelta;
		Vector2 _spritePivot = _image.sprite.pivot;
		Vector2 _pivot = new Vector2(_spritePivot.x / _spriteSize.x, _spritePivot.y / _spriteSize.y);
		_rectTransform.pivot = _pivot;
	}
}
