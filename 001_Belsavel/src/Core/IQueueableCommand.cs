/*
 * A queued command that invokes the given callback to start the next command.
 */
using System;

namespace Belsavel.Core {
public interface IQueueableCommand {
	void Process(Action doNextProcessCallback);
}
}
