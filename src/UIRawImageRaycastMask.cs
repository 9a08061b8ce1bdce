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
		return false;
	}
}
