// Stand-in for Unity's uGUI auto layout (Horizontal/Vertical layout groups, ContentSizeFitter, LayoutRebuilder), plain: children are stacked from the top-left by their sizes, so the client runs without Unity.
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	/// <summary>
	/// Layout elements measure RectTransforms and layout controllers place them. A rebuild mark
	/// walks up through parents that hold layout groups and queues the outermost one.
	/// ForceRebuildLayoutImmediate then measures from the leaves up and places from the root down,
	/// one axis at a time. Unlike Unity, groups stack children by their current sizeDelta and only
	/// move them, never resizing them. Padding, childAlignment, force-expand and flexible sizes
	/// play no part.
	/// </summary>
	public interface ILayoutElement
	{
		void CalculateLayoutInputHorizontal();
		void CalculateLayoutInputVertical();
		float minWidth { get; }
		float preferredWidth { get; }
		float flexibleWidth { get; }
		float minHeight { get; }
		float preferredHeight { get; }
		float flexibleHeight { get; }
		int layoutPriority { get; }
	}

	public interface ILayoutController
	{
		void SetLayoutHorizontal();
		void SetLayoutVertical();
	}

	public interface ILayoutGroup : ILayoutController { }

	public interface ILayoutSelfController : ILayoutController { }

	public static class LayoutUtility
	{
		private static List<T> Enabled<T>(GameObject go) where T : class
		{
			var list = new List<T>();
			foreach (var c in go.GetComponents<Component>())
			{
				var b = c as Behaviour;
				if (c is T && (b == null || b.isActiveAndEnabled))
					list.Add(c as T);
			}
			return list;
		}

		internal static List<T> Components<T>(RectTransform rect) where T : class
		{
			return Enabled<T>(rect.gameObject);
		}

		/// <summary>The largest minimum size that the layout elements on the object give (0 without any).</summary>
		public static float GetMinSize(RectTransform rect, int axis)
		{
			float size = 0f;
			// layoutPriority is ignored here. Unity uses only the elements with the highest
			// priority, while this takes the largest value from all of them.
			foreach (var e in Enabled<ILayoutElement>(rect.gameObject))
				size = System.Math.Max(size, axis == 0 ? e.minWidth : e.minHeight);
			return size;
		}

		/// <summary>The largest preferred (or minimum) size that the layout elements on the object give (0 without any).</summary>
		public static float GetPreferredSize(RectTransform rect, int axis)
		{
			float size = GetMinSize(rect, axis);
			foreach (var e in Enabled<ILayoutElement>(rect.gameObject))
				size = System.Math.Max(size, axis == 0 ? e.preferredWidth : e.preferredHeight);
			return size;
		}
	}

	public abstract class LayoutGroup : UIBehaviour, ILayoutElement, ILayoutGroup
	{
		private TextAnchor m_ChildAlignment = TextAnchor.UpperLeft;
		private readonly List<RectTransform> m_RectChildren = new List<RectTransform>();
		private Vector2 m_TotalMinSize;
		private Vector2 m_TotalPreferredSize;

		public TextAnchor childAlignment
		{
			get { return m_ChildAlignment; }
			set { m_ChildAlignment = value; SetDirty(); }
		}

		protected RectTransform rectTransform { get { return GetComponent<RectTransform>(); } }

		/// <summary>The active child rects, gathered by CalculateLayoutInputHorizontal.</summary>
		protected List<RectTransform> rectChildren { get { return m_RectChildren; } }

		public virtual void CalculateLayoutInputHorizontal()
		{
			m_RectChildren.Clear();
			var t = transform;
			for (int i = 0; i < t.childCount; i++)
			{
				var child = t.GetChild(i) as RectTransform;
				// Unlike Unity, children whose ILayoutIgnorer asks to ignore layout are not
				// skipped.
				if (child != null && child.gameObject.activeInHierarchy)
					m_RectChildren.Add(child);
			}
		}

		public abstract void CalculateLayoutInputVertical();
		public abstract void SetLayoutHorizontal();
		public abstract void SetLayoutVertical();

		public virtual float minWidth { get { return m_TotalMinSize.x; } }
		public virtual float preferredWidth { get { return m_TotalPreferredSize.x; } }
		public virtual float flexibleWidth { get { return 0f; } }
		public virtual float minHeight { get { return m_TotalMinSize.y; } }
		public virtual float preferredHeight { get { return m_TotalPreferredSize.y; } }
		public virtual float flexibleHeight { get { return 0f; } }
		public virtual int layoutPriority { get { return 0; } }

		protected void SetLayoutInputForAxis(float totalMin, float totalPreferred, int axis)
		{
			if (axis == 0)
			{
				m_TotalMinSize.x = totalMin;
				m_TotalPreferredSize.x = totalPreferred;
			}
			else
			{
				m_TotalMinSize.y = totalMin;
				m_TotalPreferredSize.y = totalPreferred;
			}
		}

		/// <summary>Anchors the child at the parent's top-left and puts its near edge pos away from it along the axis (its size stays).</summary>
		protected void SetChildAlongAxis(RectTransform rect, int axis, float pos)
		{
			if (rect == null)
				return;
			rect.anchorMin = Vector2.up;
			rect.anchorMax = Vector2.up;
			var size = rect.sizeDelta;
			var pivot = rect.pivot;
			var position = rect.anchoredPosition;
			if (axis == 0)
				position.x = pos + size.x * pivot.x;
			else
				position.y = -pos - size.y * (1f - pivot.y);
			rect.anchoredPosition = position;
		}

		protected override void OnEnable()
		{
			base.OnEnable();
			SetDirty();
		}

		protected override void OnDisable()
		{
			LayoutRebuilder.MarkLayoutForRebuild(rectTransform);
			base.OnDisable();
		}

		protected override void OnTransformParentChanged()
		{
			SetDirty();
		}

		protected void SetDirty()
		{
			if (!IsActive())
				return;
			LayoutRebuilder.MarkLayoutForRebuild(rectTransform);
		}
	}

	public abstract class HorizontalOrVerticalLayoutGroup : LayoutGroup
	{
		private float m_Spacing;
		private bool m_ChildForceExpandWidth = true;
		private bool m_ChildForceExpandHeight = true;

		public float spacing { get { return m_Spacing; } set { m_Spacing = value; SetDirty(); } }
		public bool childForceExpandWidth { get { return m_ChildForceExpandWidth; } set { m_ChildForceExpandWidth = value; SetDirty(); } }
		public bool childForceExpandHeight { get { return m_ChildForceExpandHeight; } set { m_ChildForceExpandHeight = value; SetDirty(); } }

		/// <summary>Along the layout axis the sizes and spacings add up; across it the largest child counts.</summary>
		protected void CalcAlongAxis(int axis, bool isVertical)
		{
			bool alongOtherAxis = isVertical ^ (axis == 1);
			float total = 0f;
			for (int i = 0; i < rectChildren.Count; i++)
			{
				// Children are measured by their sizeDelta. Unity instead asks each child for its
				// own min and preferred sizes and adds padding.
				var size = rectChildren[i].sizeDelta;
				float s = axis == 0 ? size.x : size.y;
				if (alongOtherAxis)
					total = System.Math.Max(total, s);
				else
					total += s + (i > 0 ? m_Spacing : 0f);
			}
			SetLayoutInputForAxis(total, total, axis);
		}

		protected void SetChildrenAlongAxis(int axis, bool isVertical)
		{
			bool alongOtherAxis = isVertical ^ (axis == 1);
			float pos = 0f;
			foreach (var child in rectChildren)
			{
				// Across the layout axis, every child sits at the near edge, whatever
				// childAlignment says.
				SetChildAlongAxis(child, axis, alongOtherAxis ? 0f : pos);
				var size = child.sizeDelta;
				pos += (axis == 0 ? size.x : size.y) + m_Spacing;
			}
		}
	}

	public class HorizontalLayoutGroup : HorizontalOrVerticalLayoutGroup
	{
		public override void CalculateLayoutInputHorizontal()
		{
			base.CalculateLayoutInputHorizontal();
			CalcAlongAxis(0, false);
		}

		public override void CalculateLayoutInputVertical() { CalcAlongAxis(1, false); }
		public override void SetLayoutHorizontal() { SetChildrenAlongAxis(0, false); }
		public override void SetLayoutVertical() { SetChildrenAlongAxis(1, false); }
	}

	public class VerticalLayoutGroup : HorizontalOrVerticalLayoutGroup
	{
		public override void CalculateLayoutInputHorizontal()
		{
			base.CalculateLayoutInputHorizontal();
			CalcAlongAxis(0, true);
		}

		public override void CalculateLayoutInputVertical() { CalcAlongAxis(1, true); }
		public override void SetLayoutHorizontal() { SetChildrenAlongAxis(0, true); }
		public override void SetLayoutVertical() { SetChildrenAlongAxis(1, true); }
	}

	/// <summary>Sizes its own rect to the minimum or preferred size of the layout elements on it (a Text, a layout group).</summary>
	public class ContentSizeFitter : UIBehaviour, ILayoutSelfController
	{
		public enum FitMode
		{
			Unconstrained,
			MinSize,
			PreferredSize
		}

		private FitMode m_HorizontalFit = FitMode.Unconstrained;
		private FitMode m_VerticalFit = FitMode.Unconstrained;

		public FitMode horizontalFit { get { return m_HorizontalFit; } set { m_HorizontalFit = value; SetDirty(); } }
		public FitMode verticalFit { get { return m_VerticalFit; } set { m_VerticalFit = value; SetDirty(); } }

		private RectTransform rectTransform { get { return GetComponent<RectTransform>(); } }

		protected override void OnEnable()
		{
			base.OnEnable();
			SetDirty();
		}

		protected override void OnDisable()
		{
			LayoutRebuilder.MarkLayoutForRebuild(rectTransform);
			base.OnDisable();
		}

		protected override void OnRectTransformDimensionsChange()
		{
			SetDirty();
		}

		private void HandleSelfFittingAlongAxis(int axis)
		{
			var fit = axis == 0 ? m_HorizontalFit : m_VerticalFit;
			if (fit == FitMode.Unconstrained)
				return;
			var rt = rectTransform;
			float size = fit == FitMode.MinSize ? LayoutUtility.GetMinSize(rt, axis) : LayoutUtility.GetPreferredSize(rt, axis);
			var sizeDelta = rt.sizeDelta;
			if (axis == 0)
				sizeDelta.x = size;
			else
				sizeDelta.y = size;
			// Writing sizeDelta gives the fitted size only when the anchors on this axis coincide.
			// Unity sets the size with SetSizeWithCurrentAnchors.
			rt.sizeDelta = sizeDelta;
		}

		public virtual void SetLayoutHorizontal()
		{
			HandleSelfFittingAlongAxis(0);
		}

		public virtual void SetLayoutVertical()
		{
			HandleSelfFittingAlongAxis(1);
		}

		protected void SetDirty()
		{
			if (!IsActive())
				return;
			LayoutRebuilder.MarkLayoutForRebuild(rectTransform);
		}
	}

	public class LayoutRebuilder
	{
		private static void Collect(Transform t, List<RectTransform> list)
		{
			var rect = t as RectTransform;
			if (rect == null || !rect.gameObject.activeInHierarchy)
				return;
			list.Add(rect);
			for (int i = 0; i < t.childCount; i++)
				Collect(t.GetChild(i), list);
		}

		/// <summary>
		/// Lays out layoutRoot and its active descendants now: each axis in turn, the layout
		/// elements measure from the leaves up, then the controllers place from the root down
		/// (self-sizing ones before the groups on the same object).
		/// </summary>
		public static void ForceRebuildLayoutImmediate(RectTransform layoutRoot)
		{
			if (layoutRoot == null)
				return;
			var rects = new List<RectTransform>();
			Collect(layoutRoot, rects);
			for (int axis = 0; axis < 2; axis++)
			{
				for (int i = rects.Count - 1; i >= 0; i--)
				{
					foreach (var e in LayoutUtility.Components<ILayoutElement>(rects[i]))
					{
						if (axis == 0)
							e.CalculateLayoutInputHorizontal();
						else
							e.CalculateLayoutInputVertical();
					}
				}
				foreach (var rect in rects)
				{
					var controllers = LayoutUtility.Components<ILayoutController>(rect);
					for (int pass = 0; pass < 2; pass++)
					{
						foreach (var c in controllers)
						{
							if ((c is ILayoutSelfController) != (pass == 0))
								continue;
							if (axis == 0)
								c.SetLayoutHorizontal();
							else
								c.SetLayoutVertical();
						}
					}
				}
			}
		}

		/// <summary>Queues the outermost of the unbroken chain of layout groups above rect (or rect itself) for a rebuild before the next frame is drawn, if it holds a layout controller.</summary>
		public static void MarkLayoutForRebuild(RectTransform rect)
		{
			if (rect == null)
				return;
			var root = rect;
			while (true)
			{
				var parent = root.parent as RectTransform;
				if (parent == null || LayoutUtility.Components<ILayoutGroup>(parent).Count == 0)
					break;
				root = parent;
			}
			if (LayoutUtility.Components<ILayoutController>(root).Count == 0)
				return;
			CanvasUpdateQueue.QueueLayout(root);
		}
	}
}
