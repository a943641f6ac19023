/*
 * Ties the game's screen resolution to a reference resolution read from SharedConstants.
 * Initialize records the starting screen size and full-screen flag once. FinishInitialization then
 * loads the reference size, the match-to-height flag and a minimum downsize factor, and applies
 * them. RefreshResolution scales the start size down so the matched side equals the reference
 * side, never below the minimum factor, and otherwise keeps the start size. When the target size
 * differs, cameras are paused and enabled canvases are turned off, and both return two frames
 * after Screen.SetResolution.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using Belsavel.Core.AppConstants;

namespace Belsavel.Core
{
    public static class MatchReferenceResolutionManager
    {
        public static readonly Vector2 kMaxVector2 = new Vector2(float.MaxValue, float.MaxValue);
        /// <summary>
        /// This reports float.MaxValue on both axes until FinishInitialization stores a reference
        /// size.
        /// </summary>
        public static Vector2 kReferenceResolution { get { return _referenceResolution ?? kMaxVector2; } }
        public static Vector2 kStartResolution;
        public static bool kStartedFullScreen;
        
        private static bool _initialized;
        private static bool _matchToReferenceResolutionHeight;
        private static float _minDownsizePercentage;
        
        /// <summary>
        /// Null means FinishInitialization has not stored a size yet. Until then RefreshResolution
        /// returns at once, so setting MatchReferenceResolution earlier only stores the flag.
        /// </summary>
        private static Vector2? _referenceResolution = null;
        private static bool _matchReferenceResolution = false;
        
        private static CoroutineHelper _clearCoroutine;
        
        /// <summary>
        /// These are canvases switched off during a resolution change and waiting to be switched
        /// back on. Because this is a set, a canvas collected twice is listed once.
        /// </summary>
        private static HashSet<Behaviour> _behavioursToReenable = new HashSet<Behaviour>();
        
        public static bool MatchReferenceResolution
        {
            get { return _matchReferenceResolution; }
            set
            {
                if (_matchReferenceResolution == value)
                    return;
                
                _matchReferenceResolution = value;
                RefreshResolution();
            }
        }
        
        public static void Initialize()
        {
            if (_initialized)
                return;
            
            Resolution startResolution = Screen.currentResolution;
            // Later calls return early, so kStartResolution keeps the size seen on the first call.
            kStartResolution = new Vector2( startResolution.width, Screen.currentResolution.height );
            kStartedFullScreen = Screen.fullScreen;
            _initialized = true;
        }
        
        public static void FinishInitialization()
        {
            if ( !GameContextModel<ISharedConstants, SharedConstants>.Instance.HasData() )
            {
                UnityEngine.Debug.LogError("FinishInitialization - no data in SharedConstants!");
                return;
            }

            _matchToReferenceResolutionHeight = GameContextModel<ISharedConstants, SharedConstants>.Instance.MatchToReferenceResolutionHeight;
            _minDownsizePercentage = GameContextModel<ISharedConstants, SharedConstants>.Instance.MinDownsizePercentage;
            _referenceResolution = new Vector2(GameContextModel<ISharedConstants, SharedConstants>.Instance.ReferenceResolutionWidth,
                                              GameContextModel<ISharedConstants, SharedConstants>.Instance.ReferenceResolutionHeight);
            // The setter refreshes only when the flag changes, so the explicit call below makes
            // sure the new reference size is applied even when the flag is unchanged.
            MatchReferenceResolution = GameContextModel<ISharedConstants, SharedConstants>.Instance.MatchReferenceResolution;
            
            RefreshResolution();
        }
        
        private static void RefreshResolution()
        {
            if (_referenceResolution == null)
                return;
            
            int width = 0;
            int height = 0;
            
            // If the reference resolution is portrait and our start resolution is landscape then we need to flip things
            // as it's important that we match a resolution in our game dimension (i.e. portrait)
            Vector2 startResolution = kStartResolution;
            
            // The start size is swapped when its taller-than-wide test disagrees with the portrait
            // flag. For a portrait game, 1920x1080 becomes 1080x1920 and 1080x1920 stays.
            bool startResolutionIsLandscape = startResolution.y > startResolution.x;
            if ( startResolutionIsLandscape != DeviceUtils.IsGamePortraitOrientation() )
                startResolution = startResolution.FlipXY();
            
            if ( MatchReferenceResolution )
            {
                Vector2 referenceResolution = kReferenceResolution;
                
                bool matchToHeight = _matchToReferenceResolutionHeight;
                bool referenceResolutionIsLandscape = referenceResolution.y > referenceResolution.x;
                
                // The reference gets the same swap test. Since its axes swap, the matched side
                // swaps too, so the same edge of the screen is compared.
                if ( referenceResolutionIsLandscape != DeviceUtils.IsGamePortraitOrientation() )
                {
                    referenceResolution = referenceResolution.FlipXY();
                    matchToHeight = !matchToHeight;
                }
                
                // Calculate new resolution
                float matchingResolutionDimension = !matchToHeight ? referenceResolution.x : referenceResolution.y;
                float startResolutionDimension = !matchToHeight ? startResolution.x : startResolution.y;
                float startInverseResolutionDimension = !matchToHeight ? startResolution.y : startResolution.x;

                // If it's smaller, we don't do anything
                if ( startResolutionDimension > matchingResolutionDimension )
                {
                    float downSizePercentage = matchingResolutionDimension / startResolutionDimension;
                    
                    // If the downsize percentage reaches below the safety threshold, limit it
                    if ( downSizePercentage < _minDownsizePercentage )
                        downSizePercentage = _minDownsizePercentage;

                    // The casts truncate, so fractional sizes round down.
                    int newImportantResolution = (int) (startResolutionDimension * downSizePercentage);
                    int newInverseResolution = (int) (startInverseResolutionDimension * downSizePercentage);

                    if ( matchToHeight )
                    {
                        width = newInverseResolution;
                        height = newImportantResolution;
                    }
                    else
                    {
                        width = newImportantResolution;
                        height = newInverseResolution;
                    }
                }
                else
                {
                    width = (int) startResolution.x;
                    height = (int) startResolution.y;
                }
            }
            else
            {
                width = (int) startResolution.x;
                height = (int) startResolution.y;
            }

            // Nothing happens when the screen already has the target size, so a repeat call
            // doesn't pause cameras again.
            if ( Screen.width != width || Screen.height != height )
            {
                // A change still waiting for its two-frame delay is finished first, re-enabling
                // its canvases and resuming cameras, so the new change starts with an empty list.
                EnableAndClearAllCachedBehaviours();

                // Pause all cameras
                CameraUtils.PauseAllCameras(null);
                
                // Hide all canvases (basically UI) momentarily so that Unity won't make new objects for them at the wrong
                // resolution. Canvases already disabled are left out, so they stay hidden after.
                _behavioursToReenable.UnionWith( UnityEngine.Object.FindObjectsOfType<Canvas>().Where( canvas => canvas.enabled ) );
            
                foreach ( Behaviour behaviour in _behavioursToReenable )
                {
                    behaviour.enabled = false;
                }
                
                Screen.SetResolution( width, height, kStartedFullScreen );
                // The handle is kept so a newer change can stop this coroutine in
                // EnableAndClearAllCachedBehaviours before it runs.
                _clearCoroutine = CoroutineHelper.StartCoroutine( EnableAndClearAllCachedBehavioursAfterTwoFrames() );
            }
        }

        private static IEnumerator EnableAndClearAllCachedBehavioursAfterTwoFrames()
        {
            // Each yield waits one frame, so canvases and cameras come back on the second frame
            // after SetResolution.
            yield return null;
            yield return null;
            EnableAndClearAllCachedBehaviours();
        }
        
        private static void EnableAndClearAllCachedBehaviours()
        {
            if ( _clearCoroutine != null )
            {
                _clearCoroutine.Stop();
                _clearCoroutine = null;
            }

            // Reenable behaviours
            foreach ( Behaviour behaviour in _behavioursToReenable )
            {
                // Canvases destroyed in the meantime compare equal to null in Unity and are
                // skipped.
                if ( behaviour != null )
                    behaviour.enabled = true;
            }
            
            _behavioursToReenable.Clear();

            CameraUtils.ResumeAllCameras(null);
        }
    }
}
