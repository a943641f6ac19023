using System.Collections.Generic;
using Belsavel.Core.Protobuf;
using Belsavel.Game.Rewards;

namespace Belsavel.Game.Tournament
{
	public class TournamentRewardScheduleMessage : ProtobufMessage
	{
		public int[] keys;
		public AppRewardMessage[] values;

		/// <summary>
		/// Reward per key; keys and values are its wire form.
		/// </summary>
		public Dictionary<int, AppRewardMessage> data = new Dictionary<int, AppRewardMessage>();

		public void BeforeProtbufSerialize()
		{
			keys = new int[data.Count];
			values = new AppRewardMessage[data.Count];
			int i = 0;
			foreach (var pair in data)
			{
				keys[i] = pair.Key;
				values[i] = pair.Value;
				i++;
			}
		}

		public void AfterProtobufDeserialize()
		{
			data = new Dictionary<int, AppRewardMessage>();
			if (keys == null || values == null)
				return;
			for (int i = 0; i < keys.Length && i < values.Length; i++)
				data[keys[i]] = values[i];
		}
	}
}
