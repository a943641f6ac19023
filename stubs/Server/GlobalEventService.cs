// Part of the stand-in for the game's server (Storm, see GameServer): what it does for the global events and King of the Hill.
using System.Collections.Generic;
using Belsavel.Core.API;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.GameContext;
using Belsavel.Core.Protobuf;
using Belsavel.LimitedTimeEvents.GlobalEvents;
using Belsavel.LimitedTimeEvents.KingOfTheHill;

namespace Belsavel.Stubs.Server
{
	/// <summary>
	/// The server's part in the global events and King of the Hill: a global event's leaderboard
	/// request is answered with the seed's leaderboard and the player's progress; King of the Hill's
	/// matchmaking and potential bracket with the player's progress, the brackets and the
	/// leaderboard (with no other player, a crowning and a dethronement poll are only acknowledged).
	/// The progress the client sends (SendClientGlobalEventProgressState) becomes the player's.
	/// </summary>
	public static class GlobalEventService
	{
		static readonly string[] kGlobalEventKeys = { "GlobalEventLeaderboard", "GlobalEventProgress" };
		static readonly string[] kKingOfTheHillKeys = { "KingOfTheHillEventProgress", "KingOfTheHillBracketList", "KingOfTheHillLeaderboard" };

		public static void Apply(Seed seed, IChangeEvent changeEvent)
		{
			var state = changeEvent as SendClientGlobalEventProgressStateChangeEventMessage;
			var list = seed.Model("GlobalEventProgress") as GlobalEventProgressListMessage;
			if (state == null || state.globalEventProgress == null || list == null || list.values == null)
				return;
			for (int i = 0; i < list.values.Length; i++)
				if (list.values[i].promotionEventId == state.globalEventProgress.promotionEventId)
					list.values[i] = state.globalEventProgress;
		}

		/// <summary>True when the request is one of theirs; the context then holds the models it answers with.</summary>
		public static bool Answer(Seed seed, IAPIRequest request, GameContextMessage context)
		{
			string[] keys = request is GlobalEventGetLeaderboardMessage ? kGlobalEventKeys
				: request is KingOfTheHillGetPotentialBracketMessage || request is KingOfTheHillMatchmakeUserMessage ? kKingOfTheHillKeys
				: null;
			if (keys == null)
				return false;
			var values = new List<SelfDescribingProtobufMessage>();
			foreach (string key in keys)
				values.Add(new SelfDescribingProtobufMessage(seed.Model(key)));
			context.keys = keys;
			context.values = values.ToArray();
			return true;
		}
	}
}
