/*
 * Sends a flash tournament leaderboard request through StormAPI.Instance, throttled by a static
 * timestamp, and relays the outcome to an optional observer. The constructor is private, so each
 * accepted MakeRequest call builds its own handler around the caller's observer. The _lastRequest
 * stamp is shared by every call made through this class.
 */
using Belsavel.Core;
using Belsavel.Core.API;
using Belsavel.Game.API;

namespace Belsavel.Game
{
    public class GetFlashTournamentLeaderboardApiRequestHandler : IAPIRequestObserver
    {
        private const long kTimeout = 5;
        private const string kFeatureName = "GetFlashTournamentLeaderboard";

        private static long _lastRequest = 0;

        private IAPIRequestObserver _chainedObserver;
        private GetFlashTournamentLeaderboardApiRequestHandler(IAPIRequestObserver chainedObserver)
        {
            _chainedObserver = chainedObserver;
        }

        public static bool MakeRequest(GetFlashTournamentLeaderboardMessage msg, IAPIRequestObserver chainedObserver = null)
        {
            long now = TimeUtils.Now;
            // Strictly greater: with _lastRequest at 100, a call at 105 has a gap of 5 and returns
            // false without sending, while a call at 106 goes out.
            if(now - _lastRequest > kTimeout)
            {
                StormAPI.Instance.PerformRequest(msg, new GetFlashTournamentLeaderboardApiRequestHandler(chainedObserver));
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
            // The breadcrumb is written only when the response carries an ErrorMessage, but the
            // chained observer is told either way.
            if (response.ErrorMessage != null)
                CrashReporterController.Instance.LeaveBreadcrumb("API Error:" + response.ErrorMessage.message);

            if (_chainedObserver != null)
                _chainedObserver.OnAPIRequestError(request, response);
        }

        #endregion
    }
}
