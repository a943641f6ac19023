/*
 * Holds the five fields of one push-notification status log entry; the tracker fills them and
 * serializes them in its schema key order.
 */
namespace Belsavel.Core.PushNotificationStatus
{
    public class PushNotificationStatusTrackData : Belsavel.S8Log.S8LogTrackData
    {
        // Track properties

        public  string      FeatureName         { get; set; }
        public  string      ChannelName         { get; set; }
        public  string      ViewName            { get; set; }
        public  string      Action              { get; set; }
        public  bool        Status              { get; set; }
    }
}
