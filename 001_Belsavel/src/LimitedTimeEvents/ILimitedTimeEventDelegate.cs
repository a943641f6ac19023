/*
 * Every member is either a query or a notice about one ILimitedTimeEvent or event id. They cover
 * participation and eligibility checks, finding the active event, refreshing, queuing dialogs,
 * recording which dialogs were seen, and handling task and event completion. The seen state is
 * passed as an int to SendSeenStateChangeEventMessage but as a LimitedTimeEventDialogSeenState to
 * UpdateEventProgress. It extends IDisposable, so its owner must dispose it.
 */
using System;

namespace Belsavel.LimitedTimeEvents
{
	/// <summary>
	/// The event logic that LimitedTimeEventManager forwards its calls to.
	/// </summary>
	public interface ILimitedTimeEventDelegate : IDisposable
	{
		/// <summary>
		/// The timer icon callbacks get only an event id, so the implementation must find the event
		/// itself.
		/// </summary>
		void HandleTimerIconViewEndTimeReached(int eventId);
		void HandleTimerIconViewHudIconTapped(int eventId);
		bool CanParticipateInEvent(ILimitedTimeEvent myEvent);
		bool IsEligibleForEvent(ILimitedTimeEvent myEvent);
		bool EventEnabledForCurrentUserLevel(ILimitedTimeEvent myEvent);
		bool CanCompleteEvent(ILimitedTimeEvent myEvent);
		bool CanShowEventIcon(ILimitedTimeEvent myEvent);
		ILimitedTimeEvent ActiveEventUserCanParticipateIn();
		ILimitedTimeEvent ActiveEventUserIsEligibleFor();
		void ResetOnLogin();
		void RefreshEventsAndNoticeOnGameContextUpdate();
		void RefreshEvents(bool forceUpdate);
		void SendSeenStateChangeEventMessage(int eventId, int eventDialogSeenState);
		void AddNoticeDialogForEvent(ILimitedTimeEvent myEvent, LimitedTimeEventNoticeType noticeType);
		void OnEventNoticeOKButtonPressed(ILimitedTimeEvent myEvent);
		void OnEventIntroDialogSeen(ILimitedTimeEvent myEvent);
		void OnEventMainDialogSeen(ILimitedTimeEvent myEvent);
		void OnEventAlmostExpiredDialogSeen(ILimitedTimeEvent myEvent);
		void OnEventExpiredDialogSeen(ILimitedTimeEvent myEvent);
		void OnEventCompleteDialogSeen(ILimitedTimeEvent myEvent);
		void AddLockedDialogForEvent(ILimitedTimeEvent myEvent);
		void AddTaskCompleteDialogForEvent(ILimitedTimeEvent myEvent);
		void AddEventCompleteDialogForEvent(ILimitedTimeEvent myEvent);
		void AddConnectionDialogForEvent(ILimitedTimeEvent myEvent);
		void UpdateEventProgress(ILimitedTimeEvent myEvent, LimitedTimeEventDialogSeenState seenState);
		void UpdateEventHUD(bool forceUpdate);
		void HandleTaskCompletedInEvent(ILimitedTimeEvent myEvent);
		void HandleEventCompleted(ILimitedTimeEvent myEvent);
		bool CanCompleteCurrentTaskOfEvent(ILimitedTimeEvent myEvent);
		/// <summary>
		/// Takes an event id, unlike the completion handlers above, which take the event itself.
		/// </summary>
		void CollectEventCompletedRewards(int eventId);
	}
}
