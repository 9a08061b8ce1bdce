// Stand-in for Unity's uGUI Selectable, Button, Toggle and ToggleGroup (state and events, no visual transitions), so the client runs without Unity.
using System.Collections.Generic;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	public class Selectable : UIBehaviour, IPointerDownHandler, ISelectHandler, IDeselectHandler
	{
		private bool m_Interactable = true;

		/// <summary>Turning it off drops the selection if this object holds it.</summary>
		public bool interactable
		{
			get { return m_Interactable; }
			set
			{
				if (m_Interactable == value)
					return;
				m_Interactable = value;
				var es = EventSystem.current;
				if (!m_Interactable && es != null && es.currentSelectedGameObject == gameObject)
					es.SetSelectedGameObject(null);
			}
		}

		public virtual bool IsInteractable()
		{
			// Only the flag counts here; Unity's Selectable also returns false when a parent
			// CanvasGroup blocks interaction.
			return m_Interactable;
		}

		public virtual void Select()
		{
			var es = EventSystem.current;
			// Unity also returns while the EventSystem is already changing its selection; this
			// stub lacks that check.
			if (es == null)
				return;
			es.SetSelectedGameObject(gameObject);
		}

		/// <summary>A left press selects the object in the current EventSystem.</summary>
		public virtual void OnPointerDown(PointerEventData eventData)
		{
			if (eventData.button != PointerEventData.InputButton.Left)
				return;
			var es = EventSystem.current;
			// Unity also requires a navigation mode other than None; with no navigation here, any
			// interactable press selects.
			if (IsInteractable() && es != null)
				es.SetSelectedGameObject(gameObject, eventData);
		}

		/// <summary>
		/// Empty here; Unity records selection and updates visual state, as in OnDeselect.
		/// </summary>
		public virtual void OnSelect(BaseEventData eventData)
		{
		}

		public virtual void OnDeselect(BaseEventData eventData)
		{
		}
	}

	public class Button : Selectable, IPointerClickHandler, ISubmitHandler
	{
		public class ButtonClickedEvent : UnityEvent { }

		private ButtonClickedEvent m_OnClick = new ButtonClickedEvent();

		public ButtonClickedEvent onClick
		{
			get { return m_OnClick; }
			set { m_OnClick = value; }
		}

		private void Press()
		{
			if (!IsActive() || !IsInteractable())
				return;
			m_OnClick.Invoke();
		}

		/// <summary>A left click invokes onClick while the button is active and interactable.</summary>
		public virtual void OnPointerClick(PointerEventData eventData)
		{
			if (eventData.button != PointerEventData.InputButton.Left)
				return;
			Press();
		}

		public virtual void OnSubmit(BaseEventData eventData)
		{
			Press();
		}
	}

	public class Toggle : Selectable, IPointerClickHandler, ISubmitHandler
	{
		public class ToggleEvent : UnityEvent<bool> { }

		private ToggleGroup m_Group;
		private bool m_IsOn;

		public ToggleEvent onValueChanged = new ToggleEvent();

		public ToggleGroup group
		{
			get { return m_Group; }
			set { SetToggleGroup(value, true); }
		}

		/// <summary>A change invokes onValueChanged; in a group, switching on switches the others off.</summary>
		public bool isOn
		{
			get { return m_IsOn; }
			set { Set(value, true); }
		}

		public void SetIsOnWithoutNotify(bool value)
		{
			Set(value, false);
		}

		protected override void OnEnable()
		{
			base.OnEnable();
			SetToggleGroup(m_Group, false);
		}

		protected override void OnDisable()
		{
			SetToggleGroup(null, false);
			base.OnDisable();
		}

		private void SetToggleGroup(ToggleGroup newGroup, bool setMemberValue)
		{
			if (m_Group != null)
				m_Group.UnregisterToggle(this);
			if (setMemberValue)
				m_Group = newGroup;
			if (newGroup != null && IsActive())
			{
				newGroup.RegisterToggle(this);
				if (isOn)
					newGroup.NotifyToggleOn(this);
			}
		}

		private void Set(bool value, bool sendCallback)
		{
			if (m_IsOn == value)
				return;
			m_IsOn = value;
			if (m_Group != null && m_Group.isActiveAndEnabled && IsActive())
			{
				// The last toggle of a group that may not be all off stays on.
				if (m_IsOn || (!m_Group.AnyTogglesOn() && !m_Group.allowSwitchOff))
				{
					m_IsOn = true;
					m_Group.NotifyToggleOn(this, sendCallback);
				}
			}
			if (sendCallback)
				onValueChanged.Invoke(m_IsOn);
		}

		private void InternalToggle()
		{
			if (!IsActive() || !IsInteractable())
				return;
			isOn = !isOn;
		}

		public virtual void OnPointerClick(PointerEventData eventData)
		{
			if (eventData.button != PointerEventData.InputButton.Left)
				return;
			InternalToggle();
		}

		public virtual void OnSubmit(BaseEventData eventData)
		{
			InternalToggle();
		}
	}

	public class ToggleGroup : UIBehaviour
	{
		private bool m_AllowSwitchOff;
		private readonly List<Toggle> m_Toggles = new List<Toggle>();

		public bool allowSwitchOff
		{
			get { return m_AllowSwitchOff; }
			set { m_AllowSwitchOff = value; }
		}

		/// <summary>Switches every other toggle of the group off.</summary>
		public void NotifyToggleOn(Toggle toggle, bool sendCallback = true)
		{
			// Unity first throws an ArgumentException for a toggle not registered in the group;
			// this stub has no such check.
			foreach (var t in m_Toggles.ToArray())
			{
				if (t == toggle)
					continue;
				if (sendCallback)
					t.isOn = false;
				else
					t.SetIsOnWithoutNotify(false);
			}
		}

		public void UnregisterToggle(Toggle toggle)
		{
			m_Toggles.Remove(toggle);
		}

		public void RegisterToggle(Toggle toggle)
		{
			if (!m_Toggles.Contains(toggle))
				m_Toggles.Add(toggle);
		}

		public bool AnyTogglesOn()
		{
			return m_Toggles.Find(t => t.isOn) != null;
		}

		public void SetAllTogglesOff(bool sendCallback = true)
		{
			bool old = m_AllowSwitchOff;
			m_AllowSwitchOff = true;
			foreach (var t in m_Toggles.ToArray())
			{
				if (sendCallback)
					t.isOn = false;
				else
					t.SetIsOnWithoutNotify(false);
			}
			m_AllowSwitchOff = old;
		}
	}
}
