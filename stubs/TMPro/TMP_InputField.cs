// Stand-in for TextMeshPro's input field and dropdown (the TMPro package), with their values and events.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace TMPro
{
	public partial class TMP_InputField : Selectable
	{
		[Serializable]
		public partial class OnChangeEvent : UnityEvent<string>
		{
		}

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

		public OnChangeEvent onValueChanged
		{
			get { return m_OnValueChanged; }
			set { m_OnValueChanged = value; }
		}
	}

	public partial class TMP_Dropdown : Selectable
	{
		[Serializable]
		public partial class OptionData
		{
			public OptionData()
			{
			}

			public OptionData(string text)
			{
				this.text = text;
			}

			public string text { get; set; }
		}

		[Serializable]
		public partial class DropdownEvent : UnityEvent<int>
		{
		}

		[SerializeField] int m_Value;
		[SerializeField] List<OptionData> m_Options = new List<OptionData>();
		[SerializeField] DropdownEvent m_OnValueChanged = new DropdownEvent();

		public List<OptionData> options
		{
			get { return m_Options; }
			// Setting the options here clamps the current value to the new list and may raise
			// onValueChanged, unlike TextMeshPro's dropdown, which only refreshes its shown
			// caption.
			set { m_Options = value; Set(m_Value); }
		}

		/// <summary>The chosen option's index, clamped to the options; onValueChanged runs when it changes.</summary>
		public int value
		{
			get { return m_Value; }
			set { Set(value); }
		}

		void Set(int input)
		{
			int v = Mathf.Clamp(input, 0, Mathf.Max(0, m_Options.Count - 1));
			if (v == m_Value)
				return;
			m_Value = v;
			m_OnValueChanged.Invoke(v);
		}

		public DropdownEvent onValueChanged
		{
			get { return m_OnValueChanged; }
			set { m_OnValueChanged = value; }
		}
	}
}
