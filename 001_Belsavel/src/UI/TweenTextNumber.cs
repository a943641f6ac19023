using System;
using Belsavel.Core;
using UnityEngine;

namespace Belsavel.UI
{
	/// <summary>
	/// Tweens the number shown by the label on this object from Source to Target; the text is the
	/// formatter's (or the rounded whole number when none is set).
	/// </summary>
	[RequireComponent(typeof(FontController))]
	public class TweenTextNumber : TweenBase, ITargetable<float>
	{
		[SerializeField] private AnimationCurve _tweenOverTime = AnimationCurve.Linear(0, 0, 1, 1);
		[SerializeField] private float _source;
		[SerializeField] private float _target;

		public Func<float, string> textFormatter;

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

		public override void UpdateTween(float clipTime)
		{
			float value = Mathf.LerpUnclamped(Source, Target, _tweenOverTime.Evaluate(clipTime));
			GetComponent<FontController>().text = textFormatter != null ? textFormatter(value) : Mathf.RoundToInt(value).ToString();
		}
	}
}
