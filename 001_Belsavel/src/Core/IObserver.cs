/*
 * A contravariant observer that receives values, an error and completion.
 */
using System;

namespace Belsavel.Core {

public interface IObserver<in T> {
	void OnCompleted();
	void OnError (Exception exception);
	void OnNext (T value);
}

}
