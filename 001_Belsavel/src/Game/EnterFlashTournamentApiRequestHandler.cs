using Belsavel.Core;
using Belsavel.Core.API;
using Belsavel.Game.API;

namespace Belsavel.Game
{
    /// <summary>
    /// Tells the server that the player entered a flash tournament bracket and forwards the
    /// response to an optional chained observer. The entry is paid for, so it is never throttled.
    /// </summary>
    public class EnterFlashTournamentApiRequestHandler : IAPIRequestObserver
    {
        private IAPIRequestObserver _chainedObserver;

        private EnterFlashTournamentApiRequestHandler(IAPIRequestObserver chainedObserver)
        {
            _chainedObserver = chainedObserver;
        }

        public static void MakeRequest(EnterFlashTournamentMessage msg, IAPIRequestObserver chainedObserver = null)
        {
            StormAPI.Instance.PerformRequest(msg, new EnterFlashTournamentApiRequestHandler(chainedObserver));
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
            if (response != null && response.ErrorMessage != null)
                CrashReporterController.Instance.LeaveBreadcrumb("API Error:" + response.ErrorMessage.message);

            if (_chainedObserver != null)
                _chainedObserver.OnAPIRequestError(request, response);
        }

        #endregion
    }
}
