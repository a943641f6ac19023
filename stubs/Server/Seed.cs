using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Belsavel.BundlePacks;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.GameContext;
using Belsavel.Core.Protobuf;
using Belsavel.Game.Bingo;
using Belsavel.Game.MysteryChest;
using Belsavel.Game.Pathfinding;
using Belsavel.Tutorials;
using Newtonsoft.Json.Linq;

namespace Belsavel.Stubs.Server
{
	/// <summary>
	/// The models the server hands out at login, read from a JSON seed file: for each model key the
	/// message class (its full name) and its field values. The "UserInfo" model is the player, to
	/// which the change events are applied (with its bundle-pack offer, "BundlePacksInfo", and offer counts,
	/// and its tutorial progress, "UserTutorialProgress").
	/// Times are given relative to the moment the seed is loaded (the server stand-in's start), so the
	/// seed never goes stale: in place of a number, the string "now", "now+N" or "now-N" stands for that
	/// moment plus or minus N seconds (every time the messages hold is in Unix seconds), e.g. an event
	/// window "startTime": "now-3600", "endTime": "now+86400". A string that starts with "now+" or "now-"
	/// and is not such a value stops the load. "MysteryChestPayoutList" holds the chest payouts sent
	/// with each game, "SpecialTileList" the kinds of the special tiles drawn on its cards but in the
	/// "PathfindingRoomList" rooms (BingoGameGenerator).
	/// </summary>
	public sealed class Seed
	{
		readonly List<string> _keys = new List<string>();
		readonly List<ProtobufMessage> _values = new List<ProtobufMessage>();

		public string[] Keys
		{
			get { return _keys.ToArray(); }
		}

		public string UserName
		{
			get
			{
				IUserInfoMessage user = Model("UserInfo") as IUserInfoMessage;
				return user != null && user.UserInfo != null ? user.UserInfo.name : "(none)";
			}
		}

		public static Seed Load(string path)
		{
			var seed = new Seed();
			long now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
			JObject root = JObject.Parse(File.ReadAllText(path));
			foreach (JObject model in root["models"])
			{
				string typeName = (string)model["type"];
				Type type = typeof(ProtobufMessage).Assembly.GetType(typeName);
				if (type == null)
					throw new InvalidDataException("seed: no message class " + typeName);
				JToken data = model["data"] ?? new JObject();
				Times(data, now);
				seed._keys.Add((string)model["key"]);
				seed._values.Add((ProtobufMessage)data.ToObject(type));
			}
			BingoGameGenerator.ServerRandom = new Random(BingoGameGenerator.kRandomSeed);
			var chests = seed.Model("MysteryChestPayoutList") as MysteryChestPayoutListMessage;
			if (chests != null)
				BingoGameGenerator.MysteryChestPayouts = chests.values;
			var specialTiles = seed.Model("SpecialTileList") as SpecialTileListMessage;
			if (specialTiles != null)
				BingoGameGenerator.SpecialTiles = specialTiles.values;
			var pathfindingRooms = seed.Model("PathfindingRoomList") as PathfindingRoomListMessage;
			if (pathfindingRooms != null)
				BingoGameGenerator.PathfindingRooms = pathfindingRooms.values.Select(room => room.pathfindingRoomId).ToArray();
			return seed;
		}

		/// <summary>Replaces each "now", "now+N" and "now-N" string under token by now plus or minus N.</summary>
		public static void Times(JToken token, long now)
		{
			foreach (JToken child in token.Children())
				Times(child, now);
			string text = token.Type == JTokenType.String ? (string)token : null;
			if (text == null || !(text == "now" || text.StartsWith("now+") || text.StartsWith("now-")))
				return;
			long offset = 0;
			if (text.Length > 3 && !long.TryParse(text.Substring(3), NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out offset))
				throw new InvalidDataException("seed: not a time: " + text + " at " + token.Path);
			((JValue)token).Value = now + offset;
		}

		public ProtobufMessage Model(string key)
		{
			int index = _keys.IndexOf(key);
			return index < 0 ? null : _values[index];
		}

		/// <summary>Every model, each under its key, at the player's change-event version.</summary>
		public GameContextMessage GameContext(uint changeEventVersion)
		{
			var context = VersionOnly(changeEventVersion);
			// A key starting with "@" is a model the server keeps for later, not the player's yet.
			context.keys = _keys.Where(key => !key.StartsWith("@")).ToArray();
			context.values = new SelfDescribingProtobufMessage[context.keys.Length];
			for (int i = 0; i < context.keys.Length; i++)
				context.values[i] = new SelfDescribingProtobufMessage(Model(context.keys[i]));
			return context;
		}

		/// <summary>Puts the message in the place of the key's model.</summary>
		public void Set(string key, ProtobufMessage message)
		{
			_values[_keys.IndexOf(key)] = message;
		}

		/// <summary>No models, only the change-event version (the answer that acknowledges a batch).</summary>
		public GameContextMessage VersionOnly(uint changeEventVersion)
		{
			var context = new GameContextMessage();
			context.ChangeEventVersion = changeEventVersion;
			context.keys = new string[0];
			context.values = new SelfDescribingProtobufMessage[0];
			return context;
		}

		/// <summary>What a change event does to the player; events of other kinds leave it as it is. False when it cannot be applied.</summary>
		public bool Apply(IChangeEvent changeEvent)
		{
			EventService.Apply(this, changeEvent);
			// A tutorial skipped or completed joins the player's progress ("UserTutorialProgress", keyed by tutorial id).
			var skipped = changeEvent as TutorialSkippedChangeEventMessage;
			var completed = changeEvent as TutorialCompletedChangeEventMessage;
			var tutorials = Model("UserTutorialProgress") as UserTutorialProgressDictionaryMessage;
			if (tutorials != null && (skipped != null || completed != null))
				tutorials.data[skipped != null ? skipped.tutorialId : completed.tutorialId] = new UserTutorialProgressMessage();
			IUserInfoMessage player = Model("UserInfo") as IUserInfoMessage;
			if (player == null || player.UserInfo == null)
				return true;
			var setLevel = changeEvent as DebugSetUserLevelChangeEventMessage;
			if (setLevel != null)
				player.UserInfo.level = setLevel.level;
			// The bundle pack the client offered becomes the player's, for the pack's duration from when it was seen.
			var shownPack = changeEvent as ShownPackChangeEventMessage;
			var bundlePacks = Model("BundlePacksInfo") as BundlePacksInfoMessage;
			if (shownPack != null && bundlePacks != null && bundlePacks.bundlePacks != null && bundlePacks.bundlePacks.data.ContainsKey(shownPack.packId))
			{
				bundlePacks.userBundlePack = new UserBundlePackMessage();
				bundlePacks.userBundlePack.bundleId = shownPack.packId;
				bundlePacks.userBundlePack.endTime = shownPack.seenTime + bundlePacks.bundlePacks.data[shownPack.packId].duration;
				var offerCounts = Model("UserBundlePackOfferCountList") as UserBundlePackOfferCountListMessage;
				if (offerCounts != null && offerCounts.values != null)
					foreach (UserBundlePackOfferCountMessage count in offerCounts.values)
						if (count.bundleId == shownPack.packId)
							count.offerCount++;
				return true;
			}
			// A pack the server does not have cannot have been shown.
			return shownPack == null;
		}
	}
}
