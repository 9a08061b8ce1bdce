// Stand-in for Unity's uGUI ScrollRect (drag, scroll wheel, inertia and normalized position over the content's anchoredPosition), so the client runs without Unity.
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	public class ScrollRect : UIBehaviour, IInitializePotentialDragHandler, IBeginDragHandler, IEndDragHandler, IDragHandler, IScrollHandler
	{
		public class ScrollRectEvent : UnityEvent<Vector2> { }

		private RectTransform m_Content;
		private RectTransform m_Viewport;
		private bool m_Horizontal = true;
		private bool m_Vertical = true;
		private bool m_Inertia = true;
		private float m_DecelerationRate = 0.135f;
		private float m_ScrollSensitivity = 1.0f;
		private ScrollRectEvent m_OnValueChanged = new ScrollRectEvent();

		private Vector2 m_Velocity;
		private bool m_Dragging;
		private Vector2 m_PointerStartCursor;
		private Vector2 m_ContentStartPosition;
		private Vector2 m_PrevPosition;
		private Vector2 m_PrevDragPosition;

		public RectTransform content { get { return m_Content; } set { m_Content = value; } }
		public RectTransform viewport { get { return m_Viewport; } set { m_Viewport = value; } }
		public bool horizontal { get { return m_Horizontal; } set { m_Horizontal = value; } }
		public bool vertical { get { return m_Vertical; } set { m_Vertical = value; } }
		public bool inertia { get { return m_Inertia; } set { m_Inertia = value; } }
		public float decelerationRate { get { return m_DecelerationRate; } set { m_DecelerationRate = value; } }
		public float scrollSensitivity { get { return m_ScrollSensitivity; } set { m_ScrollSensitivity = value; } }
		public ScrollRectEvent onValueChanged { get { return m_OnValueChanged; } set { m_OnValueChanged = value; } }
		public Vector2 velocity { get { return m_Velocity; } set { m_Velocity = value; } }

		/// <summary>The viewport, or the ScrollRect's own rect without one.</summary>
		protected RectTransform viewRect
		{
			get { return m_Viewport != null ? m_Viewport : GetComponent<RectTransform>(); }
		}

		protected override void OnEnable()
		{
			base.OnEnable();
			if (m_Content != null)
				m_PrevPosition = m_Content.anchoredPosition;
		}

		protected override void OnDisable()
		{
			m_Dragging = false;
			m_Velocity = Vector2.zero;
			base.OnDisable();
		}

		public virtual void StopMovement()
		{
			m_Velocity = Vector2.zero;
		}

		public virtual void OnInitializePotentialDrag(PointerEventData eventData)
		{
			if (eventData.button != PointerEventData.InputButton.Left)
				return;
			m_Velocity = Vector2.zero;
		}

		public virtual void OnBeginDrag(PointerEventData eventData)
		{
			if (eventData.button != PointerEventData.InputButton.Left || !IsActive() || m_Content == null)
				return;
			m_PointerStartCursor = eventData.position;
			m_ContentStartPosition = m_Content.anchoredPosition;
			m_PrevDragPosition = m_ContentStartPosition;
			m_Dragging = true;
		}

		public virtual void OnEndDrag(PointerEventData eventData)
		{
			if (eventData.button != PointerEventData.InputButton.Left)
				return;
			m_Dragging = false;
		}

		/// <summary>While a drag is on, the content follows the pointer's way from where the drag began, on the enabled axes.</summary>
		public virtual void OnDrag(PointerEventData eventData)
		{
			if (!m_Dragging || eventData.button != PointerEventData.InputButton.Left || !IsActive() || m_Content == null)
				return;
			var pointerDelta = new Vector2(eventData.position.x - m_PointerStartCursor.x, eventData.position.y - m_PointerStartCursor.y);
			SetContentAnchoredPosition(new Vector2(m_ContentStartPosition.x + pointerDelta.x, m_ContentStartPosition.y + pointerDelta.y));
		}

		/// <summary>The wheel moves the content by scrollDelta * scrollSensitivity (y inverted, as Unity does); a vertical-only view takes a sideways wheel too.</summary>
		public virtual void OnScroll(PointerEventData data)
		{
			if (!IsActive() || m_Content == null)
				return;
			var delta = data.scrollDelta;
			delta.y *= -1;
			if (m_Vertical && !m_Horizontal)
			{
				if (System.Math.Abs(delta.x) > System.Math.Abs(delta.y))
					delta.y = delta.x;
				delta.x = 0;
			}
			if (m_Horizontal && !m_Vertical)
			{
				if (System.Math.Abs(delta.y) > System.Math.Abs(delta.x))
					delta.x = delta.y;
				delta.y = 0;
			}
			var position = m_Content.anchoredPosition;
			SetContentAnchoredPosition(new Vector2(position.x + delta.x * m_ScrollSensitivity, position.y + delta.y * m_ScrollSensitivity));
		}

		/// <summary>Moves the content on the enabled axes and, when it moved, invokes onValueChanged with normalizedPosition.</summary>
		protected virtual void SetContentAnchoredPosition(Vector2 position)
		{
			var current = m_Content.anchoredPosition;
			if (!m_Horizontal)
				position.x = current.x;
			if (!m_Vertical)
				position.y = current.y;
			if (position.x == current.x && position.y == current.y)
				return;
			m_Content.anchoredPosition = position;
			NotifyIfMoved();
		}

		private void NotifyIfMoved()
		{
			var position = m_Content.anchoredPosition;
			if (position.x == m_PrevPosition.x && position.y == m_PrevPosition.y)
				return;
			m_PrevPosition = position;
			m_OnValueChanged.Invoke(normalizedPosition);
		}

		/// <summary>
		/// Each frame: without a drag the content glides on with its velocity, which decays by
		/// decelerationRate per second; during a drag the velocity follows the content. A move
		/// made elsewhere since the last frame also invokes onValueChanged.
		/// </summary>
		protected virtual void LateUpdate()
		{
			if (m_Content == null)
				return;
			float deltaTime = Time.unscaledDeltaTime;
			if (deltaTime <= 0f)
				return;
			var position = m_Content.anchoredPosition;
			if (!m_Dragging && (m_Velocity.x != 0f || m_Velocity.y != 0f))
			{
				if (m_Inertia)
				{
					float decay = (float)System.Math.Pow(m_DecelerationRate, deltaTime);
					m_Velocity = new Vector2(m_Velocity.x * decay, m_Velocity.y * decay);
					if (System.Math.Abs(m_Velocity.x) < 1f)
						m_Velocity.x = 0f;
					if (System.Math.Abs(m_Velocity.y) < 1f)
						m_Velocity.y = 0f;
					SetContentAnchoredPosition(new Vector2(position.x + m_Velocity.x * deltaTime, position.y + m_Velocity.y * deltaTime));
				}
				else
				{
					m_Velocity = Vector2.zero;
				}
			}
			if (m_Dragging && m_Inertia)
			{
				var now = m_Content.anchoredPosition;
				var newVelocity = new Vector2((now.x - m_PrevDragPosition.x) / deltaTime, (now.y - m_PrevDragPosition.y) / deltaTime);
				float t = System.Math.Min(1f, deltaTime * 10f);
				m_Velocity = new Vector2(m_Velocity.x + (newVelocity.x - m_Velocity.x) * t, m_Velocity.y + (newVelocity.y - m_Velocity.y) * t);
			}
			m_PrevDragPosition = m_Content.anchoredPosition;
			NotifyIfMoved();
		}

		/// <summary>0 at the left (bottom) end of the content, 1 at the right (top) end; with content no larger than the view, 0 or 1 by which side sticks out.</summary>
		public Vector2 normalizedPosition
		{
			get { return new Vector2(horizontalNormalizedPosition, verticalNormalizedPosition); }
			set
			{
				SetNormalizedPosition(value.x, 0);
				SetNormalizedPosition(value.y, 1);
			}
		}

		public float horizontalNormalizedPosition
		{
			get { return GetNormalizedPosition(0); }
			set { SetNormalizedPosition(value, 0); }
		}

		public float verticalNormalizedPosition
		{
			get { return GetNormalizedPosition(1); }
			set { SetNormalizedPosition(value, 1); }
		}

		// The content's bounds in the view's space: its rect moved by its localPosition (scale and
		// rotation are ignored; the content is taken to be a direct child of the view).
		private void GetBounds(int axis, out float viewMin, out float viewSize, out float contentMin, out float contentSize)
		{
			var view = viewRect != null ? viewRect.rect : new Rect(0f, 0f, 0f, 0f);
			var rect = m_Content != null ? m_Content.rect : new Rect(0f, 0f, 0f, 0f);
			var local = m_Content != null ? m_Content.localPosition : Vector3.zero;
			viewMin = axis == 0 ? view.x : view.y;
			viewSize = axis == 0 ? view.width : view.height;
			contentMin = axis == 0 ? rect.x + local.x : rect.y + local.y;
			contentSize = axis == 0 ? rect.width : rect.height;
		}

		private float GetNormalizedPosition(int axis)
		{
			float viewMin, viewSize, contentMin, contentSize;
			GetBounds(axis, out viewMin, out viewSize, out contentMin, out contentSize);
			if (contentSize <= viewSize)
				return viewMin > contentMin ? 1f : 0f;
			return (viewMin - contentMin) / (contentSize - viewSize);
		}

		private void SetNormalizedPosition(float value, int axis)
		{
			if (m_Content == null)
				return;
			float viewMin, viewSize, contentMin, contentSize;
			GetBounds(axis, out viewMin, out viewSize, out contentMin, out contentSize);
			float hidden = contentSize - viewSize;
			float offset = viewMin - value * hidden - contentMin;
			if (System.Math.Abs(offset) <= 0.01f)
				return;
			var local = m_Content.localPosition;
			if (axis == 0)
				local.x += offset;
			else
				local.y += offset;
			m_Content.localPosition = local;
			if (axis == 0)
				m_Velocity.x = 0f;
			else
				m_Velocity.y = 0f;
			NotifyIfMoved();
		}
	}
}
