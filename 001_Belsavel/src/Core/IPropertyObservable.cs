/*
 * An observable whose subscribers are property observers; Subscribe returns a disposable.
 */
using System;

namespace Belsavel.Core {

public interface IPropertyObservable<out T> {
	IDisposable Subscribe (IPropertyObserver<T> observer);
}

}
