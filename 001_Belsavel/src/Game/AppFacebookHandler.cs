/*
 * Provides one lazily created shared handler. Calling Initialize switches off both the login
 * success dialog and the login failure dialog on the shared FacebookManager instance. Initialize
 * only sets flags, so calling it more than once does no harm.
 */
using Belsavel.Core;
using Belsavel.Social;

namespace Belsavel.Game
{
    public class AppFacebookHandler
    {
        private static AppFacebookHandler _instance;

        public AppFacebookHandler()
        {
        }

        public static AppFacebookHandler Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new AppFacebookHandler();
                }
                return _instance;
            }
        }

        public void Initialize()
        {
            FacebookManager.Instance.disableLoginSuccessDialog = true;
            FacebookManager.Instance.disableLoginFailureDialog = true;
        }
    }
}
