/*
 * Describes the frame rate record to S8LogTracker: its data class, use of the extended track id,
 * and three schema keys. It then turns one record into strings in the same order as those keys.
 */
using System;
using System.Collections.Generic;

namespace Belsavel.S8Log
{
    public class FPSClientTracker : S8LogTracker
    {
        public static string CAT_FRAME_RATE = "com.belsavel.prod.frame_rate";

        public override Type TrackDataClass
        {
            get { return typeof(FPSClientTrackData); }
        }

        public override bool UseExtendedTrackId
        {
            get { return true; }
        }

        public override List<string> SchemaKeyArray
        {
            get
            {
                // Builds a new list on every read, so a caller can change the result without
                // affecting later reads.
                List<string> keyArray = new List<string>();
                keyArray.Add("TimeSinceTrackingStart");
                keyArray.Add("TimeSpentObserving");
                keyArray.Add("FPSBucketData");
                return keyArray;
            }
        }

        /// <summary>
        /// The values in SchemaKeyArray order; any other record type gives an empty row.
        /// </summary>
        public override List<string> ConstructArrayWithTrackData(S8LogTrackData trackingData)
        {
            FPSClientTrackData data = trackingData as FPSClientTrackData;
            List<string> dataString = new List<string>();
            // A null record also ends here and yields an empty list instead of throwing.
            if (data == null) {
                return dataString;
            }
            dataString.Add(data.TimeSinceTrackingStart.ToString());
            dataString.Add(data.TimeSpentObserving.ToString());
            // Joins the bucket values with commas and no spaces, so values 12, 30 and 8 give
            // 12,30,8. A null array gives an empty string, so the row keeps three columns.
            dataString.Add(data.FPSBucketData == null ? string.Empty : string.Join(",", Array.ConvertAll(data.FPSBucketData, v => v.ToString())));
            return dataString;
        }
    }
}
