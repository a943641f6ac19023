using System;
using System.Reflection;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.GameContext;
using Belsavel.Core.Protobuf;
using Belsavel.Game;
using Belsavel.Game.Bingo;

namespace Belsavel.Tests.Bingo
{
	/// <summary>The app and room of BingoRoundTests (its models, server game and teardown), for other room tests.</summary>
	static class RoomRound
	{
		public const int kCoins = 3;
		public const int kRoom = 7;

		public static void InApp(Action<ChangeEventController, ApplicationController, BingoRoomController> body)
		{
			typeof(BingoRoundTests).GetMethod("InApp", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { body });
		}

		/// <summary>Enters the room, picks one card and waits until the balls roll.</summary>
		public static void StartOneCardGame(ApplicationController appController, BingoRoomController room)
		{
			typeof(BingoRoundTests).GetMethod("StartOneCardGame", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { appController, room });
		}

		/// <summary>Server data for the given keys, replacing what the round's world pushed.</summary>
		public static void Push(GameContextController store, string[] keys, params ProtobufMessage[] messages)
		{
			var context = new GameContextMessage();
			context.keys = keys;
			context.values = Array.ConvertAll(messages, m => new SelfDescribingProtobufMessage(m));
			store.UpdateFromServer(ProtobufMessage.Serialize(context));
		}
	}
}
