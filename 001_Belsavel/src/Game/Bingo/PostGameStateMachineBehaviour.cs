/*
 * Wraps up a finished bingo game when the room's animator enters the post-game state. On entry it
 * moves the HUD to post-game mode, ends power-up handling and tells the delegate the game ended.
 * It then passes the result to HandleGameResult, which totals the rewards, updates achievement
 * counters, and queues one completion change event: a plain game, a tournament round or a flash
 * tournament round. HandleGameResult also broadcasts per-stat events and finally applies the
 * rewards. The reward view is shown and kept in a field, and leaving the state dismisses it.
 * Tournament rounds are scored by CalculateRoundScoreForGameResult before their result is
 * recorded.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Belsavel.Core;
using Belsavel.Core.API;
using Belsavel.Core.ChangeEvents;
using Belsavel.Currency;
using Belsavel.Game.API;
using Belsavel.Game.ChangeEvents;
using Belsavel.Game.CrossPromo;
using Belsavel.Game.Events;
using Belsavel.Game.Rewards;
using Belsavel.Game.Tournament;
using Belsavel.Core.AppConstants;
using Belsavel.Core.GameContext;
using Belsavel.Events;
using Belsavel.Rewards;
using Belsavel.UI;

namespace Belsavel.Game.Bingo
{
    public class PostGameStateMachineBehaviour : AppStateMachineBehaviour, IBingoRoomState
    {
        /// <summary>
        /// Animator trigger name set by HandleContinueTapped when the reward view's continue
        /// callback runs.
        /// </summary>
        public const string kRoomPostGameContinue = "PostGameContinue";
        /// <summary>
        /// Reward view shown on state entry, held so HandleStateExitedOrDestroyed can dismiss it;
        /// null before entry and after exit.
        /// </summary>
        private PostGameRewardViewController _viewController = null;

        /// <summary>
        /// Supplies the HUD, power-up controller, game, room and tournament id read in
        /// HandleStateEntered, so it must be set before the state is entered.
        /// </summary>
        public IBingoRoomStateDataSource DataSource { get; set; }

        public IBingoRoomStateDelegate Delegate { get; set; }

        /// <summary>
        /// Builds the room settings the reward view needs from the room and the result, presents
        /// the view immediately and returns it so the caller can dismiss it later.
        /// HandleStateEntered passes its continue handler as callback; tournamentId defaults to
        /// default(TournamentId) for non-tournament games.
        /// </summary>
        public static PostGameRewardViewController ShowPostGameRewardViewController(BingoGameResult gameResult, IRoom room, Action callback, Action viewShownCallback, bool isTournament = false, TournamentId tournamentId = default(TournamentId))
        {
            var config = new PostGameRewardRoomDataConfig {
                RoomId = room.RoomId,
                VoicePrefix = room.VoicePrefix,
                CharacterImageName = room.CharacterImageName,
                CollectionCardImageName = room.CollectionCardImage,
                HasEnergyBet = room.GetGameType().CanBetEnergy,
                IsMegaBingo = room.IsMegaBingo(gameResult.numberOfCardsBingoed),
                IsTournament = isTournament,
                TournamentId = tournamentId
            };

            var viewController = new PostGameRewardViewController(gameResult,
                                                                  config,
                                                                  callback,
                                                                  viewShownCallback);

            PostGameRewardViewController.Present(viewController, ViewPresentation.Immediate);

            return viewController;
        }

        /// <summary>
        /// Turns one game result into lasting effects in a fixed order: sum the rewards, build
        /// power-up usage, bump achievement counters, queue one completion change event chosen by
        /// the tournament id, broadcast the per-stat events, and apply the rewards last. It is
        /// static and takes the room and tournament ids as arguments, so it reads no state held by
        /// this behaviour.
        /// </summary>
        public static void HandleGameResult(BingoGameResult gameResult, int roomId, TournamentId tournamentId)
        {
            //add up experience, currency and power ups seperately for server API
            int experience = 0;
            // Only rewards in the shared constants' CashCurrencyId feed this total, which is sent
            // in CashPerGameEvent; each amount is cast to int before adding.
            int cashReward = 0;
            IEnumerator<IReward> rewardEnumerator = gameResult.rewards.GetEnumerator();
            // Every currency reward, cash or not, is kept here; the list becomes the change
            // event's reward message and, for tournaments, the input to round scoring.
            var rewardedAmounts = new List<CurrencyReward>();
            while (rewardEnumerator.MoveNext()) {
                // Experience rewards add their Count(); rewards of any other type are skipped by
                // both totals but are still applied at the end.
                if (rewardEnumerator.Current is ExperienceReward) {
                    experience += rewardEnumerator.Current.Count();
                }
                else if(rewardEnumerator.Current is CurrencyReward) {
                    var currencyReward = rewardEnumerator.Current as CurrencyReward;
                    rewardedAmounts.Add(currencyReward);
                    if (currencyReward.CurrencyId == GameContextModel<ISharedConstants, SharedConstants>.Instance.CashCurrencyId)
                        cashReward += (int)currencyReward.Amount;
                }
            }

            //track used powerups
            var usedPowerUps = new PowerUpUseListMessage();
            var usedPowerUpMessageList = GetPowerUpUseMessageList(gameResult);
            usedPowerUps.values = usedPowerUpMessageList;

            // Total uses across all power-ups and levels: entries with use counts 2 and 3 give 5,
            // and an empty list leaves it 0.
            int usedPowerUpCount = 0;
            int i = 0;
            for (; i < usedPowerUpMessageList.Length; i++)
                usedPowerUpCount += usedPowerUps.values[i].useCount;

            // Achievement counters are bumped before any change event is queued, in every game
            // mode alike.
            GameContextModel<BingoUserAchievementsMessage, BingoUserAchievements>.Instance.AddToCardsBingoed(gameResult.numberOfCardsBingoed);
            GameContextModel<BingoUserAchievementsMessage, BingoUserAchievements>.Instance.AddToUserDaubs(gameResult.numberOfDaubs);
            GameContextModel<BingoUserAchievementsMessage, BingoUserAchievements>.Instance.AddToCardsPlayed(gameResult.cardsPlayed);

            // Built once from all currency rewards and shared by whichever change event is sent
            // below.
            var rewardedAmountMessage = CurrencyRewardFactory.MakeCurrencyAmountGroupMessage(rewardedAmounts);
            // An invalid tournament id means an ordinary room game; a valid one goes to the flash
            // or the regular tournament path, so exactly one completion event is queued per call.
            if (!tournamentId.IsValid)
            {   
                SendCompleteGameChangeEvent(gameResult, roomId, experience, rewardedAmountMessage, usedPowerUps, usedPowerUpCount);
            }
            else if (tournamentId.IsFlashTournament)
            {
                SendCompleteFlashTournamentGameChangeEvent(gameResult, roomId, tournamentId, experience, rewardedAmounts, rewardedAmountMessage, usedPowerUps, usedPowerUpCount);
            }
            else
            {
                SendCompleteTournamentGameChangeEvent(gameResult, roomId, tournamentId, experience, rewardedAmounts, rewardedAmountMessage, usedPowerUps, usedPowerUpCount);
            }

            // A fresh enumerator is needed because the first loop ran the earlier one to its end;
            // this one is consumed only by the final loop that applies the rewards.
            rewardEnumerator = gameResult.rewards.GetEnumerator();

            //broadcast event for each type of powerup used
            for (i = 0; i < usedPowerUpMessageList.Length; i++)
            {
                // Each entry is one power-up id and level pair from GetPowerUpUseMessageList, so a
                // power-up used at two levels yields two events.
                int powerupId = usedPowerUpMessageList[i].powerUpId;
                int powerUpLevel = usedPowerUpMessageList[i].level;
                int powerUpUseCount = usedPowerUpMessageList[i].useCount;
                EventManager.Broadcast(new PowerUpUseByTypeEvent(powerupId, powerUpLevel, powerUpUseCount));
            }

            // One event per bonus tile id, carrying the daub count stored for that id.
            foreach (int bonusTileId in gameResult.daubedBonusTileList.Keys)
            {
                int daubCount = gameResult.daubedBonusTileList[bonusTileId];
                EventManager.Broadcast(new BonusDaubByTypeEvent(bonusTileId, daubCount));
            }

            // Each win pattern id is broadcast with its stored count; looking the value up again
            // by key gives the same number as enumerator.Current.Value.
            Dictionary<int, int>.Enumerator enumerator = gameResult.winPatternList.GetEnumerator();
            while(enumerator.MoveNext())
                EventManager.Broadcast(new WinPatternGainedEvent(enumerator.Current.Key, gameResult.winPatternList[enumerator.Current.Key]));

            // One rank event per entry of bingoWinCalledNumbers, in list order.
            for(i=0; i< gameResult.bingoWinCalledNumbers.Count; i++)
                EventManager.Broadcast(new BingoWinCalledRankEvent(gameResult.bingoWinCalledNumbers[i]));

            // One event per entry of bingoBallCalledIndices, in list order.
            for (i = 0; i < gameResult.bingoBallCalledIndices.Count; i++)
                EventManager.Broadcast(new BingoBallIndexCalledEvent(gameResult.bingoBallCalledIndices[i]));

            // These totals are tagged with the room id; the cross-promo event below carries no
            // data.
            EventManager.Broadcast(new CardsPlayedEvent(gameResult.cardsPlayed, roomId));
            EventManager.Broadcast(new CashPerGameEvent(cashReward, roomId));
            EventManager.Broadcast(new TotalBingoEvent(gameResult.numberOfBingos, roomId));
            EventManager.Broadcast(new TotalDaubEvent(gameResult.numberOfDaubs, roomId));
            EventManager.Broadcast(new ExperienceGainedEvent(experience, roomId));

            EventManager.Broadcast(new BingoCrossPromoGamePlayedEvent());

            // Rewards are applied only after the change event is queued and every event is
            // broadcast, and every reward in the result is applied, including types not counted
            // above.
            while(rewardEnumerator.MoveNext())
                rewardEnumerator.Current.Apply();
        }

        /// <summary>
        /// Runs when the animator enters this state. It switches timed change-event sending back
        /// on, after RequestAndCountdownStateMachineBehaviour switched it off for the game. It then
        /// ends HUD and power-up play, notifies the delegate, processes the result and shows the
        /// reward view.
        /// </summary>
        protected override void HandleStateEntered()
        {
            ChangeEventController.Instance.cantSendOnTimer = false;

            DataSource.BingoGameHUD.GoToPostBingoGame();

            DataSource.PowerUpController.HandleGameEnded();

            var gameResult = DataSource.BingoGame.Result;

            Delegate.HandleGameEnded();

            // Rewards are applied and events sent here, before the reward view opens.
            HandleGameResult(gameResult, DataSource.Room.RoomId, DataSource.TournamentId);

            // The returned view is kept so leaving the state can dismiss it; HandleContinueTapped
            // moves the animator on when the player continues.
            _viewController = PostGameStateMachineBehaviour.ShowPostGameRewardViewController(gameResult, 
                                                                                             DataSource.Room, 
                                                                                             this.HandleContinueTapped,  // continue callback
                                                                                             this.HandleViewShown, // view is shown callback
                                                                                             DataSource.IsTournament,
                                                                                             DataSource.TournamentId);
        }

        /// <summary>
        /// Flattens the result's power-up usage, a map from power-up id to a count map of level to
        /// use count, into one message per id and level. For example {7: {1: 2, 3: 1}} gives (7, 1,
        /// 2) and (7, 3, 1); no used power-ups gives an empty array.
        /// </summary>
        private static PowerUpUseMessage[] GetPowerUpUseMessageList(BingoGameResult gameResult)
        {
            var messageList = new List<PowerUpUseMessage>();

            Dictionary<int, CountMap<int>>.Enumerator enumerator = gameResult.usedPowerUpList.GetEnumerator();
            while(enumerator.MoveNext())
            {
                int powerUpId = enumerator.Current.Key;

                IEnumerator<KeyValuePair<int, int>> levelMapEnumerator = enumerator.Current.Value.GetEnumerator();
                while(levelMapEnumerator.MoveNext())
                {
                    int level = levelMapEnumerator.Current.Key;
                    PowerUpUseMessage useMessage = new PowerUpUseMessage(powerUpId, level, levelMapEnumerator.Current.Value);
                    messageList.Add(useMessage);
                }
            }

            return messageList.ToArray();
        }

        /// <summary>
        /// Dismisses the reward view if one is showing and clears the field, so a second exit, or a
        /// destroy after exit, does nothing.
        /// </summary>
        protected override void HandleStateExitedOrDestroyed()
        {
            if (_viewController != null)
                _viewController.Dismiss();

            _viewController = null;
        }

        /// <summary>
        /// Continue callback from the reward view; it only sets the animator trigger and leaves the
        /// state change to the animator.
        /// </summary>
        private void HandleContinueTapped()
        {
            AnimatorWrapper.SetTrigger(kRoomPostGameContinue);
        }

        private void HandleViewShown()
        {
        }

        /// <summary>
        /// Queues the ordinary game's completion event carrying the room, experience, reward
        /// amounts, power-up use and the per-game stats from the result; unlike the tournament
        /// variants, nothing is scored here.
        /// </summary>
        private static void SendCompleteGameChangeEvent(BingoGameResult gameResult, int roomId, int experience, GameCurrencyAmountGroupMessage rewardedAmount, PowerUpUseListMessage usedPowerUpMessage, int usedPowerUpCount)
        {
            IChangeEvent changeEvent = new CompleteBingoGameChangeEventMessage(roomId,
                                                                               experience,
                                                                               rewardedAmount,
                                                                               usedPowerUpMessage,
                                                                               gameResult.cardsPlayed,
                                                                               gameResult.numberOfDaubs,
                                                                               gameResult.numberOfCardsBingoed,
                                                                               usedPowerUpCount,
                                                                               gameResult.numberOfBingos,
                                                                               gameResult.daubedBonusTileList,
                                                                               gameResult.winPatternList,
                                                                               gameResult.bingoWinCalledNumbers,
                                                                               gameResult.bingoBallCalledIndices);
            changeEvent.QueueEvent();
        }

        /// <summary>
        /// Scores the round with the tournament's multipliers, records the round result with the
        /// tournament manager, then queues the round completion event. User data is loaded only
        /// after AddRoundResult, so the match count and last match's round count sent are those
        /// read after the result is recorded.
        /// </summary>
        private static void SendCompleteTournamentGameChangeEvent(BingoGameResult gameResult, 
                                                                  int roomId,
                                                                  TournamentId tournamentId,
                                                                  int experience, 
                                                                  List<CurrencyReward> rewardedAmounts, 
                                                                  GameCurrencyAmountGroupMessage rewardedAmountMessage, 
                                                                  PowerUpUseListMessage usedPowerUpMessage, 
                                                                  int usedPowerUpCount)
        {
            var tournamentManager = TournamentManagerFactory.GetManager();
            var tournamentData = tournamentManager.LoadTournamentDataById(tournamentId);
            int roundScore = CalculateRoundScoreForGameResult(tournamentData, gameResult, rewardedAmounts, experience);
            tournamentManager.AddRoundResult(tournamentId, roundScore, gameResult.cardsPlayed);

            var userTournamentData = tournamentManager.LoadUserTournamentDataByTournamentId(tournamentId);
            // The regular tournament event is keyed by tournamentId.Id, whereas the flash variant
            // uses FlashBracketId.
            IChangeEvent changeEvent = new CompleteTournamentRoundChangeEventMessage(tournamentId.Id, 
                                                                                     userTournamentData.MatchData.Count,
                                                                                     userTournamentData.MatchData.GetLast().RoundData.Count,
                                                                                     roundScore,
                                                                                     gameResult.autoDaubCardCount,
                                                                                     roomId,
                                                                                     experience,
                                                                                     rewardedAmountMessage,
                                                                                     usedPowerUpMessage,
                                                                                     gameResult.cardsPlayed,
                                                                                     gameResult.numberOfDaubs,
                                                                                     gameResult.numberOfCardsBingoed,
                                                                                     usedPowerUpCount,
                                                                                     gameResult.numberOfBingos,
                                                                                     gameResult.daubedBonusTileList,
                                                                                     gameResult.winPatternList,
                                                                                     gameResult.bingoWinCalledNumbers,
                                                                                     gameResult.bingoBallCalledIndices);
            changeEvent.QueueEvent();
        }

        /// <summary>
        /// Same flow as SendCompleteTournamentGameChangeEvent, but through the flash tournament
        /// manager and with the event keyed by the bracket id.
        /// </summary>
        private static void SendCompleteFlashTournamentGameChangeEvent(BingoGameResult gameResult, 
                                                                       int roomId,
                                                                       TournamentId tournamentId,
                                                                       int experience, 
                                                                       List<CurrencyReward> rewardedAmounts, 
                                                                       GameCurrencyAmountGroupMessage rewardedAmountMessage, 
                                                                       PowerUpUseListMessage usedPowerUpMessage, 
                                                                       int usedPowerUpCount)
        {
            var tournamentManager = FlashTournamentManagerFactory.GetManager();

            // A potential bracket id is replaced locally by the first active flash tournament's
            // id, so the round is scored and recorded against that tournament rather than the id
            // passed in.
            if (tournamentId.IsPotentialFlashTournamentBracket)
            {
                var activeTournaments = tournamentManager.GetActiveTournaments();
                tournamentId = activeTournaments.GetFirst().TournamentId;
            }

            var tournamentData = tournamentManager.LoadTournamentDataById(tournamentId);
            int roundScore = CalculateRoundScoreForGameResult(tournamentData, gameResult, rewardedAmounts, experience);
            tournamentManager.AddRoundResult(tournamentId, roundScore, gameResult.cardsPlayed);

            var userTournamentData = tournamentManager.LoadUserTournamentDataByTournamentId(tournamentId);
            IChangeEvent changeEvent = new CompleteFlashTournamentRoundChangeEventMessage(tournamentId.FlashBracketId, 
                                                                                          userTournamentData.MatchData.Count,
                                                                                          userTournamentData.MatchData.GetLast().RoundData.Count,
                                                                                          roundScore,
                                                                                          gameResult.autoDaubCardCount,
                                                                                          roomId,
                                                                                          experience,
                                                                                          rewardedAmountMessage,
                                                                                          usedPowerUpMessage,
                                                                                          gameResult.cardsPlayed,
                                                                                          gameResult.numberOfDaubs,
                                                                                          gameResult.numberOfCardsBingoed,
                                                                                          usedPowerUpCount,
                                                                                          gameResult.numberOfBingos,
                                                                                          gameResult.daubedBonusTileList,
                                                                                          gameResult.winPatternList,
                                                                                          gameResult.bingoWinCalledNumbers,
                                                                                          gameResult.bingoBallCalledIndices);
            changeEvent.QueueEvent();
        }

        /// <summary>
        /// Score is the sum of each currency amount times that currency's multiplier, plus
        /// experience times the experience multiplier, plus, for each winning card, its
        /// bingoPerCard value times the multiplier for its win rank. Missing MultiplierData makes
        /// every multiplier 1. Example: 100 of a currency at x2, 50 experience at x1 and one
        /// winning card worth 30 at rank multiplier x3 give 200 + 50 + 90 = 340.
        /// </summary>
        private static int CalculateRoundScoreForGameResult(ITournamentRoomData tournamentData, BingoGameResult gameResult, List<CurrencyReward> rewardedAmount, int experience)
        {
            int roundScore = 0;
            for (int i = 0; i < rewardedAmount.Count; i++)
            {
                // Amounts are truncated to int before multiplying.
                int currencyAmount = (int)rewardedAmount[i].Amount;
                int currencyMultiplierForTournament = (tournamentData.MultiplierData == null) ? 1 : tournamentData.MultiplierData.GetMultiplierForCurrency(rewardedAmount[i].CurrencyId);
                roundScore += currencyMultiplierForTournament * currencyAmount;
            }

            int experienceMultiplierForTournament = (tournamentData.MultiplierData == null) ? 1 : tournamentData.MultiplierData.ExperienceMultiplier;
            roundScore += experienceMultiplierForTournament * experience;

            // bingoWinCalledCardIndices and bingoWinCalledNumbers are read in step at index i, so
            // the numbers list must be at least as long as the card index list, and every card
            // index must be a valid index into bingoPerCard.
            for (int i = 0; i < gameResult.bingoWinCalledCardIndices.Count; i++)
            {
                int cardIndex = gameResult.bingoWinCalledCardIndices[i];
                int cashPerCardIndex = gameResult.bingoPerCard[cardIndex];
                int bingoRankMultiplierForTournament = (tournamentData.MultiplierData == null) ? 1 : tournamentData.MultiplierData.GetMultiplierForRank(gameResult.bingoWinCalledNumbers[i]);
                roundScore += cashPerCardIndex * bingoRankMultiplierForTournament;
            }

            return roundScore;
        }
    }
}
