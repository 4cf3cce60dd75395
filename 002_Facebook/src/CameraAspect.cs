/*
 * Fits the camera viewport to a centered 16:9 area, once at start. Taller screens get bands above
 * and below, and wider screens get bands at the sides.
 */
using UnityEngine;

public class CameraAspect : MonoBehaviour {
	// Use this for initialization
	void Start () {
		float targetaspect = (16.0f / 9.0f);

		float windowaspect = (float)Screen.width / (float)Screen.height;

		float scaleheight = windowaspect / targetaspect;

		Camera camera = this.GetComponent<Camera>();

		// A 4:3 screen gives a ratio of 0.75, so the height is 0.75 with 0.125 bands above and
		// below.
		if (scaleheight < 1.0f)
		{
			Rect rect = camera.rect;
			
			rect.width = 1.0f;
			rect.height = scaleheight;
			rect.x = 0;
			rect.y = (1.0f - scaleheight) / 2.0f;
			
			camera.rect = rect;
		}
		else
		{
			// A 2:1 screen gives a ratio of 1.125, so the width is 0.889 and x is 0.056.
			float scalewidth = 1.0f / scaleheight;
			
			Rect rect = camera.rect;
			
			rect.width = scalewidth;
			rect.height = 1.0f;
			rect.x = (1.0f - scalewidth) / 2.0f;
			rect.y = 0;
			
			camera.rect = rect;
		}
	}
}
