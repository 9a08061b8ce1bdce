// Stand-in for Unity's uGUI Slider, Dropdown and InputField (values and their events; no keyboard, no popup list), so the client runs without Unity.
using System.Collections.Generic;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	/// <summary>
	/// Slider, Dropdown and InputField each keep their value through one private Set or SetText
	/// method. That method clamps or filters the value. It invokes onValueChanged only when the
	/// stored value really changes and a callback is asked for. Unlike Unity, no fill or handle
	/// rect, popup list or keyboard is driven.
	/// </summary>
	public class Slider : Selectable
	{
		public class SliderEvent : UnityEvent<float> { }

		private float m_MinValue = 0f;
		private float m_MaxValue = 1f;
		private bool m_WholeNumbers;
		protected float m_Value;
		private SliderEvent m_OnValueChanged = new SliderEvent();

		public SliderEvent onValueChanged
		{
			get { return m_OnValueChanged; }
			set { m_OnValueChanged = value; }
		}

		public float minValue
		{
			get { return m_MinValue; }
			set
			{
				if (m_MinValue == value)
					return;
				m_MinValue = value;
				Set(m_Value, true);
			}
		}

		public float maxValue
		{
			get { return m_MaxValue; }
			set
			{
				if (m_MaxValue == value)
					return;
				m_MaxValue = value;
				Set(m_Value, true);
			}
		}

		public bool wholeNumbers
		{
			get { return m_WholeNumbers; }
			set
			{
				if (m_WholeNumbers == value)
					return;
				m_WholeNumbers = value;
				Set(m_Value, true);
			}
		}

		/// <summary>Kept within minValue..maxValue (rounded with wholeNumbers); a change invokes onValueChanged.</summary>
		public virtual float value
		{
			get { return m_Value; }
			set { Set(value, true); }
		}

		public float normalizedValue
		{
			get
			{
				if (m_MaxValue == m_MinValue)
					return 0f;
				// Exact equality is tested here. Unity compares minValue and maxValue with
				// Mathf.Approximately.
				return System.Math.Clamp((value - m_MinValue) / (m_MaxValue - m_MinValue), 0f, 1f);
			}
			set { this.value = m_MinValue + (m_MaxValue - m_MinValue) * System.Math.Clamp(value, 0f, 1f); }
		}

		public virtual void SetValueWithoutNotify(float input)
		{
			Set(input, false);
		}

		private float ClampValue(float input)
		{
			float v = input < m_MinValue ? m_MinValue : (input > m_MaxValue ? m_MaxValue : input);
			if (m_WholeNumbers)
				v = (float)System.Math.Round(v, System.MidpointRounding.ToEven);
			return v;
		}

		protected virtual void Set(float input, bool sendCallback)
		{
			float newValue = ClampValue(input);
			if (m_Value == newValue)
				return;
			m_Value = newValue;
			if (sendCallback)
				m_OnValueChanged.Invoke(newValue);
		}
	}

	public class Dropdown : Selectable, IPointerClickHandler, ISubmitHandler, ICancelHandler
	{
		public class OptionData
		{
			private string m_Text;
			private Sprite m_Image;

			public string text { get { return m_Text; } set { m_Text = value; } }
			public Sprite image { get { return m_Image; } set { m_Image = value; } }

			public OptionData() { }
			public OptionData(string text) { m_Text = text; }
			public OptionData(Sprite image) { m_Image = image; }
			public OptionData(string text, Sprite image) { m_Text = text; m_Image = image; }
		}

		public class DropdownEvent : UnityEvent<int> { }

		private static readonly OptionData s_NoOptionData = new OptionData();

		private Text m_CaptionText;
		private Image m_CaptionImage;
		private int m_Value;
		private List<OptionData> m_Options = new List<OptionData>();
		private DropdownEvent m_OnValueChanged = new DropdownEvent();
		private GameObject m_Dropdown;

		public Text captionText { get { return m_CaptionText; } set { m_CaptionText = value; RefreshShownValue(); } }
		public Image captionImage { get { return m_CaptionImage; } set { m_CaptionImage = value; RefreshShownValue(); } }

		public List<OptionData> options
		{
			get { return m_Options; }
			set { m_Options = value; RefreshShownValue(); }
		}

		public DropdownEvent onValueChanged
		{
			get { return m_OnValueChanged; }
			set { m_OnValueChanged = value; }
		}

		/// <summary>Kept within the options; a change shows the new caption and invokes onValueChanged. Nothing happens while there are no options.</summary>
		public int value
		{
			get { return m_Value; }
			set { Set(value, true); }
		}

		public void SetValueWithoutNotify(int input)
		{
			Set(input, false);
		}

		private void Set(int value, bool sendCallback)
		{
			if (value == m_Value || options.Count == 0)
				return;
			m_Value = System.Math.Clamp(value, 0, options.Count - 1);
			RefreshShownValue();
			if (sendCallback)
				m_OnValueChanged.Invoke(m_Value);
		}

		/// <summary>Shows the selected option's text and image in the caption.</summary>
		public void RefreshShownValue()
		{
			var data = s_NoOptionData;
			if (options.Count > 0)
				data = options[System.Math.Clamp(m_Value, 0, options.Count - 1)];
			if (m_CaptionText != null)
				m_CaptionText.text = data.text ?? "";
			if (m_CaptionImage != null)
			{
				m_CaptionImage.sprite = data.image;
				m_CaptionImage.enabled = m_CaptionImage.sprite != null;
			}
		}

		public void AddOptions(List<OptionData> options)
		{
			this.options.AddRange(options);
			RefreshShownValue();
		}

		public void AddOptions(List<string> options)
		{
			foreach (var s in options)
				this.options.Add(new OptionData(s));
			RefreshShownValue();
		}

		public void AddOptions(List<Sprite> options)
		{
			foreach (var s in options)
				this.options.Add(new OptionData(s));
			RefreshShownValue();
		}

		public void ClearOptions()
		{
			options.Clear();
			m_Value = 0;
			RefreshShownValue();
		}

		/// <summary>Opens the list: an empty child "Dropdown List" stands for it (no item toggles are built).</summary>
		public void Show()
		{
			if (!IsActive() || !IsInteractable() || m_Dropdown != null)
				return;
			m_Dropdown = new GameObject("Dropdown List");
			m_Dropdown.transform.SetParent(transform, false);
		}

		public void Hide()
		{
			// The list object is destroyed at once here. Unity first fades the list out and
			// destroys it after a delay.
			if (m_Dropdown != null)
				DestroyDropdownList(m_Dropdown);
			m_Dropdown = null;
		}

		protected virtual void DestroyDropdownList(GameObject dropdownList)
		{
			Destroy(dropdownList);
		}

		public virtual void OnPointerClick(PointerEventData eventData)
		{
			Show();
		}

		public virtual void OnSubmit(BaseEventData eventData)
		{
			Show();
		}

		public virtual void OnCancel(BaseEventData eventData)
		{
			Hide();
		}
	}

	public class InputField : Selectable, IPointerClickHandler, ISubmitHandler
	{
		public enum ContentType
		{
			Standard,
			Autocorrected,
			IntegerNumber,
			DecimalNumber,
			Alphanumeric,
			Name,
			EmailAddress,
			Password,
			Pin,
			Custom
		}

		public enum LineType
		{
			SingleLine,
			MultiLineSubmit,
			MultiLineNewline
		}

		public delegate char OnValidateInput(string text, int charIndex, char addedChar);

		public class SubmitEvent : UnityEvent<string> { }
		public class OnChangeEvent : UnityEvent<string> { }

		private Text m_TextComponent;
		private Graphic m_Placeholder;
		private ContentType m_ContentType = ContentType.Standard;
		private LineType m_LineType = LineType.SingleLine;
		private int m_CharacterLimit;
		private SubmitEvent m_OnEndEdit = new SubmitEvent();
		private OnChangeEvent m_OnValueChanged = new OnChangeEvent();
		private OnValidateInput m_OnValidateInput;
		protected string m_Text = string.Empty;
		private bool m_AllowInput;

		public Text textComponent { get { return m_TextComponent; } set { m_TextComponent = value; UpdateLabel(); } }
		public Graphic placeholder { get { return m_Placeholder; } set { m_Placeholder = value; UpdateLabel(); } }
		public ContentType contentType { get { return m_ContentType; } set { m_ContentType = value; UpdateLabel(); } }
		public LineType lineType { get { return m_LineType; } set { m_LineType = value; } }
		public bool isFocused { get { return m_AllowInput; } }

		/// <summary>0 means no limit; a limit applies to the next text set.</summary>
		public int characterLimit
		{
			get { return m_CharacterLimit; }
			set { m_CharacterLimit = System.Math.Max(0, value); }
		}

		public SubmitEvent onEndEdit { get { return m_OnEndEdit; } set { m_OnEndEdit = value; } }
		public OnChangeEvent onValueChanged { get { return m_OnValueChanged; } set { m_OnValueChanged = value; } }
		public OnValidateInput onValidateInput { get { return m_OnValidateInput; } set { m_OnValidateInput = value; } }

		/// <summary>
		/// A new text loses its NULs (and, on a single line, its newlines and tabs), goes through
		/// onValidateInput character by character, is cut to characterLimit, is shown in
		/// textComponent and invokes onValueChanged.
		/// </summary>
		public string text
		{
			get { return m_Text; }
			set { SetText(value, true); }
		}

		private void SetText(string value, bool sendCallback)
		{
			if (m_Text == value)
				return;
			value = (value ?? "").Replace("\0", string.Empty);
			if (m_LineType == LineType.SingleLine)
				value = value.Replace("\n", "").Replace("\t", "");
			// Only onValidateInput filters characters here. When no callback is set, Unity still
			// applies the character validation that the contentType implies.
			if (m_OnValidateInput != null)
			{
				var sb = new System.Text.StringBuilder();
				foreach (char ch in value)
				{
					char c = m_OnValidateInput(sb.ToString(), sb.Length, ch);
					if (c != 0)
						sb.Append(c);
				}
				value = sb.ToString();
			}
			m_Text = m_CharacterLimit > 0 && value.Length > m_CharacterLimit ? value.Substring(0, m_CharacterLimit) : value;
			UpdateLabel();
			if (sendCallback)
				m_OnValueChanged.Invoke(m_Text);
		}

		private void UpdateLabel()
		{
			if (m_TextComponent != null)
				m_TextComponent.text = m_ContentType == ContentType.Password || m_ContentType == ContentType.Pin ? new string('*', m_Text.Length) : m_Text;
			if (m_Placeholder != null)
				m_Placeholder.enabled = string.IsNullOrEmpty(m_Text);
		}

		/// <summary>Starts editing (as a tap on the field does).</summary>
		public void ActivateInputField()
		{
			if (!IsActive() || !IsInteractable())
				return;
			// Editing starts at once here. Unity starts it on the next update, and only when the
			// text component has a font.
			m_AllowInput = true;
		}

		/// <summary>Ends editing: onEndEdit gets the text when the field was being edited.</summary>
		public void DeactivateInputField()
		{
			if (!m_AllowInput)
				return;
			m_AllowInput = false;
			if (IsInteractable())
				m_OnEndEdit.Invoke(m_Text);
		}

		public override void OnSelect(BaseEventData eventData)
		{
			base.OnSelect(eventData);
			ActivateInputField();
		}

		public override void OnDeselect(BaseEventData eventData)
		{
			DeactivateInputField();
			base.OnDeselect(eventData);
		}

		public virtual void OnPointerClick(PointerEventData eventData)
		{
			if (eventData.button != PointerEventData.InputButton.Left)
				return;
			ActivateInputField();
		}

		/// <summary>Starts editing, or, while editing, ends it as the keyboard's Enter does.</summary>
		public virtual void OnSubmit(BaseEventData eventData)
		{
			if (!IsActive() || !IsInteractable())
				return;
			// Unity's OnSubmit only starts editing when the field is not focused. Ending an edit
			// on a second submit happens only in this stub.
			if (m_AllowInput)
				DeactivateInputField();
			else
				ActivateInputField();
		}

		protected override void OnDisable()
		{
			DeactivateInputField();
			base.OnDisable();
		}
	}
}
