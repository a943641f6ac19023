/*
 * Acts as the tournament manager for a single flash tournament, reading everything from one
 * UserFlashTournamentDataMap and one UserFlashTournamentRewardMap given at construction. Room
 * lookups ignore their id arguments and return the one stored record, while the generic reward
 * queries report no rewards. StartTournament charges the current match cost, marks the match paid
 * and queues a change event, and AddRoundResult records scores and pushes them to the leaderboard.
 * FlashTournamentManagerFactory holds the shared instance that callers fetch after SetManager has
 * been called.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Core.API;
using Belsavel.Core.ChangeEvents;
using Belsavel.Currency;
using Belsavel.Game.ChangeEvents;
using Belsavel.Game;
using Belsavel.Game.WorldMap;
using Belsavel.Rewards;
using Belsavel.UI;
using UnityEngine;

namespace Belsavel.Game.Tournament
{
public class FlashTournamentManager : IFlashTournamentManager
{
	UserFlashTournamentDataMap _flashTournamentData;
	UserFlashTournamentRewardMap _rewardMap;
	IChangeEventController _changeEventController;

	/// <summary>
	/// When no change event controller is passed, ChangeEventController.Instance is used;
	/// StartTournament queues its enter event through this field.
	/// </summary>
	public FlashTournamentManager(UserFlashTournamentDataMap flashTournamentData, UserFlashTournamentRewardMap rewardMap, IChangeEventController changeEventController = null)
	{
		_flashTournamentData = flashTournamentData;
		_rewardMap = rewardMap;
		_changeEventController = changeEventController ?? ChangeEventController.Instance;
	}

	#region Public properties
	public int EventId { get { return _flashTournamentData.EventId; } }
	public string BracketName { get { return _flashTournamentData.BracketName; } }
	public string BracketNameInnerShadowColor { get { return _flashTournamentData.BracketNameInnerShadowColor; } }
	public string MostRecentBracketName { get { return _flashTournamentData.MostRecentBracketName; } }
	public string MostRecentBracketNameInnerShadowColor { get { return _flashTournamentData.MostRecentBracketNameInnerShadowColor; } }
	public bool HasPlayedInEvent { get { return _flashTournamentData.HasPlayedInEvent; } }
	public bool HasPlayedInMostRecentTournament { get { return _flashTournamentData.HasPlayedInMostRecentTournament; } }
	public bool HasPlayedInFinalBracket { get { return _flashTournamentData.HasPlayedInFinalBracket; } }
	public long EventEndTime { get { return _flashTournamentData.EventEndTime; } }
	/// <summary>
	/// Remaining time is the stored end time minus TimeUtils.Now, so it goes negative once the end
	/// time has passed rather than stopping at zero.
	/// </summary>
	public long EventTimeLeft { get { return _flashTournamentData.EventEndTime - TimeUtils.Now; } }
	public string CustomUserName { get { return _flashTournamentData.UserName; } }

	#endregion

	#region ITournamentManagerImplementation methods
	/// <summary>
	/// True only when data exists, a flash tournament is flagged active, the stored room is a real
	/// room rather than null or NullTournamentRoom, its id matches and the room reports itself
	/// active; each check returns false as soon as it fails.
	/// </summary>
	public bool IsRoomIdAnActiveTournament(int roomId)
	{
		if (_flashTournamentData == null)
			return false;
		if (!_flashTournamentData.HasActiveFlashTournament)
			return false;
		var room = _flashTournamentData.TournamentRoomData;
		if (!room.IsValid())
		  return false;
		if (room.RoomId != roomId)
			return false;
		if (!room.IsActive())
			return false;
		return true;
	}

	/// <summary>
	/// Unlike the active check, this one does not look at HasActiveFlashTournament, so it is true
	/// whenever the stored room is valid, matches roomId and reports itself not active.
	/// </summary>
	public bool IsRoomIdAnInactiveTournament(int roomId)
	{
		if (_flashTournamentData == null)
			return false;
		var room = _flashTournamentData.TournamentRoomData;
		if (!room.IsValid())
			return false;
		if (room.RoomId != roomId)
			return false;
		if(room.IsActive())
			return false;
		return true;
	}


	#endregion

	#region Public methods
	/// <summary>
	/// The list holds at most one entry, the stored room, and is empty when no flash tournament is
	/// flagged active.
	/// </summary>
	public List<ITournamentRoomData> GetActiveTournaments()
	{
		var activeTournaments = new List<ITournamentRoomData>();
		
		if (_flashTournamentData.HasActiveFlashTournament)
			activeTournaments.Add(_flashTournamentData.TournamentRoomData);
		
		return activeTournaments;
	}

	/// <summary>
	/// Only one flash tournament is held, so this and the two loaders below ignore their argument
	/// and return the same stored room data.
	/// </summary>
	public ITournamentRoomData LoadTournamentRoomByGroupId(int groupId)
	{
		return _flashTournamentData.TournamentRoomData;
	}

	public ITournamentRoomData LoadTournamentDataByRoomId(int roomId)
	{
		return _flashTournamentData.TournamentRoomData;
	}

	public ITournamentRoomData LoadTournamentDataById(TournamentId id)
	{
		return _flashTournamentData.TournamentRoomData;
	}

	public IUserTournamentRoomData LoadUserTournamentDataByTournamentId(TournamentId id)
	{
		return _flashTournamentData.UserTournamentRoomData;
	}

	/// <summary>
	/// Compares against the room id kept on the data map, not the id on TournamentRoomData that the
	/// active checks use.
	/// </summary>
	public bool HasRoomId(int roomId)
	{
		return _flashTournamentData.RoomId == roomId;
	}

	/// <summary>
	/// Flash rewards are kept per bracket in the reward map, so this per-room query answers with
	/// the null-object reward.
	/// </summary>
	public IUserTournamentRewardData LoadUserTournamentRewardDataByRoomId(int roomId)
	{
		return NullUserTournamentRewardData.Instance;
	}

	/// <summary>
	/// Besides queuing the change event for the bracket, the flag is also set directly on the local
	/// user record.
	/// </summary>
	public void MarkTournamentGrandPrizeAsSeen(TournamentId tournamentId)
	{
		IChangeEvent changeEvent = new MarkFlashTournamentGrandPrizeSeenChangeEventMessage(tournamentId.FlashBracketId);
		ChangeEventController.Instance.AddChangeEvent(changeEvent);
		
		var userData = LoadUserTournamentDataByTournamentId(tournamentId);
		userData.HasGrandPrizeShown = true;
	}

	public void MarkTournamentWinPatternsAsSeen(TournamentId tournamentId)
	{
		IChangeEvent changeEvent = new MarkFlashTournamentWinPatternsSeenChangeEventMessage(tournamentId.FlashBracketId);
		ChangeEventController.Instance.AddChangeEvent(changeEvent);
		
		var userData = LoadUserTournamentDataByTournamentId(tournamentId);
		userData.HasWinPatternsShown = true;
	}
	
	/// <summary>
	/// This count and the Has methods below report zero and false; pending flash rewards are
	/// reached through PresentRewards and the reward map.
	/// </summary>
	public int GetNumberOfTournamentRewards()
	{
		return 0;
	}

	public int GetNumberOfTournamentRewardsForGroupId(int groupId)
	{
		return GetNumberOfTournamentRewards();
	}

	public bool HasTournamentRewards()
	{
		return false;
	}

	public bool HasTournamentRewardsForGroupId(int groupId)
	{
		return false;
	}

	/// <summary>
	/// The reward leaves the map only when CollectRewards returns true; a failed collect leaves it
	/// there.
	/// </summary>
	public void CollectTournamentRewards(TournamentId tournamentId)
	{
		IUserFlashTournamentRewardData rewardData = _rewardMap.LoadRewardDataByBracketId(tournamentId.FlashBracketId);
		bool collected = rewardData.CollectRewards();

		if (!collected)
			return;

		_rewardMap.RemoveTournamentReward(rewardData);
	}

	public bool StartTournament(TournamentId tournamentId, int matchId)
	{
		return StartTournament(tournamentId, matchId, null);
	}

	/// <summary>
	/// When the user cannot afford the cost for matchId, this returns false before anything is
	/// spent or marked. A missing scheduled cost falls back to NullCurrencyCost.
	/// </summary>
	public bool StartTournament(TournamentId tournamentId, int matchId, IAPIRequestObserver chainedObserver)
	{
		ITournamentRoomData tournamentRoomData = LoadTournamentDataById(tournamentId);
		ICurrencyCost currentCostValue = tournamentRoomData.CostSchedule.GetCurrentValue(matchId) ?? NullCurrencyCost.Instance;

		ICurrencyManager currencyManager = CurrencyManagerFactory.GetCurrencyManager();
		if (!currencyManager.CheckIfUserCanAffordAll(currentCostValue))
			return false;

		currencyManager.SpendAllCurrency(currentCostValue);

		var costMessage = new GameCurrencyAmountGroupMessage();
		costMessage.InitializeFromICurrencyCost(currentCostValue);

		var userData = LoadUserTournamentDataByTournamentId(tournamentId);
		TournamentMatchUserData matchData;
		// matchId counts from 1: with Count 0 and matchId 1 a new entry is added, and with Count 2
		// and matchId 2 the entry at index 1 is reused.
		if (userData.MatchData.Count < matchId)
			matchData = userData.AddNewMatchData();
		else
			matchData = userData.MatchData[matchId - 1];
		matchData.IsPaid = true;

		// The change event is queued for every match, while the server request below is sent for
		// match one only.
		var message = new EnterBingoFlashTournamentChangeEventMessage(tournamentRoomData.RoomId, tournamentId.FlashBracketId, matchId, costMessage);
		_changeEventController.AddChangeEvent(message);

		// Only call server on first match
		if(matchId == 1)
		{
			// For later matches no request is made, and a chained observer is instead told of
			// success directly, with null arguments.
			var apiMessage = new Belsavel.Game.API.EnterFlashTournamentMessage(tournamentRoomData.RoomId, tournamentId.FlashBracketId, matchId, costMessage);
			EnterFlashTournamentApiRequestHandler.MakeRequest(apiMessage, chainedObserver);
		}
		else if(chainedObserver != null)
			chainedObserver.OnAPIRequestSuccess(null, null);

		return true;
	}

	/// <summary>
	/// Scores come from the last match after this round is added. The value passed as hash is the
	/// total cards played over all matches; with matches of 3 and 5 cards played it is 8.
	/// </summary>
	public void AddRoundResult(TournamentId tournamentId, int score, int cardsPlayed)
	{
		var userData = LoadUserTournamentDataByTournamentId(tournamentId);
		userData.AddRoundResult(score, cardsPlayed);

		var scores = userData.MatchData.GetLast().Scores;
		int hash = userData.MatchData.Sum(matchData => matchData.GetCardsPlayed());

		var leaderboardManager = FlashTournamentLeaderboardManagerLocator.GetManager();
		leaderboardManager.UpdatePlayerRank(tournamentId.FlashBracketId, scores, hash);
	}

	public IDisposable PresentTournamentWorldMapTimerView(string viewManagerName)
	{
		var roomData = LoadTournamentRoomByGroupId(AppConstants.Instance.FlashTournamentGroupId);
		var controller = new TournamentWorldMapTimerViewController(viewManagerName, "FlashTournamentTimerCanvas", roomData);
	    TournamentWorldMapTimerViewController.Present(controller);
	    return controller;
	}

	public void PresentTournamentLeaderboardDialog(int tournamentGroupId, Action onDismissCallback = null)
	{
		var roomData = LoadTournamentRoomByGroupId(tournamentGroupId);
		var controller = new FlashTournamentLeaderboardViewController(roomData, FlashTournamentLeaderboardManagerLocator.GetManager(), onDismissCallback);
		FlashTournamentLeaderboardViewController.Present(controller, ViewPresentation.Immediate);
	}

	public IDisposable PresentTournamentLobbyView(int roomId)
	{
		var controller = new FlashTournamentLobbyViewController(roomId);
		FlashTournamentLobbyViewController.Present(controller);
		return controller;
	}
		
	/// <summary>
	/// PresentRewards is passed as a callback along with the current bracket name and its shadow
	/// color, and the same data object fills both controller constructor parameters.
	/// </summary>
	public IDisposable PresentTournamentHubDialog(TournamentId tournamentId, string roomName, Action playTournament, bool isHubViewAnimated)
	{
		FlashTournamentHubViewControllerData hubViewControllerData = new FlashTournamentHubViewControllerData(tournamentId, roomName, playTournament, isHubViewAnimated, _flashTournamentData.BracketName, _flashTournamentData.BracketNameInnerShadowColor, PresentRewards);
		TournamentHubViewController controller = new TournamentHubViewController(hubViewControllerData, hubViewControllerData);
		
		TournamentHubViewController.Present(controller, ViewPresentation.Immediate);
		return controller;
	}

	/// <summary>
	/// The voice prefix comes from the room matching the stored room id when data is present,
	/// otherwise the literal "female" is used. Each stored reward gets its own view, presented in
	/// background mode.
	/// </summary>
	public void PresentRewards()
	{
		string roomVoicoPrefix;
		if(_flashTournamentData.HasData())
		{
			IRoom room = RoomList.Instance.LoadById(_flashTournamentData.RoomId);
			roomVoicoPrefix = room.VoicePrefix;
		}
		else
		{
			roomVoicoPrefix = "female"; 
		}
		var rewards = _rewardMap.LoadRewards();
		for(int i=0; i<rewards.Count; ++i)
		{
			FlashTournamentRewardViewController controller = new FlashTournamentRewardViewController(rewards[i], roomVoicoPrefix);
			FlashTournamentRewardViewController.Present(controller, ViewPresentation.Background);
		}
	}
	#endregion
}

/// <summary>
/// GetManager returns null until SetManager has been called, and a later SetManager call replaces
/// the instance.
/// </summary>
public static class FlashTournamentManagerFactory
{
	static IFlashTournamentManager _manager;
	
	public static void SetManager(FlashTournamentManager manager)
	{
		_manager = manager;
	}

	public static IFlashTournamentManager GetManager()
	{
		return _manager;
	}
}
}
