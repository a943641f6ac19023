/*
 * Requests the tournament leaderboards through StormAPI.Instance and hands the response to an
 * optional chained observer. Calls that come too soon after the previous accepted one are refused.
 * This class keeps its own static _lastRequest, so its throttle is independent of the other
 * request handlers.
 */
using Belsavel.Core;
using Belsavel.Core.API;
using Belsavel.Game.API;

namespace Belsavel.Game
{
    public class GetTournamentLeaderboardsApiRequestHandler : IAPIRequestObserver
    {
        private const long kTimeout = 5;
        private const string kFeatureName = "GetTournamentLeaderboards";

        private static long _lastRequest = 0;

        private IAPIRequestObserver _chainedObserver;
        private GetTournamentLeaderboardsApiRequestHandler(IAPIRequestObserver chainedObserver)
        {
            _chainedObserver = chainedObserver;
        }

        public static bool MakeRequest(GetTournamentLeaderboardsMessage msg, IAPIRequestObserver chainedObserver = null)
        {
            long now = TimeUtils.Now;
            // The stamp is updated only on an accepted call, so rejected calls do not push the
            // window forward. A false return means nothing was sent and no callback will come.
            if(now - _lastRequest > kTimeout)
            {
                StormAPI.Instance.PerformRequest(msg, new GetTournamentLeaderboardsApiRequestHandler(chainedObserver));
                _lastRequest = now;
                return true;
            }
            return false;
        }

        #region Handles http response
        public void OnAPIRequestSuccess(
            IAPIRequest request,
            ResponseMessage response)
        {
            if (_chainedObserver != null)
                _chainedObserver.OnAPIRequestSuccess(request, response);
        }

        public void OnAPIRequestError(
            IAPIRequest request,
            ResponseMessage response)
        {
            // Logs the error text as a breadcrumb before forwarding.
            if (response.ErrorMessage != null)
                CrashReporterController.Instance.LeaveBreadcrumb("API Error:" + response.ErrorMessage.message);

            if (_chainedObserver != null)
                _chainedObserver.OnAPIRequestError(request, response);
        }

        #endregion
    }
}
