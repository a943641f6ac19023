using UnityEngine;
using UnityEngine.UI;

namespace Belsavel.UI
{
	/// <summary>Moves the slider's value from Source to Target over the clip.</summary>
	public class TweenSliderValue : TweenBase
	{
		public float Source { get; set; }
		public float Target { get; set; }
		public Slider TargetSlider { get; set; }

		public override void UpdateTween(float clipTime)
		{
			if (TargetSlider != null)
				TargetSlider.value = Mathf.Lerp(Source, Target, clipTime);
		}
	}
}
