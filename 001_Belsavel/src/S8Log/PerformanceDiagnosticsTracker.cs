/*
 * Turns a set of scene and rendering counts into one log row. PerformanceDiagnosticsTrackData
 * carries six integer counts. PerformanceDiagnosticsTracker tells its S8LogTracker base three
 * things: the record type it accepts, the six column names, and how to turn one record into six
 * strings. SchemaKeyArray and ConstructArrayWithTrackData must list the fields in the same order,
 * because each value is matched to its column by position.
 */
using System;
using System.Collections.Generic;

namespace Belsavel.S8Log
{
    public class PerformanceDiagnosticsTrackData : S8LogTrackData {
        public int gameObjects;
        public int activeGameObjects;
        public int visibleVertices;
        public int visibleRenderers;
        public int visibleMaterials;
        public int visibleShaders;
    }

    public class PerformanceDiagnosticsTracker : S8LogTracker
    {
        public static string CAT_PERF_DIAG = "com.belsavel.prod.performance_diagnostics";

        public override Type TrackDataClass
        {
            get { return typeof(PerformanceDiagnosticsTrackData); }
        }

        public override bool UseExtendedTrackId
        {
            get { return true; }
        }

        public override List<string> SchemaKeyArray
        {
            get
            {
                // A new list is built on every read, so a caller that changes the returned list
                // does not affect later reads.
                List<string> keyArray = new List<string>();
                keyArray.Add("GameObjects");
                keyArray.Add("ActiveGameObjects");
                keyArray.Add("VisibleVertices");
                keyArray.Add("VisibleRenderers");
                keyArray.Add("VisibleMaterials");
                keyArray.Add("VisibleShaders");
                return keyArray;
            }
        }

        /// <summary>
        /// The values in SchemaKeyArray order; any other record type gives an empty row.
        /// </summary>
        public override List<string> ConstructArrayWithTrackData(S8LogTrackData trackingData)
        {
            PerformanceDiagnosticsTrackData data = trackingData as PerformanceDiagnosticsTrackData;
            List<string> dataString = new List<string>();
            if (data == null) {
                return dataString;
            }
            // Plain int.ToString adds no group separators, so a count of 12000 is written as
            // "12000".
            dataString.Add(data.gameObjects.ToString());
            dataString.Add(data.activeGameObjects.ToString());
            dataString.Add(data.visibleVertices.ToString());
            dataString.Add(data.visibleRenderers.ToString());
            dataString.Add(data.visibleMaterials.ToString());
            dataString.Add(data.visibleShaders.ToString());
            return dataString;
        }
    }
}
