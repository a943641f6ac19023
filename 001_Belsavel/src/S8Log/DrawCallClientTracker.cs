/*
 * Defines the draw-call record and its tracker, which writes the draw-call and batch counts as two
 * string columns in schema order.
 */
using System;
using System.Collections.Generic;

namespace Belsavel.S8Log
{
    public class DrawCallClientTrackData : S8LogTrackData {
        public float drawCallCount;
        public float batchCallCount;
    }

    public class DrawCallClientTracker : S8LogTracker
    {        
        public static string CAT_DRAW_CALL       = "com.belsavel.prod.draw_call";

        public override Type TrackDataClass 
        { 
            get { return typeof(DrawCallClientTrackData); }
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
                keyArray.Add("DrawCallCount");
                keyArray.Add("BatchCallCount");
                return keyArray;
            }
        }

        public override List<string> ConstructArrayWithTrackData (S8LogTrackData trackingData)
        {
            // This is a direct cast, so a record of any other type raises InvalidCastException.
            // The float counts are formatted by float.ToString.
            DrawCallClientTrackData data = (DrawCallClientTrackData) trackingData;

            List<string> dataString = new List<string>();
            dataString.Add(data.drawCallCount.ToString());
            dataString.Add(data.batchCallCount.ToString());
            return dataString; 
        }
    }
}
