using System;
using System.Collections.Generic;
using UnityEngine;

namespace Belsavel.UI
{
	/// <summary>
	/// Plays the tweens below it over DurationInSeconds: each frame every TweenBase child gets the
	/// clip time (0 to 1). PlayOneShot plays once and then calls back; Play loops until Stop.
	/// </summary>
	public class TweenController : TweenControllerBase
	{
		[SerializeField] private float _durationInSeconds = 1f;

		private float _clipTime;
		private bool _loop;
		private Action _onComplete;
		private Action _onStop;

		public event Action OnCompleteEvent;
		public event Action OnResetEvent;

		public bool IsPlaying { get; private set; }

		public float DurationInSeconds
		{
			get { return _durationInSeconds; }
			set { _durationInSeconds = value; }
		}

		/// <summary>
		/// Setting it shows the tweens at that point of the clip.
		/// </summary>
		public float ClipTime
		{
			get { return _clipTime; }
			set
			{
				_clipTime = Mathf.Clamp01(value);
				UpdateTweens();
			}
		}

		/// <summary>
		/// Plays the clip once from the start; onComplete runs after OnCompleteEvent, onStop
		/// instead if Stop ends the play first.
		/// </summary>
		public override void PlayOneShot(Action onComplete = null, Action onStop = null)
		{
			_loop = false;
			_onComplete = onComplete;
			_onStop = onStop;
			StartPlaying();
		}

		public void Play()
		{
			_loop = true;
			_onComplete = null;
			_onStop = null;
			StartPlaying();
		}

		public void Stop()
		{
			Action onStop = IsPlaying ? _onStop : null;
			IsPlaying = false;
			_onComplete = null;
			_onStop = null;
			if (onStop != null)
			{
				onStop();
			}
		}

		/// <summary>
		/// Stops and shows the start of the clip.
		/// </summary>
		public void ResetController()
		{
			Stop();
			ClipTime = 0f;
			if (OnResetEvent != null)
			{
				OnResetEvent();
			}
		}

		private void StartPlaying()
		{
			IsPlaying = true;
			ClipTime = 0f;
		}

		void Update()
		{
			if (!IsPlaying)
			{
				return;
			}

			float clipTime = _durationInSeconds > 0f ? _clipTime + Time.deltaTime / _durationInSeconds : 1f;
			if (clipTime < 1f)
			{
				ClipTime = clipTime;
				return;
			}

			ClipTime = 1f;
			if (_loop)
			{
				_clipTime = 0f;
			}
			else
			{
				IsPlaying = false;
			}

			Action onComplete = _onComplete;
			_onComplete = null;
			_onStop = null;
			if (OnCompleteEvent != null)
			{
				OnCompleteEvent();
			}
			if (onComplete != null)
			{
				onComplete();
			}
		}

		private void UpdateTweens()
		{
			foreach (TweenBase tween in GetTweens())
			{
				tween.UpdateTween(_clipTime);
			}
		}

		/// <summary>
		/// The tweens of this object and its children that this controller drives (not those
		/// under a nearer controller).
		/// </summary>
		private List<TweenBase> GetTweens()
		{
			var tweens = new List<TweenBase>();
			foreach (TweenBase tween in GetComponentsInChildren<TweenBase>(true))
			{
				if (tween.ParentController == this)
				{
					tweens.Add(tween);
				}
			}
			return tweens;
		}
	}
}
