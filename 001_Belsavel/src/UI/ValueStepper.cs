using UnityEngine;

namespace Belsavel.UI
{
	/// <summary>An integer between MinimumValue and MaximumValue, shown in the FontController beside it.</summary>
	[RequireComponent(typeof(FontController))]
	public class ValueStepper : MonoBehaviour
	{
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
	}
}
