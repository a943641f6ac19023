/*
 * Unpacks a ChangeEventMessageList into change events, casting each contained message and skipping
 * any that unpack to null. A list whose changeEvents is null gives an empty array.
 */
using System.Collections.Generic;
using System.Linq;
using Belsavel.Core.Protobuf;

namespace Belsavel.Core.ChangeEvents {
	public static class ChangeEventMessageListExtensions {

		public static IChangeEvent[] GetChangeEventList(this ChangeEventMessageList list) {
			List<IChangeEvent> changeEventList = new List<IChangeEvent>();
			if (list.changeEvents != null) {
				for (int i = 0; i < list.changeEvents.Length; i++) {
					var changeEvent = (IChangeEvent)(list.changeEvents[i].GetContainedMessage());
					if (changeEvent != null)
						changeEventList.Add(changeEvent);
				}
			}
			return changeEventList.ToArray();
		}
	}
}
