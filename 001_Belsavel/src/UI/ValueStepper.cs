using System;
using UnityEngine;
using UnityEngine.Events;

namespace Belsavel.UI
{
	/// <summary>
	/// An integer between MinimumValue and MaximumValue, shown in the FontController beside it; its
	/// step buttons (wired in the prefab to Increment and Decrement) raise onValueChanged with the new value.
	/// </summary>
	[RequireComponent(typeof(FontController))]
	public class ValueStepper : MonoBehaviour
	{
		[Serializable]
		public class ValueChangedEvent : UnityEvent<float>
		{
		}

		[SerializeField] ValueChangedEvent _onValueChanged = new ValueChangedEvent();

		private int _value;

		public int MinimumValue { get; set; }
		public int MaximumValue { get; set; }

		public int Value
		{
			get { return _value; }
			set
			{
				_value = value;
				GetComponent<FontController>().text = value.ToString();
			}
		}

		public void Increment()
		{
			Step(1);
		}

		public void Decrement()
		{
			Step(-1);
		}

		void Step(int step)
		{
			int value = Mathf.Clamp(_value + step, MinimumValue, MaximumValue);
			if (value == _value)
				return;
			Value = value;
			_onValueChanged.Invoke(value);
		}
	}
}
