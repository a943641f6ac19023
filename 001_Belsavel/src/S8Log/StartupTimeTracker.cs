/*
 * Shapes startup timing records into five-column log rows. The tracker accepts
 * StartupTimeTrackData, names the columns, and writes each record's Key, LoadStep,
 * StartupTimeMilliSec, TimedOut and IsFirstLaunch as strings, in the same order as SchemaKeyArray.
 */
using System;
using System.Collections.Generic;

namespace Belsavel.S8Log
{
    public class StartupTimeTracker : S8LogTracker
    {
        public static string CAT_STARTUP_TIME = "com.belsavel.prod.startup_time";

        public override Type TrackDataClass
        {
            get { return typeof(StartupTimeTrackData); }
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
                keyArray.Add("LoadStep");
                keyArray.Add("StartupTimeMilliSec");
                keyArray.Add("TimedOut");
                keyArray.Add("IsFirstLaunch");
                return keyArray;
            }
        }

        /// <summary>
        /// The values in SchemaKeyArray order; any other record type gives an empty row.
        /// </summary>
        public override List<string> ConstructArrayWithTrackData(S8LogTrackData trackingData)
        {
            StartupTimeTrackData data = trackingData as StartupTimeTrackData;
            List<string> dataString = new List<string>();
            if (data == null) {
                return dataString;
            }
            // Key and LoadStep are added unchanged, so a null one becomes a null cell rather than
            // an empty string.
            dataString.Add(data.Key);
            dataString.Add(data.LoadStep);
            dataString.Add(data.StartupTimeMilliSec.ToString());
            // bool.ToString gives "True" or "False", capitalised.
            dataString.Add(data.TimedOut.ToString());
            dataString.Add(data.IsFirstLaunch.ToString());
            return dataString;
        }
    }
}
