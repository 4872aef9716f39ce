// Stand-in for Unity's UI controls: Button and Toggle answer a pointer click, Slider clamps its value; each calls its event.
using System;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	public class Selectable : UIBehaviour
	{
	}

	public class Button : Selectable, IPointerClickHandler
	{
		[Serializable]
		public class ButtonClickedEvent : UnityEvent
		{
		}

		ButtonClickedEvent m_OnClick = new ButtonClickedEvent();

		public ButtonClickedEvent onClick
		{
			get { return m_OnClick; }
			set { m_OnClick = value; }
		}

		public virtual void OnPointerClick(PointerEventData eventData)
		{
			if (IsActive())
				m_OnClick.Invoke();
		}
	}

	public class Toggle : Selectable, IPointerClickHandler
	{
		[Serializable]
		public class ToggleEvent : UnityEvent<bool>
		{
		}

		bool m_IsOn;

		public ToggleEvent onValueChanged = new ToggleEvent();

		// Setting a new value calls onValueChanged with it.
		public bool isOn
		{
			get { return m_IsOn; }
			set
			{
				if (m_IsOn == value)
					return;
				m_IsOn = value;
				onValueChanged.Invoke(m_IsOn);
			}
		}

		public virtual void OnPointerClick(PointerEventData eventData)
		{
			if (IsActive())
				isOn = !isOn;
		}
	}

	// Dragging the handle is not modelled: the host sets value.
	[RequireComponent(typeof(RectTransform))]
	public class Slider : Selectable
	{
		[Serializable]
		public class SliderEvent : UnityEvent<float>
		{
		}

		float m_MinValue;
		float m_MaxValue = 1f;
		bool m_WholeNumbers;
		float m_Value;
		SliderEvent m_OnValueChanged = new SliderEvent();

		public float maxValue
		{
			get { return m_MaxValue; }
			set
			{
				m_MaxValue = value;
				Set(m_Value);
			}
		}

		public bool wholeNumbers
		{
			get { return m_WholeNumbers; }
			set
			{
				m_WholeNumbers = value;
				Set(m_Value);
			}
		}

		// Clamped to 0..maxValue (rounded when wholeNumbers); a change calls onValueChanged.
		public virtual float value
		{
			get { return m_WholeNumbers ? Mathf.Round(m_Value) : m_Value; }
			set { Set(value); }
		}

		public SliderEvent onValueChanged
		{
			get { return m_OnValueChanged; }
			set { m_OnValueChanged = value; }
		}

		void Set(float input)
		{
			float v = Mathf.Clamp(input, m_MinValue, m_MaxValue);
			if (m_WholeNumbers)
				v = Mathf.Round(v);
			if (m_Value == v)
				return;
			m_Value = v;
			m_OnValueChanged.Invoke(v);
		}
	}
}
