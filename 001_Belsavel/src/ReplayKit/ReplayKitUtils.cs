/*
 * Static replay-recording API in which the availability and recording queries return false and the
 * start, stop, discard and preview calls take no action, so every query reports no recording
 * support.
 */
using UnityEngine;
using Belsavel.S8Log;
namespace Belsavel.ReplayKit
{
    public class ReplayKitUtils
    {
        // Public methods

        // static methods to replace ReplayKitUtils Singleton
        #region Public API

        public static bool IsReplayKitAvailable(int levelId)
        {
            // The level id is accepted but not consulted.
            return false;
        }

        public static bool IsCurrentlyRecording()
        {
            return false;
        }

        public static void StartRecording(bool enableMic)
        {
        }

        public static void StopRecording()
        {
        }

        public static void DiscardRecording()
        {
        }

        public static void StopAndDiscardRecording() 
        {
        }

        public static void ShowReplayPreview()
        {
        }
        #endregion
    }
}
