using System;
using UnityEngine;

namespace Belsavel.UI
{
	/// <summary>
	/// What a view needs of a tween player: play it once and be called back at the end.
	/// </summary>
	public abstract class TweenControllerBase : MonoBehaviour
	{
		public abstract void PlayOneShot(Action onComplete = null, Action onStop = null);
	}
}
