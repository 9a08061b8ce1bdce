/*
 * Recycles a small pool of copies of a template item inside a ScrollRect, so a long list scrolls
 * with few objects. Awake takes the first child as content and its first child as the template.
 * Initialize sizes this rect, clones the pool and hands it to onInitialize. Each scroll event then
 * runs UpdatePosition, which snaps the content back by one item step when it passes a threshold
 * and shifts rootDataIndex. UpdateContent then asks onItemChange to fill each item with its data
 * index and raises onRootChange when any item reports a change.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

/// <summary>
/// 滚动内容框
/// </summary>
public class UIScrollContent : MonoBehaviour {
	public delegate void OnInitialize(RectTransform[] scrollItems);
	public delegate bool OnItemChange(int dataIndex, int itemIndex);
	public delegate void OnRootChange(int dataIndex);

	/// <summary>
	/// 需要显示的数量，超出可滑动范围的
	/// </summary>
	public int maxCount;
	/// <summary>
	/// 每个滚动项之间的距离，可为负值
	/// </summary>
	public Vector2 spacing;
	/// <summary>
	/// 前后间距，会影响显示区域
	/// </summary>
	public Vector2 border;
	/// <summary>
	/// 自动计算数量
	/// </summary>
	public bool autoFit;

	private ScrollRect scrollRect;
	private RectTransform scrollRectTransform;
	private RectTransform scrollItem;
	private UIScrollOnCenter scrollOnCenter;

	public OnInitialize onInitialize;
	public OnItemChange onItemChange;
	public OnRootChange onRootChange;

	public RectTransform rectTransform {
		get {
			if (m_RectTransform == null) {
				m_RectTransform = transform.GetRectTransform();
			}
			return m_RectTransform;
		}
	}

	public RectTransform content {
		get { return scrollRect.content; }
	}

	public Vector2 localPosition {
		get { return content.localPosition; }
		set { content.localPosition = value; }
	}

	public int length {
		// The sign of maxCount picks the axis in Initialize, so the count itself is its absolute
		// value.
		get { return Mathf.Abs(maxCount); }
	}

	private int horizontalMoveCount = 2;//3 - 1
	private int verticalMoveCount = 2;//3 - 1
	private bool horizontal;
	private int horizontalCount;

	private bool vertical;
	private int verticalCount;
	private List<RectTransform> scrollItems;
	private Vector2 itemStartPosition;
	private Vector3 lastPosition;
	private int rootVerticalIndex;
	private int rootHorizontalIndex;
	private int rootDataIndex;
	/// <summary>
	/// Set to 1 on the scrolling axis and -1 on the other; UpdatePosition uses them to pick which
	/// threshold test applies.
	/// </summary>
	private int reversX = 1;
	private int reversY = 1;
	private int checkMin = 10;

	private Rect defaultRect;

	private RectTransform m_RectTransform;

	private void Awake() {
		m_RectTransform = transform.GetRectTransform();
		scrollRect = m_RectTransform.GetComponent<ScrollRect>();
		scrollRectTransform = scrollRect.transform as RectTransform;
		// Top-left anchors and pivots on the template and content make item positions measure from
		// the content's top-left corner.
		scrollRect.content = scrollRectTransform.GetChild(0).GetComponent<RectTransform>();
		scrollItem = scrollRect.content.GetChild(0).GetComponent<RectTransform>();
		scrollItem.anchorMin = Vector2.up;
		scrollItem.anchorMax = Vector2.up;
		scrollItem.pivot = Vector2.up;

		scrollRect.content.pivot = Vector2.up;

		// Kept from Awake so autoFit measures against the original rect rather than one Initialize
		// has resized.
		defaultRect = m_RectTransform.rect;
		scrollRect.onValueChanged.AddListener(OnScroll);
	}

	public void Initialize(int maxCount) {
		if (maxCount == 0) {
			return;
		}
		bool _vertical = false;
		bool _horizontal = false;
		Vector2 anchoredPosition = Vector2.zero;
		if (autoFit) {
			// With autoFit, the space left after one item plus both borders decides the axis, and
			// a negative remainder means scrolling on that axis. Otherwise a positive maxCount
			// means horizontal and a negative one vertical, so -20 gives a vertical list of 20.
			anchoredPosition = defaultRect.size - new Vector2(
				scrollItem.rect.width + border.x * 2,
				scrollItem.rect.height + border.y * 2
			);
			_horizontal = anchoredPosition.x < 0;
			_vertical = anchoredPosition.y < 0;
		} else {
			_vertical = maxCount < 0;
			_horizontal = maxCount > 0;
			maxCount = Mathf.Abs(maxCount);
		}

		if (maxCount != 0) {
			if (_horizontal) {
				// Example: 10 items of width 100, spacing 5 and border 10 make the rect 10 * 105 +
				// 20 = 1070 wide.
				m_RectTransform.sizeDelta = new Vector2(maxCount * (scrollItem.rect.width + spacing.x) + 2 * border.x, scrollItem.rect.height);
			} else {
				m_RectTransform.sizeDelta = new Vector2(scrollItem.rect.width, maxCount * (scrollItem.rect.height + spacing.y) + 2 * border.y);
			}
			scrollRect.horizontal = _horizontal;
			scrollRect.vertical = _vertical;
			reversX = _horizontal ? 1 : -1;
			reversY = _vertical ? 1 : -1;
			horizontal = _horizontal;
			vertical = _vertical;
			// Without autoFit the free space is zero, so each count equals its move count of 2,
			// and the pool on the scrolling axis holds that count plus one, 3 items.
			horizontalCount = Mathf.RoundToInt(anchoredPosition.x / (scrollItem.rect.width + spacing.x)) + horizontalMoveCount;
			verticalCount = Mathf.RoundToInt(anchoredPosition.y / (scrollItem.rect.height + spacing.y)) + verticalMoveCount;

			int itemCount = (horizontal ? (horizontalCount + 1) : (verticalCount + 1));
			// The previous pool is destroyed before cloning, so repeated Initialize calls don't
			// pile up items.
			if (scrollItems != null) {
				foreach (RectTransform item in scrollItems) {
					Destroy(item.gameObject);
				}
			}
			GameObject[] gameObjects = new GameObject[itemCount];
			for (int i = 0; i < itemCount; i++) {
				gameObjects[i] = Instantiate(scrollItem.gameObject);

			}
			var rectTransforms = new RectTransform[gameObjects.Length];
			for (int i = 0; i < gameObjects.Length; i++) {
				gameObjects[i].SetParentNormal(scrollRect.content.gameObject);
				rectTransforms[i] = gameObjects[i].GetRectTransform();
				rectTransforms[i].pivot = Vector2.up;
				rectTransforms[i].anchorMax = Vector2.up;
				rectTransforms[i].anchorMin = Vector2.up;
			}
			scrollItems = new List<RectTransform>(rectTransforms);
			onInitialize?.Invoke(rectTransforms);
			UpdateContent(false, rootDataIndex);
			UpdatePosition(false, true);
			lastPosition = scrollRectTransform.position;
		}
	}
	public void Reset(int maxCount) {
		// This overload also moves the content to the world origin and restarts from data index 0.
		scrollRect.content.position = Vector3.zero;
		Reset(maxCount, 0);
	}

	public void Reset(int maxCount, int dataIndex) {
		this.maxCount = maxCount;
		rootDataIndex = dataIndex;
		Initialize(maxCount);
	}

	public void Refresh() {
		// Passing the signed length keeps the current axis on rebuild.
		Refresh(horizontal ? length : -length);
	}

	public void Refresh(int maxCount) {
		Reset(maxCount);
		// Reset has set the root to 0, so listeners are told 0 even when no item reported a
		// change.
		onRootChange?.Invoke(rootDataIndex);
	}

	public void AddOnValueChange(UnityAction<Vector2> listener) {
		scrollRect.onValueChanged.AddListener(listener);
	}

	private void UpdateContent(bool resetPosition, int dataIndex) {
		bool changed = false;
		// Before Initialize has built a pool, every RectTransform below this object except itself
		// counts as an item.
		if (scrollItems == null) {
			scrollItems = new List<RectTransform>(GetComponentsInChildren<RectTransform>());
			scrollItems.Remove(rectTransform);
		}
		// Items are walked from last to first: with root 5 and three items, items 2, 1, 0 receive
		// data indices 5, 6, 7.
		int index = rootDataIndex;
		for (int i = scrollItems.Count - 1; i >= 0; i--) {
			var scrollItem = scrollItems[i];
			if (resetPosition) {
				// When repositioning, each item sits at its index times minus one step on the
				// scrolling axis and at 0 on the other.
				scrollItem.anchoredPosition = new Vector2(horizontal ? index * (-this.scrollItem.rect.width - spacing.x) : 0, vertical ? index * (-this.scrollItem.rect.height - spacing.y) : 0);
			}
			if (onItemChange != null) {
				changed |= onItemChange(index, i);
			}
			index++;
		}
		if (changed) {
			onRootChange?.Invoke(rootDataIndex);
		}
	}

	private void UpdatePosition(bool reset, bool initialize) {
		bool moved = false;
		if (initialize) {
			rootHorizontalIndex = 0;
			rootVerticalIndex = 0;
		}
		var position = scrollRect.content.position;

		// A snap shifts rootDataIndex by the full count, or by one less while the root index
		// returns toward zero. With count 3, a forward snap from root index 0 to 1 adds 3, and one
		// from -1 to 0 adds 2.
		int horizontalMoveCount = horizontalCount - 1;
		int verticalMoveCount = verticalCount - 1;

		if (horizontal) {
			if (reversX == -1) {
				if (position.x < itemStartPosition.x - scrollItem.rect.width) {
					moved = true;
					position.x += scrollItem.rect.width + spacing.x;
					rootHorizontalIndex--;
					if (rootHorizontalIndex < 0) {
						rootDataIndex -= horizontalCount;
					} else {
						rootDataIndex -= horizontalMoveCount;
					}
				} else if (position.x > itemStartPosition.x) {
					moved = true;
					position.x -= scrollItem.rect.width + spacing.x;
					rootHorizontalIndex++;
					if (rootHorizontalIndex > 0) {
						rootDataIndex += horizontalCount;
					} else {
						rootDataIndex += horizontalMoveCount;
					}
				}
			} else {
				// Content pushed more than one item width past its start snaps back by one step of
				// width plus spacing and moves the root back. Content short of the start snaps the
				// other way.
				if (position.x > itemStartPosition.x + scrollItem.rect.width) {
					moved = true;
					position.x -= scrollItem.rect.width + spacing.x;
					rootHorizontalIndex--;
					if (rootHorizontalIndex < 0) {
						rootDataIndex -= horizontalCount;
					} else {
						rootDataIndex -= horizontalMoveCount;
					}
				} else if (position.x < itemStartPosition.x) {
					moved = true;
					position.x += scrollItem.rect.width + spacing.x;
					rootHorizontalIndex++;
					if (rootHorizontalIndex > 0) {
						rootDataIndex += horizontalCount;
					} else {
						rootDataIndex += horizontalMoveCount;
					}
				}
			}
		}
		if (vertical) {
			if (reversY == -1) {
				if (position.y < itemStartPosition.y - scrollItem.rect.height) {
					moved = true;
					position.y += scrollItem.rect.height + spacing.y;
					rootVerticalIndex--;
					if (rootVerticalIndex < 0) {
						rootDataIndex -= verticalCount;
					} else {
						rootDataIndex -= verticalMoveCount;
					}
				} else if (position.y > itemStartPosition.y) {
					moved = true;
					position.y -= scrollItem.rect.height + spacing.y;
					rootVerticalIndex++;
					if (rootVerticalIndex > 0) {
						rootDataIndex += verticalCount;
					} else {
						rootDataIndex += verticalMoveCount;
					}
				}
			} else {
				// Mirrors the horizontal test, using heights.
				if (position.y > itemStartPosition.y + scrollItem.rect.height) {
					moved = true;
					position.y -= scrollItem.rect.height + spacing.y;
					rootVerticalIndex--;
					if (rootVerticalIndex < 0) {
						rootDataIndex -= verticalCount;
					} else {
						rootDataIndex -= verticalMoveCount;
					}
				} else if (position.y < itemStartPosition.y) {
					moved = true;
					position.y += scrollItem.rect.height + spacing.y;
					rootVerticalIndex++;
					if (rootVerticalIndex > 0) {
						rootDataIndex += verticalCount;
					} else {
						rootDataIndex += verticalMoveCount;
					}
				}
			}
		}
		// The content is written back only after a snap or a requested reset; the position before
		// the snap goes into lastPosition.
		if (moved || reset) {
			if (moved) {
				lastPosition = scrollRect.content.position;
			}
			scrollRect.content.position = position;
			UpdateContent(reset, moved ? (initialize ? rootDataIndex - 1 : rootDataIndex) : 0);
		}
	}

	/// <summary>
	/// Each scroll value change runs the snap check with no reset and no initialization.
	/// </summary>
	private void OnScroll(Vector2 scrollPosition) {
		UpdatePosition(false, false);
	}
}
