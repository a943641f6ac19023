/*
 * Shapes uptime records into three-column log rows. UptimeTrackData holds a key, a string value
 * and an uptime in milliseconds. UptimeS8LogTracker names those columns and writes each record's
 * fields in the same order.
 */
using System;
using System.Collections.Generic;

namespace Belsavel.S8Log
{
    public class UptimeTrackData : S8LogTrackData {
        public string Key;
        public string Data;
        /// <summary>
        /// A long holds values past int's limit of 2147483647 ms, which is about 24.8 days.
        /// </summary>
        public long UptimeMilliSec;
    }

    public class UptimeS8LogTracker : S8LogTracker
    {
        public static string CAT_UPTIME = "com.belsavel.prod.uptime";

        public override Type TrackDataClass
        {
            get { return typeof(UptimeTrackData); }
        }

        public override bool UseExtendedTrackId
        {
            get { return true; }
        }

        public override List<string> SchemaKeyArray
        {
            get
            {
                List<string> keyArray = new List<string>();
                keyArray.Add("Key");
                keyArray.Add("Data");
                keyArray.Add("UptimeMilliSec");
                return keyArray;
            }
        }

        /// <summary>
        /// The values in SchemaKeyArray order; any other record type gives an empty row.
        /// </summary>
        public override List<string> ConstructArrayWithTrackData(S8LogTrackData trackingData)
        {
            UptimeTrackData data = trackingData as UptimeTrackData;
            List<string> dataString = new List<string>();
            if (data == null) {
                return dataString;
            }
            // The strings are added unchanged, so a null Key or Data stays null in the row.
            dataString.Add(data.Key);
            dataString.Add(data.Data);
            dataString.Add(data.UptimeMilliSec.ToString());
            return dataString;
        }
    }
}
