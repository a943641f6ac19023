/*
 * Decides whether social platform sign-in may start without the player asking, using a flag in the
 * shared app constants.
 */
using UnityEngine;

using Belsavel.Core;
using Belsavel.Core.SocialSignOn;
using Belsavel.Core.API;
using Belsavel.UI;

namespace Belsavel.Social
{
    public class SocialPlatformAuthenticationHelper : ISocialPlatformAuthenticationHelper
    {
        public SocialPlatformAuthenticationHelper ()
        {
        }

        public void Cleanup()
        {

        }

        public bool CanAuthenticateAutomatically()
        {
            // IsAvailable is checked first, so the constants Instance is read only when it exists.
            return Core.AppConstants.SharedConstants.IsAvailable() && GameContextModel<Core.AppConstants.ISharedConstants,Core.AppConstants.SharedConstants>.Instance.AutomaticLoginToSocialPlatform;
        }
    }
}
