using System;
using UnityEngine;

namespace Belsavel.UI
{
	/// <summary>Counts the FontController's number from Source to Target over the clip.</summary>
	[RequireComponent(typeof(FontController))]
	public class TweenTextNumber : TweenBase
	{
		public float Source { get; set; }
		public float Target { get; set; }
		/// <summary>Turns the current value into the text; whole numbers when not set.</summary>
		public Func<float, string> textFormatter;

		public override void UpdateTween(float clipTime)
		{
			float value = Mathf.Lerp(Source, Target, clipTime);
			GetComponent<FontController>().text = textFormatter != null ? textFormatter(value) : Mathf.RoundToInt(value).ToString();
		}
	}
}
