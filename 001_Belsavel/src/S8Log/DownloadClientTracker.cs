/*
 * Defines the download record and its tracker. PerformanceTracker fills in bytes, downloaded files
 * and failures, and the tracker turns them into three columns, with each file list joined into one
 * comma-separated string.
 */
using System;
using System.Collections.Generic;

namespace Belsavel.S8Log
{
    public class DownloadClientTrackData : S8LogTrackData {
        public int       bytesDownloaded;
        public string[]  filesDownloaded;
        public string[]  failedDownloads;
    }

    public class DownloadClientTracker : S8LogTracker
	{
        public static string CAT_DOWNLOADS                  = "com.belsavel.prod.downloads";
        
        public override Type TrackDataClass 
        { 
            get { return typeof(DownloadClientTrackData); }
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
				keyArray.Add( "Bytes" );
				keyArray.Add( "Files" );
				keyArray.Add( "Failures" );
                return keyArray;
			}
        }

		public override List<string> ConstructArrayWithTrackData (S8LogTrackData trackingData)
		{
            // This is a direct cast, unlike the as-checks in other trackers, so a record of any
            // other type raises InvalidCastException. Two files "a" and "b" become the value
            // "a,b".
            DownloadClientTrackData data = (DownloadClientTrackData) trackingData;

            List<string> dataString = new List<string>();
            dataString.Add(data.bytesDownloaded.ToString());
            dataString.Add(string.Join(",", data.filesDownloaded));
            dataString.Add(string.Join(",", data.failedDownloads));
            return dataString; 
		}
    }
}
