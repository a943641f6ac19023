/*
 * Base for social platform sign-in, leaderboards and achievements, which keeps the platform's
 * signed-in player in step with the social id stored by SocialSignOnManager. Platform subclasses
 * authenticate and then call AuthenticationStatusChanged, which compares the stored id with the
 * platform's id and then signs out of the network, re-enables social sign-on, reports failure, or
 * signs in to the network. Outcomes are announced through static events, and Initialize subscribes
 * handlers so that each success, failure or sign-out dismisses the processing view.
 * _wasAuthenticated carries the previous state between status changes, and _inGameInitiatedSignOut
 * carries a one-shot choice from InGameInitiatedAttemptToSignOut to AttemptToSignOut.
 */
using System;

using UnityEngine;

using Belsavel.Core;
using Belsavel.Core.SocialSignOn;
using Belsavel.Core.API;
using Belsavel.UI;

namespace Belsavel.Social
{
	public abstract class SocialPlatformUtils
    {
        private static SocialPlatformUtils _instance = null;
        private bool _initialized = false;
        /// <summary>
        /// Platform authentication state as of the last status change; HandleSignIn compares it
        /// with the current state to tell a repeat from a new sign-in.
        /// </summary>
        private bool _wasAuthenticated = false;
        /// <summary>
        /// Set by InGameInitiatedAttemptToSignOut and cleared by the next AttemptToSignOut, which
        /// then skips the sign-out attempt step.
        /// </summary>
        private bool _inGameInitiatedSignOut = false;

        /// <summary>
        /// Each event starts with an empty handler, so raising it needs no null check even when no
        /// one has subscribed.
        /// </summary>
        public static event Action OnSocialPlatformAuthenticationStarted = delegate {};
        public static event Action OnSocialPlatformAuthenticationSuccess = delegate {};
        public static event SocialPlatformAuthenticationFailureCallback OnSocialPlatformAuthenticationFailure = delegate {};
        public static event Action OnSocialPlatformAuthenticationSignInStarted = delegate {};
        public static event Action OnSocialPlatformSignOutSuccess = delegate {};
        public static event Action OnSocialPlatformSignOutFailure = delegate {};

        public static SocialPlatformUtils Instance
        {
            get
            {
                // The first access creates the Android implementation, and every later access
                // returns that same object.
                if ( _instance == null )
                {
                    _instance = new SocialPlatformUtilsAndroid();
                }

                return _instance;
            }
        }

        public abstract void AuthenticateWithPrompt();

        public abstract void AuthenticateWithFirstTimeUser();

        public abstract void Authenticate( bool automatically = false );

        public abstract bool Authenticated();

        public abstract void ShowLeaderboardUI( string leaderboardName );

        public abstract void ReportScore( long highScore, string leaderboardName, Action<bool> callback );

        public abstract void UnlockAchievement( string achievementName, Action<bool> callback );

        public abstract void ShowAchievementUI();

        public abstract void SignOut( bool silently = false );

        public abstract string GetUserName();

        public abstract string GetNetworkName();

        /// <summary>
        /// Replaceable through SetSocialPlatformAuthenticationHelper; the default reads the
        /// automatic-login flag from shared constants.
        /// </summary>
        protected ISocialPlatformAuthenticationHelper _authenticationHelper = new SocialPlatformAuthenticationHelper();

        protected SocialPlatformUtils ()
        {
        }

        protected virtual void AuthenticationStatusChanged()
        {
            // HandleAuthenticationChange runs before _wasAuthenticated is updated, so its branches
            // still see the state from before this change.
            HandleAuthenticationChange();

            _wasAuthenticated = Authenticated();
        }

        protected void HandleAuthenticationChange()
        {
            string network = GetNetworkName();
            string socialId = SocialSignOnManager.Instance.GetSocialId( network );
            bool storedIdExists = !string.IsNullOrEmpty( socialId );

            string networkId = GetNetworkId();
            bool hasNoNetworkId = string.IsNullOrEmpty( networkId );
            // True only when the platform reports an id that differs from the stored one: stored
            // "A" with platform "B" gives true, while an empty platform id gives false and is
            // covered by hasNoNetworkId instead.
            bool networkChanged = ( !hasNoNetworkId && !networkId.Equals( socialId ) );

            //attempt to sign out if stored credentials or network credentials no longer exist or have changed
            if ( storedIdExists && ( hasNoNetworkId || networkChanged ) )
            {
                if ( hasNoNetworkId )
                {
                    S8LogSocialSignOnTracker.TrackSocialSignOnEvent(false, "loginFlow", null, "HandleAuthenticationChange", "social platform logout", null, null );
                }
                else if ( networkChanged )
                {
                    S8LogSocialSignOnTracker.TrackSocialSignOnEvent(false, "loginFlow", null, "HandleAuthenticationChange", "social platform credential change", null, null );
                }

                AttemptToSignOut( network );
                return;
            }
            else if ( !storedIdExists && !hasNoNetworkId.Equals( false ) )
            {
                S8LogSocialSignOnTracker.TrackSocialSignOnEvent(false, "loginFlow", null, "HandleAuthenticationChange", "cleared social platform credentials", null, null );

                SocialSignOnManager.Instance.EnableSocialSignOn( network );

                if ( _wasAuthenticated.Equals( true ) )
                {
                    OnSocialPlatformSignOutSuccess();
                    ProcessingViewController.Dismiss();
                    return;
                }
            }
            else if ( SocialSignOnManager.Instance.IsSocialSignOnDisabled( GetNetworkName(), GetNetworkId() ).Equals( true ) )
            {
                OnSocialPlatformAuthenticationFailure( false );
                ProcessingViewController.Dismiss();
                return;
            }

            // Also reached from the branch above when the player was not previously authenticated.
            HandleSignIn();
        }

        public void InGameInitiatedAttemptToSignOut( SocialSignOnManager.SocialSignOutAttemptCallback callback )
        {
            _inGameInitiatedSignOut = true;

            // The attempt step runs only for API version "1.5"; with any other version the flag
            // stays set and the callback is not invoked here.
            if ( GameContextModel<Core.AppConstants.ISharedConstants,Core.AppConstants.SharedConstants>.Instance.SocialSignOnApiVersion.Equals( "1.5" ) )
            {
                SocialSignOnManager.Instance.SocialSignOutAttemptForNetwork( GetNetworkName(), callback );
            }
        }

        public void AttemptToSignOut( string network )
        {
            // Version "1.5" first asks SocialSignOnManager to attempt the sign-out and finishes in
            // HandleSignOutAttempt; an in-game initiated sign-out, or any other version, signs out
            // of the network directly.
            if ( _inGameInitiatedSignOut != true && GameContextModel<Core.AppConstants.ISharedConstants,Core.AppConstants.SharedConstants>.Instance.SocialSignOnApiVersion.Equals( "1.5" ) )
            {
                SocialSignOnManager.Instance.SocialSignOutAttemptForNetwork( network, HandleSignOutAttempt );
            }
            else
            {
                SocialSignOnManager.Instance.SignOutOfNetwork( network, DidLogoutOfSocialPlatform );
            }

            // Cleared after either path, so only the first sign-out following an in-game request
            // skips the attempt.
            _inGameInitiatedSignOut = false;
        }

        public void HandleSignOutAttempt()
        {
            SocialSignOnManager.Instance.SignOutOfNetwork( GetNetworkName(), DidLogoutOfSocialPlatform );
        }

        protected void DidLogoutOfSocialPlatform( bool success, ResponseMessage response )
        {
            if ( success.Equals( true ) )
            {
                // SignOut(true) signs out of the platform without the processing view and re-runs
                // the status change, which sets _wasAuthenticated before the line below overrides
                // it.
                SignOut( true );
                _wasAuthenticated = false; //we need this to behave as if we've never had credentials for when logging back in

                OnSocialPlatformSignOutSuccess();
            }
            else
            {
                OnSocialPlatformSignOutFailure();
            }
        }

        protected void HandleSignIn()
        {
            bool isSocialPlatformAuthenticated = IsSocialPlatformAuthenticated();
            string socialId = SocialSignOnManager.Instance.GetSocialId( GetNetworkName() );

            // Matching previous and current states plus equal stored and platform ids mean the
            // player is already signed in to the network, so success is reported with no network
            // request.
            if ( _wasAuthenticated.Equals( isSocialPlatformAuthenticated ) && !string.IsNullOrEmpty( socialId ) && GetNetworkId().Equals( socialId ) )
            {
                OnSocialPlatformAuthenticationSuccess();
            }
            else if ( isSocialPlatformAuthenticated )
            {
                OnSocialPlatformAuthenticationSignInStarted();

                // The network's reply arrives in DidSignInToSocialPlatform, which turns it into
                // the success or failure event.
                SocialSignOnManager.Instance.SignInToNetwork( GetNetworkName(), GetNetworkId(), DidSignInToSocialPlatform );
            }
            else
            {
                OnSocialPlatformAuthenticationFailure( false );
            }
        }

        protected virtual void DidSignInToSocialPlatform( bool success, ResponseMessage response, bool userCancelled )
        {
            if ( success.Equals( true ) )
            {
                OnSocialPlatformAuthenticationSuccess();
            }
            else
            {
                OnSocialPlatformAuthenticationFailure( userCancelled );
            }
        }

        public virtual string GetNetworkId()
        {
            return UnityEngine.Social.localUser.id;
        }

        public virtual void Initialize()
        {
            // Guarded so the handlers below are subscribed once per instance, not once per call.
            if ( _initialized.Equals( true ) )
            {
                return;
            }

            _initialized = true;

            // Every outcome of a status change dismisses the processing view shown while
            // authenticating or signing out.
            OnSocialPlatformAuthenticationSuccess += HandleAuthenticationStatusChangeCompleted;
            OnSocialPlatformAuthenticationFailure += HandleAuthenticationFailure;
            OnSocialPlatformSignOutSuccess += HandleAuthenticationStatusChangeCompleted;
            OnSocialPlatformSignOutFailure += HandleAuthenticationStatusChangeCompleted;
        }

        private void HandleAuthenticationStatusChangeCompleted()
        {
            ProcessingViewController.Dismiss();
        }

        private void HandleAuthenticationFailure( bool userCancelled )
        {
            HandleAuthenticationStatusChangeCompleted();
        }

        public void SetSocialPlatformAuthenticationHelper( ISocialPlatformAuthenticationHelper authenticationHelper )
        {
            // A null helper is ignored and the current one is kept.
            if ( authenticationHelper == null )
            {
                return;
            }

            // The outgoing helper is cleaned up only when a different instance replaces it, so
            // passing the current one again leaves it intact.
            if ( _authenticationHelper != authenticationHelper )
            {
                _authenticationHelper.Cleanup();
            }

            _authenticationHelper = authenticationHelper;
        }

        protected virtual void DidStartAuthentication()
        {
            OnSocialPlatformAuthenticationStarted();
        }

        protected virtual bool CanAuthenticateAutomatically()
        {
            return _authenticationHelper.CanAuthenticateAutomatically();
        }

        protected virtual bool IsSocialPlatformAuthenticated()
        {
            return UnityEngine.Social.localUser.authenticated;
        }

        /// <summary>
        /// userCancelled is true when the failure came from the player dismissing sign-in;
        /// HandleSignIn and HandleAuthenticationChange always pass false.
        /// </summary>
        public delegate void SocialPlatformAuthenticationFailureCallback( bool userCancelled );
    }
}
