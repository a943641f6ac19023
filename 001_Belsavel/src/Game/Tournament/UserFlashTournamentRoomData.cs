/*
 * Tracks the current user's match and round progress for a flash-tournament room, on top of the
 * shared message. Match wrappers are built from the message's played matches, while the dialog
 * flags and current match number read and write the message directly. AddRoundResult writes a
 * score onto the last round of the last match, first creating a match or round if none exists.
 * AddNewMatchData adds a match to both the wrapper list and the message.
 */
using System;
using System.Linq;
using Belsavel.Rewards;
using Belsavel.LorreNo;
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Core.GameContext;
using Belsavel.Currency;
using Belsavel.Game.Events;
using Belsavel.Social;
using Belsavel.Events;
using Belsavel.Game.API;
using Belsavel.Game.Tournament;
using Belsavel.Core.Protobuf;
namespace Belsavel.Game.Tournament
{
	public class UserFlashTournamentRoomData : IUserTournamentRoomData
	{
		private UserFlashTournamentDataMessage _data;

		public UserFlashTournamentRoomData (UserFlashTournamentDataMessage data)
		{
			_data = data;
			this.MatchData = new List<TournamentMatchUserData> ();
			// With a null message the match list stays empty and TournamentId stays unset; the
			// flag and match-number properties then have no message to read or write.
			if (data != null) {
				this.TournamentId = new TournamentId (null, data.bracketId);
				if (_data.matchesPlayed != null) {
					for (int i = 0; i < _data.matchesPlayed.Count; i++) {
						TournamentMatchUserData matchData = new TournamentMatchUserData (_data.matchesPlayed [i]);
						this.MatchData.Add (matchData);
					}
				}
			}
		}

		public TournamentId TournamentId { get; private set; }

		public bool HasGrandPrizeShown {
			get {
				return _data.hasSeenGrandPrizeDialog;
			}
			set {
				_data.hasSeenGrandPrizeDialog = value;
			}
		}

		public bool HasWinPatternsShown {
			get {
				return _data.hasSeenWinPatternDialog;
			}
			set {
				_data.hasSeenWinPatternDialog = value;
			}
		}

		public int CurrentMatchNumber {
			get {
				return _data.currentMatchNumber;
			}
			set {
				_data.currentMatchNumber = value;
			}
		}

		public List<TournamentMatchUserData> MatchData{ get; private set; }

		public void AddRoundResult (int score, int cardsPlayed)
		{
			UserTournamentMatchMessage match;
			// A match created here goes into MatchData only, not into the message's matchesPlayed
			// as AddNewMatchData does.
			if (this.MatchData.Count == 0) {
				match = new UserTournamentMatchMessage ();
				this.MatchData.Add (new TournamentMatchUserData (match));
			}
			// After the block above Count is at least 1, so this always selects the last match.
			TournamentMatchUserData matchUserData = this.MatchData [Math.Max (this.MatchData.Count - 1, 0)];
			// A match with no rounds yet gets one for the score to land on.
			TournamentRoundUserData roundUserData = matchUserData.RoundData.GetLast () ?? matchUserData.AddRound ();
			// Overwrites the round's values, so two calls for the same round keep only the second
			// result.
			roundUserData.Score = score;
			roundUserData.CardsPlayed = cardsPlayed;
		}

		public TournamentMatchUserData AddNewMatchData ()
		{
			UserTournamentMatchMessage match = new UserTournamentMatchMessage ();
			TournamentMatchUserData matchUserData = new TournamentMatchUserData (match);
			// The new match is added to matchesPlayed on the message too, so it outlives the room
			// data that the map rebuilds from the message on every update.
			this.MatchData.Add (matchUserData);
			if (_data.matchesPlayed == null)
				_data.matchesPlayed = new List<UserTournamentMatchMessage> ();
			_data.matchesPlayed.Add (match);
			return matchUserData;
		}
	}
}
