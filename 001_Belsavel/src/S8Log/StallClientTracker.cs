/*
 * Shapes stall statistics into a four-column log row. StallClientTrackData holds a stall count and
 * the average, maximum and standard deviation of the stall times. StallClientTracker gives its
 * base the record type, the column names, and the conversion of one record into strings in that
 * same column order.
 */
using System;
using System.Collections.Generic;

namespace Belsavel.S8Log
{
    public class StallClientTrackData : S8LogTrackData {
        public int stalls;
        public float stallsAverageTime;
        public float stallsMaxTime;
        public float stallsTimeStdDeviation;
    }

    public class StallClientTracker : S8LogTracker
    {
        public static string CAT_STALLS = "com.belsavel.prod.stalls";

        public override Type TrackDataClass
        {
            get { return typeof(StallClientTrackData); }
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
                keyArray.Add("Stalls");
                keyArray.Add("StallsAverageTime");
                keyArray.Add("StallsMaxTime");
                keyArray.Add("StallsTimeStdDeviation");
                return keyArray;
            }
        }

        /// <summary>
        /// The values in SchemaKeyArray order; any other record type gives an empty row.
        /// </summary>
        public override List<string> ConstructArrayWithTrackData(S8LogTrackData trackingData)
        {
            StallClientTrackData data = trackingData as StallClientTrackData;
            List<string> dataString = new List<string>();
            if (data == null) {
                return dataString;
            }
            dataString.Add(data.stalls.ToString());
            // The float fields use float.ToString with the current culture, so 1.5 is written as
            // "1,5" where the decimal separator is a comma.
            dataString.Add(data.stallsAverageTime.ToString());
            dataString.Add(data.stallsMaxTime.ToString());
            dataString.Add(data.stallsTimeStdDeviation.ToString());
            return dataString;
        }
    }
}
