/*
 * Carries King of the Hill analytics fields and turns them into the row of strings the S8Log
 * logger sends. LogKingOfTheHill asks S8Logger for a KingOfTheHillTrackData under the category
 * constant, fills every field from its arguments and calls Send. KingOfTheHillTracker tells the
 * logger the data class and the column names, and flattens a data object into strings in that same
 * column order.
 */
using System;
using System.Collections.Generic;
using Belsavel.S8Log;

namespace Belsavel.LimitedTimeEvents.KingOfTheHill
{
	/// <summary>
	/// Each property corresponds to the schema key of the same name in KingOfTheHillTracker.
	/// </summary>
	public class KingOfTheHillTrackData : S8LogTrackData
	{
		public string ChannelName
		{
            get;
            set;
        }

		public string ViewName
		{
            get;
            set;
        }

		public int FunnelStep
        {
            get;
            set;
        }

		public string Action
        {
            get;
            set;
        }

		public int BucketId
        {
            get;
            set;
        }

        public int Rank
        {
            get;
            set;
        }

        public int Crowns
        {
            get;
            set;
        }

        public long Quantity
        {
            get;
            set;
        }

        public string Result
        {
            get; 
            set;
        }
	}


    public class KingOfTheHillTracker : S8LogTracker
    {
        /// <summary>
        /// Category under which LogKingOfTheHill requests track data from S8Logger.
        /// </summary>
        public const string CAT_KING_OF_THE_HILL = "com.belsavel.prod.kingOfTheHill";

        /// <summary>
        /// The channel names are ready-made values for the channelName argument of
        /// LogKingOfTheHill.
        /// </summary>
        public const string CHANNEL_NAME_MOTD = "MOTD";
        public const string CHANNEL_NAME_MAIN_MENU_FTUE = "MainMenuFTUE";
        public const string CHANNEL_NAME_MAIN_MAP_HUD = "MainMapHUD";
        public const string CHANNEL_NAME_KOH_HUD = "KohHUD";
        public const string CHANNEL_NAME_KOH_LEADERBOARD_TAB = "KohLeaderboardTab";
        public const string CHANNEL_NAME_KOH_EVENT_STAGE = "KohEventStage";
        public const string CHANNEL_NAME_KOH_MULTITASK_MID_LEVEL = "KohMultitaskMidLevel";
        public const string CHANNEL_NAME_KOH_EVENT_END_BOOTED_OUT = "KohEventEndBootedOut";

        public string Channel
        {
            get;
            set;
        }

        public override Type TrackDataClass
        {
            get {
                return typeof(KingOfTheHillTrackData);
            }
        }

        /// <summary>
        /// A new list is built on each read; its nine keys are in the same order as the nine values
        /// ConstructArrayWithTrackData returns, so adding or moving a field means changing both
        /// lists alike.
        /// </summary>
        public override List<string> SchemaKeyArray
        {
            get {
                List<string> schemaKeysSeg = new List<string>();

                schemaKeysSeg.Add("ChannelName");
                schemaKeysSeg.Add("ViewName");
                schemaKeysSeg.Add("FunnelStep");
                schemaKeysSeg.Add("Action");
                schemaKeysSeg.Add("BucketId");
                schemaKeysSeg.Add("Rank");
                schemaKeysSeg.Add("Crowns");
                schemaKeysSeg.Add("Quantity");
                schemaKeysSeg.Add("Result");

                return schemaKeysSeg;
            }
        }

        public override bool UseExtendedTrackId
        {
            get {
                return true;
            }
        }

        public override List<string> ConstructArrayWithTrackData(S8LogTrackData trackingData)
        {
            // The cast throws InvalidCastException if any other S8LogTrackData subtype is passed
            // in.
            KingOfTheHillTrackData sourceTrackingData = (KingOfTheHillTrackData)trackingData;
            // Null strings become empty and numbers go through ToString, so no entry is null; a
            // call with all defaults gives FunnelStep "-1", Action "Click" and Result "".
            List<string> dataArray = new List<string>
            {
                sourceTrackingData.ChannelName ?? String.Empty,
                sourceTrackingData.ViewName ?? String.Empty,
                sourceTrackingData.FunnelStep.ToString(),
                sourceTrackingData.Action   ?? String.Empty,
                sourceTrackingData.BucketId.ToString(),
                sourceTrackingData.Rank.ToString(),
                sourceTrackingData.Crowns.ToString(),
                sourceTrackingData.Quantity.ToString(),
                sourceTrackingData.Result   ?? String.Empty
            };

            return dataArray;
        }

        /// <summary>
        /// With only the two names given, this logs Action "Click", FunnelStep -1 and zero bucket,
        /// rank, crowns and quantity.
        /// </summary>
        public static void LogKingOfTheHill(string channelName, string viewName, int funnelStep = -1, string action = "Click", int bucketId = 0, int rank = 0, int crowns = 0, long quantity = 0, string result = "")
        {
            KingOfTheHillTrackData trackData = S8Logger.Instance.GetTrackDataWithCategory<KingOfTheHillTrackData>( CAT_KING_OF_THE_HILL );

            // If the logger yields no track data for the category, nothing is logged and no error
            // is raised.
            if (trackData == null) {
                return;
            }
            trackData.ChannelName = channelName;
            trackData.FunnelStep = funnelStep;
            trackData.ViewName = viewName;
            trackData.Action = action;
            trackData.BucketId = bucketId;
            trackData.Rank = rank;
            trackData.Crowns = crowns;
            trackData.Quantity = quantity;
            trackData.Result = result;
            trackData.Send();
        }
    }
}
