/*
 * A covariant observable whose Subscribe returns a disposable subscription.
 */
using System;

namespace Belsavel.Core {

public interface IObservable<out T> {
	IDisposable Subscribe (IObserver<T> observer);	
}

}
