using System;
using System.Collections.Generic;

namespace Belsavel.S8Log
{
    /// <summary>
    /// Tracks the free and total disk space of the device as reported by the device OS. 
    /// Unity adds the space occupied by the AssetBundles that it has downloaded, which is save to find out through 
    /// reading UnityEngine.Caching.spaceOccupied.
    /// Track data is sent once the time interval specified in AppConstants has passed.
    /// </summary>
    public class DiskSpaceTrackData : S8LogTrackData {
        /// <summary>
        /// Free and total space are kept as the strings reported by the device, so a missing key
        /// leaves the field unset.
        /// </summary>
        public string FreeSpace                         { get; set; }
        public string TotalSpace                        { get; set; }
        public long   DownloadedContentTotalSize        { get; set; }
        public long   TotalSpaceInCache                 { get; set; }
    }

    public class DiskSpaceS8LogTracker : S8LogTracker
    {
        public static string CAT_DISK_SPACE_DATA = "com.belsavel.prod.diskspace";

        public override Type TrackDataClass 
        { 
            get { return typeof(DiskSpaceTrackData); }
        }

        public override bool UseExtendedTrackId
        {
            get { return true; }
        }

        public override List<string> SchemaKeyArray
        {
            get
            {
                return new List<string>
                {
                    "FreeSpace",
                    "TotalSpace",
                    "DownloadedContentTotalSize",
                    "TotalSpaceInCache"
                };
            }
        }

        /// <summary>
        /// Values follow the schema order, and a record of the wrong type produces an empty row. An
        /// unset free or total space is passed through as null.
        /// </summary>
        public override List<string> ConstructArrayWithTrackData(S8LogTrackData trackingData)
        {
            DiskSpaceTrackData trackData = trackingData as DiskSpaceTrackData;

            if(trackData == null) {
                return new List<string>();
            }

            return new List<string>()
            {
                trackData.FreeSpace, 
                trackData.TotalSpace,
                trackData.DownloadedContentTotalSize.ToString(), 
                trackData.TotalSpaceInCache.ToString()
            };
        }
    }
}
