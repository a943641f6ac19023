using System;
using Belsavel.InputHandling;
using UnityEngine;

namespace Belsavel.Game
{
	/// <summary>
	/// The scratch-off surface of the scratcher card. While playing, touches that begin or move
	/// over the surface scratch the cells of a grid within the brush radius; the scratched share
	/// of the cells is the progress. The progress callback fires once when the progress reaches its
	/// threshold, and reaching the completion threshold hides the surface, stops play and fires the
	/// completion callback.
	/// </summary>
	public class ScratcherEffect : MonoBehaviour
	{
		[SerializeField]
		private RectTransform _surface;
		[SerializeField]
		private int _columns = 16;
		[SerializeField]
		private int _rows = 8;
		/// <summary>Brush radius as a share of the surface width.</summary>
		[SerializeField]
		private float _brushRadius = 0.08f;

		private bool[] _scratched = new bool[0];
		private int _scratchedCount;
		private float _progressThreshold;
		private float _completionThreshold;
		private Action<float> _onProgressThreshold;
		private Action _onComplete;
		private bool _progressReported;
		private bool _listening;

		public bool IsPlaying { get; private set; }

		public float Progress
		{
			get { return _scratched.Length == 0 ? 0f : (float)_scratchedCount / _scratched.Length; }
		}

		public void Initialize()
		{
			_scratched = new bool[Mathf.Max(1, _columns) * Mathf.Max(1, _rows)];
			_scratchedCount = 0;
			if (!_listening)
			{
				TouchInput.TouchBegin += HandleTouch;
				TouchInput.TouchMove += HandleTouch;
				_listening = true;
			}
		}

		public void Dispose()
		{
			IsPlaying = false;
			_onProgressThreshold = null;
			_onComplete = null;
			if (_listening)
			{
				TouchInput.TouchBegin -= HandleTouch;
				TouchInput.TouchMove -= HandleTouch;
				_listening = false;
			}
		}

		/// <summary>
		/// Covers the card again and stops play.
		/// </summary>
		public void ResetScratcher()
		{
			IsPlaying = false;
			Array.Clear(_scratched, 0, _scratched.Length);
			_scratchedCount = 0;
			if (_surface != null)
			{
				_surface.gameObject.SetActive(true);
			}
		}

		public void StartScratcher(float progressThreshold, Action<float> onProgressThreshold, float completionThreshold, Action onComplete)
		{
			_progressThreshold = progressThreshold;
			_onProgressThreshold = onProgressThreshold;
			_completionThreshold = completionThreshold;
			_onComplete = onComplete;
			_progressReported = false;
			IsPlaying = true;
		}

		/// <summary>
		/// Scratches the whole surface at once (auto scratch).
		/// </summary>
		public void ClearScratcher()
		{
			for (int i = 0; i < _scratched.Length; i++)
			{
				_scratched[i] = true;
			}
			_scratchedCount = _scratched.Length;
			CheckProgress();
		}

		/// <summary>
		/// Scratches around a point given as a share of the surface (0..1 on each axis).
		/// </summary>
		public void ScratchAt(Vector2 normalizedPoint)
		{
			if (!IsPlaying || _scratched.Length == 0)
			{
				return;
			}
			int columns = Mathf.Max(1, _columns);
			int rows = _scratched.Length / columns;
			for (int row = 0; row < rows; row++)
			{
				for (int column = 0; column < columns; column++)
				{
					var center = new Vector2((column + 0.5f) / columns, (row + 0.5f) / rows);
					int index = row * columns + column;
					if (!_scratched[index] && Vector2.Distance(center, normalizedPoint) <= _brushRadius)
					{
						_scratched[index] = true;
						_scratchedCount++;
					}
				}
			}
			CheckProgress();
		}

		private void HandleTouch(TouchInput.TouchEventData data)
		{
			Vector2 local;
			if (!IsPlaying || _surface == null
				|| !RectTransformUtility.ScreenPointToLocalPointInRectangle(_surface, data.TouchPosition, null, out local))
			{
				return;
			}
			Rect rect = _surface.rect;
			if (rect.width <= 0f || rect.height <= 0f)
			{
				return;
			}
			ScratchAt(new Vector2((local.x - rect.xMin) / rect.width, (local.y - rect.yMin) / rect.height));
		}

		private void CheckProgress()
		{
			if (!IsPlaying)
			{
				return;
			}
			float progress = Progress;
			if (!_progressReported && progress >= _progressThreshold)
			{
				_progressReported = true;
				if (_onProgressThreshold != null)
				{
					_onProgressThreshold(_progressThreshold);
				}
			}
			if (progress >= _completionThreshold)
			{
				IsPlaying = false;
				if (_surface != null)
				{
					_surface.gameObject.SetActive(false);
				}
				if (_onComplete != null)
				{
					_onComplete();
				}
			}
		}
	}
}
