using System.Collections.Generic;
using Belsavel.S8Log;

namespace Belsavel.Core.PushNotificationStatus
{
    public class PushNotificationStatusTracker : S8LogTracker
    {
        //Track Specific

        public const string CAT_PUSH_NOTIFICATION_STATUS      = "com.belsavel.prod.pushNotificationStatus";
        public const string FEATURE_NAME_PUSH_NOTIFICATION_STATUS = "PushNotificationStatus";
        public const string CHANNEL_NAME_LOGIN  = "Login";
        public const string CHANNEL_NAME_SETTINGS = "Settings";
        public const string VIEW_NAME_SETTINGS_DIALOG_VIEW       = "SettingsDialogView";

        /**
        * Override to return the tracker class tied to this tracker.
        */
        public override System.Type TrackDataClass
        {
            get
            {
                return typeof(PushNotificationStatusTrackData);
            }
        }

        /// <summary>
        /// This order must match ConstructArrayWithTrackData, since values are written by position.
        /// </summary>
        private static List<string> _schemaKeyArray = new List<string>() 
        {
            "FeatureName",
            "ChannelName",
            "ViewName",
            "Action",
            "Status"
        };
        public override System.Collections.Generic.List<string> SchemaKeyArray
        {
            get
            {
                // Returns a copy so callers cannot change the shared schema.
                return new List<string>(_schemaKeyArray);
            }
        }

        /**
        * Override to insert a custom serial id for this tracker.
        */
        public override bool UseExtendedTrackId
        {
            get
            {
                //Always true unless you know you need it to be false.
                return true;
            }
        }


        /**
        * Converts a track data class object to a list of string.
        * 
        * Strings are ordered in the same way the schema key list is ordered.
        */
        public override List<string> ConstructArrayWithTrackData(S8LogTrackData trackingData)
        {
            // Any other track data type gives null here and throws on the next field access.
            PushNotificationStatusTrackData track = trackingData as PushNotificationStatusTrackData;

            return new List<string>()
            {
                track.FeatureName ?? string.Empty,
                track.ChannelName ?? string.Empty,
                track.ViewName ?? string.Empty,
                track.Action ?? string.Empty,
                track.Status ? "1" : "0"
            };
        }


        public static void LogPushNotificationStatus(
            string featureName,
            string channelName,
            bool status,
            string viewName = "",
            string action = "")
        {
            PushNotificationStatusTrackData track = Singleton<Belsavel.S8Log.S8Logger>.Instance.GetTrackDataWithCategory<PushNotificationStatusTrackData>(CAT_PUSH_NOTIFICATION_STATUS);
            // The logger may have no track data for this category; in that case the event is
            // dropped.
            if (track == null) {
                return;
            }

            track.FeatureName = featureName;
            track.ChannelName = channelName;
            track.ViewName = viewName;
            track.Action = action;
            track.Status = status;

            track.Send();
        }

    }

}
