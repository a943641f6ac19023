/*
 * Holds a frame-rate record: the time since tracking began and the FPS bucket array that
 * PerformanceTracker fills on each flush.
 */
using Belsavel.Core;

namespace Belsavel.S8Log
{
    public class FPSClientTrackData : S8LogTrackData {
        public long   TimeSinceTrackingStart;
        public float[] FPSBucketData;
        /// <summary>
        /// Sums every bucket value, and returns 0 when no array is set. For example, buckets of
        /// 1.5, 2 and 0.5 give 4.
        /// </summary>
        public float TimeSpentObserving {
            get {
                float timeSpentObserving = 0f;
                if (FPSBucketData == null) {
                    return timeSpentObserving;
                }
                for (int i = 0; i < FPSBucketData.Length; i++) {
                    timeSpentObserving += FPSBucketData[i];
                }
                return timeSpentObserving;
            }
        }
    }
}
