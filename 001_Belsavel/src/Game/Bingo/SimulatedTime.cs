using System;

namespace Belsavel.Game.Bingo
{
	/// <summary>
	/// Time that a round must replay at once, such as the seconds the app spent paused. While
	/// IsActive, sounds are muted and the round is stepped forward by SimulatedTimeLeftThisFrame.
	/// </summary>
	public static class SimulatedTime
	{
		private static bool _isActive;

		public static event Action<bool> IsActiveChanged = delegate { };

		public static bool IsActive
		{
			get { return _isActive; }
			set
			{
				if (_isActive == value)
				{
					return;
				}
				_isActive = value;
				IsActiveChanged(value);
			}
		}

		/// <summary>
		/// Seconds still to replay in the current frame; 0 when the round runs live.
		/// </summary>
		public static float SimulatedTimeLeftThisFrame { get; set; }
	}
}
