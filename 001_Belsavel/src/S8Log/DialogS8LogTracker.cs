/*
 * Defines the per-dialog record that PerformanceTracker fills and sends once for each flushed
 * dialog, and its tracker. The tracker names four columns and converts a record into four strings
 * in the same order.
 */
using System;
using System.Collections.Generic;

using Belsavel.Core;

namespace Belsavel.S8Log
{
    public class DialogS8LogTrackData : S8LogTrackData {
        public string Name          { get; set; }
        public int    ShownCount    { get; set; }
        public long   AvgLoadTime   { get; set; }
        public long   MaxLoadTime   { get; set; }
    }

    public class DialogS8LogTracker : S8LogTracker
    {
        public static string CAT_DIALOG_DATA  = "com.belsavel.prod.dialog_data";

        public override Type TrackDataClass 
        { 
            get { return typeof(DialogS8LogTrackData); }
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
                keyArray.Add("Name");
                keyArray.Add("ShownCount");
                keyArray.Add("AvgLoadTime");
                keyArray.Add("MaxLoadTime");
                return keyArray;
            }
        }

        /// <summary>
        /// The as-check turns a record of the wrong type into an empty row. The numeric fields are
        /// written with ToString, and Name passes through unchanged, even when null.
        /// </summary>
        public override List<string> ConstructArrayWithTrackData(S8LogTrackData trackingData)
        {
            DialogS8LogTrackData dialogData = trackingData as DialogS8LogTrackData;

            if(dialogData == null) {
                return new List<string>();
            }

            return new List<string>()
            {
                dialogData.Name,
                dialogData.ShownCount.ToString(),
                dialogData.AvgLoadTime.ToString(),
                dialogData.MaxLoadTime.ToString()                    
            };
        }
    }
}
