/*
 * Keeps the bingo ball train in step with ball events. Called or revealed balls are pushed onto
 * the front of _visibleBalls, newest first, and each list entry's BallViewController gets a start
 * slot, a target slot and an animator trigger chosen from the ball's role. The view controller
 * collection reads PoolCount and calls MakeViewController and ConfigureViewController. A reveal
 * switches to a crystal ball state that holds revealed balls in place until the front one is
 * called.
 */
using Belsavel.Core;
using Belsavel.Game.Bingo;
using Belsavel.LorreNo;
using Belsavel.UI;
using System;
using System.Collections.Generic;

using UnityEngine;

namespace Belsavel.Game
{
	public class BallTrainViewController : IConfigurable<BallTrainView>, IBallTrainViewDataSource, IBallTrainViewDelegate, IHUDSubviewPresenter, IViewControllerCollectionDelegate<BallViewController>
	{
		private const string kDefaultBallParameterName = "DefaultBall";
		private const string kFirstNewBallParameterName = "FirstNewBall";
		private const string kNewBallParameterName = "NewBall";
		private const string kFirstToSecondBallParameterName = "FirstToSecondBall";
		private const string kPushedOutBallParameterName = "PushedOutBall";

		private const string kCrystalBall_RevealParameterName = "CrystalBall_RevealBall";
		private const string kCrystalBall_MoveFirstBallToMakeRoomForCrystalBallParameterName = "CrystalBall_MoveFirstBallToMakeRoomForCrystalBall";
		private const string kCrystalBall_CallFirstRevealedBallParameterName = "CrystalBall_CallFirstRevealedBall";
		private const string kCrystalBall_CallRevealedBallParameterName = "CrystalBall_CallRevealedBall";

		public static int bingoBallPoolLimit = 6;

		private enum BallTrainState
		{
			Normal,
			CrystalBall,
		}

		private ViewControllerCollection<BallViewController> _ballViewControllerCollection;
		/// <summary>
		/// Balls in display order, with index 0 being the newest; it may briefly hold more entries
		/// than there are slots, and those extras are the balls being pushed out.
		/// </summary>
		private List<Ball> _visibleBalls;

		private IBallCallerViewDataSource _viewDataSource;
		private IBallCallerViewDelegate _viewDelegate;

		private BallTrainView _ballTrainView;

		private GameObject _ballsViewContainer;
		private GameObject[] _ballPositions;

		private bool _isExtraBallState;
		private bool _isMultipleBallRelease;
		/// <summary>
		/// Holds only the balls from the latest call batch; ConfigureBallView uses its count as the
		/// distance older balls shift.
		/// </summary>
		private HashSet<Ball> _calledBalls;
		private HashSet<Ball> _revealedBalls;
		private BallTrainState _ballTrainState;

		public BallTrainViewController(IBallCallerViewDataSource viewDataSource, IBallCallerViewDelegate viewDelegate, int ballsPerRelease)
		{
			_visibleBalls = new List<Ball>();
			_calledBalls = new HashSet<Ball>();
			_revealedBalls = new HashSet<Ball>();

			_ballViewControllerCollection = new ViewControllerCollection<BallViewController>(this);

			_viewDataSource = viewDataSource;
			_viewDelegate = viewDelegate;

			_ballTrainState = BallTrainState.Normal;

			_isMultipleBallRelease = (ballsPerRelease > 1);

			PrefabPooler.PoolPrefab("BingoBallCalledView", BallTrainViewController.bingoBallPoolLimit, null, BallTrainViewController.bingoBallPoolLimit, string.Empty, string.Empty);
		}

		public void Configure(BallTrainView data)
		{
			_ballTrainView = data;
		}

		public void Present()
		{
			ShowView();
		}

		private void ShowView()
		{
			_ballTrainView.Configure(new BallTrainViewConfig
				{
					ballTrainViewDelegate = this,
					dataSource = this
				}
			);
		}

		public void Dismiss()
		{
			_ballViewControllerCollection.Clear();

			_viewDataSource.BallsCalled -= HandleBallsCalled;
			_viewDataSource.ExtraBallsCalled -= HandleExtraBallsStateCalled;
			_viewDataSource.BallsRevealed -= HandleBallsRevealed;

			if (_ballTrainView != null)
			{
				_ballTrainView = null;
			}
		}

		private void HandleBallsCalled(Ball[] newBalls)
		{
			if (newBalls == null || newBalls.Length == 0)
			{
				return;
			}

			// The set is replaced rather than accumulated, so only this batch counts as new in
			// ConfigureBallView.
			_calledBalls.Clear();
			_calledBalls.UnionWith(newBalls);

			if (_ballTrainState == BallTrainState.CrystalBall)
			{
				try
				{
					// In the crystal ball state the balls are already on the train from the
					// reveal, so nothing is inserted; only the first called ball is found and
					// re-triggered in place.
					Ball revealedBall = newBalls[0];
					string revealedBallParameterName;

					int revealedBallIndex = _visibleBalls.IndexOf(revealedBall);
					BallViewController revealedBallViewController = _ballViewControllerCollection[revealedBallIndex];

					// Calling the front ball ends the crystal ball state; calling one further back
					// keeps it, so later calls still take this path.
					if (revealedBallIndex == 0)
					{
						revealedBallParameterName = kCrystalBall_CallFirstRevealedBallParameterName;

						_ballTrainState = BallTrainState.Normal; // call first revealed ball returns state to normal
					}
					else
					{
						revealedBallParameterName = kCrystalBall_CallRevealedBallParameterName;
					}

					revealedBallViewController.ConfigureView(new BallViewConfig
					{
						ballNumber = revealedBall.Number.ToString(),
						ballImageName = revealedBall.ImageName,
						startTransform = _ballPositions[revealedBallIndex].transform,
						targetTransform = _ballPositions[revealedBallIndex].transform,
						animationParameterName = revealedBallParameterName,
						isExtraBallState = _isExtraBallState
					});
					// Only this one controller is refreshed; an index-out-of-range exception from
					// the lookups above is caught and leaves the train unchanged.
					revealedBallViewController.Refresh();
				}
				catch (IndexOutOfRangeException)
				{

				}
			}
			else
			{
				SetNormalStateAndRefreshWithNewBalls(newBalls);
			}
		}

		private void HandleExtraBallsStateCalled()
		{
			_isExtraBallState = true;
		}

		private void HandleBallsRevealed(Ball[] revealedBalls)
		{
			_revealedBalls.Clear();
			_revealedBalls.UnionWith(revealedBalls);

			SetCrystalStateAndRefreshWithRevealedBalls(revealedBalls);
		}

		private void SetNormalStateAndRefreshWithNewBalls(Ball[] newBalls)
		{
			SetAndRefreshBallTrainViewStateWithNewBalls(newBalls, BallTrainState.Normal);
		}

		private void SetCrystalStateAndRefreshWithRevealedBalls(Ball[] revealedBalls)
		{
			SetAndRefreshBallTrainViewStateWithNewBalls(revealedBalls, BallTrainState.CrystalBall);
		}

		/// <summary>
		/// Shared insert path for calls and reveals: it sets the state that ConfigureBallView
		/// reads, trims leftovers, prepends the batch and refreshes.
		/// </summary>
		private void SetAndRefreshBallTrainViewStateWithNewBalls(Ball[] newBalls, BallTrainState ballTrainState)
		{
			_ballTrainState = ballTrainState;

			int maximumVisibleBalls = _ballPositions.Length;

			// Drops the balls that were pushed out by the previous insert. With 5 slots, 5 visible
			// balls plus 1 new ball make 6 entries, and the next insert first trims back to 5.
			if (_visibleBalls.Count > maximumVisibleBalls)
			{
				_visibleBalls.RemoveRange(maximumVisibleBalls, _visibleBalls.Count - maximumVisibleBalls);
			}

			// Keeps at most one slot-count of the batch, then reverses it so the last ball lands
			// at index 0; a batch [A, B] is inserted as [B, A].
			newBalls = newBalls.TakeLast(maximumVisibleBalls).ToArray();
			Array.Reverse(newBalls);

			_visibleBalls.InsertRange(0, newBalls);

			_ballViewControllerCollection.Refresh();
		}

		private void ConfigureInitialCalledBalls()
		{
			_ballTrainState = BallTrainState.Normal;

			int maximumVisibleBalls = _ballPositions.Length;

			Ball[] visibleCalledBalls = _viewDelegate.GetAllCalledBalls().TakeLast(maximumVisibleBalls).ToArray();
			Array.Reverse(visibleCalledBalls);

			_visibleBalls = new List<Ball>(visibleCalledBalls);

			// Only the newest ball is marked as called, so at setup it alone plays a new-ball
			// animation and the rest shift as older balls.
			_calledBalls = visibleCalledBalls.Take(1).ToHashSet();

			_ballViewControllerCollection.Refresh();
		}

		public bool IsMultipleBallRelease
		{
			get { return _isMultipleBallRelease; }
		}

		/// <summary>
		/// Stores the slots and container that every placement reads, then subscribes to the events
		/// and builds the initial train.
		/// </summary>
		public void InitializeBallViews(GameObject ballViewsContainer, GameObject[] ballPositions)
		{
			_ballPositions = ballPositions;
			_ballsViewContainer = ballViewsContainer;

			_isExtraBallState = false;

			_viewDataSource.BallsCalled += HandleBallsCalled;
			_viewDataSource.ExtraBallsCalled += HandleExtraBallsStateCalled;
			_viewDataSource.BallsRevealed += HandleBallsRevealed;

			ConfigureInitialCalledBalls();
		}

		public BallViewController MakeViewController(int index)
		{
			var viewController = new BallViewController(_ballsViewContainer, "BingoBallCalledView");
			ConfigureViewController(viewController, index);

			return viewController;
		}

		/// <summary>
		/// Array lookups past the last slot throw IndexOutOfRangeException; it is caught, so this
		/// controller keeps its previous config and the rest still get configured.
		/// </summary>
		public void ConfigureViewController(BallViewController viewController, int index)
		{
			try
			{
				ConfigureBallView(viewController, index);
			}
			catch (IndexOutOfRangeException)
			{

			}
		}

		/// <summary>
		/// Includes pushed-out balls beyond the slot count, so they also get a controller.
		/// </summary>
		public int PoolCount
		{
			get { return _visibleBalls.Count; }
		}

		private void ConfigureBallView(BallViewController ballViewController, int index)
		{
			int ballNumber = _visibleBalls[index].Number;
			string ballImageName = _visibleBalls[index].ImageName;

			Transform startTransform, targetTransform;
			string ballAnimationParameterName = string.Empty;
			int maximumBallTrainIndex = _ballPositions.Length - 1;

			if (_ballTrainState == BallTrainState.CrystalBall)
			{
				int revealedBalls = _revealedBalls.Count;
				// Balls behind the reveal moved back by the number of revealed balls, so their
				// previous slot is the index minus that count.
				int indexNotRevealed = index - revealedBalls;

				bool isRevealedBall = _revealedBalls.Contains(_visibleBalls[index]);

				if (isRevealedBall)
				{
					startTransform = _ballPositions[index].transform;
					targetTransform = _ballPositions[index].transform;
					ballAnimationParameterName = kCrystalBall_RevealParameterName;
				}
				else if (index > maximumBallTrainIndex)
				{
					startTransform = _ballPositions[indexNotRevealed].transform;
					targetTransform = _ballPositions[indexNotRevealed].transform;
					ballAnimationParameterName = kPushedOutBallParameterName;
				}
				else
				{
					startTransform = _ballPositions[indexNotRevealed].transform;
					targetTransform = _ballPositions[index].transform;

					bool isFirstBall = (index == revealedBalls);
					if (isFirstBall)
					{
						ballAnimationParameterName = kCrystalBall_MoveFirstBallToMakeRoomForCrystalBallParameterName;
					}
					else
					{
						ballAnimationParameterName = kDefaultBallParameterName;
					}
				}
			}
			else
			{
				int calledBalls = _calledBalls.Count;
				// Example with 5 slots and 1 called ball: the ball at index 3 slides from slot 2
				// to slot 3, and the pushed-out ball at index 5 starts and ends at slot 4.
				int indexNotCalled = index - calledBalls;

				bool isCalledBall = _calledBalls.Contains(_visibleBalls[index]);

				if (isCalledBall)
				{
					// Every new ball starts at the front slot. A single-ball release gives the
					// front ball FirstNewBall, and a multi-ball batch gives every new ball
					// NewBall.
					startTransform = _ballPositions.GetFirst().transform;
					targetTransform = _ballPositions[index].transform;
					if (index == 0 && !_isMultipleBallRelease)
					{
						ballAnimationParameterName = kFirstNewBallParameterName;
					}
					else
					{
						ballAnimationParameterName = kNewBallParameterName;
					}
				}
				else if (index > maximumBallTrainIndex)
				{
					startTransform = _ballPositions[indexNotCalled].transform;
					targetTransform = _ballPositions[maximumBallTrainIndex].transform;
					ballAnimationParameterName = kPushedOutBallParameterName;
				}
				else
				{
					startTransform = _ballPositions[indexNotCalled].transform;
					targetTransform = _ballPositions[index].transform;

					// The older ball directly behind the called batch uses FirstToSecondBall, and
					// the ones behind it use the default trigger.
					bool isYellowWithDiamonds = (index == calledBalls);
					if (isYellowWithDiamonds)
					{
						ballAnimationParameterName = kFirstToSecondBallParameterName;
					}
					else
					{
						ballAnimationParameterName = kDefaultBallParameterName;
					}
				}
			}

			ballViewController.ConfigureView(new BallViewConfig()
				{
					ballNumber = ballNumber.ToString(),
					ballImageName = ballImageName,
					startTransform = startTransform,
					targetTransform = targetTransform,
					animationParameterName = ballAnimationParameterName,
					isExtraBallState = _isExtraBallState
				}
			);
		}
	}
}
