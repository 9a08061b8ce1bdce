/*
 * Lets UI raycasts hit a RawImage only where its texture has alpha above zero, by sampling the
 * pixel under the pointer.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(RawImage))]
[RequireComponent(typeof(RectTransform))]
public class UIRawImageRaycastMask : MonoBehaviour, ICanvasRaycastFilter {
	private RawImage rawImage;
	private RectTransform rectTransform;
	private void Start() {
		rectTransform = transform.GetRectTransform();
		rawImage = gameObject.GetComponent<RawImage>();
	}

	public bool IsRaycastLocationValid(Vector2 sp, Camera eventCamera) {
		Texture2D texture = rawImage.texture as Texture2D;
		// A missing or non-Texture2D texture rejects every hit.
		if (texture == null)
			return false;
		Vector2 point = rectTransform.InverseTransformPoint(sp);
		Rect rect = rectTransform.rect, uv = rawImage.uvRect;
		// The local point is mapped through the rect into the uvRect, so the rect's center with
		// the full uvRect samples (0.5, 0.5).
		float u = uv.x + (point.x - rect.x) / rect.width * uv.width;
		float v = uv.y + (point.y - rect.y) / rect.height * uv.height;
		return texture.GetPixelBilinear(u, v).a > 0;
	}
}
