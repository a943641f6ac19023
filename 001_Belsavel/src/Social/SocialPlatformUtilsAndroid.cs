/*
 * Google Play Games implementation of the social platform base. Initialize configures and
 * activates Play Games; Authenticate then runs at most one attempt at a time, starts a timeout
 * coroutine and asks Play Games to authenticate, silently unless a prompt was requested. Whichever
 * of the Play Games callback and the timeout finishes first goes through HandleAuthentication,
 * which may retry once with a prompt and otherwise hands the result to the base class status
 * change. Leaderboard, score, achievement and user-name calls do nothing unless Authenticated
 * confirms that the platform id matches the stored social id.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using UnityEngine;
using UnityEngine.SocialPlatforms;

using GooglePlayGames;
using GooglePlayGames.BasicApi;
using GooglePlayGames.BasicApi.SavedGame;

using Belsavel.Core;
using Belsavel.Core.SocialSignOn;
using Belsavel.Core.API;
using Belsavel.UI;

namespace Belsavel.Social
{
    public class SocialPlatformUtilsAndroid : SocialPlatformUtils
    {
        private bool _initialized = false;
        private bool _authenticating = false;
        private bool _isFirstTimeUser = false;

        /// <summary>
        /// Starts true so the first attempt is silent; AuthenticateWithPrompt or a failed silent
        /// attempt sets it to false, and it is never set back in this class.
        /// </summary>
        private bool _attemptSilentLogin = true;
        
        public SocialPlatformUtilsAndroid ()
        {
        }

        public override void Initialize()
        {
            if ( _initialized.Equals( true ) )
            {
                return;
            }

            _initialized = true;

            base.Initialize();

            PlayGamesClientConfiguration config = new PlayGamesClientConfiguration.Builder().Build();

            PlayGamesPlatform.InitializeInstance( config );
            PlayGamesPlatform.Activate();
        }

        public override void AuthenticateWithPrompt()
        {
            _attemptSilentLogin = false;

            Authenticate( false );
        }

        public override void AuthenticateWithFirstTimeUser()
        {
            // _isFirstTimeUser is never cleared here, so it keeps hiding the processing view and
            // keeps the silent-failure retry off for later attempts.
            _isFirstTimeUser = true;

            Authenticate();
        }

        public override void Authenticate( bool automatically = false )
        {
            // Returns early when already signed in with matching ids, when an attempt is in
            // progress, or when an automatic attempt is not allowed.
            if ( Authenticated().Equals( true ) )
            {
                return;
            }

            if ( _authenticating.Equals( true ) )
            {
                return;
            }

            if ( automatically && !CanAuthenticateAutomatically() )
            {
                return;
            }

            _authenticating = true;

            // Only a player-started attempt for a returning user shows the processing view;
            // automatic and first-time attempts run without it.
            if ( automatically.Equals( false ) && !_isFirstTimeUser )
            {
                ProcessingViewController.Present( new ProcessingViewController() );
            }

            DidStartAuthentication();

            CoroutineHelper coroutine = CoroutineHelper.StartCoroutine( AuthenticateTimeout() );

            PlayGamesPlatform.Instance.Authenticate( ( bool success ) => {
                coroutine.Stop();

                // If the timeout already handled this attempt it cleared _authenticating, so a
                // late Play Games result is ignored.
                if ( _authenticating )
                {
                    HandleAuthentication( success );
                }
            }, _attemptSilentLogin );
        }

        private IEnumerator AuthenticateTimeout()
        {
            // The casts drop fractions: at Time.time 12.7 with a timeout of 10, endTime is 22 and
            // the loop ends at 23.0, so the wait lies between the timeout and one second more.
            long endTime = ( long ) Time.time + GameContextModel<Core.AppConstants.ISharedConstants,Core.AppConstants.SharedConstants>.Instance.SocialPlatformAuthenticateTimeOut;

            while ( ( long ) Time.time <= endTime )
            {
                yield return null;
            }
            
            // A timeout reports whatever the platform currently says, with timedOut set so that no
            // retry follows.
            HandleAuthentication( UnityEngine.Social.localUser.authenticated, true );
        }

        private void HandleAuthentication( bool success, bool timedOut = false )
        {
            _authenticating = false;

            // Only a failed silent attempt for a returning user, and not a timeout, retries:
            // silent login is switched off and, if automatic login is allowed, Authenticate(true)
            // tries again with the prompt and without the processing view.
            if ( success.Equals( false ) && _attemptSilentLogin.Equals( true ) && timedOut.Equals( false ) && _isFirstTimeUser.Equals( false ) )
            {
                _attemptSilentLogin = false;

                if ( CanAuthenticateAutomatically() )
                {
                    Authenticate( true );
                }
                else
                {
                    AuthenticationStatusChanged();
                }
            }
            else
            {
                AuthenticationStatusChanged();
            }
        }

        public override bool Authenticated()
        {
            if ( IsSocialPlatformAuthenticated().Equals( false ) )
            {
                return false;
            }

            string socialId = SocialSignOnManager.Instance.GetSocialId( GetNetworkName() );
            string networkId = GetNetworkId();

            // A platform-authenticated player with no stored social id, or with a different one,
            // counts as not authenticated.
            if ( string.IsNullOrEmpty( socialId ) || string.IsNullOrEmpty( networkId ) || socialId.Equals( networkId ).Equals( false ) )
            {
                return false;
            }

            return true;
        }

        public override void ShowLeaderboardUI( string leaderboardName )
        {
            if ( Authenticated().Equals( false ) )
            {
                return;
            }

            PlayGamesPlatform.Instance.ShowLeaderboardUI( leaderboardName );
        }

        public override void ReportScore( long highScore, string leaderboardName, Action<bool> callback )
        {
            // A null leaderboard or an unauthenticated player returns without invoking callback.
            if ( leaderboardName == null )
            {
                return;
            }

            if ( Authenticated().Equals( false ) )
            {
                return;
            }

            UnityEngine.Social.ReportScore( highScore, leaderboardName, callback );
        }

        public override void UnlockAchievement( string achievementName, Action<bool> callback )
        {
            if ( Authenticated().Equals( false ) )
            {
                return;
            }

            // Progress 100 reports the achievement as fully unlocked.
            UnityEngine.Social.ReportProgress( achievementName, 100, callback );
        }

        public override void ShowAchievementUI()
        {
            if ( Authenticated().Equals( false ) )
            {
                return;
            }

            UnityEngine.Social.ShowAchievementsUI();
        }

        public override void SignOut( bool silently = false )
        {
            if ( silently.Equals( false ) )
            {
                ProcessingViewController.Present( new ProcessingViewController() );
            }

            PlayGamesPlatform.Instance.SignOut();

            // The status change that follows reconciles the stored social id with the now
            // signed-out platform.
            AuthenticationStatusChanged();
        }

        public override string GetUserName()
        {
            if ( Authenticated().Equals( false ) )
            {
                return null;
            }

            return UnityEngine.Social.localUser.userName;
        }

        public override string GetNetworkName()
        {
            // This name is the key for every SocialSignOnManager lookup on this platform.
            return "googleplay";
        }
    }
}
