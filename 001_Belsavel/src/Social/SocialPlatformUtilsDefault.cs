/*
 * Inactive social platform: every action does nothing, the player is never authenticated, and the
 * user and network names are empty. Initialize does not call the base class, so the
 * processing-view handlers are never subscribed for this instance.
 */
using System;

namespace Belsavel.Social
{
    public class SocialPlatformUtilsDefault : SocialPlatformUtils
    {
        public SocialPlatformUtilsDefault () : base ()
        {
        }

        public override void Initialize()
        {
        }

        public override void AuthenticateWithPrompt()
        {
        }

        public override void AuthenticateWithFirstTimeUser()
        {
        }

        public override void Authenticate( bool automatically = false )
        {
        }

        public override bool Authenticated()
        {
            // Because this is always false, callers that check Authenticated skip every platform
            // feature.
            return false;
        }

        public override void ShowLeaderboardUI( string leaderboardName )
        {
        }

        public override void ReportScore( long highScore, string leaderboardName, Action<bool> callback )
        {
        }

        public override void UnlockAchievement( string achievementName, Action<bool> callback )
        {
        }

        public override void ShowAchievementUI()
        {
        }

        public override void SignOut( bool silently = false )
        {
        }

        public override string GetUserName()
        {
            return string.Empty;
        }

        public override string GetNetworkName()
        {
            return string.Empty;
        }
    }
}
