/*
 * Wraps a bingo event message: scheduling and progress queries go to a LimitedTimeEvent built from
 * the message's eventMessage, display strings and limits are read straight from the message, and
 * one BingoEventTask is built per task entry. All tasks share one user info source, which falls
 * back to UserInfo.Instance when none is passed.
 */
using UnityEngine;
using Belsavel.Core;
using Belsavel.Core.GameContext;
using Belsavel.Currency;
using Belsavel.LimitedTimeEvents;
using System.Collections.Generic;

namespace Belsavel.Game.BingoEvents
{
    public class BingoEvent : ILimitedTimeEvent
    {
        #region Construction
        public BingoEvent (BingoEventMessage message, IUserInfoDataSource userInfoDataSource = null)
        {
            _message = message;
            _limitedTimeEvent = new LimitedTimeEvent(message.eventMessage);
            
            // Passing a source lets callers supply their own payer data; every task built below
            // receives this one instance.
            userInfoDataSource = userInfoDataSource ?? UserInfo.Instance;
            _tasks = new List<BingoEventTask>();
            // A null task array leaves the list empty, so GetTaskCount returns 0.
            if (message.tasks != null)
            {
                for (var i = 0; i < message.tasks.Length; i++)
                {
                    var task = new BingoEventTask(message.tasks[i], userInfoDataSource);
                    _tasks.Add(task);
                }
            }
        }
        #endregion
        
        #region Accessors
        public int EndTime 
        { 
            get { return _limitedTimeEvent.EndTime; }
        }
        
        public int MinLevel 
        { 
            get { return _limitedTimeEvent.MinLevel; }
        }
        
        public int EventId 
        {
            get { return _limitedTimeEvent.EventId; }
        }
        
        public int StartTime 
        {
            get { return _limitedTimeEvent.StartTime; }
        }
        
        /// <summary>
        /// Returns the internal list itself, so changes made through it alter this event's tasks.
        /// </summary>
        public IList<BingoEventTask> Tasks 
        {
            get { return _tasks; }
        }
        
        public string IconImage
        {
            get { return _message.iconImage; }
        }
        
        public int MaxChestPayoutPerGame
        {
            get { return _message.maxChestPayoutPerGame; }
        }
        
        public string BodyTextIncomplete
        {
            get { return _message.bodyTextIncomplete; }
        }
        
        public string BodyTextComplete
        {
            get { return _message.bodyTextComplete; }
        }
        
        public string MysteryPuzzleTableauImage
        {
            get { return _message.tableauImage; }
        }
        #endregion
        
        #region ILimitedTimeEvent implementation
        public bool IsUpcomingEvent ()
        {
            return _limitedTimeEvent.IsUpcomingEvent();
        }
        
        public LimitedTimeEventProgress GetEventProgress ()
        {
            return _limitedTimeEvent.GetEventProgress();
        }
        
        public int GetTaskCount ()
        {
            return _tasks.Count;
        }
        
        /// <summary>
        /// An out-of-range index yields the shared NullLimitedTimeEventTask instead of throwing, so
        /// callers can probe indexes freely.
        /// </summary>
        public ILimitedTimeEventTask GetTaskAtIndex (int taskIndex)
        {
            if (!_tasks.ContainsIndex(taskIndex))
            {
                return NullLimitedTimeEventTask.Instance;
            }
            return _tasks[taskIndex];
        }
        
        public bool IsAlmostExpiredEvent ()
        {
            return _limitedTimeEvent.IsAlmostExpiredEvent();
        }
        
        public bool IsExpiredEvent ()
        {
            return _limitedTimeEvent.IsExpiredEvent();
        }
        
        public bool IsActiveEvent ()
        {
            return _limitedTimeEvent.IsActiveEvent();
        }
        
        public bool HasUserStarted ()
        {
            return _limitedTimeEvent.HasUserStarted();
        }
        #endregion
        
        #region Private
        private BingoEventMessage _message;
        private LimitedTimeEvent _limitedTimeEvent;
        private List<BingoEventTask> _tasks;
        #endregion
    }
}
