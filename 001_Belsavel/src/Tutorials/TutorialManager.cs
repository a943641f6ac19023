using System;
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.GameContext;
using Belsavel.Game;
using Belsavel.Game.Tutorials;

namespace Belsavel.Tutorials
{
	/// <summary>
	/// Plays the tutorials by id, one at a time; they come in the game context ("Tutorials"), each
	/// action made from the class its message names. A tutorial is complete once the player's progress
	/// (game-context "UserTutorialProgress", keyed by tutorial id) names it, or once it completed or
	/// was skipped this session (the first-play offer's No included); a complete tutorial never plays
	/// again. Completing or skipping tells the server and raises TutorialComplete with the id;
	/// cancelling stops it and leaves it to play later.
	/// </summary>
	public class TutorialManager : Singleton<TutorialManager>
	{
		private const string kTutorialsKey = "Tutorials";
		private const string kUserTutorialProgressKey = "UserTutorialProgress";

		public static event Action<int> TutorialComplete = delegate {};

		private readonly Dictionary<int, ITutorial> _tutorials = new Dictionary<int, ITutorial>();
		private readonly HashSet<int> _completedTutorialIds = new HashSet<int>();
		private ITutorial _currentTutorial;

		private void Awake()
		{
			FTUE.OnCancelTutorial += HandleFTUECancelled;
		}

		protected override void OnDestroy()
		{
			FTUE.OnCancelTutorial -= HandleFTUECancelled;
			base.OnDestroy();
		}

		public void InitGameContextModel(IGameContextController gameContextController)
		{
			gameContextController.RegisterModel(kTutorialsKey, CacheDataType.System, HandleTutorialsUpdated, true);
			gameContextController.RegisterModel(kUserTutorialProgressKey, CacheDataType.User, HandleProgressUpdated, true);
		}

		/// <summary>
		/// Makes a tutorial playable by its id; one added again under the same id replaces it.
		/// </summary>
		public void AddTutorial(ITutorial tutorial)
		{
			_tutorials[tutorial.TutorialId] = tutorial;
		}

		public bool IsTutorialComplete(int tutorialId)
		{
			return _completedTutorialIds.Contains(tutorialId);
		}

		public bool IsUserInTutorial()
		{
			return _currentTutorial != null;
		}

		public bool CanPlayTutorial(int tutorialId)
		{
			return _currentTutorial == null && _tutorials.ContainsKey(tutorialId) && !IsTutorialComplete(tutorialId);
		}

		/// <summary>
		/// False when the tutorial is unknown or complete, or while another one plays.
		/// </summary>
		public bool PlayTutorial(int tutorialId)
		{
			if (!CanPlayTutorial(tutorialId))
			{
				return false;
			}

			_currentTutorial = _tutorials[tutorialId];
			_currentTutorial.TutorialComplete += HandleTutorialComplete;
			_currentTutorial.TutorialSkipped += HandleTutorialSkipped;
			_currentTutorial.TutorialCancelled += HandleTutorialCancelled;
			_currentTutorial.Play();
			return true;
		}

		/// <summary>
		/// Skips the tutorial that plays: the server is told, and it counts as complete.
		/// </summary>
		public void SkipCurrentTutorial()
		{
			ITutorial tutorial = _currentTutorial;
			if (tutorial == null)
			{
				return;
			}

			tutorial.Stop();
			HandleTutorialSkipped(tutorial);
		}

		public void CancelCurrentTutorial()
		{
			if (_currentTutorial != null)
			{
				_currentTutorial.Cancel();
			}
		}

		private void HandleTutorialsUpdated(object data)
		{
			TutorialListMessage tutorials = data as TutorialListMessage;
			if (tutorials == null || tutorials.values == null)
			{
				return;
			}

			foreach (TutorialMessage tutorialMessage in tutorials.values)
			{
				Tutorial tutorial = new Tutorial(tutorialMessage.tutorialId);
				foreach (TutorialStepMessage stepMessage in tutorialMessage.steps)
				{
					tutorial.AddStep(new TutorialStep(stepMessage.stepId, stepMessage.delay, false));
					foreach (TutorialActionMessage actionMessage in stepMessage.actions)
					{
						ITutorialAction action = (ITutorialAction)Activator.CreateInstance(Type.GetType(actionMessage.actionType));
						action.LoadFromMessage(actionMessage);
						tutorial.AddAction(action);
					}
				}
				AddTutorial(tutorial);
			}
		}

		private void HandleProgressUpdated(object data)
		{
			UserTutorialProgressDictionaryMessage progress = data as UserTutorialProgressDictionaryMessage;
			if (progress == null || progress.data == null)
			{
				return;
			}

			foreach (int tutorialId in progress.data.Keys)
			{
				_completedTutorialIds.Add(tutorialId);
			}
		}

		private void HandleTutorialComplete(ITutorial tutorial)
		{
			EndCurrentTutorial(tutorial);
			ChangeEventController.Instance.AddChangeEvent(new TutorialCompletedChangeEventMessage(tutorial.TutorialId));
			_completedTutorialIds.Add(tutorial.TutorialId);
			TutorialComplete(tutorial.TutorialId);
		}

		/// <summary>
		/// The first-play offer's No sends the skip itself (FTUE.CancelTutorial).
		/// </summary>
		private void HandleFTUECancelled()
		{
			_completedTutorialIds.Add(AppConstants.Instance.FTUETutorialId);
		}

		private void HandleTutorialSkipped(ITutorial tutorial)
		{
			if (_currentTutorial != tutorial)
			{
				return;
			}

			EndCurrentTutorial(tutorial);
			ChangeEventController.Instance.AddChangeEvent(new TutorialSkippedChangeEventMessage(tutorial.TutorialId));
			_completedTutorialIds.Add(tutorial.TutorialId);
			TutorialComplete(tutorial.TutorialId);
		}

		private void HandleTutorialCancelled(ITutorial tutorial)
		{
			EndCurrentTutorial(tutorial);
		}

		private void EndCurrentTutorial(ITutorial tutorial)
		{
			tutorial.TutorialComplete -= HandleTutorialComplete;
			tutorial.TutorialSkipped -= HandleTutorialSkipped;
			tutorial.TutorialCancelled -= HandleTutorialCancelled;
			if (_currentTutorial == tutorial)
			{
				_currentTutorial = null;
			}
		}
	}
}
