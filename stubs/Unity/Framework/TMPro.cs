// Stand-in for TextMeshPro (namespace TMPro), the text widgets the framework calls: they keep their
// text, colour, options and value and raise their change events.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace TMPro
{
	public partial class TMP_Text : MaskableGraphic
	{
		public virtual string text { get; set; } = "";
		public float fontSize { get; set; } = 36f;
	}

	public partial class TextMeshProUGUI : TMP_Text
	{
	}

	public partial class TextMeshPro : TMP_Text
	{
	}

	public partial class TMP_Dropdown : Selectable
	{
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

		public partial class DropdownEvent : UnityEvent<int>
		{
		}

		int _value;

		public List<OptionData> options { get; set; } = new List<OptionData>();
		public DropdownEvent onValueChanged { get; set; } = new DropdownEvent();

		public int value
		{
			get { return _value; }
			set
			{
				if (_value == value)
					return;
				_value = value;
				onValueChanged.Invoke(value);
			}
		}
	}

	public partial class TMP_InputField : Selectable
	{
		public string text { get; set; } = "";
	}
}
