/*
 * Lets callers ask whether a social platform can authenticate automatically, and request cleanup.
 */
using Belsavel.Core.API;



namespace Belsavel.Social
{
    public interface ISocialPlatformAuthenticationHelper
    {
        void Cleanup();
        bool CanAuthenticateAutomatically();
    }
}
