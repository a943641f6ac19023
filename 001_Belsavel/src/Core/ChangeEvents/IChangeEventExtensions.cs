/*
 * Lets any change event queue itself on the ChangeEventController singleton.
 */
namespace Belsavel.Core.ChangeEvents {

	public static class IChangeEventExtensions {

		public static void QueueEvent(this IChangeEvent changeEvent) {
			ChangeEventController.Instance.AddChangeEvent(changeEvent);
		}
	}
}
