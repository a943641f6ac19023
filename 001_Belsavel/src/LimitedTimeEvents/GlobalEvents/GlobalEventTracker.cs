/*
 * Defines the analytics record for global event screen actions and the tracker that describes it
 * as a row. LogGlobalEvent asks S8Logger for a GlobalEventTrackData under the global event
 * category, fills its eight fields and sends it. The tracker's overrides supply the record type,
 * the eight column names and the matching eight string values. The names and the values must stay
 * in the same order.
 */
using System;
using System.Collections.Generic;

using Belsavel.S8Log;

/// GlobalEventTracker
/// Exmaple Schema:
/// ("ChannelName", 		"ViewName", 	"Action", 	"BucketId", 	"Rank", 		"EventType", 		"Quantity", 	"Result",)
/// (ViewController.Name, 	View, 			ClickType, 	BucketId,	 	Rank, 			EventType,			0,				"")

namespace Belsavel.LimitedTimeEvents.GlobalEvents
{
    /// <summary>
    /// GlobalEventTrackData
    /// 
    /// </summary>
    public class GlobalEventTrackData : S8LogTrackData
    {
        public GlobalEventTrackData() : base()
        {
        }

        /// <summary>
        /// These eight properties match the schema columns one for one. The string ones may be left
        /// null and are written out as empty strings.
        /// </summary>
        public string ChannelName { get; set; }
        public string ViewName { get; set; }
        public string Action { get; set; }
        public int BucketId { get; set; }
        public int Rank { get; set; }
        public int EventType { get; set; }
        public long Quantity { get; set; }
        public string Result { get; set; }
    }

    public class GlobalEventTracker : S8LogTracker
    {
        public const string CHANNEL_NAME_MOTD = "MOTD";
        public const string CHANNEL_NAME_MAIN_MAP_HUD = "MainMapHUD";
        public const string CHANNEL_NAME_GE_HUD = "GEHUD";
        public const string CHANNEL_NAME_GE_LEADERBOARD = "GELeaderboard";
        public const string CHANNEL_NAME_GE_EVENT_STAGE = "GEEventStage";
        public const string CHANNEL_NAME_GE_EVENT_END = "GEEventEnd";
        public const string CHANNEL_NAME_GE_INELIGIBLE_LEVEL = "GEIneligibleLevel";

        /// <summary>
        /// Category key under which LogGlobalEvent requests track data from S8Logger.
        /// </summary>
        public const string CAT_GLOBAL_EVENT = "com.belsavel.prod.globalEvent";

        public GlobalEventTracker() : base()
        {
        }

        public string Channel { get; set; }

        public override Type TrackDataClass
        {
            get { return typeof(GlobalEventTrackData); }
        }

        /// <summary>
        /// A new list is built on each get. Its order must match ConstructArrayWithTrackData entry
        /// for entry, or values land under the wrong column.
        /// </summary>
        public override List<string> SchemaKeyArray
        {
            get { 
            	List<string> keyArray = new List<string>();
                keyArray.Add("ChannelName");
                keyArray.Add("ViewName");
            	keyArray.Add("Action");
                keyArray.Add("BucketId");
                keyArray.Add("Rank");
                keyArray.Add("EventType");
                keyArray.Add("Quantity");
                keyArray.Add("Result");
            	return keyArray;
            }
        }

		public override bool UseExtendedTrackId { get { return true; } }

        /// <summary>
        /// The cast has no type check, so any other S8LogTrackData subtype throws
        /// InvalidCastException. Null strings become empty and numbers go through ToString, so
        /// every row has exactly eight entries.
        /// </summary>
        public override List<string> ConstructArrayWithTrackData(S8LogTrackData trackingData)
        {
            GlobalEventTrackData data = (GlobalEventTrackData)trackingData;
            var dataArray = new List<string> {
                data.ChannelName ?? string.Empty,
                data.ViewName ?? string.Empty,
                data.Action ?? string.Empty,
                data.BucketId.ToString(),
                data.Rank.ToString(),
                data.EventType.ToString(),
                data.Quantity.ToString(),
                data.Result ?? string.Empty
            };
            return dataArray;
        }

        /// <summary>
        /// The defaults describe a plain click with no bucket, rank, type, quantity or result.
        /// Example: LogGlobalEvent(CHANNEL_NAME_GE_HUD, "Info") sends GEHUD, Info, Click, 0, 0, 0,
        /// 0 and an empty result.
        /// </summary>
        public static void LogGlobalEvent(string channelName,
											string viewName, 
											string action = "Click",
											int bucketId = 0,
											int rank = 0,
											int eventType = 0,
											long quantity = 0,
											string result = "")
        {
            GlobalEventTrackData trackData = S8Logger.Instance.GetTrackDataWithCategory<GlobalEventTrackData>(CAT_GLOBAL_EVENT);

            // If the logger hands back no track data, nothing is sent and the call does nothing.
            if (trackData != null)
            {
                trackData.ChannelName = channelName;
                trackData.ViewName = viewName;
                trackData.Action = action;
                trackData.BucketId = bucketId;
                trackData.Rank = rank;
                trackData.EventType = eventType;
                trackData.Quantity = quantity;
                trackData.Result = result;
                trackData.Send();
            }
        }
    }
}
