/*
 * Ordered list of change events that numbers each added event with the next version. That is the
 * version after the last event, or BaseChangeEventVersion when the queue is empty. The copy
 * constructor and AddEventsFromQueue go through AddChangeEvent, so merged events are renumbered
 * consecutively from the receiving queue's base. AddChangeEventWithoutVersionChange appends as-is
 * and keeps cached versions. Enumeration stops at the first null entry.
 */
using System.Collections;
using System.Collections.Generic;
using Belsavel.Core.Protobuf;
using System;
using Belsavel.Core;
using Belsavel.S8Log;

namespace Belsavel.Core.ChangeEvents {
	
	[Serializable]
	public class ChangeEventQueue : IEnumerable<IChangeEvent> {

		public uint NextChangeEventVersion {
			get { 
				if (IsEmpty)
					return BaseChangeEventVersion;
				// Example: an empty queue with base 5 gives 5, and a queue ending at v7 gives 8.
				return _queue.GetLast().ChangeEventMessage.version + 1;
			}
		}
		
		public uint BaseChangeEventVersion { get; private set; }
		
		public string VersionDescription {
			get {
				if (IsEmpty)
					return string.Format("(empty) v{0}", BaseChangeEventVersion);
				return string.Format("v{0}-v{1}", _queue.GetFirst().ChangeEventMessage.version, _queue.GetLast().ChangeEventMessage.version);
			}
		}
		
		public bool IsEmpty { get { return _queue.IsEmpty(); } }
		
		List<IChangeEvent> _queue;

		protected ChangeEventQueue() {
			_queue = new List<IChangeEvent>();
		}
		
		public ChangeEventQueue(uint changeEventVersion) : this() {
			BaseChangeEventVersion = changeEventVersion;
		}
		
		public ChangeEventQueue(ChangeEventQueue otherQueue) : this(otherQueue.BaseChangeEventVersion) {
			if (otherQueue == null)
				throw new Exception("Adding events from null queue");
			AddEventsFromQueue(otherQueue);
		}
		
		public void AddChangeEvent(IChangeEvent changeEvent) {
			// Null events and events without a message are reported to the S8Log tracker and not
			// added.
			if(changeEvent != null && changeEvent.ChangeEventMessage == null){
				ChangeEventControllerS8LogTracker.SendChangeEventControllerS8LogTrackData(System.Environment.StackTrace, changeEvent.GetType().FullName);
				return;
			}else if(changeEvent == null){
				ChangeEventControllerS8LogTracker.SendChangeEventControllerS8LogTrackData(System.Environment.StackTrace, string.Empty);
				return;
			}

			// The event's own message is restamped, so copying a queue changes the version on each
			// copied event.
			changeEvent.ChangeEventMessage.version = NextChangeEventVersion;
			AddChangeEventWithoutVersionChange(changeEvent);
		}
		
		public void AddChangeEventWithoutVersionChange(IChangeEvent changeEvent) {
			_queue.Add(changeEvent);
		}
		
		public void AddEventsFromQueue(ChangeEventQueue otherQueue) {
			foreach (var changeEvent in otherQueue) {
				AddChangeEvent(changeEvent);
			}
		}
		
		public void DiscardChangeEventsBeforeVersion(uint givenVersion) {
			// Removes from the front only, so events must be in ascending order. Discarding below
			// 7 from v5-v8 leaves v7-v8 with base 7; an emptied queue takes the given version as
			// its base.
			while (!IsEmpty && _queue[0].ChangeEventMessage.version < givenVersion)
				_queue.RemoveAt(0);
			if (IsEmpty)
				BaseChangeEventVersion = givenVersion;
			else
				BaseChangeEventVersion = _queue[0].ChangeEventMessage.version;
		}
		
		#region IEnumerable implementation
		public IEnumerator<IChangeEvent> GetEnumerator () {
			foreach (var changeEvent in _queue) {
				if(changeEvent == null){
					// Stops at the first null and skips everything after it, not only the null
					// itself.
					break;
				}
				yield return changeEvent;
			}
		}
		#endregion
		
		#region System.Collections.IEnumerable implementation
		IEnumerator IEnumerable.GetEnumerator () {
			return GetEnumerator();
		}
		#endregion
		
		public SelfDescribingProtobufMessage[] GetSelfDescribedMessageList () {
			var list = new SelfDescribingProtobufMessage[_queue.Count];
			for (var i = 0; i < _queue.Count; i++)
				list[i] = new SelfDescribingProtobufMessage((ISerializableByteArray)_queue[i]);
			
			return list;
		}
		
		public IChangeEvent[] ToArray() {
			return _queue.ToArray();
		}

	}
}
