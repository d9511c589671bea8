/*
 * Sets the attached camera's viewport once at start so it keeps the ratio x:y aspect, letterboxing
 * or pillarboxing it and centring it in the leftover space.
 */
using UnityEngine;

public class CameraResizer : MonoBehaviour {
	
	public Vector2 ratio;
	// Use this for initialization
	void Start () {
		float targetaspect = ratio.x/ratio.y;
		float windowaspect = (float)Screen.width / Screen.height;
		// E.g. a 16:9 target on a 4:3 window gives 0.75: full width, 75% height, y offset 0.125.
		float scaleheight = windowaspect / targetaspect;
		Camera camera = GetComponent<Camera>();
		if (scaleheight < 1.0f) {
			Rect rect = camera.rect;
			rect.width = 1.0f;
			rect.height = scaleheight;
			rect.x = 0;
			rect.y = (1.0f - scaleheight) / 2.0f;
			camera.rect = rect;
	} else {
		// add pillarbox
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
