/*
 * Adapts API request results to two plain callbacks, calling the success or the failure action and
 * ignoring the request and response. Either action may be null, in which case that outcome does
 * nothing.
 */
using System;
using Belsavel.Core.API;

namespace Belsavel.Game
{
	public class ChainedObserver : IAPIRequestObserver
	{
		private Action _successCallback;
		private Action _failureCallback;

		public ChainedObserver(Action successCallback, Action failureCallback)
		{
			_successCallback = successCallback;
			_failureCallback = failureCallback;
		}

		public void OnAPIRequestSuccess(IAPIRequest request, ResponseMessage response)
		{
			if (_successCallback != null)
			{
				_successCallback();
			}
		}

		public void OnAPIRequestError(IAPIRequest request, ResponseMessage response)
		{
			if (_failureCallback != null)
			{
				_failureCallback();
			}
		}
	}
}
