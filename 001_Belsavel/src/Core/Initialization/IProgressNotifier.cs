/*
 * A progress value with events raised on update and on completion, each passing the notifier
 * itself.
 */
using System;

namespace Belsavel.Core.Initialization {

public interface IProgressNotifier {
	event Action<IProgressNotifier> ProgressUpdatedEvent;
	event Action<IProgressNotifier> ProgressCompleteEvent;

	float Progress { get; }
}
}
