// Stand-in for UnityEngine.UI's controls (the Unity engine): Selectable, Button, Toggle and
// ToggleGroup, Slider, ScrollRect and InputField, with their values and events. A click or an edit
// happens when code (the host, a test) calls the matching method, such as Button.Press.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	public partial class Selectable : UIBehaviour
	{
		[SerializeField] bool m_Interactable = true;
		[SerializeField] Graphic m_TargetGraphic;
		[SerializeField] SpriteState m_SpriteState;

		public bool interactable
		{
			get { return m_Interactable; }
			set { m_Interactable = value; }
		}

		public Image image
		{
			get { return m_TargetGraphic as Image; }
			set { m_TargetGraphic = value; }
		}

		public SpriteState spriteState
		{
			get { return m_SpriteState; }
			set { m_SpriteState = value; }
		}

		/// <summary>Interactable, active and enabled, and not in a CanvasGroup that blocks interaction.</summary>
		public virtual bool IsInteractable()
		{
			if (!m_Interactable)
				return false;
			for (Transform t = transform; t != null; t = t.parent)
			{
				CanvasGroup group = t.GetComponent<CanvasGroup>();
				if (group != null && group.enabled)
				{
					if (!group.interactable)
						return false;
					if (group.ignoreParentGroups)
						break;
				}
			}
			return true;
		}
	}

	[Serializable]
	public partial struct SpriteState
	{
		public Sprite pressedSprite { get; set; }
		public Sprite disabledSprite { get; set; }
	}

	public partial class Button : Selectable
	{
		[Serializable]
		public partial class ButtonClickedEvent : UnityEvent
		{
		}

		[SerializeField] ButtonClickedEvent m_OnClick = new ButtonClickedEvent();

		public ButtonClickedEvent onClick
		{
			get { return m_OnClick; }
			set { m_OnClick = value; }
		}

		/// <summary>A click (not an engine member): onClick runs when the button is active and interactable.</summary>
		public void Press()
		{
			if (IsActive() && IsInteractable())
				m_OnClick.Invoke();
		}
	}

	public partial class Toggle : Selectable
	{
		[Serializable]
		public partial class ToggleEvent : UnityEvent<bool>
		{
		}

		[SerializeField] bool m_IsOn;
		[SerializeField] ToggleGroup m_Group;
		public ToggleEvent onValueChanged = new ToggleEvent();

		/// <summary>Setting it raises onValueChanged when it changes; a toggle of a group turns the others off.</summary>
		public bool isOn
		{
			get { return m_IsOn; }
			set { Set(value, true); }
		}

		void Set(bool value, bool sendCallback)
		{
			if (m_IsOn == value)
				return;
			if (!value && m_Group != null && !m_Group.SwitchOffAllowed(this))
				return;
			m_IsOn = value;
			if (value && m_Group != null)
				m_Group.NotifyToggleOn(this);
			if (sendCallback)
				onValueChanged.Invoke(value);
		}

		protected void OnEnable()
		{
			if (m_Group != null)
				m_Group.RegisterToggle(this);
		}

		protected void OnDisable()
		{
			if (m_Group != null)
				m_Group.UnregisterToggle(this);
		}

		/// <summary>A click (not an engine member): flips isOn when active and interactable.</summary>
		public void Press()
		{
			if (IsActive() && IsInteractable())
				isOn = !isOn;
		}
	}

	public partial class ToggleGroup : UIBehaviour
	{
		[SerializeField] bool m_AllowSwitchOff;
		[NonSerialized] readonly List<Toggle> _toggles = new List<Toggle>();

		internal void RegisterToggle(Toggle toggle)
		{
			if (!_toggles.Contains(toggle))
				_toggles.Add(toggle);
		}

		internal void UnregisterToggle(Toggle toggle)
		{
			_toggles.Remove(toggle);
		}

		/// <summary>Whether the toggle may go off: the group allows it, or another toggle is on.</summary>
		internal bool SwitchOffAllowed(Toggle toggle)
		{
			return m_AllowSwitchOff || _toggles.Any(t => t != toggle && t.isOn);
		}

		internal void NotifyToggleOn(Toggle toggle)
		{
			bool allow = m_AllowSwitchOff;
			m_AllowSwitchOff = true;
			foreach (Toggle other in _toggles.ToArray())
				if (other != toggle)
					other.isOn = false;
			m_AllowSwitchOff = allow;
		}
	}

	public partial class Slider : Selectable
	{
		[Serializable]
		public partial class SliderEvent : UnityEvent<float>
		{
		}

		[SerializeField] float m_MinValue;
		[SerializeField] float m_MaxValue = 1f;
		[SerializeField] bool m_WholeNumbers;
		[SerializeField] float m_Value;
		[SerializeField] SliderEvent m_OnValueChanged = new SliderEvent();

		public SliderEvent onValueChanged
		{
			get { return m_OnValueChanged; }
			set { m_OnValueChanged = value; }
		}

		/// <summary>Clamped to minValue..maxValue (rounded with wholeNumbers); onValueChanged runs when it changes.</summary>
		public virtual float value
		{
			get { return m_WholeNumbers ? Mathf.Round(m_Value) : m_Value; }
			set { Set(value); }
		}

		void Set(float input)
		{
			float v = Mathf.Clamp(input, Mathf.Min(m_MinValue, m_MaxValue), Mathf.Max(m_MinValue, m_MaxValue));
			if (m_WholeNumbers)
				v = Mathf.Round(v);
			if (m_Value == v)
				return;
			m_Value = v;
			m_OnValueChanged.Invoke(v);
		}
	}

	public partial class ScrollRect : UIBehaviour
	{
		[Serializable]
		public partial class ScrollRectEvent : UnityEvent<Vector2>
		{
		}

		[SerializeField] RectTransform m_Content;
		[SerializeField] RectTransform m_Viewport;
		[SerializeField] ScrollRectEvent m_OnValueChanged = new ScrollRectEvent();

		public RectTransform content
		{
			get { return m_Content; }
			set { m_Content = value; }
		}

		public Vector2 velocity { get; set; }

		public ScrollRectEvent onValueChanged
		{
			get { return m_OnValueChanged; }
			set { m_OnValueChanged = value; }
		}

		RectTransform ViewRect
		{
			get { return m_Viewport != null ? m_Viewport : (RectTransform)transform; }
		}

		/// <summary>0..1 on each axis: where the content stands in the room it has to move (0 = left/bottom).</summary>
		public Vector2 normalizedPosition
		{
			get { return new Vector2(GetNormalized(0), GetNormalized(1)); }
			set
			{
				SetNormalized(value.x, 0);
				SetNormalized(value.y, 1);
			}
		}

		float Room(int axis, out float contentMin)
		{
			Rect view = ViewRect.rect;
			Rect c = m_Content.rect;
			Vector3 offset = m_Content.localPosition;
			contentMin = (axis == 0 ? c.xMin : c.yMin) + offset[axis];
			return (axis == 0 ? c.width - view.width : c.height - view.height);
		}

		float GetNormalized(int axis)
		{
			if (m_Content == null)
				return 0f;
			float contentMin;
			float room = Room(axis, out contentMin);
			float viewMin = axis == 0 ? ViewRect.rect.xMin : ViewRect.rect.yMin;
			if (room <= 0f)
				return contentMin > viewMin ? 1f : 0f;
			return (viewMin - contentMin) / room;
		}

		void SetNormalized(float value, int axis)
		{
			if (m_Content == null)
				return;
			float contentMin;
			float room = Room(axis, out contentMin);
			float viewMin = axis == 0 ? ViewRect.rect.xMin : ViewRect.rect.yMin;
			float target = viewMin - value * Mathf.Max(room, 0f);
			Vector3 pos = m_Content.localPosition;
			float delta = target - contentMin;
			if (Mathf.Abs(delta) < 0.0001f)
				return;
			pos[axis] += delta;
			m_Content.localPosition = pos;
			m_OnValueChanged.Invoke(normalizedPosition);
		}

		public void StopMovement()
		{
			velocity = Vector2.zero;
		}
	}

	public partial class InputField : Selectable
	{
		[Serializable]
		public partial class OnChangeEvent : UnityEvent<string>
		{
		}

		public delegate char OnValidateInput(string text, int charIndex, char addedChar);

		[SerializeField] string m_Text = "";
		[SerializeField] OnChangeEvent m_OnValueChanged = new OnChangeEvent();

		/// <summary>Setting it raises onValueChanged when it changes.</summary>
		public string text
		{
			get { return m_Text; }
			set
			{
				string v = value ?? "";
				if (v == m_Text)
					return;
				m_Text = v;
				m_OnValueChanged.Invoke(v);
			}
		}

		/// <summary>Called for each character typed (not for text set from code); '\0' refuses it.</summary>
		public OnValidateInput onValidateInput { get; set; }

		public OnChangeEvent onValueChanged
		{
			get { return m_OnValueChanged; }
			set { m_OnValueChanged = value; }
		}

		/// <summary>Types characters (not an engine member): each goes through onValidateInput, then into text.</summary>
		public void TypeText(string typed)
		{
			foreach (char ch in typed ?? "")
			{
				char accepted = onValidateInput != null ? onValidateInput(m_Text, m_Text.Length, ch) : ch;
				if (accepted != '\0')
					text = m_Text + accepted;
			}
		}
	}
}
