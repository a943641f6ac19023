/*
 * Asks the server for flash tournament updates through StormAPI.Instance and relays the response
 * to an optional chained observer. Besides the kTimeout gap kept in the static _lastRequest, the
 * public static IsPerformingRequest flag blocks a new call until the current one reports success
 * or error. The flag also lets other code see that a request is in flight.
 */
using Belsavel.Core;
using Belsavel.Core.API;
using Belsavel.Game.API;

namespace Belsavel.Game
{
    public class UpdateFlashTournamentsApiRequestHandler : IAPIRequestObserver
    {
        public const long kTimeout = 5;
        private const string kFeatureName = "UpdateFlashTournaments";

        private static long _lastRequest = 0;

        public static bool IsPerformingRequest { get; private set; }

        private IAPIRequestObserver _chainedObserver;

        private UpdateFlashTournamentsApiRequestHandler(IAPIRequestObserver chainedObserver)
        {
            _chainedObserver = chainedObserver;
        }

        public static bool MakeRequest(UpdateFlashTournamentsMessage msg, IAPIRequestObserver chainedObserver = null)
        {
            long now = TimeUtils.Now;
            // Both gates must pass: while a request is in flight, a call returns false however
            // long ago _lastRequest was stamped.
            if(!IsPerformingRequest && now - _lastRequest > kTimeout)
            {
                StormAPI.Instance.PerformRequest(msg, new UpdateFlashTournamentsApiRequestHandler(chainedObserver));
                _lastRequest = now;
                IsPerformingRequest = true;
                return true;
            }
            return false;
        }

        #region Handles http response
        public void OnAPIRequestSuccess(
            IAPIRequest request,
            ResponseMessage response)
        {
            IsPerformingRequest = false;
            if (_chainedObserver != null)
                _chainedObserver.OnAPIRequestSuccess(request, response);
        }

        public void OnAPIRequestError(
            IAPIRequest request,
            ResponseMessage response)
        {
            // Cleared before anything else on both outcomes, so a chained observer that calls
            // MakeRequest again is not blocked by the flag.
            IsPerformingRequest = false;

            if (response.ErrorMessage != null)
                CrashReporterController.Instance.LeaveBreadcrumb("API Error:" + response.ErrorMessage.message);

            if (_chainedObserver != null)
                _chainedObserver.OnAPIRequestError(request, response);
        }

        #endregion
    }
}
