/*
 * Builds a row of tab objects under this rect and shows them with a scale-and-slide animation.
 * SetTabCount creates or reuses the children, and Show or ShowDirect call SetActive. SetActive
 * resizes this rect, picks the two tabs that slide, and either applies the end state at once or
 * records a start time. Update then drives scale and offsets from that time until duration has
 * passed.
 */
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

[RequireComponent(typeof(RectTransform))]
public class UIScaleTabGroup : MonoBehaviour {
	public RectTransform.Axis increaseDirect = RectTransform.Axis.Horizontal;
	public float duration = 0.3f;
	public Vector2 padding = new Vector2(-20, -10);
	public RectTransform baseObject;

	private Vector2 objectSize;
	private List<GameObject> objects;
	private int currentCount;
	private RectTransform rectTransform;
	private bool active;
	private float activeStartTime;
	private Vector3 currentScale;
	private float offsetStartTime;
	private int showOffsetIndex;
	private Vector2 showOffsetSize;
	private int hideOffsetIndex;
	private Vector2 hideOffsetSize;
	private Vector2 scrollRectSize;
	private Vector3 tempVector3;
	private float tempFloat;

	private void Awake() {
		rectTransform = transform.GetRectTransform();
	}

	private void Update() {
		if (active) {
			// Progress goes from 0 to 1 over duration seconds; at 1 the flag clears and the end
			// state is applied with progress 1, so the last frame doesn't stop short.
			tempFloat = ((Time.time - activeStartTime) / duration);
			if (tempFloat < 1f) {
				UpdateSize(tempFloat);
				UpdateOffset(tempFloat);
			} else {
				active = false;
				UpdateSize();
				UpdateOffset();
			}
		}
	}

	private void UpdateSize(float progress = 1f) {
		// Only the growth axis is scaled, so with the left-center pivot horizontal tabs widen from
		// their left edge.
		currentScale = RectTransform.Axis.Horizontal == increaseDirect ? new Vector3(progress, 1, 1) : new Vector3(1, progress, 1);
		for (int i = 0; i < currentCount; i++) {
			objects[i].transform.localScale = currentScale;
		}
	}

	private void UpdateOffset(float progress = 1f) {
		for (int i = 0; i < currentCount; i++) {
			// Only the tabs at showOffsetIndex and hideOffsetIndex move, each lerped from this
			// group's position toward that position plus its offset, with y also lowered by the
			// scroll height.
			if (i == showOffsetIndex) {
				tempVector3 = rectTransform.position;
				tempVector3.x = Mathf.Lerp(tempVector3.x, tempVector3.x + showOffsetSize.x, progress);
				tempVector3.y = Mathf.Lerp(tempVector3.y, tempVector3.y - scrollRectSize.y + showOffsetSize.y, progress);
				objects[i].transform.position = tempVector3;
			} else if (i == hideOffsetIndex) {
				tempVector3 = rectTransform.position;
				tempVector3.x = Mathf.Lerp(tempVector3.x, tempVector3.x + hideOffsetSize.x, progress);
				tempVector3.y = Mathf.Lerp(tempVector3.y, tempVector3.y - scrollRectSize.y + hideOffsetSize.y, progress);
				objects[i].transform.position = tempVector3;
			}
		}
	}

	public GameObject[] SetTabCount(int count) {
		currentCount = count;
		objectSize = new Vector2(ScreenAdapter.uiScaleFactorX, ScreenAdapter.uiScaleFactorY);
		// The zero-scale base object is made once if none is assigned; Show and ShowDirect act
		// only while its scale is zero.
		if (baseObject == null) {
			GameObject obj = new GameObject("baseObject");
			baseObject = obj.transform.GetRectTransform();
			baseObject.SetParent(transform);
			baseObject.sizeDelta = objectSize;
			baseObject.localScale = Vector3.zero;
		}

		if (objects == null) {
			objects = new List<GameObject>();
		}

		GameObject[] gameObjects = new GameObject[count];
		for (int i = 0; i < count; i++) {
			// Tabs made earlier are reused, and a smaller count leaves the extra children in the
			// list, outside the loops bounded by currentCount.
			if (i < objects.Count) {
				gameObjects[i] = objects[i];
				continue;
			}

			GameObject gameObject = new GameObject("obj_" + i);
			gameObject.transform.SetParent(transform, false);
			// Example: tab size 100 and padding -20 put tab 2 at 200 - 40 + 50 = 210, so each tab
			// starts 80 after the one before and neighbours overlap by 20.
			float distance = objectSize.x * i + padding.x * i + objectSize.x / 2f;
			Vector3 objPosition = new Vector3(distance, rectTransform.rect.height / 2f - objectSize.y / 2f);
			RectTransform objTransform = gameObject.transform.GetRectTransform();
			objTransform.localScale = Vector3.one;
			objTransform.anchorMin = Vector2.zero;
			objTransform.anchorMax = Vector2.zero;
			objTransform.localPosition = objPosition;
			objTransform.offsetMin = -objectSize / 2f;
			objTransform.offsetMax = objectSize / 2f;
			objTransform.sizeDelta = objectSize;
			objTransform.pivot = new Vector2(0f, 0.5f);
			objects.Add(gameObject);
			gameObjects[i] = gameObject;
		}
		return gameObjects;
	}

	/// <summary>
	/// 出现滚动动画效果
	/// </summary>
	private void SetActive(bool active, bool direct) {
		showOffsetIndex = 0;
		showOffsetSize = new Vector2(objectSize.x + padding.x, -padding.y);

		// The second-to-last tab slides back; with one tab this index is -1 and matches no tab.
		hideOffsetIndex = currentCount - 2;
		hideOffsetSize = new Vector2(-2 * (objectSize.x) - 2 * padding.x, padding.y);

		scrollRectSize = new Vector2(Mathf.Abs(baseObject.localPosition.x) + Mathf.Abs(objects[currentCount - 1].transform.localPosition.x) + objectSize.x, rectTransform.sizeDelta.y);

		switch (increaseDirect) {
			case RectTransform.Axis.Horizontal:
				// Hiding on the horizontal axis is always applied at once.
				if (!active) {
					direct = true;
				}
				rectTransform.sizeDelta = new Vector2(direct ? objectSize.x : scrollRectSize.x, objectSize.y);
				break;
			case RectTransform.Axis.Vertical:
				if (active) {
					if (direct) {
						rectTransform.sizeDelta = new Vector2(objectSize.x, 0);
					} else {
						rectTransform.sizeDelta = new Vector2(objectSize.x, scrollRectSize.x);
					}
				} else {
					rectTransform.sizeDelta = new Vector2(objectSize.x, 0);
				}
				break;
		}

		this.active = active;
		// An animated change keeps the flag set so Update replays from near progress 0; a direct
		// one clears it and applies the end state now.
		if (!direct) {
			activeStartTime = Time.time;
			UpdateSize();
			UpdateOffset();
		} else {
			this.active = false;
			UpdateSize(1f);
			UpdateOffset(1f);
		}
	}

	public void Show() {
		if (!active && baseObject.localScale == Vector3.zero)
			SetActive(true, false);
	}

	public void ShowDirect() {
		if (!active && baseObject.localScale == Vector3.zero)
			SetActive(true, true);
	}
}
