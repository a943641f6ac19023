/*
 * Starts a bingo game for the current room. On entry it reads the card count, auto-daub count and
 * per-card energy bet from the animator, prices the game, and sends one of three start requests
 * with this behaviour as observer: room game, tournament round or flash tournament round. After a
 * request it runs a random countdown that pauses at kGameDataNotReceivedPauseTime with a
 * processing dialog until the server answers. Success hands game data to the delegate and resumes
 * the countdown, whose end sets CountdownComplete. Failure shows an error dialog leading to the
 * lobby and sets RoomIsInactive.
 */
using System;
using Belsavel.Core;
using Belsavel.Core.API;
using Belsavel.Currency;
using Belsavel.Game.API;
using Belsavel.UI;
using UnityEngine;
using Belsavel.Game.Tournament;
using Belsavel.Game.CrossPromo;
using Belsavel.Core.GameContext;
using Belsavel.Core.ChangeEvents;

namespace Belsavel.Game.Bingo
{
    public class RequestAndCountdownStateMachineBehaviour : AppStateMachineBehaviour, IBingoRoomState, IAPIRequestObserver
    {
        /// <summary>
        /// Countdown time at which it pauses to wait for game data; OnAPIRequestSuccess clears this
        /// pause.
        /// </summary>
        public const float kGameDataNotReceivedPauseTime = 5.0f;
        /// <summary>
        /// Floor for the random countdown length: a drawn value of 5 becomes 7, while 10 stays 10.
        /// </summary>
        public const int kMinimumComputedWaitTime = 7;

        /// <summary>
        /// Handler of the last start-game request sent, kept so leaving the state can cancel it;
        /// stays null until a request is made.
        /// </summary>
        private IGenerateAndStartBingoGameApiRequestHandler _handler;

        /// <summary>
        /// Starts as a null-object countdown, so cleanup has an object to work on before a real
        /// countdown exists; replaced by a WaitingCountdown once a request is made and set to null
        /// on exit.
        /// </summary>
        private IWaitingCountdown _waitingCountdown = new NullWaitingCountdown();

        public IBingoRoomStateDataSource DataSource { get; set; }

        public IBingoRoomStateDelegate Delegate { get; set; }

        protected override void HandleStateEntered()
        {
            int autoDaubCount = AnimatorWrapper.GetInteger("AutoDaubCount");
            // A negative auto-daub count from the animator is clamped to 0, so no negative
            // auto-daub cost is priced.
            autoDaubCount = Mathf.Max(autoDaubCount, 0);

            int perCardCost = AnimatorWrapper.GetInteger("EnergyBetPerCard");
            int cardCount = AnimatorWrapper.PopInteger("CardCount");

            // The game cost is the card cost for this count and per-card bet plus the auto-daub
            // cost; it is both spent locally and sent in the request as a currency group message.
            ICurrencyCost cardCost = DataSource.Room.GetCardCostForCardCount(cardCount, perCardCost);
            ICurrencyCost autoDaubCost = DataSource.Room.GetAutoDaubCostForCardCount(autoDaubCount);
            ICurrencyCost gameCost = cardCost.AddCost(autoDaubCost);

            var costGroupMessage = new GameCurrencyAmountGroupMessage();
            costGroupMessage.InitializeFromICurrencyCost(gameCost);

            // Exactly one request path runs: non-tournament rooms, regular tournaments, or flash
            // tournaments.
            var requestMade = false;
            if (!DataSource.IsTournament)
            {
                requestMade = MakeStartBingoGameRequest(cardCount, costGroupMessage, autoDaubCount, perCardCost, gameCost);
            }
            else if (!DataSource.IsFlashTournament)
            {
                requestMade = MakeStartBingoTournamentGameRequest(cardCount, costGroupMessage, autoDaubCount, gameCost);
            }
            else
            {
                requestMade = MakeStartBingoFlashTournamentGameRequest(cardCount, costGroupMessage, autoDaubCount, gameCost);
            }

            // A false result means the failure path has already shown the error dialog and set
            // RoomIsInactive, so no countdown is started.
            if (!requestMade)
                return;

            DataSource.BingoGameHUD.GoToCountDown();

            // The countdown length is drawn between the app constants' minimum and maximum
            // countdown times, truncated to int, then raised to at least kMinimumComputedWaitTime.
            int waitTime = (int)UnityEngine.Random.Range(GameContextModel<AppConstantsMessage, AppConstants>.Instance.MinimumCountdownTime, 
                                                         GameContextModel<AppConstantsMessage, AppConstants>.Instance.MaximumCountdownTime);
            waitTime = System.Math.Max(RequestAndCountdownStateMachineBehaviour.kMinimumComputedWaitTime, waitTime);
            _waitingCountdown = new WaitingCountdown(waitTime, DataSource.Room.CharacterImageName, DataSource.Room.VoicePrefix);
            // The countdown stops at the pause time until OnAPIRequestSuccess clears it and
            // resumes; reaching it first shows the processing dialog.
            _waitingCountdown.PauseAtTime(RequestAndCountdownStateMachineBehaviour.kGameDataNotReceivedPauseTime);
            _waitingCountdown.StartCountingDown();

            // Handlers are detached in HandleFinishedCountdown and on exit.
            _waitingCountdown.FinishedCountdown += HandleFinishedCountdown;
            _waitingCountdown.Paused += HandleCountdownPaused;

            // Timed change-event sending is switched off for the game;
            // PostGameStateMachineBehaviour switches it back on when the game ends.
            ChangeEventController.Instance.cantSendOnTimer = true;
        }

        /// <summary>
        /// Detaches handlers before disposing the countdown so it calls nothing on this behaviour
        /// afterwards, dismisses any processing dialog, and cancels the request if one was sent.
        /// </summary>
        protected override void HandleStateExitedOrDestroyed()
        {
            if (_waitingCountdown != null)
            {
                _waitingCountdown.Paused -= HandleCountdownPaused;
                _waitingCountdown.FinishedCountdown -= HandleFinishedCountdown;
                _waitingCountdown.Dispose();
                _waitingCountdown = null;
            }

            ProcessingViewController.Dismiss();

            if (_handler != null)
                _handler.CancelRequest();
        }

        /// <summary>
        /// Clears CountdownComplete so a trigger left set is not carried into the next pass of the
        /// animator through these states.
        /// </summary>
        protected override void HandleStateExit()
        {
            AnimatorWrapper.ResetTrigger("CountdownComplete");
        }

        /// <summary>
        /// Called when the countdown reaches its pause time before game data arrived; the
        /// processing dialog it shows is dismissed on success, failure or exit.
        /// </summary>
        private void HandleCountdownPaused()
        {
            var controller = new ProcessingViewController("ProcessingViewDialog");
            ProcessingViewController.Present(controller, ViewPresentation.Immediate);
        }

        /// <summary>
        /// Handlers are removed before the trigger so this countdown cannot set CountdownComplete a
        /// second time.
        /// </summary>
        private void HandleFinishedCountdown()
        {
            _waitingCountdown.Paused -= HandleCountdownPaused;
            _waitingCountdown.FinishedCountdown -= HandleFinishedCountdown;

            AnimatorWrapper.SetTrigger("CountdownComplete");
        }

        /// <summary>
        /// Spends the whole cost locally before sending, then sends the room game request including
        /// the client's own currency amounts; always returns true.
        /// </summary>
        private bool MakeStartBingoGameRequest(int cardCount, GameCurrencyAmountGroupMessage costGroupMessage,
                                               int autoDaubCardCount, int energyBetPerCard, ICurrencyCost gameCost)
        {
            CurrencyManagerFactory.GetCurrencyManager().SpendAllCurrency(gameCost);

            var message = new GenerateAndStartBingoGameMessage(DataSource.Room.RoomId,
                                                               cardCount,
                                                               autoDaubCardCount,
                                                               costGroupMessage,
                                                               GameCurrencyAmountGroupExtensions.GetClientCurrencyAmountGroupMessage(),
                                                               energyBetPerCard);

            _handler = GenerateAndStartBingoGameApiRequestHandler.MakeRequest(message, observer: this);

            return true;
        }

        /// <summary>
        /// Returns false with the expired-tournament message and spends nothing when the room is no
        /// longer an active tournament. Otherwise it spends the cost, adds a round to the last
        /// match, pushes provisional scores to the leaderboard and sends the tournament game
        /// request.
        /// </summary>
        private bool MakeStartBingoTournamentGameRequest(int cardCount, GameCurrencyAmountGroupMessage costGroupMessage,
                                                         int autoDaubCardCount, ICurrencyCost gameCost)
        {
            var tournamentManager = TournamentManagerFactory.GetManager();
            if (!tournamentManager.IsRoomIdAnActiveTournament(DataSource.Room.RoomId))
            {
                HandleRequestFailureWithMessage(AppSharedStrings.TournamentHasExpired);
                return false;
            }

            CurrencyManagerFactory.GetCurrencyManager().SpendAllCurrency(gameCost);

            var tournamentData = tournamentManager.LoadTournamentDataById(DataSource.TournamentId);
            TournamentId tournamentId = tournamentData.TournamentId;
            var userTournamentData = tournamentManager.LoadUserTournamentDataByTournamentId(tournamentId);
            // matchNumber is read before the round is added and roundNumber after, so a last match
            // with 2 rounds sends round 3.
            int matchNumber = userTournamentData.MatchData.Count;
            userTournamentData.MatchData.GetLast().AddRound();
            int roundNumber = userTournamentData.MatchData.GetLast().RoundData.Count;
            var scores = userTournamentData.MatchData.GetLast().Scores;
            // The new round's score starts at 0 on the leaderboard: scores [120, 80] become [120,
            // 80, 0].
            var updatedScores = new int[scores.Length + 1];
            scores.CopyTo(updatedScores, 0);
            updatedScores[scores.Length] = 0;
            TournamentLeaderboardManagerLocator.GetManager().UpdatePlayerRank(DataSource.TournamentId.Id, updatedScores, cardCount);

            var message = new GenerateAndStartBingoTournamentGameMessage(tournamentId.Id,
                                                               matchNumber,
                                                               roundNumber,
                                                               DataSource.Room.RoomId,
                                                               cardCount,
                                                               autoDaubCardCount,
                                                               costGroupMessage,
                                                               GameCurrencyAmountGroupExtensions.GetClientCurrencyAmountGroupMessage());

            _handler = GenerateAndStartBingoTournamentGameApiRequestHandler.MakeRequest(message, observer: this);

            return true;
        }

        /// <summary>
        /// Checks activity through the regular tournament manager, updates the flash leaderboard,
        /// then either sends the game request at once or chains it behind a server start of the
        /// flash tournament. Returns true whenever a request was sent or is pending.
        /// </summary>
        private bool MakeStartBingoFlashTournamentGameRequest(int cardCount, GameCurrencyAmountGroupMessage costGroupMessage, 
                                                              int autoDaubCardCount, ICurrencyCost gameCost)
        {
            var tournamentManager = TournamentManagerFactory.GetManager();
            if (!tournamentManager.IsRoomIdAnActiveTournament(DataSource.Room.RoomId))
            {
                HandleRequestFailureWithMessage(AppSharedStrings.TournamentHasExpired);
                return false;
            }

            var tournamentData = tournamentManager.LoadTournamentDataById(DataSource.TournamentId);
            TournamentId tournamentId = tournamentData.TournamentId;
            var userTournamentData = tournamentManager.LoadUserTournamentDataByTournamentId(tournamentId);
            // No match data yields an empty score list, so the leaderboard gets [0].
            var scores = (userTournamentData.MatchData == null || userTournamentData.MatchData.Count == 0) ? new int[] { } : userTournamentData.MatchData.GetLast().Scores;
            var updatedScores = new int[scores.Length + 1];
            scores.CopyTo(updatedScores, 0);
            updatedScores[scores.Length] = 0;
            FlashTournamentLeaderboardManagerLocator.GetManager().UpdatePlayerRank(DataSource.TournamentId.FlashBracketId, updatedScores, cardCount);

            // With no match yet, or an empty last match not yet paid (the hub's replay pays its match),
            // the flash tournament is started on the server first, and the game request is chained to
            // run only after that start succeeds.
            if (userTournamentData.MatchData.Count == 0 || (userTournamentData.MatchData.GetLast().RoundData.Count == 0 && !userTournamentData.MatchData.GetLast().IsPaid))
            {
                //delegates to send both tournament AND flash tournament request
                Action startFlashTournamentRequestAction = () => ExecuteStartBingoFlashTournamentGameRequest(DataSource.Room.RoomId, cardCount, autoDaubCardCount, costGroupMessage, gameCost);

                // On start success the chained action sends the game request; on failure
                // OnAPIRequestError runs with no response, which shows the generic bad-data
                // message.
                var observer = new ChainedObserver(startFlashTournamentRequestAction, () => OnAPIRequestError(null, null));
                // A start that fails at once is reported the same way and returns false, so no
                // countdown starts.
                if (!FlashTournamentManagerFactory.GetManager().StartTournament(tournamentId, userTournamentData.CurrentMatchNumber, observer))
                {
                    OnAPIRequestError(null, null);
                    return false;
                }
            }
            else
            {
                ExecuteStartBingoFlashTournamentGameRequest(DataSource.Room.RoomId, cardCount, autoDaubCardCount, costGroupMessage, gameCost);
            }

            return true;
        }

        /// <summary>
        /// Spends the cost, starts a new match when there is none or the last one already has 3
        /// rounds, then adds the round and sends the game request. A failed synchronous start
        /// shows the error and returns without a request.
        /// </summary>
        private void ExecuteStartBingoFlashTournamentGameRequest(int roomId, int cardCount, int autoDaubCardCount, GameCurrencyAmountGroupMessage costGroupMessage, ICurrencyCost gameCost)
        {
            CurrencyManagerFactory.GetCurrencyManager().SpendAllCurrency(gameCost);

            // Tournament data is looked up by room id here, not by the data source's tournament
            // id.
            var tournamentData = FlashTournamentManagerFactory.GetManager().LoadTournamentDataByRoomId(roomId);
            var userTournamentData = FlashTournamentManagerFactory.GetManager().LoadUserTournamentDataByTournamentId(tournamentData.TournamentId);

            int matchNumber = userTournamentData.CurrentMatchNumber;
            // A match holds up to 3 rounds: with no match, or with a last match of 3 or more
            // rounds, a new match is started before the round is added.
            if (userTournamentData.MatchData.Count == 0 || userTournamentData.MatchData.GetLast().RoundData.Count >= 3)
            {
                //delegates to send both tournament AND flash tournament request
                if (!FlashTournamentManagerFactory.GetManager().StartTournament(userTournamentData.TournamentId, matchNumber))
                {
                    OnAPIRequestError(null, null);
                    return;
                }
            }

            // Counted before AddRound, so a last match with 2 rounds gives round 3.
            int roundNumber = userTournamentData.MatchData.GetLast().RoundData.Count + 1;
            var roundData = userTournamentData.MatchData.GetLast().AddRound();
            roundData.CardsPlayed = cardCount;

            var gameMessage = new GenerateAndStartBingoFlashTournamentGameMessage(FlashTournamentManagerFactory.GetManager().EventId,
                                                                                  userTournamentData.TournamentId.FlashBracketId,
                                                                                  matchNumber,
                                                                                  roundNumber,
                                                                                  roomId,
                                                                                  cardCount,
                                                                                  autoDaubCardCount,
                                                                                  costGroupMessage,
                                                                                  GameCurrencyAmountGroupExtensions.GetClientCurrencyAmountGroupMessage());

            // After a third round is built, the match number advances so the next game starts a
            // new match; the message already carries the number read before the increment.
            if (roundNumber >= 3)
                userTournamentData.CurrentMatchNumber += 1;

            _handler = GenerateAndStartBingoFlashTournamentGameApiRequestHandler.MakeRequest(gameMessage, observer: this);
        }

        /// <summary>
        /// Called by the request handler on success. Dismisses any processing dialog and passes the
        /// game data held in the game context to the delegate. It then clears the countdown's pause
        /// time and resumes it, so the countdown can run on to CountdownComplete.
        /// </summary>
        public void OnAPIRequestSuccess(IAPIRequest request, ResponseMessage response)
        {
            ProcessingViewController.Dismiss();

            Delegate.HandleGameDataReceived(GameContextModel<GameDataMessage, BingoGameData>.Instance.GameData);

            if (_waitingCountdown != null)
            {
                _waitingCountdown.ClearStoredTimeToPauseAt();
                _waitingCountdown.Resume();
            }
        }

        /// <summary>
        /// Uses the server's error text when the response carries one, otherwise the localized
        /// API_CALL_BAD_DATA string; the flash tournament start path calls it with both arguments
        /// null.
        /// </summary>
        public void OnAPIRequestError(IAPIRequest request, ResponseMessage response)
        {
            string message;
            if (response != null && response.ErrorMessage != null)
                message = response.ErrorMessage.message;
            else
                message = GameContextModel<AppStringsMessage, AppStrings>.Instance.StringForKey("API_CALL_BAD_DATA");

            HandleRequestFailureWithMessage(message);
        }

        /// <summary>
        /// Shared failure path: dismisses any processing dialog, shows an error dialog whose
        /// continue button goes to the lobby, sets RoomIsInactive and disposes the countdown.
        /// </summary>
        private void HandleRequestFailureWithMessage(string errorMsg)
        {
            ProcessingViewController.Dismiss();

            var dialogController = new MessageViewController(AppSharedStrings.GeneralErrorMessageHeader, errorMsg, "MessageDialog",
                                                             AppSharedStrings.GeneralTextContinue, string.Empty, GoToLobby, null,
                                                             cancelOnDeviceCancel: false);
            MessageViewController.Present(dialogController, ViewPresentation.Immediate);

            AnimatorWrapper.SetTrigger("RoomIsInactive");

            if (_waitingCountdown != null)
                _waitingCountdown.Dispose();
        }

        private void GoToLobby()
        {
            ApplicationController.Instance.GoToLobby();
        }
    }
}
