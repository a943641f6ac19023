/*
 * Defines the analytics record for live replay events and the tracker that turns it into a row of
 * five strings for S8Log. LogLiveReplay fetches a record for the live replay category from
 * S8Logger, fills it and sends it.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Belsavel.S8Log;

namespace Belsavel.ReplayKit {
    public class LiveReplayKitTrackData : S8LogTrackData {
        public String Channel { get; set; }
        public int FunnelStep { get; set; }
        public String ViewName { get; set; }
        public String Action { get; set; }
        public int Level { get; set; }
    }

    public class LiveReplayKitTracker: S8LogTracker
    {
        #region Public Constants
        public const string kCatLiveReplayKit = "com.belsavel.prod.livereplay";
        #endregion

        #region Public Methods

        public LiveReplayKitTracker()
        {
        }

        public override Type TrackDataClass
        {
            get { return typeof(LiveReplayKitTrackData); }
        }

        /// <summary>
        /// Key order must match the value order from ConstructArrayWithTrackData, since the two
        /// lists pair up by position; a new list is built on each access.
        /// </summary>
        public override List<string> SchemaKeyArray
        {
            get
            {
                List<string> keyArray = new List<string>();
                keyArray.Add("Channel");
                keyArray.Add("FunnelStep");
                keyArray.Add("ViewName");
                keyArray.Add("Action");
                keyArray.Add("Level");
                return keyArray;
            }
        }

        public override bool UseExtendedTrackId
        {
            get { return true;}
        }

        public override List<string> ConstructArrayWithTrackData(S8LogTrackData trackingData)
        {
            // The cast relies on the record being the type TrackDataClass names. Null strings
            // become empty, so a record left at defaults yields "", "0", "", "", "0".
            var liveReplayTrackData = (LiveReplayKitTrackData)trackingData;
            return new List<string>()
            {
                liveReplayTrackData.Channel ?? string.Empty,
                liveReplayTrackData.FunnelStep.ToString(),
                liveReplayTrackData.ViewName ?? string.Empty,
                liveReplayTrackData.Action ?? string.Empty,
                liveReplayTrackData.Level.ToString()
            };
        }

        public static void LogLiveReplay(string channelName, int funnelStep, string viewName, int level = 0, string action = "Click")
        {

            // If the logger returns null or a record of another type, the pattern test fails and
            // nothing is logged.
            if (!(S8Logger.Instance.GetTrackDataWithCategory<LiveReplayKitTrackData>(kCatLiveReplayKit) is LiveReplayKitTrackData trackData))
                return;

            trackData.Channel = channelName;
            trackData.FunnelStep = funnelStep;
            trackData.ViewName = viewName;
            trackData.Action = action;
            trackData.Level = level;
            trackData.Send();
        }

        #endregion
    }
}
