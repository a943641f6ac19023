/*
 * Defines the record and its tracker for the change-event category.
 * SendChangeEventControllerS8LogTrackData fetches a record from S8Logger, stamps it with the
 * current time and sends it. The tracker describes the record's columns through SchemaKeyArray and
 * turns a record into matching string values in ConstructArrayWithTrackData.
 */
using System;
using System.Collections.Generic;

using Belsavel.Core;

namespace Belsavel.S8Log
{
    public class ChangeEventControllerS8LogTrackData : S8LogTrackData {
        public string StackTrace          { get; set; }
        public long   TimeStamp           { get; set; }
        public string ChangeEventType     { get; set; }
    }

    public class ChangeEventControllerS8LogTracker : S8LogTracker
    {
        public static string CAT_CHANGE_EVENTS  = "com.belsavel.prod.change_events";

        public override Type TrackDataClass 
        { 
            get { return typeof(ChangeEventControllerS8LogTrackData); }
        }

        public override bool UseExtendedTrackId
        {
            get { return true; }
        }

        /// <summary>
        /// A new list is built on each read. Its order has to match the values produced by
        /// ConstructArrayWithTrackData.
        /// </summary>
        public override List<string> SchemaKeyArray
        {
            get
            {
                List<string> keyArray = new List<string>();
                keyArray.Add("StackTrace");
                keyArray.Add("TimeStamp");
                keyArray.Add("ChangeEventType");
                return keyArray;
            }
        }

        public override List<string> ConstructArrayWithTrackData(S8LogTrackData trackingData)
        {
            // A record of any other type gives an empty row rather than an exception. A null
            // ChangeEventType becomes an empty string, while a null StackTrace passes through as
            // null.
            ChangeEventControllerS8LogTrackData changeEventData = trackingData as ChangeEventControllerS8LogTrackData;

            if(changeEventData == null) {
                return new List<string>();
            }

            return new List<string>()
            {
                changeEventData.StackTrace,
                changeEventData.TimeStamp.ToString(),
                changeEventData.ChangeEventType ?? string.Empty
            };
        }

        public static void SendChangeEventControllerS8LogTrackData(string stackTrace, string changeEventType = "")
        {
            ChangeEventControllerS8LogTrackData trackData = Singleton<S8Logger>.Instance.GetTrackDataWithCategory<ChangeEventControllerS8LogTrackData>(CAT_CHANGE_EVENTS);

            // No record is sent when the logger returns null for this category.
            if (trackData != null)
            {
                trackData.StackTrace = stackTrace;
                trackData.TimeStamp = TimeUtils.Now;
                trackData.ChangeEventType = changeEventType;
                trackData.Send();
            }
        }
    }
}
