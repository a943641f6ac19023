/*
 * An observer that gets new values along with the observed property's value, and names the
 * property it watches.
 */
using System;

namespace Belsavel.Core
{
    public interface IPropertyObserver<in T>
    {
        void OnCompleted();
        void OnError(Exception exception);
		void OnNext(T value, object propertyValue);

		string GetObservedProperty();
    }
}
