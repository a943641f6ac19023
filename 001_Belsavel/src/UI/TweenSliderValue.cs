using UnityEngine;
using UnityEngine.UI;
using Belsavel.Core;

namespace Belsavel.UI
{
	/// <summary>
	/// Moves a slider's value from Source to Target over the clip of its TweenController.
	/// </summary>
	public class TweenSliderValue : TweenBase, ITargetable<float>
	{
		[SerializeField] private Slider _targetSlider;
		[SerializeField] private float _source;
		[SerializeField] private float _target;

		public float Source
		{
			get { return _source; }
			set { _source = value; }
		}

		public float Target
		{
			get { return _target; }
			set { _target = value; }
		}

		public Slider TargetSlider
		{
			get { return _targetSlider; }
			set { _targetSlider = value; }
		}

		public override void UpdateTween(float clipTime)
		{
			if (_targetSlider != null)
			{
				_targetSlider.value = Mathf.Lerp(_source, _target, clipTime);
			}
		}
	}
}
