// Stand-in for the game's server (Storm), its tournament part: the games of regular and flash
// tournament rounds, the player's matches, scores and ranks, the grand prize and win patterns seen,
// the tournament name (a blank one refused, the player's board rows renamed), the collected
// rewards, the next flash bracket and its board. It keeps the seed's tournament models up to date
// and hands back those a request changed.
using System;
using System.Collections.Generic;
using System.Linq;
using Belsavel.Core.API;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.GameContext;
using Belsavel.Core.Protobuf;
using Belsavel.Game;
using Belsavel.Game.API;
using Belsavel.Game.ChangeEvents;
using Belsavel.Game.Tournament;

namespace Belsavel.Stubs.Server
{
	/// <summary>
	/// What the server does for tournaments, on the seed's models: "UserTournamentData" (the player's
	/// matches, seen flags and name), "TournamentLeaderboards", "UserFlashTournamentData" and
	/// "UserFlashTournamentLeaderboardData", "UserTournamentRewardData". The seed's "@UserFlashTournamentData"
	/// is the bracket that follows the seed's one, "@UserFlashTournamentLeaderboardData" its board
	/// (kept by the server, not sent at login).
	/// </summary>
	public sealed class TournamentService
	{
		const string kUser = "UserTournamentData";
		const string kLeaderboards = "TournamentLeaderboards";
		const string kBracket = "UserFlashTournamentData";
		const string kFlashLeaderboard = "UserFlashTournamentLeaderboardData";

		readonly Seed _seed;
		readonly List<string> _changed = new List<string>();
		// The player's flash matches, each a list of round scores, by bracket.
		readonly Dictionary<int, List<List<int>>> _flashMatches = new Dictionary<int, List<List<int>>>();

		public TournamentService(Seed seed)
		{
			_seed = seed;
		}

		/// <summary>What a tournament change event does to the player's matches, ranks and seen flags.</summary>
		public void Apply(IChangeEvent changeEvent)
		{
			var enter = changeEvent as EnterBingoTournamentChangeEventMessage;
			if (enter != null)
				Match(enter.tournamentId, enter.matchNumber).isPaid = true;
			var round = changeEvent as CompleteTournamentRoundChangeEventMessage;
			if (round != null)
				CompleteRound(round);
			var flashRound = changeEvent as CompleteFlashTournamentRoundChangeEventMessage;
			if (flashRound != null)
				CompleteFlashRound(flashRound);
			var collect = changeEvent as CollectTournamentRewardChangeEventMessage;
			if (collect != null)
				CollectReward(collect);
			var grandPrize = changeEvent as MarkTournamentGrandPrizeSeenChangeEventMessage;
			if (grandPrize != null)
				Room(grandPrize.tournamentId).grandPrizeShown = true;
			var winPatterns = changeEvent as MarkTournamentWinPatternsSeenChangeEventMessage;
			if (winPatterns != null)
				Room(winPatterns.tournamentId).winPatternsShown = true;
		}

		/// <summary>The collected reward leaves the player's pending rewards; the currency and power-ups it gave are the player's.</summary>
		void CollectReward(CollectTournamentRewardChangeEventMessage collect)
		{
			((UserTournamentRewardListMessage)_seed.Model("UserTournamentRewardData")).values.RemoveAll(reward => reward.tournamentId == collect.tournamentId);
			var wallet = (Belsavel.Currency.UserGameCurrencyListMessage)_seed.Model("UserGameCurrencyList");
			if (collect.currencyRewarded != null)
				foreach (Belsavel.Currency.GameCurrencyAmountMessage paid in collect.currencyRewarded.currencyAmounts)
				{
					Belsavel.Currency.GameCurrencyAmountMessage held = wallet.values.FirstOrDefault(amount => amount.currencyId == paid.currencyId);
					if (held == null)
						wallet.values = wallet.values.Concat(new[] { held = new Belsavel.Currency.GameCurrencyAmountMessage(paid.currencyId, 0) }).ToArray();
					held.amount += paid.amount;
				}
			var items = (AppUserItemListMessage)_seed.Model("AppUserItemList");
			if (collect.powerUpsRewarded != null)
				foreach (KeyValuePair<int, int> powerUp in collect.powerUpsRewarded.data)
				{
					int itemId = ((Belsavel.Game.PowerUps.PowerUpListMessage)_seed.Model("PowerUps")).values.First(p => p.powerUpId == powerUp.Key).itemId;
					AppUserItemAmountMessage held = items.values.FirstOrDefault(item => item.metaItemId == itemId);
					if (held == null)
						items.values = items.values.Concat(new[] { held = new AppUserItemAmountMessage { metaItemId = itemId } }).ToArray();
					held.count += powerUp.Value;
				}
		}

		/// <summary>
		/// Answers a tournament request into the context: its game, name, leaderboard or bracket,
		/// with every model the request and its change events changed; a name with nothing left once
		/// trimmed into the response's error (the message TournamentEnterNameView shows). False for
		/// other requests.
		/// </summary>
		public bool Answer(IAPIRequest message, ResponseMessage response, GameContextMessage context)
		{
			var keys = new List<string>();
			var values = new List<SelfDescribingProtobufMessage>();
			GenerateAndStartBingoGameMessage game = null;
			var regular = message as GenerateAndStartBingoTournamentGameMessage;
			var flash = message as GenerateAndStartBingoFlashTournamentGameMessage;
			var name = message as SetTournamentUserNameMessage;
			if (regular != null)
			{
				game = regular.generateGameRequest;
				// The round the game starts, as the client adds it before asking.
				UserTournamentMatchMessage match = Match(regular.tournamentId, regular.matchId);
				while (match.scores.Count < regular.roundId)
				{
					match.scores.Add(0);
					match.cardsPlayed.Add(game.cardCount);
				}
				_changed.Add(kUser);
			}
			else if (flash != null)
				game = flash.generateGameRequest;
			else if (name != null && string.IsNullOrWhiteSpace(name.userName))
			{
				response.ErrorMessage = new ErrorMessage("Please enter a name.", 0);
				return true;
			}
			else if (name != null)
			{
				((UserTournamentDataMessage)_seed.Model(kUser)).customUserName = name.userName;
				_changed.Add(kUser);
				Rename();
			}
			else if (message is GetTournamentLeaderboardsMessage)
				_changed.Add(kLeaderboards);
			else if (message is GetFlashTournamentLeaderboardMessage)
				_changed.Add(kFlashLeaderboard);
			else if (message is UpdateFlashTournamentsMessage)
				NextBracket();
			else if (_changed.Count == 0)
				return false;

			if (game != null)
			{
				keys.Add("BingoGameData");
				values.Add(new SelfDescribingProtobufMessage(BingoGameGenerator.Generate(game)));
			}
			foreach (string key in _changed.Distinct())
			{
				keys.Add(key);
				values.Add(new SelfDescribingProtobufMessage(_seed.Model(key)));
			}
			_changed.Clear();
			context.keys = keys.ToArray();
			context.values = values.ToArray();
			return true;
		}

		/// <summary>
		/// The seed's next bracket takes the place of its bracket once that has ended, and the next
		/// bracket's board (the player's row in it) the place of the board.
		/// </summary>
		void NextBracket()
		{
			var bracket = (UserFlashTournamentDataMessage)_seed.Model(kBracket);
			var next = _seed.Model("@" + kBracket);
			if (next == null || DateTimeOffset.UtcNow.ToUnixTimeSeconds() < bracket.bracketEndTimes.Last())
				return;
			_seed.Set(kBracket, next);
			_changed.Add(kBracket);
			if (_seed.Model("@" + kFlashLeaderboard) == null)
				return;
			_seed.Set(kFlashLeaderboard, _seed.Model("@" + kFlashLeaderboard));
			_changed.Add(kFlashLeaderboard);
		}

		UserTournamentMatchMessage Match(int tournamentId, int matchNumber)
		{
			UserTournamentRoomDataMessage room = Room(tournamentId);
			while (room.matchesPlayed.Count < matchNumber)
				room.matchesPlayed.Add(new UserTournamentMatchMessage());
			return room.matchesPlayed[matchNumber - 1];
		}

		/// <summary>The player's data of the tournament (added on the first entry).</summary>
		UserTournamentRoomDataMessage Room(int tournamentId)
		{
			var user = (UserTournamentDataMessage)_seed.Model(kUser);
			UserTournamentRoomDataMessage room = user.activeTournamentsData.FirstOrDefault(r => r.tournamentId == tournamentId);
			if (room == null)
			{
				var schedule = (TournamentDataMessage)_seed.Model("TournamentData");
				room = new UserTournamentRoomDataMessage(tournamentId, schedule.tournamentRoomData.First(r => r.tournamentId == tournamentId).tournamentGroupId);
				user.activeTournamentsData.Add(room);
			}
			return room;
		}

		/// <summary>The round's score goes into the match, and the match's total ranks the player on the global board.</summary>
		void CompleteRound(CompleteTournamentRoundChangeEventMessage round)
		{
			UserTournamentMatchMessage match = Match(round.tournamentId, round.matchNumber);
			while (match.scores.Count < round.roundNumber)
			{
				match.scores.Add(0);
				match.cardsPlayed.Add(0);
			}
			match.scores[round.roundNumber - 1] = round.score;
			match.cardsPlayed[round.roundNumber - 1] = round.completeGameMessage.cardsPlayed;

			var boards = (TournamentLeaderboardListMessage)_seed.Model(kLeaderboards);
			TournamentLeaderboardMessage board = boards.values.FirstOrDefault(b => b.tournamentId == round.tournamentId);
			if (board == null)
			{
				board = new TournamentLeaderboardMessage { tournamentId = round.tournamentId };
				boards.values = boards.values.Concat(new[] { board }).ToArray();
			}
			var player = Player();
			board.globalLeaderboard.RemoveAll(row => row.userId == player.id);
			var own = new UserTournamentLeaderboardMessage
			{
				tournamentId = round.tournamentId,
				tournamentGroupId = Room(round.tournamentId).tournamentGroupId,
				userId = player.id,
				userName = PlayerName(),
				level = player.level,
				scores = match.scores.ToArray(),
				cardsPlayed = match.cardsPlayed.Sum(),
				roundsPlayed = match.scores.Count
			};
			board.globalLeaderboard.Add(own);
			board.globalLeaderboard = board.globalLeaderboard.OrderByDescending(row => row.scores == null ? 0 : row.scores.Sum()).ToList();
			for (int i = 0; i < board.globalLeaderboard.Count; i++)
				board.globalLeaderboard[i].rank = i + 1;
			board.playerGlobalInfo = own;
			_changed.Add(kUser);
			_changed.Add(kLeaderboards);
		}

		/// <summary>The round's score goes into the player's row of the bracket's board, ranked within the team.</summary>
		void CompleteFlashRound(CompleteFlashTournamentRoundChangeEventMessage round)
		{
			List<List<int>> matches;
			if (!_flashMatches.TryGetValue(round.bracketId, out matches))
				_flashMatches[round.bracketId] = matches = new List<List<int>>();
			while (matches.Count < round.matchNumber)
				matches.Add(new List<int>());
			List<int> scores = matches[round.matchNumber - 1];
			while (scores.Count < round.roundNumber)
				scores.Add(0);
			scores[round.roundNumber - 1] = round.score;

			var board = (FlashTournamentLeaderboardMessage)_seed.Model(kFlashLeaderboard);
			var player = Player();
			UserFlashTournamentLeaderboardMessage own = board.userLeaderboardInfo;
			if (own == null)
				return;
			own.scores = scores.ToArray();
			own.cardsPlayed += round.completeGameMessage.cardsPlayed;
			UserFlashTournamentLeaderboardMessage row = board.leaderboardInfo.FirstOrDefault(r => r.userId == player.id);
			if (row != null)
				board.leaderboardInfo[board.leaderboardInfo.IndexOf(row)] = own;
			List<UserFlashTournamentLeaderboardMessage> team = board.leaderboardInfo.Where(r => r.teamId == own.teamId).OrderByDescending(r => r.scores == null ? 0 : r.scores.Sum()).ToList();
			for (int i = 0; i < team.Count; i++)
				team[i].rank = i + 1;
			_changed.Add(kFlashLeaderboard);
		}

		/// <summary>The player's rows on the boards take the player's tournament name; the boards it changed are sent back.</summary>
		void Rename()
		{
			int id = Player().id;
			string name = PlayerName();
			var boards = (TournamentLeaderboardListMessage)_seed.Model(kLeaderboards);
			foreach (UserTournamentLeaderboardMessage row in boards.values.SelectMany(b => b.globalLeaderboard.Concat(b.friendLeaderboard).Concat(new[] { b.playerGlobalInfo, b.playerFriendInfo })))
				if (row != null && row.userId == id && row.userName != name)
				{
					row.userName = name;
					_changed.Add(kLeaderboards);
				}
			var flash = (FlashTournamentLeaderboardMessage)_seed.Model(kFlashLeaderboard);
			foreach (UserFlashTournamentLeaderboardMessage row in flash.leaderboardInfo.Concat(new[] { flash.userLeaderboardInfo }))
				if (row != null && row.userId == id && row.userName != name)
				{
					row.userName = name;
					_changed.Add(kFlashLeaderboard);
				}
		}

		UserInfoMessage Player()
		{
			return ((IUserInfoMessage)_seed.Model("UserInfo")).UserInfo;
		}

		string PlayerName()
		{
			string custom = ((UserTournamentDataMessage)_seed.Model(kUser)).customUserName;
			return string.IsNullOrEmpty(custom) ? Player().name : custom;
		}
	}
}
