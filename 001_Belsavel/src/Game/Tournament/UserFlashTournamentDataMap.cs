/*
 * Holds the current user's flash tournament as a game-context model. Each data update rebuilds a
 * UserFlashTournamentData and a UserFlashTournamentRoomData from the same message and remembers
 * the previous bracket's name and colour. When an already-active tournament's end time or room
 * changes, it flags the change. Getters fall back to -1, empty strings, false or shared null
 * objects when no data has arrived. Game-context updates, level changes and app resume restart a
 * single refresh timer, capped at kUpdateTime. Once the bracket end has passed, the timer
 * broadcasts an expiry event and asks the server for new data, retrying after 5 if the request
 * can't be made.
 */
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Core.Protobuf;
using Belsavel.Core.GameContext;
using Belsavel.Events;
using Belsavel.Game.API;
using Belsavel.Game.Events;
using Belsavel.Rewards;
using UnityEngine;
using Belsavel.Game.Tournament;

namespace Belsavel.Game.Tournament
{
    public class UserFlashTournamentDataMap : GameContextModel<UserFlashTournamentDataMessage>
    {
        /// <summary>
        /// Cap on the refresh delay: the timer fires no later than this even when the end is far
        /// off, and on firing it reschedules, so eligibility and end time are rechecked regularly.
        /// </summary>
        private const long kUpdateTime = 10;
        private UserFlashTournamentData _data;
        private UserFlashTournamentRoomData _roomData;
        /// <summary>
        /// Only one timer is kept; StartRefreshCoroutineIfNecessary stops the previous one before
        /// it starts another.
        /// </summary>
        private CoroutineHelper _refreshCoroutine;
        /// <summary>
        /// Set by HandleDataUpdated and cleared by the next game-context update for this property
        /// that passes the eligibility check, which then broadcasts the change event.
        /// </summary>
        private bool _activeTournmentUpdated;

        /// <summary>
        /// Subscribes to three static sources; HandleOnDispose must remove each one so a disposed
        /// model isn't called back.
        /// </summary>
        public UserFlashTournamentDataMap()
        {
            ApplicationLifecycleUtils.RegisterForApplicationPause(HandleApplicationPauseOrResume);
            GameContextController.OnGameContextUpdated += HandleOnGameContextUpdated;
            UserInfo.OnUserInfoChanged += HandleOnUserInfoChanged;

            this.MostRecentBracketName = string.Empty;
            this.MostRecentBracketNameInnerShadowColor = string.Empty;
        }

        public bool HasActiveFlashTournament
        {
            get
            {
                // Uses the event end time, whereas the data's IsActive and IsExpired use the
                // bracket end times, so the two can disagree.
                return _data != null && TimeUtils.Now < _data.EventEndTime;
            }
        }

        public int TournamentGroupId
        {
            get
            {
                if (_data == null)
                {
                    return -1;
                }
                return _data.TournamentGroupId;
            }
        }

        public TournamentId TournamentId
        {
            get
            {
                if (_data == null)
                {
                    return default(TournamentId);
                }
                return _data.TournamentId;
            }
        }

        public int RoomId
        {
            get
            {
                if (_data == null)
                {
                    return -1;
                }
                return _data.RoomId;
            }
        }

        public string UserName
        {
            get
            {
                if (_data == null)
                {
                    return string.Empty;
                }
                return _data.UserName;
            }
        }

        public int BracketId
        {
            get
            {
                if (_data == null)
                {
                    return -1;
                }
                return _data.BracketId;
            }
        }

        public string BracketName
        {
            get
            {
                if (_data == null)
                {
                    return string.Empty;
                }
                return _data.BracketName;
            }
        }

        public string BracketNameInnerShadowColor
        {
            get
            {
                if (_data == null)
                {
                    return string.Empty;
                }
                return _data.BracketNameInnerShadowColor;
            }
        }

        public bool HasPlayedInEvent
        {
            get
            {
                return _data != null && _data.HasPlayedInEvent;
            }
        }

        public bool HasPlayedInMostRecentTournament
        {
            get
            {
                return _data != null && _data.HasPlayedInMostRecentTournament;
            }
        }

        public bool HasPlayedInFinalBracket
        {
            get
            {
                return _data != null && _data.HasPlayedInFinalBracket;
            }
        }

        public bool HasSeenIntroDialog
        {
            get
            {
                return _data != null && _data.HasSeenIntroDialog;
            }
        }

        public bool HasSeenAlmostExpiredDialog
        {
            get
            {
                return _data != null && _data.HasSeenAlmostExpiredDialog;
            }
        }

        public bool HasSeenExpiredDialog
        {
            get
            {
                return _data != null && _data.HasSeenExpiredDialog;
            }
        }

        public bool HasSeenGrandPrizeDialog
        {
            get
            {
                return _data != null && _data.HasSeenGrandPrizeDialog;
            }
        }

        public bool HasSeenWinPatternDialog
        {
            get
            {
                return _data != null && _data.HasSeenWinPatternDialog;
            }
        }

        public long EventEndTime
        {
            get
            {
                if (_data == null)
                {
                    return 0;
                }
                return _data.EventEndTime;
            }
        }

        /// <summary>
        /// Name and colour of the bracket held before the latest update, not the current one.
        /// </summary>
        public string MostRecentBracketName { get; private set; }

        public string MostRecentBracketNameInnerShadowColor { get; private set; }

        public int EventId
        {
            get
            {
                if (_data == null)
                {
                    return 0;
                }
                return _data.EventId;
            }
        }

        public ITournamentRoomData TournamentRoomData
        {
            get
            {
                if (_data == null)
                {
                    // Shared null objects stand in for missing data, so callers get a usable
                    // object rather than null.
                    return NullTournamentRoom.Instance;
                }
                return _data;
            }
        }

        public IUserTournamentRoomData UserTournamentRoomData
        {
            get
            {
                if (_roomData == null)
                {
                    return NullUserTournamentRoomData.Instance;
                }
                return _roomData;
            }
        }

        private bool ShouldUpdateFlashTournaments
        {
            get
            {
                // True only when data exists, the event end time hasn't been reached, and the
                // user's level unlocks the tournament world; the refresh timer is only started
                // while this holds.
                if (_data == null)
                {
                    return false;
                }
                if (TimeUtils.Now >= this.EventEndTime)
                {
                    return false;
                }
                return WorldManager.Instance.IsUnlocked((int)WorldMap.WorldType.Tournament, GameContextModel<IUserInfoMessage, UserInfo>.Instance.Level);
            }
        }

        protected override void HandleOnDispose()
        {
            ApplicationLifecycleUtils.UnregisterForApplicationPause(HandleApplicationPauseOrResume);
            GameContextController.OnGameContextUpdated -= HandleOnGameContextUpdated;
            UserInfo.OnUserInfoChanged -= HandleOnUserInfoChanged;
        }

        void HandleApplicationPauseOrResume(bool paused)
        {
            // Pausing does nothing; on resume the refresh is rescheduled from the current time.
            if (!paused && _data != null)
            {
                this.StartRefreshCoroutineIfNecessary(0);
            }
        }

        protected override void HandleDataUpdated(UserFlashTournamentDataMessage data)
        {
            // The old end time, room id and bracket name must be read from _data before it is
            // replaced below.
            bool hadData = _data != null;
            long oldEndTime = 0;
            if (hadData)
            {
                oldEndTime = _data.EndTime;
            }
            int oldRoomId = 0;
            if (hadData)
            {
                oldRoomId = _data.RoomId;
            }

            // With no earlier data, the most recent name is empty and the colour is white;
            // otherwise both come from the data being replaced.
            this.MostRecentBracketName = string.Empty;
            this.MostRecentBracketNameInnerShadowColor = "#FFFFFF";

            if (hadData)
            {
                this.MostRecentBracketName = _data.BracketName;
                this.MostRecentBracketNameInnerShadowColor = _data.BracketNameInnerShadowColor;
            }

            _data = new UserFlashTournamentData(data);

            // lets make sure something actually changed before telling them the active one updated
            if (hadData && this.HasActiveFlashTournament)
            {
                // For example, an end time moving from 1000 to 1500 in the same room sets the
                // flag, but a refresh with the same end time and room doesn't.
                if (_data.EndTime != oldEndTime || _data.RoomId != oldRoomId)
                {
                    _activeTournmentUpdated = true;
                }
            }

            // Built from the same message object as _data when it isn't null, so the room data's
            // setters for the seen-dialog flags change what _data's getters return.
            _roomData = new UserFlashTournamentRoomData(data);
        }

        void HandleOnGameContextUpdated(Dictionary<string, object> updatedKeys)
        {
            // Skips updates that don't include this model's property. A flag set while the
            // tournament is ineligible stays set until a later update passes the check.
            if (!updatedKeys.ContainsKey(this.PropertyName))
            {
                return;
            }
            if (!ShouldUpdateFlashTournaments)
            {
                return;
            }
            if (_activeTournmentUpdated)
            {
                _activeTournmentUpdated = false;
                EventManager.Broadcast(new TournamentChangedEvent(_data.TournamentId));
            }
            if (this.HasActiveFlashTournament)
            {
                this.StartRefreshCoroutineIfNecessary(0);
            }
        }

        private void HandleOnUserInfoChanged(UserInfo.UserInfoKeyType keyType)
        {
            // Only level changes matter here, because the level decides whether the tournament
            // world is unlocked.
            if (keyType != UserInfo.UserInfoKeyType.Level)
            {
                return;
            }
            if (_data == null)
            {
                return;
            }
            if (!ShouldUpdateFlashTournaments)
            {
                return;
            }
            if (this.HasActiveFlashTournament)
            {
                this.StartRefreshCoroutineIfNecessary(0);
            }
        }

        /// <summary>
        /// Timer callback. _data is non-null here because the timer only starts while
        /// ShouldUpdateFlashTournaments holds, and _data is never set back to null.
        /// </summary>
        private void UpdateIfNecessary(bool manuallyStopped)
        {
            if (manuallyStopped)
            {
                return;
            }
            if (_data.EndTime > TimeUtils.Now)
            {
                // The bracket hasn't ended, so the timer is just rescheduled; this is how a
                // far-off end is reached in steps of at most kUpdateTime.
                this.StartRefreshCoroutineIfNecessary(0);
            }
            else
            {
                EventManager.Broadcast(new TournamentExpiredEvent(_data.TournamentId));
                // If the request is made, no timer is restarted here; a later game-context update,
                // level change or resume does that.
                if (!UpdateFlashTournamentsApiRequestHandler.MakeRequest(new UpdateFlashTournamentsMessage()))
                {
                    // There was a network error of some kind.  Retry again in a few seconds
                    this.StartRefreshCoroutineIfNecessary(5);
                }
            }
        }

        private void StartRefreshCoroutineIfNecessary(float minDelay = 0f)
        {
            // Any running timer is stopped first, even when no new one starts, so an ineligible or
            // finished tournament stops refreshing.
            if (_refreshCoroutine != null)
            {
                _refreshCoroutine.Stop();
            }
            if (!ShouldUpdateFlashTournaments)
            {
                return;
            }
            long timeRemaining = _data.GetTimeRemaining();
            // Clamps the remaining time into [minDelay, kUpdateTime]: 3 left gives 3, 500 left
            // gives 10, and an end already passed (negative) gives 0, or 5 on the retry path.
            float delay = Mathf.Clamp(timeRemaining, minDelay, kUpdateTime);
            _refreshCoroutine = CoroutineHelper.DoAfterDelay(delay, UpdateIfNecessary);
        }
    }
}
