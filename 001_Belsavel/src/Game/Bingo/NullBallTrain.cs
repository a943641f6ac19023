/*
 * Stands in for a ball caller when no ball train is active, exposing one shared, lazily created
 * instance that never reports extra-ball calling and whose extra-ball count stays at zero.
 */
using System;

namespace Belsavel.Game.Bingo
{
	/// <summary>
	/// A null ball train represents what the card sees if there is no active ball train.
	/// </summary>
	public class NullBallTrain : IBallCallerViewDataSource
	{
		static NullBallTrain _instance;

		/// <summary>
		/// Each backing delegate starts as an empty lambda, so it is never null, even after
		/// subscribers are added and removed.
		/// </summary>
		Action<Ball[]> _BallsCalled = (Ball[] a) => {};
		Action<Ball[]> _BallsRevealed = (Ball[] a) => {};

		Action _ExtraBallsCalled = () => {};
		Action<int> _ExtraBallCountChanged = (int a) => {};
		public int ExtraBallCount { get; private set; }
		public bool IsCallingExtraBalls { get { return false; } }
		public event Action<Ball[]> BallsCalled { add { _BallsCalled += value; } remove { _BallsCalled -= value; } }
		public event Action<Ball[]> BallsRevealed { add { _BallsRevealed += value; } remove { _BallsRevealed -= value; } }
		public event Action ExtraBallsCalled { add { _ExtraBallsCalled += value; } remove { _ExtraBallsCalled -= value; } }
		public event Action<int> ExtraBallCountChanged { add { _ExtraBallCountChanged += value; } remove { _ExtraBallCountChanged -= value; } }

		public static NullBallTrain Instance
		{
			get
			{
				// The instance is created on first access, and later calls return that same
				// object.
				if (_instance == null)
				{
					_instance = new NullBallTrain();
				}
				return _instance;
			}
		}
	}
}
