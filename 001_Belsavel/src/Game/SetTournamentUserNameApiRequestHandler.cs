/*
 * Submits a tournament user name through StormAPI.Instance, throttled by this class's own static
 * _lastRequest stamp, and forwards success or error to the chained observer. MakeRequest returns
 * true only when a request actually went out, which callers use to decide whether to wait for a
 * reply.
 */
using Belsavel.Core;
using Belsavel.Core.API;
using Belsavel.Game.API;

namespace Belsavel.Game
{
    public class SetTournamentUserNameApiRequestHandler : IAPIRequestObserver
    {
        private const long kTimeout = 5;
        private const string kFeatureName = "SetTournamentUserName";

        private static long _lastRequest = 0;

        private IAPIRequestObserver _chainedObserver;
        private SetTournamentUserNameApiRequestHandler(IAPIRequestObserver chainedObserver)
        {
            _chainedObserver = chainedObserver;
        }
        
        public static bool MakeRequest(SetTournamentUserNameMessage msg, IAPIRequestObserver chainedObserver = null)
        {
            long now = TimeUtils.Now;
            if(now - _lastRequest > kTimeout)
            {
                StormAPI.Instance.PerformRequest(msg, new SetTournamentUserNameApiRequestHandler(chainedObserver));
                // The stamp is set after PerformRequest returns, so the next call within kTimeout
                // of now is rejected.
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
            // Unlike the leaderboard handlers, this error path leaves no breadcrumb; the response
            // goes straight to the chained observer.
            if (_chainedObserver != null)
                _chainedObserver.OnAPIRequestError(request, response);
        }

        #endregion
    }
}
